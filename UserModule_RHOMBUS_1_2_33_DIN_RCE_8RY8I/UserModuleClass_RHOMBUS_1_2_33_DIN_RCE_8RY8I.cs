/*
 * Bridges a byte-framed bus protocol to Crestron signals. The bytes travel either over the TX
 * string output and RX buffer input (connection type 1) or over a TCP client socket (type 2).
 * Relay inputs become digital or analog frames through ONRELAY and the SOLVEZO_SEND helpers, all
 * of which end in SOLVEZO_TX. Incoming bytes are fed in chunks to SOLVEZO_RX, a per-bus state
 * machine that decodes frames and dispatches them to the SOLVEZO_ON handlers, which drive DIN and
 * DINA. Serial frame number 0 on BUS tunnels a second bus, CONFIGBUS, linking CONFIG_TX and
 * CONFIG_RX, and a wait-driven hallo keepalive sets CONNECTED.
 */
using System;
using System.Collections.Generic;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.SimplSharp;
using Crestron.SimplSharpPro;
using Crestron.SimplSharpPro.CrestronThread;
namespace UserModule_RHOMBUS_1_2_33_DIN_RCE_8RY8I
{
    /// <summary>
    /// Every signal, socket and wait handler below enters through SplusThreadStartCode and then
    /// calls private helpers that share the connection state, the relay cache and the four bus
    /// objects declared in this class, so a change to one of those fields affects every path.
    /// </summary>
    public class UserModuleClass_RHOMBUS_1_2_33_DIN_RCE_8RY8I : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Join indexes. Digital inputs, digital outputs, analog-and-string inputs and
        /// analog-and-string outputs are numbered separately, so index 0 is reused by CONNECT,
        /// CONNECTED, CONNECTIONTYPE and TX, and index 1 by RELAY, DIN, ADDRESS and CONFIG_RX.
        /// </summary>
        const uint CONNECT__DigitalInput__ = 0;
        const uint CONNECTED__DigitalOutput__ = 0;
        /// <summary>
        /// RELAY occupies digital inputs 1 through 8 and DIN digital outputs 1 through 8, because
        /// the initializer adds the loop counter 0 to 7 to this base.
        /// </summary>
        const uint RELAY__DigitalInput__ = 1;
        const uint DIN__DigitalOutput__ = 1;
        const uint CONNECTIONTYPE__AnalogSerialInput__ = 0;
        /// <summary>
        /// Parameter indexes 10 and 11 are read only in FunctionMain, where they choose the startup
        /// connection type and the startup host address.
        /// </summary>
        const uint DEFAULTCONNECTIONTYPE__Parameter__ = 10;
        const uint ADDRESS__AnalogSerialInput__ = 1;
        const uint DEFAULTADDRESS__Parameter__ = 11;
        const uint RX__AnalogSerialInput__ = 2;
        const uint TX__AnalogSerialOutput__ = 0;
        const uint CONFIG_TX__AnalogSerialInput__ = 3;
        const uint CONFIG_RX__AnalogSerialOutput__ = 1;
        /// <summary>
        /// RELAYA takes analog-and-string inputs 4 through 11, after CONNECTIONTYPE, ADDRESS, RX
        /// and CONFIG_TX at 0 to 3. DINA takes outputs 2 through 9, after TX and CONFIG_RX.
        /// </summary>
        const uint RELAYA__AnalogSerialInput__ = 4;
        const uint DINA__AnalogSerialOutput__ = 2;
        
        Crestron.Logos.SplusObjects.DigitalInput CONNECT;
        Crestron.Logos.SplusObjects.DigitalOutput CONNECTED;
        /// <summary>
        /// Eight relay inputs addressed 1 to 8. The array index a change arrives on is used
        /// unchanged as the bus number in the outgoing digital frame.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> RELAY;
        /// <summary>
        /// Set by SOLVEZO_ONDIGITAL and SOLVEZO_ONANALOG for bus numbers 1 to 8 received on BUS;
        /// both handlers write the same value to DIN and DINA.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> DIN;
        Crestron.Logos.SplusObjects.AnalogInput CONNECTIONTYPE;
        UShortParameter DEFAULTCONNECTIONTYPE;
        Crestron.Logos.SplusObjects.StringInput ADDRESS;
        StringParameter DEFAULTADDRESS;
        /// <summary>
        /// Collects raw line bytes in connection type 1. RX_OnChange drains it into the BUS parser,
        /// or clears it when the socket is the active transport.
        /// </summary>
        Crestron.Logos.SplusObjects.BufferInput RX;
        Crestron.Logos.SplusObjects.StringOutput TX;
        /// <summary>
        /// Bytes to be tunnelled out as CONFIGBUS serial number 1; CONFIG_TX_OnChange drains it in
        /// chunks of up to 256 bytes.
        /// </summary>
        Crestron.Logos.SplusObjects.BufferInput CONFIG_TX;
        Crestron.Logos.SplusObjects.StringOutput CONFIG_RX;
        /// <summary>
        /// Analog relay inputs sharing bus numbers 1 to 8 with RELAY. Whichever of the two changed
        /// last decides the frame type remembered in LRELAYTYPE for that number.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> RELAYA;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> DINA;
        /// <summary>
        /// Link state. 0 means disconnected with the keepalive stopped, 1 means connecting and
        /// polling with hallo bytes every 20 wait ticks, and 2 means a hallo has been received and
        /// CONNECTED is high.
        /// </summary>
        ushort CONNECTIONSTATUS = 0;
        /// <summary>
        /// Keepalive credit in the connected state. Every hallo received on BUS sets it to 5, and
        /// KEEPCONNECTION spends one unit per wait, dropping back to state 1 when it reaches 0.
        /// </summary>
        ushort HALLOCOUNTER = 0;
        /// <summary>
        /// Active transport: 1 uses the TX and RX strings, 2 uses BUSSOCKET. SETCONNECTIONTYPE
        /// stores only these two values, so any other request leaves the previous transport in
        /// place.
        /// </summary>
        ushort GCONNECTIONTYPE = 0;
        /// <summary>
        /// Host part of the last address given to SETADDRESS. It is used together with HOSTPORT
        /// only when CONNECTBUS opens the socket in type 2.
        /// </summary>
        CrestronString HOSTADDRESS;
        ushort HOSTPORT = 0;
        /// <summary>
        /// Last value sent for each relay, indexed 1 to 8 with slot 0 never touched.
        /// SOLVEZO_ONSTATUSRES replays these values when a status exchange is received.
        /// </summary>
        ushort[] LRELAY;
        /// <summary>
        /// Frame type per relay, 1 for digital and 2 for analog. FunctionMain starts all eight at
        /// 1, and ONRELAY overwrites an entry with the type of the input that last changed.
        /// </summary>
        ushort[] LRELAYTYPE;
        /// <summary>
        /// The bus carried on the wire. SOLVEZO_TX sends only frames whose bus ID equals BUS.ID out
        /// through TX or the socket, and both receive handlers parse into this object.
        /// </summary>
        SOLVEZO_BUS_T BUS;
        /// <summary>
        /// Target for bus numbers above 8 received on BUS, shifted down by 8. Frames the code
        /// routes back from it are shifted up by 8 before they go out on BUS.
        /// </summary>
        SOLVEZO_BUS_T SLAVEBUS;
        /// <summary>
        /// Tunnelled bus. Its outgoing frames are wrapped as serial number 0 on BUS, and the
        /// payload of a BUS serial frame numbered 0 is parsed again as input to this bus.
        /// </summary>
        SOLVEZO_BUS_T CONFIGBUS;
        /// <summary>
        /// CONFIGBUS serial numbers above 1 are forwarded here shifted down by 1, and serial frames
        /// routed from here return to CONFIGBUS shifted up by 1.
        /// </summary>
        SOLVEZO_BUS_T SLAVECONFIGBUS;
        /// <summary>
        /// Reentry guards for the three receive handlers, driven by the SEMAPHORE_ helpers: 0 free,
        /// 1 held, 2 held with another pass requested, 3 being waited for, 4 just released.
        /// </summary>
        ushort RXSEMAPHORE = 0;
        ushort SOCKETSEMAPHORE = 0;
        ushort SLAVESEMAPHORE = 0;
        ushort CONFIGSEMAPHORE = 0;
        /// <summary>
        /// TCP client with a 256-byte receive buffer. It is connected only by CONNECTBUS, and only
        /// when GCONNECTIONTYPE is 2.
        /// </summary>
        SplusTcpClient BUSSOCKET;
        /// <summary>
        /// Delegate handed to CreateWait so each keepalive expiry reruns KEEPCONNECTION, which then
        /// schedules the next wait.
        /// </summary>
        private WaitFunction KEEPWAIT_Callback;
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// A rising CONNECT starts the link. CONNECTBUS ignores the push unless CONNECTIONSTATUS is
        /// 0, so repeated pushes do not open a second connection.
        /// </summary>
        object CONNECT_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 1193;
                CONNECTBUS ( __context__ ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
    /// <summary>
    /// A falling CONNECT tears the link down and stops the keepalive. SETADDRESS and
    /// SETCONNECTIONTYPE also read CONNECT to decide whether to reconnect after a change.
    /// </summary>
    object CONNECT_OnRelease_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 1197;
            DISCONNECTBUS ( __context__ ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Digital relay change. Type 1 makes ONRELAY send a two-byte digital frame and record the relay as
/// digital for later status replays.
/// </summary>
object RELAY_OnChange_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort NUMBER = 0;
        
        
        __context__.SourceCodeLine = 1202;
        // For an InOutArray change this is the 1-based element that fired, so NUMBER falls in 1 to
        // 8 and indexes LRELAY and LRELAYTYPE directly.
        NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1203;
        ONRELAY ( __context__ , (ushort)( NUMBER ), (ushort)( RELAY[ NUMBER ] .Value), (ushort)( 1 )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Analog relay change. Type 2 makes ONRELAY send a four-byte analog frame that carries the full
/// 16-bit UshortValue.
/// </summary>
object RELAYA_OnChange_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort NUMBER = 0;
        
        
        __context__.SourceCodeLine = 1208;
        NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1209;
        ONRELAY ( __context__ , (ushort)( NUMBER ), (ushort)( RELAYA[ NUMBER ] .UshortValue), (ushort)( 2 )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Runtime transport switch. SETCONNECTIONTYPE disconnects first and reconnects only if the link
/// was up and CONNECT is still high.
/// </summary>
object CONNECTIONTYPE_OnChange_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1244;
        SETCONNECTIONTYPE ( __context__ , (ushort)( CONNECTIONTYPE  .UshortValue )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// A new host string is reparsed and applied in the same way: disconnect, store the values, then
/// reconnect if the link was up and CONNECT is still high.
/// </summary>
object ADDRESS_OnChange_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1248;
        SETADDRESS ( __context__ , (CrestronString)( ADDRESS ) ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Drains the RX buffer into the BUS parser in serial mode. It uses RXSEMAPHORE so that only one
/// invocation drains at a time while later ones return at once.
/// </summary>
object RX_OnChange_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString TEMPSTRING;
        // Capacity 256 matches the Min(..., 256) chunk below, so each Remove fits TEMPSTRING in
        // full.
        TEMPSTRING  = new CrestronString( 256, this );
        
        ushort TEMPLENGTH = 0;
        
        
        
        __context__.SourceCodeLine = 1254;
        try 
            { 
            __context__.SourceCodeLine = 1255;
            // On entry SEMAPHORE_BEGIN turns 0 into 1 and returns 1, so one pass runs.
            // SEMAPHORE_END then stores 4, the next BEGIN resets 4 to 0 and returns 0, and the
            // loop exits with the guard free. A concurrent RX event sees state 1 under mode 1 and
            // returns at once, leaving its bytes in RX for this pass to drain.
            while ( Functions.TestForTrue  ( ( SEMAPHORE_BEGIN( __context__ , ref RXSEMAPHORE , (ushort)( 1 ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 1256;
                // In type 2 the line is not the active transport, so its bytes are discarded in
                // the else branch instead of piling up in the 4096-byte buffer.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GCONNECTIONTYPE == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1257;
                    while ( Functions.TestForTrue  ( ( Functions.Length( RX ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1258;
                        // A 600-byte backlog is fed as 256, 256 and 88 bytes. A frame split across
                        // chunks survives because the parser keeps its position and context in BUS
                        // between calls.
                        TEMPLENGTH = (ushort) ( Functions.Min( Functions.Length( RX ), 256 ) ) ; 
                        __context__.SourceCodeLine = 1259;
                        TEMPSTRING  .UpdateValue ( Functions.Remove ( (int)( TEMPLENGTH ), (CrestronString)RX ) ) ; 
                        __context__.SourceCodeLine = 1260;
                        SOLVEZO_RX ( __context__ , BUS, (CrestronString)( TEMPSTRING ) ) ; 
                        __context__.SourceCodeLine = 1257;
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1263;
                    Functions.ClearBuffer ( RX ) ; 
                    } 
                
                __context__.SourceCodeLine = 1265;
                // Runs only when the pass completes without an exception. The catch block below
                // resets the guard instead, so one failure does not lock out every later RX event.
                SEMAPHORE_END ( __context__ , ref RXSEMAPHORE ) ; 
                __context__.SourceCodeLine = 1255;
                } 
            
            } 
            
        catch (Exception __splus_exception__) { SimplPlusException __splus_exceptionInfo__ = new SimplPlusException( __splus_exception__, this );
            {
            __context__.SourceCodeLine = 1268;
            // Forces the guard back to free after any exception, because SEMAPHORE_END was skipped
            // and the state would otherwise stay at 1.
            SEMAPHORE_INIT ( __context__ , ref RXSEMAPHORE ) ; 
            __context__.SourceCodeLine = 1269;
            Print ( "NORSANOR RX exception: {0}", Functions.GetExceptionMessage( __splus_exceptionInfo__ )) ; 
            }
            
            }
        
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Socket counterpart of RX_OnChange. It drains BUSSOCKET's receive buffer into the same BUS parser
/// under its own SOCKETSEMAPHORE guard.
/// </summary>
object BUSSOCKET_OnSocketReceive_7 ( Object __Info__ )

    { 
    SocketEventInfo __SocketInfo__ = (SocketEventInfo)__Info__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SocketInfo__);
        CrestronString TEMPSTRING;
        TEMPSTRING  = new CrestronString( 256, this );
        
        ushort TEMPLENGTH = 0;
        
        
        
        __context__.SourceCodeLine = 1276;
        try 
            { 
            __context__.SourceCodeLine = 1277;
            while ( Functions.TestForTrue  ( ( SEMAPHORE_BEGIN( __context__ , ref SOCKETSEMAPHORE , (ushort)( 1 ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 1278;
                // Bytes arriving while the serial line is the active transport are cleared,
                // keeping the socket buffer from filling and from feeding BUS twice.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GCONNECTIONTYPE == 2 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1279;
                    while ( Functions.TestForTrue  ( ( Functions.Length( BUSSOCKET.SocketRxBuf ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1280;
                        // Same 256-byte chunking as the RX path. Both paths feed one BUS state
                        // machine, so only the branch matching GCONNECTIONTYPE ever parses.
                        TEMPLENGTH = (ushort) ( Functions.Min( Functions.Length( BUSSOCKET.SocketRxBuf ), 256 ) ) ; 
                        __context__.SourceCodeLine = 1281;
                        TEMPSTRING  .UpdateValue ( Functions.Remove ( (int)( TEMPLENGTH ), (CrestronString)BUSSOCKET.SocketRxBuf ) ) ; 
                        __context__.SourceCodeLine = 1282;
                        SOLVEZO_RX ( __context__ , BUS, (CrestronString)( TEMPSTRING ) ) ; 
                        __context__.SourceCodeLine = 1279;
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1286;
                    Functions.ClearBuffer ( BUSSOCKET.SocketRxBuf ) ; 
                    } 
                
                __context__.SourceCodeLine = 1288;
                SEMAPHORE_END ( __context__ , ref SOCKETSEMAPHORE ) ; 
                __context__.SourceCodeLine = 1277;
                } 
            
            } 
            
        catch (Exception __splus_exception__) { SimplPlusException __splus_exceptionInfo__ = new SimplPlusException( __splus_exception__, this );
            {
            __context__.SourceCodeLine = 1291;
            // Resets the socket guard after a failure for the same reason as in the RX handler.
            SEMAPHORE_INIT ( __context__ , ref SOCKETSEMAPHORE ) ; 
            __context__.SourceCodeLine = 1292;
            Print ( "NORSANOR socket RX exception: {0}", Functions.GetExceptionMessage( __splus_exceptionInfo__ )) ; 
            }
            
            }
        
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SocketInfo__ ); }
    return this;
    
}

/// <summary>
/// Tunnels configuration bytes outward. Each chunk becomes a serial frame on CONFIGBUS, which
/// SOLVEZO_TX then wraps inside a BUS serial frame numbered 0.
/// </summary>
object CONFIG_TX_OnChange_8 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString TEMPSTRING;
        TEMPSTRING  = new CrestronString( 256, this );
        
        ushort TEMPLENGTH = 0;
        
        
        
        __context__.SourceCodeLine = 1320;
        try 
            { 
            __context__.SourceCodeLine = 1321;
            // Same single-pass guard pattern as the receive handlers. Bytes added to CONFIG_TX
            // during a pass are picked up by the inner loop of the pass already running.
            while ( Functions.TestForTrue  ( ( SEMAPHORE_BEGIN( __context__ , ref CONFIGSEMAPHORE , (ushort)( 1 ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 1322;
                while ( Functions.TestForTrue  ( ( Functions.Length( CONFIG_TX ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1323;
                    TEMPLENGTH = (ushort) ( Functions.Min( Functions.Length( CONFIG_TX ), 256 ) ) ; 
                    __context__.SourceCodeLine = 1324;
                    TEMPSTRING  .UpdateValue ( Functions.Remove ( (int)( TEMPLENGTH ), (CrestronString)CONFIG_TX ) ) ; 
                    __context__.SourceCodeLine = 1326;
                    // Number 1 is the CONFIGBUS channel that SOLVEZO_ONSERIAL delivers to
                    // CONFIG_RX on the receiving side. Each chunk of at most 256 bytes becomes one
                    // frame.
                    SOLVEZO_SENDSERIAL ( __context__ , CONFIGBUS, (ushort)( 1 ), (CrestronString)( TEMPSTRING ) ) ; 
                    __context__.SourceCodeLine = 1322;
                    } 
                
                __context__.SourceCodeLine = 1328;
                SEMAPHORE_END ( __context__ , ref CONFIGSEMAPHORE ) ; 
                __context__.SourceCodeLine = 1321;
                } 
            
            } 
            
        catch (Exception __splus_exception__) { SimplPlusException __splus_exceptionInfo__ = new SimplPlusException( __splus_exception__, this );
            {
            __context__.SourceCodeLine = 1331;
            // Frees the config guard after an exception so later CONFIG_TX changes are still
            // processed.
            SEMAPHORE_INIT ( __context__ , ref CONFIGSEMAPHORE ) ; 
            __context__.SourceCodeLine = 1332;
            Print ( "NORSANOR config TX exception: {0}", Functions.GetExceptionMessage( __splus_exceptionInfo__ )) ; 
            }
            
            }
        
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Startup. It assigns the bus IDs that every routing comparison relies on, clears the handler
/// guards, defaults the relays to digital, and applies the parameter defaults while
/// CONNECTIONSTATUS is still 0, so nothing connects yet.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    ushort i = 0;
    
    SplusExecutionContext __context__ = SplusFunctionMainStartCode();
    
    try
    {
        __context__.SourceCodeLine = 1365;
        // BUS ID 1 selects the wire in SOLVEZO_TX and the ON handlers. CONFIGBUS ID 3 selects the
        // tunnel-wrapping branch.
        BUS.ID = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 1366;
        
        __context__.SourceCodeLine = 1370;
        CONFIGBUS.ID = (ushort) ( 3 ) ; 
        __context__.SourceCodeLine = 1372;
        // The three guards must start free, or the first BEGIN in each handler would not return 1
        // and no bytes would be processed.
        SEMAPHORE_INIT ( __context__ , ref RXSEMAPHORE ) ; 
        __context__.SourceCodeLine = 1373;
        SEMAPHORE_INIT ( __context__ , ref SOCKETSEMAPHORE ) ; 
        __context__.SourceCodeLine = 1374;
        
        __context__.SourceCodeLine = 1377;
        SEMAPHORE_INIT ( __context__ , ref CONFIGSEMAPHORE ) ; 
        __context__.SourceCodeLine = 1379;
        
        __context__.SourceCodeLine = 1384;
        
        __context__.SourceCodeLine = 1385;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort) ( 8 ) ;
        int __FN_FORSTEP_VAL__1 = (int)1; 
        // Walks slots 1 to 8 to match the 1-based relay numbering; slot 0 of LRELAYTYPE is left at
        // 0.
        for ( i  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (i  >= __FN_FORSTART_VAL__1) && (i  <= __FN_FOREND_VAL__1) ) : ( (i  <= __FN_FORSTART_VAL__1) && (i  >= __FN_FOREND_VAL__1) ) ; i  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1385;
            // Until a relay input changes, status replays send a digital frame for each relay,
            // carrying the 0 already held in LRELAY.
            LRELAYTYPE [ i] = (ushort) ( 1 ) ; 
            } 
        
        __context__.SourceCodeLine = 1388;
        
        __context__.SourceCodeLine = 1392;
        // Accepts only 1 or 2 from the parameter. Any other value, for example 0, falls back to
        // serial mode 1.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( DEFAULTCONNECTIONTYPE  .Value == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt( DEFAULTCONNECTIONTYPE  .Value == 2 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 1393;
            SETCONNECTIONTYPE ( __context__ , (ushort)( DEFAULTCONNECTIONTYPE  .Value )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1395;
            SETCONNECTIONTYPE ( __context__ , (ushort)( 1 )) ; 
            } 
        
        __context__.SourceCodeLine = 1397;
        // CONNECTIONSTATUS is 0 here, so SETADDRESS only parses and stores host and port and does
        // not disconnect or reconnect.
        SETADDRESS ( __context__ , (CrestronString)( DEFAULTADDRESS )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
/// <summary>
/// Spins while the semaphore is non-zero, marking it 3 and calling Delay(1) on every pass for at
/// most 100 passes. It then claims the semaphore as 1 whether or not it ever read 0.
/// </summary>
private void SEMAPHORE_WAIT0 (  SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
    { 
    ushort TIMEOUT = 0;
    
    
    __context__.SourceCodeLine = 66;
    TIMEOUT = (ushort) ( 0 ) ; 
    __context__.SourceCodeLine = 67;
    while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( Functions.Not( SEMAPHORE == 0 ) ) ) && Functions.TestForTrue ( Functions.BoolToInt( TIMEOUT < 100 ) ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 68;
        SEMAPHORE = (ushort) ( 3 ) ; 
        __context__.SourceCodeLine = 69;
        Functions.Delay (  (int) ( 1 ) ) ; 
        __context__.SourceCodeLine = 70;
        TIMEOUT = (ushort) ( (TIMEOUT + 1) ) ; 
        __context__.SourceCodeLine = 67;
        } 
    
    __context__.SourceCodeLine = 72;
    // Ownership is taken even after the 100-pass limit, so a caller in mode 3 always proceeds,
    // possibly while the previous holder still runs.
    SEMAPHORE = (ushort) ( 1 ) ; 
    
    }
    
/// <summary>
/// Marks the guard free. It is called at startup and from exception handlers to recover from a
/// skipped SEMAPHORE_END.
/// </summary>
private void SEMAPHORE_INIT (  SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
    { 
    
    __context__.SourceCodeLine = 76;
    SEMAPHORE = (ushort) ( 0 ) ; 
    
    }
    
/// <summary>
/// Try-acquire with three modes, returning 1 only when the caller now owns the guard. A free guard
/// is always taken. A held guard returns 0 in mode 1, records a rerun request (state 2) in mode 2,
/// or waits in mode 3. State 2 returns 0, state 3 waits, and any other state, such as 4 after END,
/// is reset to 0 while still returning 0.
/// </summary>
private ushort SEMAPHORE_BEGIN (  SplusExecutionContext __context__, ref ushort SEMAPHORE , ushort MODE ) 
    { 
    ushort RETURN = 0;
    
    
    __context__.SourceCodeLine = 82;
    switch ( SEMAPHORE ) 
        { 
        case ( 0 ):
            {
            __context__.SourceCodeLine = 84;
            SEMAPHORE = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 85;
            RETURN = (ushort) ( 1 ) ; 
            
            }
            
            break;
        case ( 1 ):
            {
            __context__.SourceCodeLine = 88;
            // MODE picks the policy for a guard already held. The handlers in this class all pass
            // 1, so overlapping events simply return and leave their data in the shared buffer.
            switch ( MODE )
                { 
                case ( 1 ):
                    {
                    __context__.SourceCodeLine = 90;
                    RETURN = (ushort) ( 0 ) ; 
                    
                    }
                    
                    break;
                case ( 2 ):
                    {
                    __context__.SourceCodeLine = 93;
                    // Turns the held state into a request for one more pass. SEMAPHORE_END sees
                    // the 2, frees the guard, and the holder's while loop takes it again.
                    SEMAPHORE = (ushort) ( 2 ) ; 
                    __context__.SourceCodeLine = 94;
                    RETURN = (ushort) ( 0 ) ; 
                    
                    }
                    
                    break;
                case ( 3 ):
                    {
                    __context__.SourceCodeLine = 97;
                    SEMAPHORE_WAIT0 (  __context__, ref SEMAPHORE ) ; 
                    __context__.SourceCodeLine = 98;
                    RETURN = (ushort) ( 1 ) ; 
                    
                    }
                    
                    break;
                } 
            
            
            }
            
            break;
        case ( 2 ):
            {
            __context__.SourceCodeLine = 103;
            RETURN = (ushort) ( 0 ) ; 
            
            }
            
            break;
        case ( 3 ):
            {
            __context__.SourceCodeLine = 106;
            SEMAPHORE_WAIT0 (  __context__, ref SEMAPHORE ) ; 
            __context__.SourceCodeLine = 107;
            RETURN = (ushort) ( 1 ) ; 
            
            }
            
            break;
        // Covers state 4 from SEMAPHORE_END as well as unexpected values. Resetting to 0 while
        // returning 0 is what ends the handlers' while loops after a normal pass.
        default:
            {
            __context__.SourceCodeLine = 110;
            SEMAPHORE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 111;
            RETURN = (ushort) ( 0 ) ; 
            
            }
            
            break;
        } 
    
    
    __context__.SourceCodeLine = 114;
    return (ushort)( RETURN) ; 
    
    }
    
/// <summary>
/// Releases after a pass. State 2 (a rerun was requested) becomes 0, so the caller's next BEGIN
/// succeeds and runs again. Every other state becomes 4, which the next BEGIN turns into 0 while
/// returning 0, ending the loop.
/// </summary>
private void SEMAPHORE_END (  SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
    { 
    
    __context__.SourceCodeLine = 118;
    switch ( SEMAPHORE ) 
        { 
        case ( 2 ):
            {
            __context__.SourceCodeLine = 120;
            SEMAPHORE = (ushort) ( 0 ) ; 
            
            }
            
            break;
        default:
            {
            __context__.SourceCodeLine = 123;
            SEMAPHORE = (ushort) ( 4 ) ; 
            
            }
            
            break;
        } 
    
    
    }
    
/// <summary>
/// Consumes a pending rerun request. It returns 1 and frees the guard only when the state is 2, and
/// otherwise leaves the state unchanged and returns 0.
/// </summary>
private ushort SEMAPHORE_CONTINUE (  SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
    { 
    ushort RETURN = 0;
    
    
    __context__.SourceCodeLine = 133;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SEMAPHORE == 2 ))  ) ) 
        { 
        __context__.SourceCodeLine = 134;
        SEMAPHORE = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 135;
        RETURN = (ushort) ( 1 ) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 137;
        RETURN = (ushort) ( 0 ) ; 
        } 
    
    __context__.SourceCodeLine = 140;
    return (ushort)( RETURN) ; 
    
    }
    
/// <summary>
/// Same waiting rule as SEMAPHORE_WAIT0, applied to one slot of a 1-based array of guards: at most
/// 100 Delay(1) passes, then the slot is claimed as 1.
/// </summary>
private void SEMAPHOREARRAY_WAIT0 (  SplusExecutionContext __context__, ref ushort[] SEMAPHORE , ushort INDEX ) 
    { 
    ushort TIMEOUT = 0;
    
    
    __context__.SourceCodeLine = 147;
    TIMEOUT = (ushort) ( 0 ) ; 
    __context__.SourceCodeLine = 148;
    while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( Functions.Not( SEMAPHORE[ INDEX ] == 0 ) ) ) && Functions.TestForTrue ( Functions.BoolToInt( TIMEOUT < 100 ) ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 149;
        SEMAPHORE [ INDEX]  = (ushort) ( 3 ) ; 
        __context__.SourceCodeLine = 150;
        Functions.Delay (  (int) ( 1 ) ) ; 
        __context__.SourceCodeLine = 151;
        TIMEOUT = (ushort) ( (TIMEOUT + 1) ) ; 
        __context__.SourceCodeLine = 148;
        } 
    
    __context__.SourceCodeLine = 153;
    SEMAPHORE [ INDEX]  = (ushort) ( 1 ) ; 
    
    }
    
/// <summary>
/// Frees a single slot; INDEX is not range-checked here.
/// </summary>
private void SEMAPHOREARRAY_INIT (  SplusExecutionContext __context__, ref ushort[] SEMAPHORE , ushort INDEX ) 
    { 
    
    __context__.SourceCodeLine = 157;
    SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
    
    }
    
/// <summary>
/// Frees slots 1 through SIZE and leaves slot 0 alone; a SIZE of 0 makes the loop run no times.
/// </summary>
private void SEMAPHOREARRAY_INITALL (  SplusExecutionContext __context__, ref ushort[] SEMAPHORE , ushort SIZE ) 
    { 
    ushort i = 0;
    
    
    __context__.SourceCodeLine = 162;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort) ( SIZE ) ;
    int __FN_FORSTEP_VAL__1 = (int)1; 
    for ( i  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (i  >= __FN_FORSTART_VAL__1) && (i  <= __FN_FOREND_VAL__1) ) : ( (i  <= __FN_FORSTART_VAL__1) && (i  >= __FN_FOREND_VAL__1) ) ; i  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 163;
        SEMAPHORE [ i] = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 162;
        } 
    
    
    }
    
/// <summary>
/// Per-slot copy of SEMAPHORE_BEGIN with the same state table and modes, reading and writing
/// SEMAPHORE[INDEX].
/// </summary>
private ushort SEMAPHOREARRAY_BEGIN (  SplusExecutionContext __context__, ref ushort[] SEMAPHORE , ushort INDEX , ushort MODE ) 
    { 
    ushort RETURN = 0;
    
    
    __context__.SourceCodeLine = 170;
    switch ( SEMAPHORE[ INDEX ] ) 
        { 
        case ( 0 ):
            {
            __context__.SourceCodeLine = 172;
            SEMAPHORE [ INDEX]  = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 173;
            RETURN = (ushort) ( 1 ) ; 
            
            }
            
            break;
        case ( 1 ):
            {
            __context__.SourceCodeLine = 176;
            switch ( MODE )
                { 
                case ( 1 ):
                    {
                    __context__.SourceCodeLine = 178;
                    RETURN = (ushort) ( 0 ) ; 
                    
                    }
                    
                    break;
                case ( 2 ):
                    {
                    __context__.SourceCodeLine = 181;
                    SEMAPHORE [ INDEX]  = (ushort) ( 2 ) ; 
                    __context__.SourceCodeLine = 182;
                    RETURN = (ushort) ( 0 ) ; 
                    
                    }
                    
                    break;
                case ( 3 ):
                    {
                    __context__.SourceCodeLine = 185;
                    SEMAPHOREARRAY_WAIT0 (  __context__, ref SEMAPHORE , (ushort)( INDEX )) ; 
                    __context__.SourceCodeLine = 186;
                    RETURN = (ushort) ( 1 ) ; 
                    
                    }
                    
                    break;
                } 
            
            
            }
            
            break;
        case ( 2 ):
            {
            __context__.SourceCodeLine = 191;
            RETURN = (ushort) ( 0 ) ; 
            
            }
            
            break;
        case ( 3 ):
            {
            __context__.SourceCodeLine = 194;
            SEMAPHOREARRAY_WAIT0 (  __context__, ref SEMAPHORE , (ushort)( INDEX )) ; 
            __context__.SourceCodeLine = 195;
            RETURN = (ushort) ( 1 ) ; 
            
            }
            
            break;
        default:
            {
            __context__.SourceCodeLine = 198;
            SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 199;
            RETURN = (ushort) ( 0 ) ; 
            
            }
            
            break;
        } 
    
    
    __context__.SourceCodeLine = 202;
    return (ushort)( RETURN) ; 
    
    }
    
/// <summary>
/// Per-slot copy of SEMAPHORE_END: 2 becomes 0 to allow one more pass, and anything else becomes 4.
/// </summary>
private void SEMAPHOREARRAY_END (  SplusExecutionContext __context__, ref ushort[] SEMAPHORE , ushort INDEX ) 
    { 
    
    __context__.SourceCodeLine = 206;
    switch ( SEMAPHORE[ INDEX ] ) 
        { 
        case ( 2 ):
            {
            __context__.SourceCodeLine = 208;
            SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
            
            }
            
            break;
        default:
            {
            __context__.SourceCodeLine = 211;
            SEMAPHORE [ INDEX]  = (ushort) ( 4 ) ; 
            
            }
            
            break;
        } 
    
    
    }
    
/// <summary>
/// Per-slot copy of SEMAPHORE_CONTINUE: it returns 1 and frees the slot only when it holds a rerun
/// request.
/// </summary>
private ushort SEMAPHOREARRAY_CONTINUE (  SplusExecutionContext __context__, ref ushort[] SEMAPHORE , ushort INDEX ) 
    { 
    ushort RETURN = 0;
    
    
    __context__.SourceCodeLine = 221;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SEMAPHORE[ INDEX ] == 2 ))  ) ) 
        { 
        __context__.SourceCodeLine = 222;
        SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 223;
        RETURN = (ushort) ( 1 ) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 225;
        RETURN = (ushort) ( 0 ) ; 
        } 
    
    __context__.SourceCodeLine = 228;
    return (ushort)( RETURN) ; 
    
    }
    
/// <summary>
/// Builds a lowercase hex rendering of DATA in TRACE, two digits per byte; for bytes 200, 0, 65 it
/// builds "c80041". TRACE is sized for 100 characters, which is 50 input bytes.
/// </summary>
private void HELPER_DATATRACE (  SplusExecutionContext __context__, CrestronString NAME , CrestronString DATA ) 
    { 
    CrestronString TRACE;
    CrestronString HEXBYTE;
    TRACE  = new CrestronString( 100, this );
    HEXBYTE  = new CrestronString( 2, this );
    
    ushort i = 0;
    
    
    __context__.SourceCodeLine = 448;
    TRACE  .UpdateValue ( ""  ) ; 
    __context__.SourceCodeLine = 449;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort) ( Functions.Length( DATA ) ) ;
    int __FN_FORSTEP_VAL__1 = (int)1; 
    for ( i  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (i  >= __FN_FORSTART_VAL__1) && (i  <= __FN_FOREND_VAL__1) ) : ( (i  <= __FN_FORSTART_VAL__1) && (i  >= __FN_FOREND_VAL__1) ) ; i  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 450;
        // Byte reads position i of DATA counting from 1, matching the loop from 1 to Length(DATA).
        MakeString ( HEXBYTE , "{0:x2}", Byte( DATA , (int)( i ) )) ; 
        __context__.SourceCodeLine = 451;
        TRACE  .UpdateValue ( TRACE + HEXBYTE  ) ; 
        __context__.SourceCodeLine = 449;
        } 
    
    __context__.SourceCodeLine = 453;
    
    
    }
    
/// <summary>
/// Escapes a serial payload so the only raw 254 and 255 bytes in a frame are the framing bytes.
/// Each 254 becomes 254,0 and each 255 becomes 254,1. Example: "A",255,"B" gives LEN 2, copies "A",
/// appends 254,1, resumes at 3, finds nothing and appends the tail "B", producing "A",254,1,"B".
/// </summary>
private CrestronString HELPER_SERIALESC (  SplusExecutionContext __context__, CrestronString DATA ) 
    { 
    ushort TPOS = 0;
    
    ushort POSESC = 0;
    
    ushort POSEND = 0;
    
    ushort LEN = 0;
    
    CrestronString RETURN;
    RETURN  = new CrestronString( 515, this );
    
    
    __context__.SourceCodeLine = 460;
    TPOS = (ushort) ( 1 ) ; 
    __context__.SourceCodeLine = 461;
    // Find returns the 1-based position or 0 when absent, so 0 in POSESC or POSEND means that byte
    // does not occur from TPOS onward.
    POSESC = (ushort) ( Functions.Find( Functions.Chr( 254 ) , DATA ) ) ; 
    __context__.SourceCodeLine = 462;
    POSEND = (ushort) ( Functions.Find( Functions.Chr( 255 ) , DATA ) ) ; 
    __context__.SourceCodeLine = 463;
    // LEN becomes the position of whichever special byte comes first. When only one occurs it
    // takes that one, and when neither occurs it stays 0 and the loop is skipped.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( Functions.TestForTrue( POSESC ) ) ) && Functions.TestForTrue ( Functions.BoolToInt( Functions.TestForTrue( POSEND ) ) ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 464;
        LEN = (ushort) ( Functions.Min( POSESC, POSEND ) ) ; 
        } 
    
    else 
        {
        __context__.SourceCodeLine = 465;
        if ( Functions.TestForTrue  ( ( POSESC)  ) ) 
            { 
            __context__.SourceCodeLine = 466;
            LEN = (ushort) ( POSESC ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 468;
            LEN = (ushort) ( POSEND ) ; 
            }
        
        }
    
    __context__.SourceCodeLine = 470;
    RETURN  .UpdateValue ( ""  ) ; 
    __context__.SourceCodeLine = 471;
    while ( Functions.TestForTrue  ( ( LEN)  ) ) 
        { 
        __context__.SourceCodeLine = 472;
        // Copies the plain bytes from TPOS up to but not including the special byte; when the
        // special byte is at TPOS itself the count is 0 and nothing is copied.
        RETURN  .UpdateValue ( RETURN + Functions.Mid( DATA ,  (int) ( TPOS ) ,  (int) ( (LEN - TPOS) ) )  ) ; 
        __context__.SourceCodeLine = 473;
        // The escape code tells the two special bytes apart: 0 for an original 254 and 1 for an
        // original 255. SOLVEZO_RX restores them in its CTX 3 branch.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LEN == POSESC ))  ) ) 
            { 
            __context__.SourceCodeLine = 474;
            RETURN  .UpdateValue ( RETURN + Functions.Chr( 254 ) + Functions.Chr( 0 )  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 476;
            RETURN  .UpdateValue ( RETURN + Functions.Chr( 254 ) + Functions.Chr( 1 )  ) ; 
            }
        
        __context__.SourceCodeLine = 478;
        // Resumes one byte past the special byte, so each special byte is handled once and the
        // search moves strictly forward.
        TPOS = (ushort) ( (LEN + 1) ) ; 
        __context__.SourceCodeLine = 479;
        POSESC = (ushort) ( Functions.Find( Functions.Chr( 254 ) , DATA , (int)( TPOS ) ) ) ; 
        __context__.SourceCodeLine = 480;
        POSEND = (ushort) ( Functions.Find( Functions.Chr( 255 ) , DATA , (int)( TPOS ) ) ) ; 
        __context__.SourceCodeLine = 481;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( Functions.TestForTrue( POSESC ) ) ) && Functions.TestForTrue ( Functions.BoolToInt( Functions.TestForTrue( POSEND ) ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 482;
            LEN = (ushort) ( Functions.Min( POSESC, POSEND ) ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 483;
            if ( Functions.TestForTrue  ( ( POSESC)  ) ) 
                { 
                __context__.SourceCodeLine = 484;
                LEN = (ushort) ( POSESC ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 486;
                LEN = (ushort) ( POSEND ) ; 
                }
            
            }
        
        __context__.SourceCodeLine = 471;
        } 
    
    __context__.SourceCodeLine = 489;
    // Appends everything after the last special byte. For an empty DATA, TPOS stays 1 and the
    // length works out to 0, giving an empty result.
    LEN = (ushort) ( ((Functions.Length( DATA ) + 1) - TPOS) ) ; 
    __context__.SourceCodeLine = 490;
    RETURN  .UpdateValue ( RETURN + Functions.Right( DATA ,  (int) ( LEN ) )  ) ; 
    __context__.SourceCodeLine = 491;
    return (CrestronString)( RETURN) ; 
    
    }
    
/// <summary>
/// Sole output path for frames. A frame for BUS goes to the active transport, and a frame for
/// CONFIGBUS is wrapped and sent again through BUS. A bus whose ID matches neither sends nothing
/// here.
/// </summary>
private void SOLVEZO_TX (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA ) 
    { 
    CrestronString TEMPSTRING;
    TEMPSTRING  = new CrestronString( 515, this );
    
    
    __context__.SourceCodeLine = 502;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LBUS.ID == BUS.ID ))  ) ) 
        { 
        __context__.SourceCodeLine = 504;
        
        __context__.SourceCodeLine = 508;
        
        __context__.SourceCodeLine = 509;
        // Any GCONNECTIONTYPE other than 1 or 2 matches no case, so the frame is silently not
        // sent. The connection status is not consulted either.
        switch ( GCONNECTIONTYPE )
            { 
            case ( 1 ):
                {
                __context__.SourceCodeLine = 511;
                // Type 1 writes each frame to TX as one complete string update.
                TX  .UpdateValue ( DATA  ) ; 
                
                }
                
                break;
            case ( 2 ):
                {
                __context__.SourceCodeLine = 514;
                Functions.SocketSend ( BUSSOCKET , DATA ) ; 
                
                }
                
                break;
            } 
        
        
        } 
    
    
    __context__.SourceCodeLine = 520;
    
    
    __context__.SourceCodeLine = 526;
    
    __context__.SourceCodeLine = 527;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LBUS.ID == CONFIGBUS.ID ))  ) ) 
        { 
        __context__.SourceCodeLine = 530;
        // Wraps the CONFIGBUS frame as BUS serial number 0. A CONFIG_TX payload "A" first becomes
        // 200,1,65,255 and then goes out on BUS as 200,0,200,1,65,254,1,255; only the inner 255
        // needs escaping, because the receiver treats every other byte inside a serial frame as
        // payload.
        TEMPSTRING  .UpdateValue ( Functions.Chr( 200 ) + Functions.Chr( 0 ) + HELPER_SERIALESC (  __context__ , DATA ) + Functions.Chr( 255 )  ) ; 
        __context__.SourceCodeLine = 531;
        SOLVEZO_TX (  __context__ , BUS, TEMPSTRING) ; 
        } 
    
    __context__.SourceCodeLine = 534;
    
    __context__.SourceCodeLine = 544;
    
    
    }
    
/// <summary>
/// Control bytes are single-byte frames in the 248 to 255 range, which SOLVEZO_RX recognises before
/// any other header test: 250 hallo, 251 status response, 252 clear, 253 status request.
/// </summary>
private void SOLVEZO_SENDHALLO (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    
    __context__.SourceCodeLine = 557;
    SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 250 )) ; 
    
    }
    
private void SOLVEZO_SENDCLEAR (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    
    __context__.SourceCodeLine = 561;
    SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 252 )) ; 
    
    }
    
private void SOLVEZO_SENDSTATUSREQ (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    
    __context__.SourceCodeLine = 565;
    SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 253 )) ; 
    
    }
    
private void SOLVEZO_SENDSTATUSRES (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    
    __context__.SourceCodeLine = 569;
    SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 251 )) ; 
    
    }
    
/// <summary>
/// Two-byte digital frame. The first byte is 1,0 in the top bits, then the inverted value in bit 5,
/// then number bits 7 to 11 in bits 0 to 4. The second byte holds number bits 0 to 6, so numbers up
/// to 4095 fit.
/// </summary>
private void SOLVEZO_SENDDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE ) 
    { 
    CrestronString TEMPSTRING;
    TEMPSTRING  = new CrestronString( 2, this );
    
    
    __context__.SourceCodeLine = 574;
    // Example: relay 5 on gives 128,5, and relay 5 off gives 160,5 because the cleared value sets
    // bit 5. The first byte never exceeds 191, so it stays clear of the serial and control header
    // ranges.
    TEMPSTRING  .UpdateValue ( Functions.Chr( ((NUMBER >> 7) & 31) | ((Functions.Not( VALUE ) << 5) & 32) | 128 ) + Functions.Chr( (NUMBER & 127) )  ) ; 
    __context__.SourceCodeLine = 575;
    SOLVEZO_TX (  __context__ , BUS, TEMPSTRING) ; 
    
    }
    
/// <summary>
/// Four-byte analog frame. The header carries value bits 14 and 15 in bits 4 and 5 and number bits
/// 7 to 9 in bits 0 to 2. The next three bytes hold number bits 0 to 6, value bits 7 to 13 and
/// value bits 0 to 6, each below 128.
/// </summary>
private void SOLVEZO_SENDANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE ) 
    { 
    CrestronString TEMPSTRING;
    TEMPSTRING  = new CrestronString( 4, this );
    
    
    __context__.SourceCodeLine = 580;
    // Example: number 3, value 1000 gives 192,3,7,104 (7 times 128 plus 104 is 1000). Even with
    // every header bit set the first byte is at most 247, below the control range.
    TEMPSTRING  .UpdateValue ( Functions.Chr( ((VALUE >> 10) & 48) | ((NUMBER >> 7) & 7) | 192 ) + Functions.Chr( (NUMBER & 127) ) + Functions.Chr( ((VALUE >> 7) & 127) ) + Functions.Chr( (VALUE & 127) )  ) ; 
    __context__.SourceCodeLine = 581;
    SOLVEZO_TX (  __context__ , BUS, TEMPSTRING) ; 
    
    }
    
/// <summary>
/// Serial frame. Header 200 plus number bits 7 to 9, then number bits 0 to 6, then the escaped
/// payload, ended by a raw 255. TEMPSTRING's 515 bytes fit a 256-byte chunk that doubles in full
/// under escaping, plus three framing bytes.
/// </summary>
private void SOLVEZO_SENDSERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , CrestronString DATA ) 
    { 
    CrestronString TEMPSTRING;
    TEMPSTRING  = new CrestronString( 515, this );
    
    
    __context__.SourceCodeLine = 586;
    TEMPSTRING  .UpdateValue ( Functions.Chr( ((NUMBER >> 7) & 7) | 200 ) + Functions.Chr( (NUMBER & 127) ) + HELPER_SERIALESC (  __context__ , DATA ) + Functions.Chr( 255 )  ) ; 
    __context__.SourceCodeLine = 587;
    SOLVEZO_TX (  __context__ , BUS, TEMPSTRING) ; 
    
    }
    
/// <summary>
/// Marks the link alive. A hallo in the connecting state promotes it to connected and raises
/// CONNECTED, and every hallo on BUS refills the keepalive credit to 5, even when already
/// connected.
/// </summary>
private void SOLVEZO_ONHALLO (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
    { 
    
    __context__.SourceCodeLine = 598;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( BUS.ID == LBUS.ID ))  ) ) 
        { 
        __context__.SourceCodeLine = 599;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CONNECTIONSTATUS == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 600;
            CONNECTIONSTATUS = (ushort) ( 2 ) ; 
            __context__.SourceCodeLine = 601;
            CONNECTED  .Value = (ushort) ( 1 ) ; 
            } 
        
        __context__.SourceCodeLine = 603;
        HALLOCOUNTER = (ushort) ( 5 ) ; 
        } 
    
    
    }
    
/// <summary>
/// Replays all eight remembered relay values on BUS, each as the frame type that ONRELAY last
/// recorded for it, so a peer can rebuild the current relay state.
/// </summary>
private void SOLVEZO_ONSTATUSRES (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
    { 
    ushort i = 0;
    
    
    __context__.SourceCodeLine = 610;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( BUS.ID == LBUS.ID ))  ) ) 
        { 
        __context__.SourceCodeLine = 612;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort) ( 8 ) ;
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( i  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (i  >= __FN_FORSTART_VAL__1) && (i  <= __FN_FOREND_VAL__1) ) : ( (i  <= __FN_FORSTART_VAL__1) && (i  >= __FN_FOREND_VAL__1) ) ; i  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 613;
            // LRELAYTYPE entries are written only with 1 or 2 in the shown code. A 0 would match
            // neither case and send nothing for that relay.
            switch ( LRELAYTYPE[ i ] )
                { 
                case ( 1 ):
                    {
                    __context__.SourceCodeLine = 615;
                    SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( i ), (ushort)( LRELAY[ i ] )) ; 
                    
                    }
                    
                    break;
                case ( 2 ):
                    {
                    __context__.SourceCodeLine = 618;
                    SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( i ), (ushort)( LRELAY[ i ] )) ; 
                    
                    }
                    
                    break;
                } 
            
            
            __context__.SourceCodeLine = 612;
            } 
        
        __context__.SourceCodeLine = 623;
        
        
        
        
        
        
        
        
        __context__.SourceCodeLine = 636;
        
        
        
        
        __context__.SourceCodeLine = 642;
        } 
    
    
    }
    
/// <summary>
/// A status request is answered with the full relay replay followed by a 251 status response. This
/// module treats a received 251 as a cue to replay its own relays.
/// </summary>
private void SOLVEZO_ONSTATUSREQ (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
    { 
    
    __context__.SourceCodeLine = 653;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( BUS.ID == LBUS.ID ))  ) ) 
        { 
        __context__.SourceCodeLine = 654;
        SOLVEZO_ONSTATUSRES (  __context__ , LBUS) ; 
        __context__.SourceCodeLine = 655;
        SOLVEZO_SENDSTATUSRES (  __context__ , LBUS) ; 
        } 
    
    
    }
    
private void SOLVEZO_ONCLEAR (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
    { 
    
    __context__.SourceCodeLine = 662;
    Functions.TestForTrue ( Functions.BoolToInt( BUS.ID == LBUS.ID ) ) ; 
    
    }
    
/// <summary>
/// Routes a decoded digital value by bus and number. BUS numbers 1 to 8 drive DIN and DINA, BUS
/// numbers above 8 go to SLAVEBUS shifted down by 8 (11 becomes 3), and SLAVEBUS numbers go back to
/// BUS shifted up by 8. Number 0 is ignored.
/// </summary>
private void SOLVEZO_ONDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , ushort VALUE ) 
    { 
    ushort TNUMBER = 0;
    
    
    __context__.SourceCodeLine = 686;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LBUS.ID == BUS.ID ))  ) ) 
        { 
        __context__.SourceCodeLine = 687;
        // The range check keeps the write inside the eight-element output arrays, whose valid
        // indexes run from 1 to 8.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( NUMBER > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( NUMBER <= 8 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 688;
            TNUMBER = (ushort) ( NUMBER ) ; 
            __context__.SourceCodeLine = 689;
            DINA [ TNUMBER]  .Value = (ushort) ( VALUE ) ; 
            __context__.SourceCodeLine = 690;
            DIN [ TNUMBER]  .Value = (ushort) ( VALUE ) ; 
            return ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 691;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NUMBER > 8 ))  ) ) 
                { 
                __context__.SourceCodeLine = 692;
                SOLVEZO_SENDDIGITAL (  __context__ , SLAVEBUS, (ushort)( (NUMBER - 8) ), (ushort)( VALUE )) ; 
                return ; 
                } 
            
            }
        
        } 
    
    else 
        {
        __context__.SourceCodeLine = 694;
        // Only reached when LBUS is not BUS. A frame on a bus that is neither BUS nor SLAVEBUS,
        // such as CONFIGBUS, is dropped.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LBUS.ID == SLAVEBUS.ID ))  ) ) 
            { 
            __context__.SourceCodeLine = 695;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NUMBER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 696;
                SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( (NUMBER + 8) ), (ushort)( VALUE )) ; 
                } 
            
            }
        
        }
    
    }
    
/// <summary>
/// Same routing as SOLVEZO_ONDIGITAL but for full 16-bit analog values, re-encoded as analog frames
/// when forwarded. Within the 1 to 8 range the value goes to both DINA and DIN.
/// </summary>
private void SOLVEZO_ONANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , ushort VALUE ) 
    { 
    ushort TNUMBER = 0;
    
    
    __context__.SourceCodeLine = 704;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LBUS.ID == BUS.ID ))  ) ) 
        { 
        __context__.SourceCodeLine = 705;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( NUMBER > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( NUMBER <= 8 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 706;
            TNUMBER = (ushort) ( NUMBER ) ; 
            __context__.SourceCodeLine = 707;
            DINA [ TNUMBER]  .Value = (ushort) ( VALUE ) ; 
            __context__.SourceCodeLine = 708;
            DIN [ TNUMBER]  .Value = (ushort) ( VALUE ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 710;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NUMBER > 8 ))  ) ) 
                { 
                __context__.SourceCodeLine = 711;
                SOLVEZO_SENDANALOG (  __context__ , SLAVEBUS, (ushort)( (NUMBER - 8) ), (ushort)( VALUE )) ; 
                } 
            
            }
        
        __context__.SourceCodeLine = 715;
        return ; 
        } 
    
    else 
        {
        __context__.SourceCodeLine = 723;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LBUS.ID == SLAVEBUS.ID ))  ) ) 
            { 
            __context__.SourceCodeLine = 724;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NUMBER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 725;
                SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( (NUMBER + 8) ), (ushort)( VALUE )) ; 
                } 
            
            }
        
        }
    
    }
    
/// <summary>
/// Routes a decoded serial payload. On BUS only numbers above 8 are forwarded, to SLAVEBUS shifted
/// down by 8. CONFIGBUS number 1 is delivered to CONFIG_RX, and its higher numbers go to
/// SLAVECONFIGBUS shifted down by 1. Frames from the two slave buses return shifted up again.
/// </summary>
private void SOLVEZO_ONSERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , CrestronString DATA ) 
    { 
    
    __context__.SourceCodeLine = 733;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LBUS.ID == BUS.ID ))  ) ) 
        { 
        __context__.SourceCodeLine = 734;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NUMBER == 0 ))  ) ) 
            { 
            
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 737;
            // BUS serial numbers 1 to 8 have no local target and are dropped.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NUMBER > 8 ))  ) ) 
                { 
                __context__.SourceCodeLine = 738;
                SOLVEZO_SENDSERIAL (  __context__ , SLAVEBUS, (ushort)( (NUMBER - 8) ), (CrestronString)( DATA )) ; 
                } 
            
            }
        
        __context__.SourceCodeLine = 742;
        return ; 
        } 
    
    else 
        {
        __context__.SourceCodeLine = 750;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LBUS.ID == SLAVEBUS.ID ))  ) ) 
            { 
            __context__.SourceCodeLine = 751;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NUMBER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 752;
                SOLVEZO_SENDSERIAL (  __context__ , BUS, (ushort)( (NUMBER + 8) ), (CrestronString)( DATA )) ; 
                return ; 
                } 
            
            }
        
        else 
            {
            __context__.SourceCodeLine = 754;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LBUS.ID == CONFIGBUS.ID ))  ) ) 
                { 
                __context__.SourceCodeLine = 755;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NUMBER == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 756;
                    CONFIG_RX  .UpdateValue ( DATA  ) ; 
                    return ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 757;
                    // Number 0 on CONFIGBUS is dropped. Any other number above 1 is sent on
                    // SLAVECONFIGBUS with 1 subtracted, so CONFIGBUS 2 becomes SLAVECONFIGBUS 1.
                    if ( Functions.TestForTrue  ( ( NUMBER)  ) ) 
                        { 
                        __context__.SourceCodeLine = 758;
                        SOLVEZO_SENDSERIAL (  __context__ , SLAVECONFIGBUS, (ushort)( (NUMBER - 1) ), (CrestronString)( DATA )) ; 
                        return ; 
                        } 
                    
                    }
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 760;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LBUS.ID == SLAVECONFIGBUS.ID ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 761;
                    if ( Functions.TestForTrue  ( ( NUMBER)  ) ) 
                        { 
                        __context__.SourceCodeLine = 762;
                        SOLVEZO_SENDSERIAL (  __context__ , CONFIGBUS, (ushort)( (NUMBER + 1) ), (CrestronString)( DATA )) ; 
                        } 
                    
                    }
                
                }
            
            }
        
        }
    
    }
    
/// <summary>
/// Rebuilds number and value from the two header bytes that SOLVEZO_RX stored at RXBUFFER positions
/// 1 and 2. It reverses the packing in SOLVEZO_SENDDIGITAL.
/// </summary>
private void SOLVEZO_FIREDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    ushort NUMBER = 0;
    
    ushort VALUE = 0;
    
    
    __context__.SourceCodeLine = 776;
    // Example: bytes 160,5 give number (0 shifted by 7) OR 5 = 5, and bit 5 of 160 is set, so
    // Not(1) makes the value 0.
    NUMBER = (ushort) ( (((BUS.RXBUFFER[ 1 ] & 31) << 7) | BUS.RXBUFFER[ 2 ]) ) ; 
    __context__.SourceCodeLine = 777;
    VALUE = (ushort) ( Functions.Not( ((BUS.RXBUFFER[ 1 ] >> 5) & 1) ) ) ; 
    __context__.SourceCodeLine = 779;
    SOLVEZO_ONDIGITAL (  __context__ , BUS, (ushort)( NUMBER ), (ushort)( VALUE )) ; 
    
    }
    
/// <summary>
/// Reverses SOLVEZO_SENDANALOG from RXBUFFER positions 1 to 4. Positions 2 to 4 are each below 128
/// because any high-bit byte would have restarted the frame.
/// </summary>
private void SOLVEZO_FIREANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    ushort NUMBER = 0;
    
    ushort VALUE = 0;
    
    
    __context__.SourceCodeLine = 786;
    NUMBER = (ushort) ( (((BUS.RXBUFFER[ 1 ] & 7) << 7) | BUS.RXBUFFER[ 2 ]) ) ; 
    __context__.SourceCodeLine = 787;
    // Bits 4 and 5 of the header shifted left by 10 restore value bits 14 and 15; for 192,3,7,104
    // this is 0, then 7 shifted by 7 gives 896, and OR 104 gives 1000.
    VALUE = (ushort) ( ((BUS.RXBUFFER[ 1 ] & 48) << 10) ) ; 
    __context__.SourceCodeLine = 788;
    VALUE = (ushort) ( (VALUE | (BUS.RXBUFFER[ 3 ] << 7)) ) ; 
    __context__.SourceCodeLine = 789;
    VALUE = (ushort) ( (VALUE | BUS.RXBUFFER[ 4 ]) ) ; 
    __context__.SourceCodeLine = 791;
    SOLVEZO_ONANALOG (  __context__ , BUS, (ushort)( NUMBER ), (ushort)( VALUE )) ; 
    
    }
    
/// <summary>
/// The number comes from the two header bytes. The payload is the unescaped text collected in
/// RXBUFFERSTRING, either a whole frame or one 255-byte chunk of a longer one.
/// </summary>
private void SOLVEZO_FIRESERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    ushort NUMBER = 0;
    
    
    __context__.SourceCodeLine = 798;
    NUMBER = (ushort) ( (((BUS.RXBUFFER[ 1 ] & 7) << 7) | BUS.RXBUFFER[ 2 ]) ) ; 
    __context__.SourceCodeLine = 800;
    SOLVEZO_ONSERIAL (  __context__ , BUS, (ushort)( NUMBER ), (CrestronString)( BUS.RXBUFFERSTRING )) ; 
    
    }
    
/// <summary>
/// Byte-level frame parser whose state lives in the given bus object, so a frame can span several
/// calls. CTX 0 is idle, 1 is collecting a fixed-size header, 2 is collecting serial payload, and 3
/// means an escape byte was just seen. POS counts stored bytes and SIZE is the header length to
/// reach.
/// </summary>
private void SOLVEZO_RX (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA ) 
    { 
    ushort i = 0;
    
    ushort RXBYTE = 0;
    
    ushort TIMEOUT = 0;
    ushort HANDLED = 0;
    
    
    __context__.SourceCodeLine = 809;
    // A serial frame left open too long is abandoned before new bytes are parsed. GetHSeconds
    // counts hundredths of a second, so with TIMER 1000 a call at 1150 continues and refreshes
    // TIMER, while a call at 1250 exceeds 200 and resets.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LBUS.CTX == 2 ))  ) ) 
        { 
        __context__.SourceCodeLine = 810;
        TIMEOUT = (ushort) ( Functions.GetHSeconds() ) ; 
        __context__.SourceCodeLine = 811;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TIMEOUT - LBUS.TIMER > 200 ))  ) ) 
            { 
            __context__.SourceCodeLine = 812;
            LBUS.CTX = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 813;
            // Clearing the collected payload keeps a stale partial frame from being prepended to
            // the next one.
            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 815;
            LBUS.TIMER = (ushort) ( TIMEOUT ) ; 
            } 
        
        } 
    
    __context__.SourceCodeLine = 819;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort) ( Functions.Length( DATA ) ) ;
    int __FN_FORSTEP_VAL__1 = (int)1; 
    for ( i  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (i  >= __FN_FORSTART_VAL__1) && (i  <= __FN_FOREND_VAL__1) ) : ( (i  <= __FN_FORSTART_VAL__1) && (i  >= __FN_FOREND_VAL__1) ) ; i  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 820;
        RXBYTE = (ushort) ( Byte( DATA , (int)( i ) ) ) ; 
        __context__.SourceCodeLine = 824;
        // Every high-bit byte outside serial payload starts a new frame. Digital and analog data
        // bytes are all below 128, so a lost byte is resynchronised at the next header. The test
        // also applies right after an escape (CTX 3), so only bytes below 128 reach the escape
        // decoding.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( Functions.Not( LBUS.CTX == 2 ) ) ) && Functions.TestForTrue ( Functions.BoolToInt( (RXBYTE & 128) > 0 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 825;
            LBUS.POS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 828;
            // The top five bits all set marks a control byte, which is handled on the spot and
            // leaves the parser idle. Values 248, 249, 254 and 255 match no case here and are
            // ignored.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (RXBYTE & 248) == 248 ))  ) ) 
                { 
                __context__.SourceCodeLine = 829;
                LBUS.CTX = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 830;
                switch ( RXBYTE )
                    { 
                    case ( 250 ):
                        {
                        __context__.SourceCodeLine = 832;
                        SOLVEZO_ONHALLO (  __context__ , LBUS) ; 
                        
                        }
                        
                        break;
                    case ( 251 ):
                        {
                        __context__.SourceCodeLine = 835;
                        SOLVEZO_ONSTATUSRES (  __context__ , LBUS) ; 
                        
                        }
                        
                        break;
                    case ( 252 ):
                        {
                        __context__.SourceCodeLine = 838;
                        SOLVEZO_ONCLEAR (  __context__ , LBUS) ; 
                        
                        }
                        
                        break;
                    case ( 253 ):
                        {
                        __context__.SourceCodeLine = 841;
                        SOLVEZO_ONSTATUSREQ (  __context__ , LBUS) ; 
                        
                        }
                        
                        break;
                    } 
                
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 847;
                // Top bits 1,0 mark a digital header; SIZE 2 means the frame is complete once two
                // bytes are stored.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (RXBYTE & 192) == 128 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 848;
                    LBUS.CTX = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 849;
                    LBUS.SIZE = (ushort) ( 2 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 852;
                    // Mask 200 tests bits 7, 6 and 3, so 11xx0xxx is an analog header. This test
                    // cannot match serial headers, which have bit 3 set, and control bytes were
                    // already taken above.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (RXBYTE & 200) == 192 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 853;
                        LBUS.CTX = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 854;
                        LBUS.SIZE = (ushort) ( 4 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 857;
                        // 11001xxx is a serial header. SIZE 2 covers only the number bytes;
                        // payload collection starts once both are stored.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (RXBYTE & 248) == 200 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 858;
                            LBUS.CTX = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 859;
                            LBUS.SIZE = (ushort) ( 2 ) ; 
                            } 
                        
                        else 
                            {
                            // Any other high-bit byte, such as 216, starts nothing and the parser
                            // waits idle for the next header.
                            __context__.SourceCodeLine = 861;
                            LBUS.CTX = (ushort) ( 0 ) ; 
                            }
                        
                        }
                    
                    }
                
                }
            
            } 
        
        __context__.SourceCodeLine = 866;
        // Idle (CTX 0) has no case, so bytes below 128 that arrive outside a frame are discarded.
        switch ( LBUS.CTX )
            { 
            case ( 2 ):
                {
                __context__.SourceCodeLine = 870;
                switch ( RXBYTE )
                    { 
                    // Enters escape state without storing anything; the next byte decides which
                    // special byte the sender meant.
                    case ( 254 ):
                        {
                        __context__.SourceCodeLine = 872;
                        LBUS.CTX = (ushort) ( 3 ) ; 
                        
                        }
                        
                        break;
                    // End of a serial frame, which can only be a raw 255 because payload 255 bytes
                    // are escaped by the sender.
                    case ( 255 ):
                        {
                        __context__.SourceCodeLine = 876;
                        HANDLED = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 877;
                        // A non-zero frame number, taken from bits 0 to 2 of the first header byte
                        // and from the second byte, is delivered as a normal serial frame.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( LBUS.RXBUFFER[ 1 ] & 7 ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 878;
                            SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                            __context__.SourceCodeLine = 879;
                            HANDLED = (ushort) ( 1 ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 881;
                        
                        __context__.SourceCodeLine = 882;
                        // Number 0 on BUS is the config tunnel. The payload is parsed again as a
                        // byte stream into CONFIGBUS, whose own state machine decodes the inner
                        // frame, so CONFIGBUS is never touched by a wire read directly.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt( LBUS.ID == BUS.ID ) ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 883;
                            SOLVEZO_RX (  __context__ , CONFIGBUS, LBUS.RXBUFFERSTRING) ; 
                            __context__.SourceCodeLine = 884;
                            HANDLED = (ushort) ( 1 ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 887;
                        
                        __context__.SourceCodeLine = 893;
                        // Number 0 on any other bus, including CONFIGBUS itself, falls through to
                        // SOLVEZO_ONSERIAL, which drops it for those buses.
                        if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 894;
                            SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                            } 
                        
                        __context__.SourceCodeLine = 896;
                        // Returning to idle and clearing the text readies the bus for the next
                        // header.
                        LBUS.CTX = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 897;
                        LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                        
                        }
                        
                        break;
                    // Ordinary payload byte: it is stored and counted. POS is 2 after the header,
                    // so it reaches 257 at the 255th payload byte.
                    default:
                        {
                        __context__.SourceCodeLine = 901;
                        LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                        __context__.SourceCodeLine = 903;
                        LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Functions.Chr( (int) ( RXBYTE ) )  ) ; 
                        __context__.SourceCodeLine = 905;
                        // Long payloads are delivered in 255-byte chunks under the same number,
                        // routed exactly as at frame end. POS goes back to 2 so the next chunk is
                        // counted from zero while the frame stays open.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (LBUS.POS - 2) >= 255 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 907;
                            HANDLED = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 908;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( LBUS.RXBUFFER[ 1 ] & 7 ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 909;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                __context__.SourceCodeLine = 910;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 912;
                            
                            __context__.SourceCodeLine = 913;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt( LBUS.ID == BUS.ID ) ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 914;
                                SOLVEZO_RX (  __context__ , CONFIGBUS, LBUS.RXBUFFERSTRING) ; 
                                __context__.SourceCodeLine = 915;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 918;
                            
                            __context__.SourceCodeLine = 924;
                            if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 925;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                } 
                            
                            __context__.SourceCodeLine = 927;
                            LBUS.POS = (ushort) ( 2 ) ; 
                            __context__.SourceCodeLine = 928;
                            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                            } 
                        
                        
                        }
                        
                        break;
                    } 
                
                
                }
                
                break;
            // Escape state. The byte after a 254 selects the original byte; the parser returns to
            // payload collection and still applies the 255-byte chunk limit.
            case ( 3 ):
                {
                __context__.SourceCodeLine = 935;
                switch ( RXBYTE )
                    { 
                    // An escaped 0 restores a literal 254 in the payload.
                    case ( 0 ):
                        {
                        __context__.SourceCodeLine = 937;
                        LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                        __context__.SourceCodeLine = 939;
                        LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Functions.Chr( 254 )  ) ; 
                        __context__.SourceCodeLine = 940;
                        LBUS.CTX = (ushort) ( 2 ) ; 
                        __context__.SourceCodeLine = 942;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (LBUS.POS - 2) >= 255 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 944;
                            HANDLED = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 945;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( LBUS.RXBUFFER[ 1 ] & 7 ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 946;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                __context__.SourceCodeLine = 947;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 949;
                            
                            __context__.SourceCodeLine = 950;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt( LBUS.ID == BUS.ID ) ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 951;
                                SOLVEZO_RX (  __context__ , CONFIGBUS, LBUS.RXBUFFERSTRING) ; 
                                __context__.SourceCodeLine = 952;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 955;
                            
                            __context__.SourceCodeLine = 961;
                            if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 962;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                } 
                            
                            __context__.SourceCodeLine = 964;
                            LBUS.POS = (ushort) ( 2 ) ; 
                            __context__.SourceCodeLine = 965;
                            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                            } 
                        
                        
                        }
                        
                        break;
                    // An escaped 1 restores a literal 255 in the payload.
                    case ( 1 ):
                        {
                        __context__.SourceCodeLine = 970;
                        LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                        __context__.SourceCodeLine = 972;
                        LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Functions.Chr( 255 )  ) ; 
                        __context__.SourceCodeLine = 973;
                        LBUS.CTX = (ushort) ( 2 ) ; 
                        __context__.SourceCodeLine = 975;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (LBUS.POS - 2) >= 255 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 977;
                            HANDLED = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 978;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( LBUS.RXBUFFER[ 1 ] & 7 ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 979;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                __context__.SourceCodeLine = 980;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 982;
                            
                            __context__.SourceCodeLine = 983;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt( LBUS.ID == BUS.ID ) ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 984;
                                SOLVEZO_RX (  __context__ , CONFIGBUS, LBUS.RXBUFFERSTRING) ; 
                                __context__.SourceCodeLine = 985;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 988;
                            
                            __context__.SourceCodeLine = 994;
                            if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 995;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                } 
                            
                            __context__.SourceCodeLine = 997;
                            LBUS.POS = (ushort) ( 2 ) ; 
                            __context__.SourceCodeLine = 998;
                            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                            } 
                        
                        
                        }
                        
                        break;
                    case ( 255 ):
                        {
                        __context__.SourceCodeLine = 1005;
                        LBUS.CTX = (ushort) ( 0 ) ; 
                        
                        }
                        
                        break;
                    // Any other code after an escape is dropped together with the escape byte, and
                    // collection continues in CTX 2.
                    default:
                        {
                        __context__.SourceCodeLine = 1009;
                        LBUS.CTX = (ushort) ( 2 ) ; 
                        
                        }
                        
                        break;
                    } 
                
                
                }
                
                break;
            // Header collection. RXBUFFER is filled from position 1, and when POS reaches SIZE the
            // first byte is tested again to pick the decoder. Digital and analog frames fire at
            // once; a serial header switches to payload mode.
            case ( 1 ):
                {
                __context__.SourceCodeLine = 1017;
                LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                __context__.SourceCodeLine = 1018;
                LBUS.RXBUFFER [ LBUS.POS] = (ushort) ( RXBYTE ) ; 
                __context__.SourceCodeLine = 1021;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LBUS.POS >= LBUS.SIZE ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1024;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (LBUS.RXBUFFER[ 1 ] & 192) == 128 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1026;
                        SOLVEZO_FIREDIGITAL (  __context__ , LBUS) ; 
                        __context__.SourceCodeLine = 1027;
                        LBUS.CTX = (ushort) ( 0 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 1030;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (LBUS.RXBUFFER[ 1 ] & 200) == 192 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1032;
                            SOLVEZO_FIREANALOG (  __context__ , LBUS) ; 
                            __context__.SourceCodeLine = 1033;
                            LBUS.CTX = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1036;
                            // A complete serial header opens the payload phase. TIMER starts the
                            // two-second inactivity window checked at the top of the next call.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (LBUS.RXBUFFER[ 1 ] & 248) == 200 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1037;
                                LBUS.CTX = (ushort) ( 2 ) ; 
                                __context__.SourceCodeLine = 1038;
                                LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                __context__.SourceCodeLine = 1041;
                                LBUS.TIMER = (ushort) ( Functions.GetHSeconds() ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1044;
                                LBUS.CTX = (ushort) ( 0 ) ; 
                                }
                            
                            }
                        
                        }
                    
                    }
                
                
                }
                
                break;
                
            } 
        
        __context__.SourceCodeLine = 819;
        } 
    
    
    }
    
/// <summary>
/// Keepalive step, rescheduled through KEEPWAIT while the link is not disconnected; each step sends
/// one hallo. When connecting it repeats every 20 ticks. When connected it waits HALLOCOUNTER times
/// 100 ticks: after a hallo refills the credit to 5 the waits are 500, 400, 300, 200 and 100, and
/// with no further hallo the link then drops back to connecting.
/// </summary>
private void KEEPCONNECTION (  SplusExecutionContext __context__ ) 
    { 
    ushort TIMEOUT = 0;
    
    
    __context__.SourceCodeLine = 1076;
    // With CONNECTIONSTATUS 0 nothing is sent and no wait is created, which is how a pending
    // callback ends the loop after DISCONNECTBUS.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Not( CONNECTIONSTATUS == 0 ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 1077;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CONNECTIONSTATUS == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1078;
            TIMEOUT = (ushort) ( 20 ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 1080;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( HALLOCOUNTER > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 1081;
                TIMEOUT = (ushort) ( (HALLOCOUNTER * 100) ) ; 
                __context__.SourceCodeLine = 1082;
                HALLOCOUNTER = (ushort) ( (HALLOCOUNTER - 1) ) ; 
                } 
            
            else 
                { 
                // Credit exhausted: the link is treated as lost, CONNECTED falls, and fast 20-tick
                // polling resumes until a hallo brings it back.
                __context__.SourceCodeLine = 1084;
                CONNECTIONSTATUS = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1085;
                CONNECTED  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1086;
                TIMEOUT = (ushort) ( 20 ) ; 
                } 
            
            }
        
        __context__.SourceCodeLine = 1089;
        // The hallo is sent before the wait is scheduled, so every step probes the peer, including
        // the first one made from CONNECTBUS.
        SOLVEZO_SENDHALLO (  __context__ , BUS) ; 
        __context__.SourceCodeLine = 1090;
        CreateWait ( "KEEPWAIT" , TIMEOUT , KEEPWAIT_Callback ) ; 
        } 
    
    
    }
    
/// <summary>
/// Wait expiry: it removes the finished KEEPWAIT from the module's wait list, then runs the next
/// keepalive step, which creates a fresh KEEPWAIT if the link is still up.
/// </summary>
public void KEEPWAIT_CallbackFn( object stateInfo )
{
    try
    {
        Wait __LocalWait__ = ( Wait )stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode( __LocalWait__);
        __LocalWait__.RemoveFromList();
        
            __context__.SourceCodeLine = 1091;
            KEEPCONNECTION (  __context__ ) ; 
            
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Starts the link only from the disconnected state. In type 2 it opens the socket to HOSTADDRESS
/// and HOSTPORT, then enters the connecting state and starts the keepalive loop at once.
/// </summary>
private void CONNECTBUS (  SplusExecutionContext __context__ ) 
    { 
    
    __context__.SourceCodeLine = 1098;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CONNECTIONSTATUS == 0 ))  ) ) 
        { 
        __context__.SourceCodeLine = 1099;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GCONNECTIONTYPE == 2 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1100;
            Functions.SocketConnectClient ( BUSSOCKET, HOSTADDRESS , (ushort)HOSTPORT, (ushort)1) ; 
            } 
        
        __context__.SourceCodeLine = 1102;
        // The state is set before KEEPCONNECTION, because that method does nothing while
        // CONNECTIONSTATUS is 0.
        CONNECTIONSTATUS = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 1103;
        KEEPCONNECTION (  __context__ ) ; 
        } 
    
    
    }
    
/// <summary>
/// Stops the link from any non-zero state. It clears the status, drops CONNECTED, cancels the
/// pending keepalive wait and closes the socket in type 2. Calling it while already disconnected
/// does nothing.
/// </summary>
private void DISCONNECTBUS (  SplusExecutionContext __context__ ) 
    { 
    
    __context__.SourceCodeLine = 1108;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Not( CONNECTIONSTATUS == 0 ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 1109;
        CONNECTIONSTATUS = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1110;
        CONNECTED  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1111;
        CancelWait ( "KEEPWAIT" ) ; 
        __context__.SourceCodeLine = 1112;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GCONNECTIONTYPE == 2 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1113;
            Functions.SocketDisconnectClient ( BUSSOCKET ) ; 
            } 
        
        } 
    
    
    }
    
/// <summary>
/// Applies a new address as "host:port" or "host". It reconnects afterwards only if the link was up
/// before and CONNECT is still high. Example: an ADDRESS of length 9 with ':' at position 5 gives
/// HOSTADDRESS its first 4 characters and HOSTPORT the Atoi of the 4 characters after the colon.
/// </summary>
private void SETADDRESS (  SplusExecutionContext __context__, CrestronString ADDRESS ) 
    { 
    ushort WASCONNECTED = 0;
    
    ushort CPOS = 0;
    
    
    __context__.SourceCodeLine = 1121;
    // The previous state is captured before DISCONNECTBUS resets CONNECTIONSTATUS to 0; otherwise
    // the reconnect test below would never pass.
    WASCONNECTED = (ushort) ( Functions.BoolToInt( Functions.Not( CONNECTIONSTATUS == 0 ) ) ) ; 
    __context__.SourceCodeLine = 1122;
    if ( Functions.TestForTrue  ( ( WASCONNECTED)  ) ) 
        {
        __context__.SourceCodeLine = 1122;
        DISCONNECTBUS (  __context__ ) ; 
        }
    
    __context__.SourceCodeLine = 1124;
    CPOS = (ushort) ( Functions.Find( ":" , ADDRESS ) ) ; 
    __context__.SourceCodeLine = 1125;
    if ( Functions.TestForTrue  ( ( CPOS)  ) ) 
        { 
        __context__.SourceCodeLine = 1126;
        HOSTADDRESS  .UpdateValue ( Functions.Left( ADDRESS ,  (int) ( (CPOS - 1) ) )  ) ; 
        __context__.SourceCodeLine = 1127;
        // Mid takes Length minus CPOS characters starting just after the colon, which is exactly
        // the remainder of the string.
        HOSTPORT = (ushort) ( Functions.Atoi( Functions.Mid( ADDRESS ,  (int) ( (CPOS + 1) ) ,  (int) ( (Functions.Length( ADDRESS ) - CPOS) ) ) ) ) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 1129;
        HOSTADDRESS  .UpdateValue ( ADDRESS  ) ; 
        __context__.SourceCodeLine = 1130;
        // Without a colon the whole string is the host and the port defaults to 1001.
        HOSTPORT = (ushort) ( 1001 ) ; 
        } 
    
    __context__.SourceCodeLine = 1133;
    // Requiring CONNECT as well as WASCONNECTED means a link that was up but whose CONNECT has
    // since been released stays down.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( WASCONNECTED ) && Functions.TestForTrue ( CONNECT  .Value ) ))  ) ) 
        {
        __context__.SourceCodeLine = 1133;
        CONNECTBUS (  __context__ ) ; 
        }
    
    
    }
    
/// <summary>
/// Switches transport using the same disconnect, store and conditional reconnect sequence as
/// SETADDRESS. Values other than 1 or 2 still cause the disconnect and reconnect but leave
/// GCONNECTIONTYPE unchanged.
/// </summary>
private void SETCONNECTIONTYPE (  SplusExecutionContext __context__, ushort CONNECTIONTYPE ) 
    { 
    ushort WASCONNECTED = 0;
    
    
    __context__.SourceCodeLine = 1139;
    WASCONNECTED = (ushort) ( Functions.BoolToInt( Functions.Not( CONNECTIONSTATUS == 0 ) ) ) ; 
    __context__.SourceCodeLine = 1140;
    if ( Functions.TestForTrue  ( ( WASCONNECTED)  ) ) 
        {
        __context__.SourceCodeLine = 1140;
        DISCONNECTBUS (  __context__ ) ; 
        }
    
    __context__.SourceCodeLine = 1142;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( CONNECTIONTYPE == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt( CONNECTIONTYPE == 2 ) ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 1143;
        GCONNECTIONTYPE = (ushort) ( CONNECTIONTYPE ) ; 
        } 
    
    __context__.SourceCodeLine = 1146;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( WASCONNECTED ) && Functions.TestForTrue ( CONNECT  .Value ) ))  ) ) 
        {
        __context__.SourceCodeLine = 1146;
        CONNECTBUS (  __context__ ) ; 
        }
    
    
    }
    
/// <summary>
/// Sends one relay change on BUS and records it for status replays. TYPE 2 selects an analog frame
/// and anything else a digital frame. SOLVEZO_TX does not check CONNECTIONSTATUS, so frames are
/// sent whether or not the link is connected.
/// </summary>
private void ONRELAY (  SplusExecutionContext __context__, ushort NUMBER , ushort VALUE , ushort TYPE ) 
    { 
    ushort TNUMBER = 0;
    
    
    __context__.SourceCodeLine = 1151;
    TNUMBER = (ushort) ( NUMBER ) ; 
    __context__.SourceCodeLine = 1152;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TYPE == 2 ))  ) ) 
        { 
        __context__.SourceCodeLine = 1152;
        SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( TNUMBER ), (ushort)( VALUE )) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 1152;
        SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( TNUMBER ), (ushort)( VALUE )) ; 
        } 
    
    __context__.SourceCodeLine = 1153;
    // The value and type are cached after sending, so a later status request replays each relay in
    // the form it last had.
    LRELAY [ NUMBER]  = (ushort) ( VALUE ) ; 
    __context__.SourceCodeLine = 1154;
    LRELAYTYPE [ NUMBER]  = (ushort) ( TYPE ) ; 
    
    }
    
/// <summary>
/// Builds all signals, buffers and bus objects and wires the event handlers. This runs before
/// FunctionMain, which then fills in bus IDs and defaults.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    // Nine slots so relay numbers 1 to 8 can index the arrays directly; slot 0 is spare.
    LRELAY  = new ushort[ 9 ];
    LRELAYTYPE  = new ushort[ 9 ];
    HOSTADDRESS  = new CrestronString( 100, this );
    // The 256-byte socket receive buffer matches the 256-byte chunks that
    // BUSSOCKET_OnSocketReceive_7 removes.
    BUSSOCKET = new SplusTcpClient ( 256, this );
    
    // Four separate bus objects, each carrying its own parser state, so the tunnel parse on
    // CONFIGBUS never disturbs a frame in progress on BUS.
    BUS = new SOLVEZO_BUS_T( this, true );
    BUS.PopulateCustomAttributeList( false );
    
    SLAVEBUS = new SOLVEZO_BUS_T( this, true );
    SLAVEBUS.PopulateCustomAttributeList( false );
    
    CONFIGBUS = new SOLVEZO_BUS_T( this, true );
    CONFIGBUS.PopulateCustomAttributeList( false );
    
    SLAVECONFIGBUS = new SOLVEZO_BUS_T( this, true );
    SLAVECONFIGBUS.PopulateCustomAttributeList( false );
    
    CONNECT = new Crestron.Logos.SplusObjects.DigitalInput( CONNECT__DigitalInput__, this );
    m_DigitalInputList.Add( CONNECT__DigitalInput__, CONNECT );
    
    // InOutArray is addressed from 1, so element i+1 is given join RELAY__DigitalInput__ + i,
    // placing relays 1 to 8 on digital inputs 1 to 8.
    RELAY = new InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        RELAY[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( RELAY__DigitalInput__ + i, RELAY__DigitalInput__, this );
        m_DigitalInputList.Add( RELAY__DigitalInput__ + i, RELAY[i+1] );
    }
    
    CONNECTED = new Crestron.Logos.SplusObjects.DigitalOutput( CONNECTED__DigitalOutput__, this );
    m_DigitalOutputList.Add( CONNECTED__DigitalOutput__, CONNECTED );
    
    DIN = new InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        DIN[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DIN__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( DIN__DigitalOutput__ + i, DIN[i+1] );
    }
    
    CONNECTIONTYPE = new Crestron.Logos.SplusObjects.AnalogInput(
                CONNECTIONTYPE__AnalogSerialInput__, this );
    m_AnalogInputList.Add( CONNECTIONTYPE__AnalogSerialInput__, CONNECTIONTYPE );
    
    RELAYA = new InOutArray<Crestron.Logos.SplusObjects.AnalogInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        RELAYA[i+1] = new Crestron.Logos.SplusObjects.AnalogInput(
                RELAYA__AnalogSerialInput__ + i, RELAYA__AnalogSerialInput__, this );
        m_AnalogInputList.Add( RELAYA__AnalogSerialInput__ + i, RELAYA[i+1] );
    }
    
    DINA = new InOutArray<Crestron.Logos.SplusObjects.AnalogOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        DINA[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( DINA__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( DINA__AnalogSerialOutput__ + i, DINA[i+1] );
    }
    
    ADDRESS = new Crestron.Logos.SplusObjects.StringInput( ADDRESS__AnalogSerialInput__, 100, this );
    m_StringInputList.Add( ADDRESS__AnalogSerialInput__, ADDRESS );
    
    TX = new Crestron.Logos.SplusObjects.StringOutput( TX__AnalogSerialOutput__, this );
    m_StringOutputList.Add( TX__AnalogSerialOutput__, TX );
    CONFIG_RX = new Crestron.Logos.SplusObjects.StringOutput( CONFIG_RX__AnalogSerialOutput__, this );
    m_StringOutputList.Add( CONFIG_RX__AnalogSerialOutput__, CONFIG_RX );
    
    // RX holds up to 4096 bytes between drains and CONFIG_TX up to 1024; both are emptied in
    // 256-byte chunks by their handlers.
    RX = new Crestron.Logos.SplusObjects.BufferInput( RX__AnalogSerialInput__, 4096, this );
    m_StringInputList.Add( RX__AnalogSerialInput__, RX );
    
    CONFIG_TX = new Crestron.Logos.SplusObjects.BufferInput( CONFIG_TX__AnalogSerialInput__, 1024, this );
    m_StringInputList.Add( CONFIG_TX__AnalogSerialInput__, CONFIG_TX );
    
    DEFAULTCONNECTIONTYPE = new Crestron.Logos.SplusObjects.UShortParameter( DEFAULTCONNECTIONTYPE__Parameter__, this );
    m_ParameterList.Add( DEFAULTCONNECTIONTYPE__Parameter__, DEFAULTCONNECTIONTYPE );
    
    DEFAULTADDRESS = new Crestron.Logos.SplusObjects.StringParameter( DEFAULTADDRESS__Parameter__, this );
    m_ParameterList.Add( DEFAULTADDRESS__Parameter__, DEFAULTADDRESS );
    
    KEEPWAIT_Callback = new WaitFunction( KEEPWAIT_CallbackFn );
    
    // CONNECT gets separate push and release handlers. Each relay element gets the same change
    // handler, which finds its own index through GetLastModifiedArrayIndex.
    CONNECT.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONNECT_OnPush_0, false ) );
    CONNECT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( CONNECT_OnRelease_1, false ) );
    for( uint i = 0; i < 8; i++ )
        RELAY[i+1].OnDigitalChange.Add( new InputChangeHandlerWrapper( RELAY_OnChange_2, false ) );
        
    for( uint i = 0; i < 8; i++ )
        RELAYA[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( RELAYA_OnChange_3, false ) );
        
    CONNECTIONTYPE.OnAnalogChange.Add( new InputChangeHandlerWrapper( CONNECTIONTYPE_OnChange_4, false ) );
    ADDRESS.OnSerialChange.Add( new InputChangeHandlerWrapper( ADDRESS_OnChange_5, false ) );
    // RX, the socket and CONFIG_TX each get one handler, and each guards itself with its own
    // semaphore field.
    RX.OnSerialChange.Add( new InputChangeHandlerWrapper( RX_OnChange_6, false ) );
    BUSSOCKET.OnSocketReceive.Add( new SocketHandlerWrapper( BUSSOCKET_OnSocketReceive_7, false ) );
    
    
    CONFIG_TX.OnSerialChange.Add( new InputChangeHandlerWrapper( CONFIG_TX_OnChange_8, false ) );
    
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Passes the instance name, reference ID and string encoding straight to the SplusObject base; all
/// setup happens in LogosSplusInitialize and FunctionMain.
/// </summary>
public UserModuleClass_RHOMBUS_1_2_33_DIN_RCE_8RY8I ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




/// <summary>
/// Returns 1 for null and 0 otherwise, giving an integer result in the style of the Functions
/// helpers.
/// </summary>
public int IsNull ( object obj )
    {
    return (obj == null) ? 1 : 0;
    }

/// <summary>
/// Declares no fields, so nothing in this module is kept in non-volatile memory.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
};

/// <summary>
/// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() : base() {}
    public void Close() { base.Close(); }
    public int Reset() { return base.Reset() ? 1 : 0; }
    public int Set() { return base.Set() ? 1 : 0; }
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
}
/// <summary>
/// Wraps CMutex so that WaitForMutex returns 1 or 0 instead of a bool.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() : base() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}
}
}
