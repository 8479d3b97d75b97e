/*
 * Bridges a byte-framed bus protocol to Crestron signals. Local relay, digital-out, analog-out and
 * PWM inputs become encoded frames sent through SOLVEZO_TX. Frames arriving on RX, the TCP socket
 * or SLAVE_TX are decoded by the SOLVEZO_RX state machine into the DIN/DINA, TIN/TSTAT, COM_RX and
 * CONFIG_RX outputs. Four SOLVEZO_BUS_T objects each keep their own parser state; the two config
 * buses travel as serial channel 0 inside the main and slave buses, and main-bus numbers above 40
 * are relayed to the slave bus with 40 subtracted, and back with 40 added. GCONNECTIONTYPE decides
 * whether the main bus uses the TX/RX serial pair (1) or the socket (2). CONNECT starts a
 * keep-alive loop in KEEPCONNECTION that repeatedly sends byte 250 and raises CONNECTED once one
 * comes back.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
                              

namespace UserModule_RHOMBUS_1_2_20_DIN_RCE_NORSANOR16
{
    public class UserModuleClass_RHOMBUS_1_2_20_DIN_RCE_NORSANOR16 : SplusObject
    {
        /// <summary>
        /// Static, so a single lock object is shared by every instance of this module class.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Signal indices used when LogosSplusInitialize registers inputs and outputs. Array
        /// signals take consecutive indices from their base, so RELAY occupies digital inputs 1-16
        /// and DOUT 17-20.
        /// </summary>
        const uint CONNECT__DigitalInput__ = 0;
        const uint CONNECTED__DigitalOutput__ = 0;
        const uint RELAY__DigitalInput__ = 1;
        const uint DOUT__DigitalInput__ = 17;
        const uint DIN__DigitalOutput__ = 1;
        /// <summary>
        /// Analog and serial signals share one index space per direction. Inputs run CONNECTIONTYPE
        /// 0, ADDRESS 1, RX 2, SLAVE_TX 3, CONFIG_TX 4, RELAYA 5-20, DOUTA 21-24, PWM 25-32, AOUT
        /// 33-36 and COM_TX 37-41.
        /// </summary>
        const uint CONNECTIONTYPE__AnalogSerialInput__ = 0;
        /// <summary>
        /// Parameter indices 10 and 11 hold the two start-up defaults that FunctionMain reads.
        /// </summary>
        const uint DEFAULTCONNECTIONTYPE__Parameter__ = 10;
        const uint ADDRESS__AnalogSerialInput__ = 1;
        const uint DEFAULTADDRESS__Parameter__ = 11;
        const uint RX__AnalogSerialInput__ = 2;
        /// <summary>
        /// Outputs in the shared analog/serial space run TX 0, SLAVE_RX 1, CONFIG_RX 2, DINA 3-26,
        /// TIN 27-34, TSTAT 35-42 and COM_RX 43-47.
        /// </summary>
        const uint TX__AnalogSerialOutput__ = 0;
        const uint SLAVE_TX__AnalogSerialInput__ = 3;
        const uint SLAVE_RX__AnalogSerialOutput__ = 1;
        const uint CONFIG_TX__AnalogSerialInput__ = 4;
        const uint CONFIG_RX__AnalogSerialOutput__ = 2;
        const uint RELAYA__AnalogSerialInput__ = 5;
        const uint DOUTA__AnalogSerialInput__ = 21;
        const uint DINA__AnalogSerialOutput__ = 3;
        const uint PWM__AnalogSerialInput__ = 25;
        const uint AOUT__AnalogSerialInput__ = 33;
        const uint TIN__AnalogSerialOutput__ = 27;
        const uint TSTAT__AnalogSerialOutput__ = 35;
        const uint COM_TX__AnalogSerialInput__ = 37;
        const uint COM_RX__AnalogSerialOutput__ = 43;
        
        DigitalInput CONNECT;
        DigitalOutput CONNECTED;
        /// <summary>
        /// RELAY and RELAYA both drive bus numbers 1-16 through ONRELAY. Whichever input changed
        /// last sets the value and type remembered in LRELAY/LRELAYTYPE.
        /// </summary>
        InOutArray<DigitalInput> RELAY;
        InOutArray<DigitalInput> DOUT;
        /// <summary>
        /// DIN and DINA 1-24 are written together from digital or analog frames numbered 1-24 on
        /// the main bus.
        /// </summary>
        InOutArray<DigitalOutput> DIN;
        AnalogInput CONNECTIONTYPE;
        UShortParameter DEFAULTCONNECTIONTYPE;
        StringInput ADDRESS;
        StringParameter DEFAULTADDRESS;
        /// <summary>
        /// Encoded main-bus bytes, parsed only while GCONNECTIONTYPE is 1; under any other type
        /// RX_OnChange discards them.
        /// </summary>
        BufferInput RX;
        StringOutput TX;
        /// <summary>
        /// Encoded frames from a slave bus. They are always parsed into SLAVEBUS, whatever the
        /// connection type.
        /// </summary>
        BufferInput SLAVE_TX;
        StringOutput SLAVE_RX;
        /// <summary>
        /// Raw payload, not frames. Each chunk is sent as serial channel 1 of CONFIGBUS, which
        /// SOLVEZO_TX then carries onto the main bus.
        /// </summary>
        BufferInput CONFIG_TX;
        StringOutput CONFIG_RX;
        InOutArray<AnalogInput> RELAYA;
        InOutArray<AnalogInput> DOUTA;
        InOutArray<AnalogOutput> DINA;
        InOutArray<AnalogInput> PWM;
        InOutArray<AnalogInput> AOUT;
        /// <summary>
        /// Filled by ONTEMP from analog numbers 25-32 arriving on the main bus.
        /// </summary>
        InOutArray<AnalogOutput> TIN;
        InOutArray<AnalogOutput> TSTAT;
        /// <summary>
        /// COM_TX and COM_RX elements 1-5 correspond to serial numbers 33-37 on the main bus.
        /// </summary>
        InOutArray<BufferInput> COM_TX;
        InOutArray<StringOutput> COM_RX;
        SplusTcpClient BUSSOCKET;
        /// <summary>
        /// 0 after DISCONNECTBUS. 1 while CONNECT is active but no 250 reply has arrived. 2 once a
        /// reply arrived and CONNECTED is high. Only CONNECTBUS, DISCONNECTBUS, KEEPCONNECTION and
        /// SOLVEZO_ONHALLO assign it.
        /// </summary>
        ushort CONNECTIONSTATUS = 0;
        /// <summary>
        /// Refilled to 5 by each 250 received on the main bus and decremented once per keep-alive
        /// tick. When it is found at 0, the link falls back to status 1.
        /// </summary>
        ushort HALLOCOUNTER = 0;
        /// <summary>
        /// 1 selects the TX/RX serial pair and 2 the BUSSOCKET client; SETCONNECTIONTYPE stores no
        /// other value.
        /// </summary>
        ushort GCONNECTIONTYPE = 0;
        /// <summary>
        /// Parsed by SETADDRESS and read only when CONNECTBUS opens the socket.
        /// </summary>
        CrestronString HOSTADDRESS;
        ushort HOSTPORT = 0;
        /// <summary>
        /// Sized 17 and 5 so that 1-based indices 1-16 and 1-4 can be used directly; slot 0 is
        /// never touched. The type arrays hold 1 (digital) or 2 (analog) and decide how
        /// SOLVEZO_ONSTATUSRES replays each cached value.
        /// </summary>
        ushort[] LRELAY;
        ushort[] LRELAYTYPE;
        ushort[] LDOUT;
        ushort[] LDOUTTYPE;
        /// <summary>
        /// Four buses, each holding its own parser state (CTX, POS, SIZE, RXBUFFER,
        /// RXBUFFERSTRING). Routing methods compare the ID values that FunctionMain assigns to
        /// them.
        /// </summary>
        SOLVEZO_BUS_T BUS;
        SOLVEZO_BUS_T SLAVEBUS;
        SOLVEZO_BUS_T CONFIGBUS;
        SOLVEZO_BUS_T SLAVECONFIGBUS;
        /// <summary>
        /// Wait callback created in LogosSplusInitialize and passed to every CreateWait in
        /// KEEPCONNECTION.
        /// </summary>
        WaitFunction KEEPWAIT_Callback;
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// A rising CONNECT starts the link; CONNECTBUS ignores the push if the status is already
        /// non-zero.
        /// </summary>
        object CONNECT_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 949;
                CONNECTBUS (  __context__  ) ; 
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
        /// <summary>
        /// A falling CONNECT tears the link down and stops the pending keep-alive wait.
        /// </summary>
        object CONNECT_OnRelease_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 953;
                DISCONNECTBUS (  __context__  ) ; 
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
        /// <summary>
        /// The 1-based index of the changed relay is also its bus number. Type 1 makes ONRELAY send
        /// a two-byte digital frame.
        /// </summary>
        object RELAY_OnChange_2 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                ushort NUMBER = 0;
                
                
                __context__.SourceCodeLine = 958;
                NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 959;
                ONRELAY (  __context__ , (ushort)( NUMBER ), (ushort)( RELAY[ NUMBER ].Value ), (ushort)( 1 )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
        /// <summary>
        /// Same relay numbers as RELAY, but with type 2, so ONRELAY sends a four-byte analog frame
        /// carrying the full 16-bit value.
        /// </summary>
        object RELAYA_OnChange_3 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                ushort NUMBER = 0;
                
                
                __context__.SourceCodeLine = 964;
                NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 965;
                ONRELAY (  __context__ , (ushort)( NUMBER ), (ushort)( RELAYA[ NUMBER ].UshortValue ), (ushort)( 2 )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
        /// <summary>
        /// DOUT index n goes out in digital form as bus number n+16, via ONDOUT.
        /// </summary>
        object DOUT_OnChange_4 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                ushort NUMBER = 0;
                
                
                __context__.SourceCodeLine = 971;
                NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 972;
                ONDOUT (  __context__ , (ushort)( NUMBER ), (ushort)( DOUT[ NUMBER ].Value ), (ushort)( 1 )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
        /// <summary>
        /// Analog form of the same bus numbers 17-20.
        /// </summary>
        object DOUTA_OnChange_5 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                ushort NUMBER = 0;
                
                
                __context__.SourceCodeLine = 977;
                NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 978;
                ONDOUT (  __context__ , (ushort)( NUMBER ), (ushort)( DOUTA[ NUMBER ].UshortValue ), (ushort)( 2 )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
        /// <summary>
        /// AOUT index n becomes analog bus number n+20, so elements 1-4 use 21-24.
        /// </summary>
        object AOUT_OnChange_6 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                ushort NUMBER = 0;
                
                
                __context__.SourceCodeLine = 983;
                NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 984;
                ONAOUT (  __context__ , (ushort)( NUMBER ), (ushort)( AOUT[ NUMBER ].UshortValue )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
        /// <summary>
        /// PWM index n becomes analog bus number n+24, so elements 1-8 use 25-32.
        /// </summary>
        object PWM_OnChange_7 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                ushort NUMBER = 0;
                
                
                __context__.SourceCodeLine = 989;
                NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 990;
                ONPWM (  __context__ , (ushort)( NUMBER ), (ushort)( PWM[ NUMBER ].UshortValue )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
        /// <summary>
        /// SETCONNECTIONTYPE ignores values other than 1 or 2, but it still drops and restores a
        /// live link.
        /// </summary>
        object CONNECTIONTYPE_OnChange_8 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 994;
                SETCONNECTIONTYPE (  __context__ , (ushort)( CONNECTIONTYPE .UshortValue )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
        /// <summary>
        /// Reparses the host and port, and restarts the link if it was up and CONNECT is still
        /// held.
        /// </summary>
        object ADDRESS_OnChange_9 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 998;
                SETADDRESS (  __context__ , (CrestronString)ADDRESS ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
        /// <summary>
        /// Drains the RX buffer into the main-bus parser in pieces of at most 256 bytes, matching
        /// TEMP's capacity. The parser keeps its state in BUS, so a frame split between pieces or
        /// between events is still decoded.
        /// </summary>
        object RX_OnChange_10 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                CrestronString TEMP;
                TEMP  = new CrestronString( 256, this );
                
                ushort SZ = 0;
                
                
                __context__.SourceCodeLine = 1004;
                // RX only carries the bus under the serial connection type. Under the socket type
                // its contents are cleared, so they are not parsed after a later switch back.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (GCONNECTIONTYPE == 1))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1005;
                    while ( Functions.TestForTrue  ( ( Functions.Length( RX ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1006;
                        // Example: 600 queued bytes go through as 256, 256 and then 88.
                        SZ = (ushort) ( Functions.Min( Functions.Length( RX ) , 256 ) ) ; 
                        __context__.SourceCodeLine = 1007;
                        TEMP  .UpdateValue ( Functions.Remove ( (int)( SZ ), RX )  ) ; 
                        __context__.SourceCodeLine = 1008;
                        // BUS is passed, so RX bytes always feed the main-bus parser.
                        SOLVEZO_RX (  __context__ , BUS, TEMP) ; 
                        __context__.SourceCodeLine = 1005;
                        } 
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 1011;
                    Functions.ClearBuffer ( RX ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
        
    /// <summary>
    /// Socket counterpart of RX_OnChange: the same 256-byte draining into BUS, active only for
    /// connection type 2. Under any other type the receive buffer is emptied instead.
    /// </summary>
    object BUSSOCKET_OnSocketReceive_11 ( Object __Info__ )
    {
        SocketEventInfo __SocketInfo__ = (SocketEventInfo)__Info__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SocketInfo__);
        
        CrestronString TEMP;
        TEMP  = new CrestronString( 256, this );
        
        ushort SZ = 0;
        
        
        __context__.SourceCodeLine = 1018;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (GCONNECTIONTYPE == 2))  ) ) 
            { 
            __context__.SourceCodeLine = 1019;
            while ( Functions.TestForTrue  ( ( Functions.Length( BUSSOCKET.SocketRxBuf ))  ) ) 
                { 
                __context__.SourceCodeLine = 1020;
                SZ = (ushort) ( Functions.Min( Functions.Length( BUSSOCKET .SocketRxBuf ) , 256 ) ) ; 
                __context__.SourceCodeLine = 1021;
                TEMP  .UpdateValue ( Functions.Remove ( (int)( SZ ), BUSSOCKET .SocketRxBuf )  ) ; 
                __context__.SourceCodeLine = 1022;
                SOLVEZO_RX (  __context__ , BUS, TEMP) ; 
                __context__.SourceCodeLine = 1019;
                } 
            
            } 
        
        else 
            {
            __context__.SourceCodeLine = 1026;
            Functions.ClearBuffer ( BUSSOCKET.SocketRxBuf ) ; 
            }
        
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SocketInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// Parses slave frames without any connection-type check. The SOLVEZO_ON* handlers relay the
/// decoded values onto the main bus with 40 added to their numbers.
/// </summary>
object SLAVE_TX_OnChange_12 ( Object __EventInfo__ )
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    
    CrestronString TEMP;
    TEMP  = new CrestronString( 256, this );
    
    ushort SZ = 0;
    
    
    __context__.SourceCodeLine = 1033;
    while ( Functions.TestForTrue  ( ( Functions.Length( SLAVE_TX ))  ) ) 
        { 
        __context__.SourceCodeLine = 1034;
        SZ = (ushort) ( Functions.Min( Functions.Length( SLAVE_TX ) , 256 ) ) ; 
        __context__.SourceCodeLine = 1035;
        TEMP  .UpdateValue ( Functions.Remove ( (int)( SZ ), SLAVE_TX )  ) ; 
        __context__.SourceCodeLine = 1036;
        SOLVEZO_RX (  __context__ , SLAVEBUS, TEMP) ; 
        __context__.SourceCodeLine = 1033;
        } 
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Each chunk of up to 256 bytes becomes one serial frame numbered 1 on CONFIGBUS. SOLVEZO_TX then
/// escapes that whole frame and wraps it as serial channel 0 on the main bus.
/// </summary>
object CONFIG_TX_OnChange_13 ( Object __EventInfo__ )
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    
    CrestronString TEMP;
    TEMP  = new CrestronString( 256, this );
    
    ushort SZ = 0;
    
    
    __context__.SourceCodeLine = 1044;
    while ( Functions.TestForTrue  ( ( Functions.Length( CONFIG_TX ))  ) ) 
        { 
        __context__.SourceCodeLine = 1045;
        SZ = (ushort) ( Functions.Min( Functions.Length( CONFIG_TX ) , 256 ) ) ; 
        __context__.SourceCodeLine = 1046;
        TEMP  .UpdateValue ( Functions.Remove ( (int)( SZ ), CONFIG_TX )  ) ; 
        __context__.SourceCodeLine = 1048;
        SOLVEZO_SENDSERIAL (  __context__ , CONFIGBUS, (ushort)( 1 ), TEMP) ; 
        __context__.SourceCodeLine = 1044;
        } 
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// The changed COM_TX index n is sent as serial number n+32. For example, COM_TX[2] goes out as 34,
/// and COM_RX[2] is filled when number 34 arrives.
/// </summary>
object COM_TX_OnChange_14 ( Object __EventInfo__ )
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    
    ushort IDX = 0;
    ushort NUMBER = 0;
    ushort SZ = 0;
    
    CrestronString TEMP;
    TEMP  = new CrestronString( 256, this );
    
    
    __context__.SourceCodeLine = 1056;
    IDX = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
    __context__.SourceCodeLine = 1057;
    // Offset 32 puts COM channels 1-5 on serial numbers 33-37, the range that SOLVEZO_ONSERIAL
    // maps back to COM_RX.
    NUMBER = (ushort) ( (IDX + 32) ) ; 
    __context__.SourceCodeLine = 1058;
    while ( Functions.TestForTrue  ( ( Functions.Length( COM_TX[ IDX ]))  ) ) 
        { 
        __context__.SourceCodeLine = 1059;
        SZ = (ushort) ( Functions.Min( Functions.Length( COM_TX[ IDX ]) , 256 ) ) ; 
        __context__.SourceCodeLine = 1060;
        TEMP  .UpdateValue ( Functions.Remove ( (int)( SZ ), COM_TX[ IDX ])  ) ; 
        __context__.SourceCodeLine = 1062;
        SOLVEZO_SENDSERIAL (  __context__ , BUS, NUMBER, TEMP) ; 
        __context__.SourceCodeLine = 1058;
        } 
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}


/// <summary>
/// Marks every relay and digital out as digital for status replay. It then applies the default
/// connection type, falling back to 1 when the parameter is neither 1 nor 2, followed by the
/// default address. Connection status is still 0 here, so neither setter disconnects or reconnects.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    {
    ushort I = 0;

    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 1072;
        // Distinct IDs 1-4. Every routing branch compares a bus argument's ID against these four
        // fields.
        BUS.ID = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 1073;
        SLAVEBUS.ID = (ushort) ( 2 ) ; 
        __context__.SourceCodeLine = 1074;
        CONFIGBUS.ID = (ushort) ( 3 ) ; 
        __context__.SourceCodeLine = 1075;
        SLAVECONFIGBUS.ID = (ushort) ( 4 ) ; 
        __context__.SourceCodeLine = 1078;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)16; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1078;
            // With type 1 preset, a status request before any input has changed replays every
            // relay and digital out as a digital frame with value 0.
            LRELAYTYPE [ I ]  = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1078;
            }
        
        __context__.SourceCodeLine = 1079;
        ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__2 = (ushort)4; 
        int __FN_FORSTEP_VAL__2 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
            { 
            __context__.SourceCodeLine = 1079;
            LDOUTTYPE [ I ]  = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1079;
            }
        
        __context__.SourceCodeLine = 1082;
        // Only 1 and 2 are accepted from the parameter; anything else, including 0, selects the
        // serial pair.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( DEFAULTCONNECTIONTYPE.Value == 1 )) || Functions.TestForTrue ( Functions.BoolToInt( DEFAULTCONNECTIONTYPE.Value == 2 )) ))  ) ) 
            { 
            __context__.SourceCodeLine = 1083;
            SETCONNECTIONTYPE (  __context__ , (ushort)( DEFAULTCONNECTIONTYPE.Value )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1085;
            SETCONNECTIONTYPE (  __context__ , (ushort)( 1 )) ; 
            }
        
        __context__.SourceCodeLine = 1087;
        SETADDRESS (  __context__ , (CrestronString)DEFAULTADDRESS) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( ); }
    return __obj__;
    }
    

/// <summary>
/// Runs when the KEEPWAIT timer expires. The wait is removed from the list before KEEPCONNECTION
/// creates the next one under the same name.
/// </summary>
public void KEEPWAIT_CallbackFn( object stateInfo )
{

	try
	{
		Wait __LocalWait__ = (Wait)stateInfo;
		SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
		__LocalWait__.RemoveFromList();
		
			__context__.SourceCodeLine = 854;
			KEEPCONNECTION (  __context__  ) ; 
			
	
	}
	catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Builds TRACE from DATA as two lowercase hex digits per byte. For example, bytes 200 and 0 give
/// "c800".
/// </summary>
private void HELPER_DATATRACE (  SplusExecutionContext __context__, CrestronString NAME , CrestronString DATA ) 
    { 
    CrestronString TRACE;
    TRACE  = new CrestronString( 100, this );
    
    CrestronString HEXBYTE;
    HEXBYTE  = new CrestronString( 2, this );
    
    ushort IDX = 0;
    
    
    __context__.SourceCodeLine = 264;
    TRACE  .UpdateValue ( ""  ) ; 
    __context__.SourceCodeLine = 265;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort)( Functions.Length( DATA ) ); 
    int __FN_FORSTEP_VAL__1 = (int)1; 
    for ( IDX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__1) && (IDX  <= __FN_FOREND_VAL__1) ) : ( (IDX  <= __FN_FORSTART_VAL__1) && (IDX  >= __FN_FOREND_VAL__1) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 266;
        MakeString ( HEXBYTE , "{0:x2}", Byte( DATA , (int)( IDX ) ) ) ; 
        __context__.SourceCodeLine = 267;
        TRACE  .UpdateValue ( TRACE + HEXBYTE  ) ; 
        __context__.SourceCodeLine = 265;
        } 
    
    __context__.SourceCodeLine = 269;
    } 
    
/// <summary>
/// Escapes the two reserved bytes so a payload can never contain a frame terminator. Each 254
/// becomes 254,0, each 255 becomes 254,1, and all other bytes are copied. It jumps from one
/// reserved byte to the next with Find, copying the gap before each. Example: A,255,B gives
/// A,254,1,B. With no reserved byte the loop is skipped and Right returns DATA whole.
/// </summary>
private CrestronString HELPER_SERIALESC (  SplusExecutionContext __context__, CrestronString DATA ) 
    { 
    ushort IDX = 0;
    
    ushort POSITION = 0;
    
    ushort POSESC = 0;
    
    ushort POSEND = 0;
    
    CrestronString RESULT;
    RESULT  = new CrestronString( 515, this );
    
    
    __context__.SourceCodeLine = 276;
    IDX = (ushort) ( 1 ) ; 
    __context__.SourceCodeLine = 277;
    // Find returns the 1-based position, or 0 when the character is absent.
    POSESC = (ushort) ( Functions.Find( Functions.Chr( 254 ) , DATA ) ) ; 
    __context__.SourceCodeLine = 278;
    POSEND = (ushort) ( Functions.Find( Functions.Chr( 255 ) , DATA ) ) ; 
    __context__.SourceCodeLine = 279;
    // POSITION is the nearer of the next 254 and the next 255. Because 0 means not found, Min is
    // used only when both were found; otherwise the non-zero one, or 0, is taken.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( POSESC ) && Functions.TestForTrue ( POSEND ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 280;
        POSITION = (ushort) ( Functions.Min( POSESC , POSEND ) ) ; 
        } 
    
    else 
        {
        __context__.SourceCodeLine = 281;
        if ( Functions.TestForTrue  ( ( POSESC)  ) ) 
            {
            __context__.SourceCodeLine = 282;
            POSITION = (ushort) ( POSESC ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 284;
            POSITION = (ushort) ( POSEND ) ; 
            }
        }
    
    __context__.SourceCodeLine = 286;
    RESULT  .UpdateValue ( ""  ) ; 
    __context__.SourceCodeLine = 287;
    while ( Functions.TestForTrue  ( ( POSITION)  ) ) 
        { 
        __context__.SourceCodeLine = 288;
        // Copies the bytes from IDX up to the reserved byte, then appends the escape pair chosen
        // by which byte was found.
        RESULT  .UpdateValue ( RESULT + Functions.Mid( DATA, (int)( IDX ) , (int)( POSITION - IDX ) )  ) ; 
        __context__.SourceCodeLine = 289;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (POSITION == POSESC))  ) ) 
            { 
            __context__.SourceCodeLine = 290;
            RESULT  .UpdateValue ( RESULT + Functions.Chr( 254 ) + Functions.Chr( 0 )  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 292;
            RESULT  .UpdateValue ( RESULT + Functions.Chr( 254 ) + Functions.Chr( 1 )  ) ; 
            } 
        
        __context__.SourceCodeLine = 294;
        // Restarts the search just past the reserved byte so it is not matched again.
        IDX = (ushort) ( (POSITION + 1) ) ; 
        __context__.SourceCodeLine = 295;
        POSESC = (ushort) ( Functions.Find( Functions.Chr( 254 ) , DATA , (int)( IDX ) ) ) ; 
        __context__.SourceCodeLine = 296;
        POSEND = (ushort) ( Functions.Find( Functions.Chr( 255 ) , DATA , (int)( IDX ) ) ) ; 
        __context__.SourceCodeLine = 297;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( POSESC ) && Functions.TestForTrue ( POSEND ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 298;
            POSITION = (ushort) ( Functions.Min( POSESC , POSEND ) ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 299;
            if ( Functions.TestForTrue  ( ( POSESC)  ) ) 
                {
                __context__.SourceCodeLine = 300;
                POSITION = (ushort) ( POSESC ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 302;
                POSITION = (ushort) ( POSEND ) ; 
                }
            }
        
        __context__.SourceCodeLine = 287;
        } 
    
    __context__.SourceCodeLine = 305;
    // Appends the tail after the last reserved byte; Length+1-IDX counts the bytes from IDX to the
    // end.
    RESULT  .UpdateValue ( RESULT + Functions.Right( DATA, (int)( ((Functions.Length( DATA ) + 1) - IDX) ) )  ) ; 
    __context__.SourceCodeLine = 306;
    return ( RESULT ) ; 
    
    }
    
/// <summary>
/// Sends a frame out of the bus it belongs to, chosen by comparing IDs. Main-bus frames leave on TX
/// or the socket, depending on GCONNECTIONTYPE. Slave frames leave on SLAVE_RX. Config and
/// slave-config frames are escaped, wrapped as serial number 0 (header 200,0, terminator 255) and
/// passed back into this method for the main or slave bus. That recursion is what carries the
/// config buses inside the others.
/// </summary>
private void SOLVEZO_TX (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA ) 
    { 
    CrestronString TXT;
    TXT  = new CrestronString( 515, this );
    
    
    __context__.SourceCodeLine = 317;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == BUS.ID))  ) ) 
        { 
        __context__.SourceCodeLine = 319;
        
        __context__.SourceCodeLine = 323;
        
            {
            __context__.SourceCodeLine = 324;
            int __SPLS_TMPVAR__SWTCH__2 = ( GCONNECTIONTYPE );
            
            // Type 1 writes to TX and type 2 to the socket. Any other type sends nothing, though
            // SETCONNECTIONTYPE only stores 1 or 2.
            if ( ( __SPLS_TMPVAR__SWTCH__2 != __SPLS_TMPVAR__SWTCH__2 ) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__2 == 1 ) ) )
                { 
                __context__.SourceCodeLine = 326;
                TX  .UpdateValue ( DATA  ) ; 
                } 
            
            else if (  ( __SPLS_TMPVAR__SWTCH__2 != __SPLS_TMPVAR__SWTCH__2 ) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__2 == 2 ) ) )
                { 
                __context__.SourceCodeLine = 329;
                Functions.SocketSend ( BUSSOCKET , DATA ) ; 
                } 
            
            }
            
        
        } 
    
    __context__.SourceCodeLine = 335;
    
    __context__.SourceCodeLine = 336;
    // Slave-bus frames leave through SLAVE_RX unchanged.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == SLAVEBUS.ID))  ) ) 
        { 
        __context__.SourceCodeLine = 337;
        SLAVE_RX  .UpdateValue ( DATA  ) ; 
        } 
    
    __context__.SourceCodeLine = 341;
    
    __context__.SourceCodeLine = 342;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == CONFIGBUS.ID))  ) ) 
        { 
        __context__.SourceCodeLine = 345;
        // Header 200,0 is a serial frame numbered 0. On receipt, SOLVEZO_RX feeds such payloads
        // from BUS into CONFIGBUS's parser.
        TXT  .UpdateValue ( Functions.Chr( 200 ) + Functions.Chr( 0 ) + HELPER_SERIALESC (  __context__ , DATA) + Functions.Chr( 255 )  ) ; 
        __context__.SourceCodeLine = 346;
        SOLVEZO_TX (  __context__ , BUS, TXT) ; 
        } 
    
    __context__.SourceCodeLine = 348;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == SLAVECONFIGBUS.ID))  ) ) 
        { 
        __context__.SourceCodeLine = 351;
        // The same wrapping for the slave side; SOLVEZO_RX feeds number-0 payloads from SLAVEBUS
        // into SLAVECONFIGBUS.
        TXT  .UpdateValue ( Functions.Chr( 200 ) + Functions.Chr( 0 ) + HELPER_SERIALESC (  __context__ , DATA) + Functions.Chr( 255 )  ) ; 
        __context__.SourceCodeLine = 352;
        SOLVEZO_TX (  __context__ , SLAVEBUS, TXT) ; 
        } 
    
    }
    
/// <summary>
/// Single bytes 248-255 are one-byte commands for SOLVEZO_RX, and 250 is the keep-alive that
/// SOLVEZO_ONHALLO reacts to. The parameter BUS shadows the field of the same name.
/// </summary>
private void SOLVEZO_SENDHALLO (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    __context__.SourceCodeLine = 364;
    SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 250 )) ; 
    
    }
    
/// <summary>
/// Byte 252 is dispatched to SOLVEZO_ONCLEAR by the receiving parser.
/// </summary>
private void SOLVEZO_SENDCLEAR (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    __context__.SourceCodeLine = 368;
    SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 252 )) ; 
    
    }
    
/// <summary>
/// Byte 253 makes the receiving parser run SOLVEZO_ONSTATUSREQ, which replays states and answers
/// with 251.
/// </summary>
private void SOLVEZO_SENDSTATUSREQ (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    __context__.SourceCodeLine = 372;
    SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 253 )) ; 
    
    }
    
/// <summary>
/// Byte 251 makes the receiving parser run SOLVEZO_ONSTATUSRES and replay states.
/// </summary>
private void SOLVEZO_SENDSTATUSRES (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    __context__.SourceCodeLine = 376;
    SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 251 )) ; 
    
    }
    
/// <summary>
/// Two-byte frame. The first byte is 128, plus NUMBER bits 7-11 in its low five bits, plus 32 when
/// VALUE is 0; the second byte is NUMBER's low seven bits. Example: NUMBER 17 with VALUE 1 gives
/// 128,17, and VALUE 0 gives 160,17. Numbers up to 4095 fit, and the first byte stays at most 191,
/// so it never matches the analog, serial or command patterns.
/// </summary>
private void SOLVEZO_SENDDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE ) 
    { 
    CrestronString TXT;
    TXT  = new CrestronString( 2, this );
    
    
    __context__.SourceCodeLine = 381;
    TXT  .UpdateValue ( Functions.Chr( (((NUMBER / 128) & 31) | ((Functions.Not( VALUE ) * 32) & 32) | 128) ) + Functions.Chr( (NUMBER & 127) )  ) ; 
    __context__.SourceCodeLine = 382;
    SOLVEZO_TX (  __context__ , BUS, TXT) ; 
    
    }
    
/// <summary>
/// Four-byte frame carrying a full 16-bit value seven bits at a time. Byte 1 is 192, plus VALUE's
/// top two bits moved to bits 4-5, plus NUMBER bits 7-9. Byte 2 is NUMBER's low seven bits, and
/// bytes 3 and 4 are VALUE bits 7-13 and 0-6. Example: NUMBER 25 gives 192,25,7,104 for VALUE 1000
/// and 240,25,127,127 for 65535. Bit 3 of byte 1 stays clear, which separates analog from serial
/// headers.
/// </summary>
private void SOLVEZO_SENDANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE ) 
    { 
    CrestronString TXT;
    TXT  = new CrestronString( 4, this );
    
    
    __context__.SourceCodeLine = 387;
    TXT  .UpdateValue ( Functions.Chr( ((VALUE / 1024) & 48 | (NUMBER / 128) & 7 | 192) ) + Functions.Chr( (NUMBER & 127) ) + Functions.Chr( ((VALUE / 128) & 127) ) + Functions.Chr( (VALUE & 127) )  ) ; 
    __context__.SourceCodeLine = 388;
    SOLVEZO_TX (  __context__ , BUS, TXT) ; 
    
    }
    
/// <summary>
/// The frame is 200 plus NUMBER bits 7-9, then NUMBER's low seven bits, the escaped payload and a
/// closing 255. Because the payload is escaped, that 255 is the only one in the frame. Example:
/// NUMBER 33 with payload A gives 200,33,A,255.
/// </summary>
private void SOLVEZO_SENDSERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , CrestronString DATA ) 
    { 
    CrestronString TXT;
    TXT  = new CrestronString( 515, this );
    
    
    __context__.SourceCodeLine = 393;
    // A 256-byte chunk escapes to at most 512 bytes, so with the two header bytes and the
    // terminator the frame fits TXT's 515 characters.
    TXT  .UpdateValue ( Functions.Chr( ((NUMBER / 128) & 7 | 200) ) + Functions.Chr( (NUMBER & 127) ) + HELPER_SERIALESC (  __context__ , DATA) + Functions.Chr( 255 )  ) ; 
    __context__.SourceCodeLine = 394;
    SOLVEZO_TX (  __context__ , BUS, TXT) ; 
    
    }
    
/// <summary>
/// Any 250 on the main bus refills HALLOCOUNTER to 5. The first one after CONNECTBUS also moves
/// status 1 to 2 and raises CONNECTED. A 250 arriving while disconnected only sets the counter.
/// </summary>
private void SOLVEZO_ONHALLO (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
    { 
    
    __context__.SourceCodeLine = 404;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BUS.ID == LBUS.ID))  ) ) 
        { 
        __context__.SourceCodeLine = 405;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONNECTIONSTATUS == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 406;
            CONNECTIONSTATUS = (ushort) ( 2 ) ; 
            __context__.SourceCodeLine = 407;
            CONNECTED  .Value = (ushort) ( 1 ) ; 
            }
        
        __context__.SourceCodeLine = 409;
        HALLOCOUNTER = (ushort) ( 5 ) ; 
        }
    
    }
    
/// <summary>
/// Replays this side's states onto the main bus. Relays 1-16 and digital outs 17-20 are sent from
/// cached values in the form last used. AOUT 21-24 and PWM 25-32 are read live from their inputs.
/// Calls for any other bus do nothing.
/// </summary>
private void SOLVEZO_ONSTATUSRES (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
    { 
    ushort I = 0;
    
    
    __context__.SourceCodeLine = 416;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BUS.ID == LBUS.ID))  ) ) 
        { 
        __context__.SourceCodeLine = 418;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)16; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 419;
            
                {
                int __SPLS_TMPVAR__SWTCH__3 = ( LRELAYTYPE[ I ] );
                
                if ( ( __SPLS_TMPVAR__SWTCH__3 != __SPLS_TMPVAR__SWTCH__3 ) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__3 == 1 ) ) )
                    { 
                    __context__.SourceCodeLine = 421;
                    // A type of 0 would skip the slot, but FunctionMain presets 1 and ONRELAY's
                    // callers pass only 1 or 2.
                    SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( I ), (ushort)( LRELAY[ I ] )) ; 
                    } 
                
                else if (  ( __SPLS_TMPVAR__SWTCH__3 != __SPLS_TMPVAR__SWTCH__3 ) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__3 == 2 ) ) )
                    { 
                    __context__.SourceCodeLine = 424;
                    SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( I ), (ushort)( LRELAY[ I ] )) ; 
                    } 
                
                }
                
            
            __context__.SourceCodeLine = 418;
            } 
        
        __context__.SourceCodeLine = 429;
        ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__2 = (ushort)4; 
        int __FN_FORSTEP_VAL__2 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
            { 
            __context__.SourceCodeLine = 430;
            
                {
                int __SPLS_TMPVAR__SWTCH__4 = ( LDOUTTYPE[ I ] );
                
                if ( ( __SPLS_TMPVAR__SWTCH__4 != __SPLS_TMPVAR__SWTCH__4 ) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__4 == 1 ) ) )
                    { 
                    __context__.SourceCodeLine = 432;
                    // Digital outs replay on 17-20, the same numbers ONDOUT uses.
                    SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( (I + 16) ), (ushort)( LDOUT[ I ] )) ; 
                    } 
                
                else if (  ( __SPLS_TMPVAR__SWTCH__4 != __SPLS_TMPVAR__SWTCH__4 ) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__4 == 2 ) ) )
                    { 
                    __context__.SourceCodeLine = 435;
                    SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( (I + 16) ), (ushort)( LDOUT[ I ] )) ; 
                    } 
                
                }
                
            
            __context__.SourceCodeLine = 429;
            } 
        
        __context__.SourceCodeLine = 440;
        ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__3 = (ushort)4; 
        int __FN_FORSTEP_VAL__3 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (I  >= __FN_FORSTART_VAL__3) && (I  <= __FN_FOREND_VAL__3) ) : ( (I  <= __FN_FORSTART_VAL__3) && (I  >= __FN_FOREND_VAL__3) ) ; I  += (ushort)__FN_FORSTEP_VAL__3) 
            { 
            __context__.SourceCodeLine = 441;
            // AOUT and PWM are not cached; their current input values are sent, even ones that
            // never changed.
            SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( (I + 20) ), (ushort)( AOUT[ I ] .UshortValue )) ; 
            __context__.SourceCodeLine = 440;
            } 
        
        __context__.SourceCodeLine = 444;
        ushort __FN_FORSTART_VAL__4 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__4 = (ushort)8; 
        int __FN_FORSTEP_VAL__4 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (I  >= __FN_FORSTART_VAL__4) && (I  <= __FN_FOREND_VAL__4) ) : ( (I  <= __FN_FORSTART_VAL__4) && (I  >= __FN_FOREND_VAL__4) ) ; I  += (ushort)__FN_FORSTEP_VAL__4) 
            { 
            __context__.SourceCodeLine = 445;
            SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( (I + 24) ), (ushort)( PWM[ I ] .UshortValue )) ; 
            __context__.SourceCodeLine = 444;
            } 
        
        }
    
    }
    
/// <summary>
/// Replays all states first, then sends 251, so the values go out ahead of the response byte.
/// </summary>
private void SOLVEZO_ONSTATUSREQ (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
    { 
    
    __context__.SourceCodeLine = 451;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BUS.ID == LBUS.ID))  ) ) 
        { 
        __context__.SourceCodeLine = 452;
        SOLVEZO_ONSTATUSRES (  __context__ , LBUS) ; 
        __context__.SourceCodeLine = 453;
        SOLVEZO_SENDSTATUSRES (  __context__ , LBUS) ; 
        }
    
    }
    
private void SOLVEZO_ONCLEAR (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
    { 
    
    __context__.SourceCodeLine = 460;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BUS.ID == LBUS.ID))  ) ) 
        { 
        } 
    
    }
    
/// <summary>
/// Handles analog numbers 25-32, passed here as 1-8. Values 16385-16639 are written to TSTAT as
/// VALUE-16384, leaving TIN untouched; any other value clears TSTAT and goes to TIN. Example: 16400
/// sets TSTAT to 16, while 250 sets TSTAT to 0 and TIN to 250. Indices outside 1-8 are ignored.
/// </summary>
private void ONTEMP (  SplusExecutionContext __context__, ushort NUMBER , ushort VALUE ) 
    { 
    
    __context__.SourceCodeLine = 470;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( NUMBER ) && Functions.TestForTrue ( Functions.BoolToInt( NUMBER <= 8 ) ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 471;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( VALUE > 16384 ) ) && Functions.TestForTrue ( Functions.BoolToInt( VALUE < 16640 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 472;
            TSTAT [ NUMBER]  .Value = (ushort) ( (VALUE - 16384) ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 474;
            TSTAT [ NUMBER]  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 475;
            TIN [ NUMBER]  .Value = (ushort) ( VALUE ) ; 
            }
        
        }
    
    }
    
/// <summary>
/// On the main bus, numbers 1-24 drive DIN and DINA, numbers above 40 are relayed to the slave bus
/// with 40 subtracted, and 0 or 25-40 are dropped. Slave-bus numbers above 0 go to the main bus
/// with 40 added, so slave 3 becomes main 43 and main 43 becomes slave 3. Frames on the config
/// buses are ignored.
/// </summary>
private void SOLVEZO_ONDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , ushort VALUE ) 
    { 
    ushort I = 0;
    
    
    __context__.SourceCodeLine = 482;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == BUS.ID))  ) ) 
        { 
        __context__.SourceCodeLine = 483;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( NUMBER > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( NUMBER <= 24 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 484;
            I = (ushort) ( NUMBER ) ; 
            __context__.SourceCodeLine = 485;
            DINA [ I]  .Value = (ushort) ( VALUE ) ; 
            __context__.SourceCodeLine = 486;
            DIN [ I]  .Value = (ushort) ( VALUE ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 487;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 40))  ) ) 
                { 
                __context__.SourceCodeLine = 488;
                SOLVEZO_SENDDIGITAL (  __context__ , SLAVEBUS, (ushort)( (NUMBER - 40) ), (ushort)( VALUE )) ; 
                }
            
            }
        
        } 
    
    else 
        {
        __context__.SourceCodeLine = 490;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == SLAVEBUS.ID))  ) ) 
            { 
            __context__.SourceCodeLine = 491;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 492;
                SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( (NUMBER + 40) ), (ushort)( VALUE )) ; 
                }
            
            }
        
        }
    
    }
    
/// <summary>
/// Same routing as SOLVEZO_ONDIGITAL, except that main-bus numbers 25-32 go to ONTEMP as 1-8 and
/// 33-40 are dropped. For example, 27 updates TIN/TSTAT element 3. Numbers 1-24 set both DINA and
/// DIN to the received value.
/// </summary>
private void SOLVEZO_ONANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , ushort VALUE ) 
    { 
    ushort I = 0;
    
    
    __context__.SourceCodeLine = 500;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == BUS.ID))  ) ) 
        { 
        __context__.SourceCodeLine = 501;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( NUMBER > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( NUMBER <= 24 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 502;
            I = (ushort) ( NUMBER ) ; 
            __context__.SourceCodeLine = 503;
            DINA [ I]  .Value = (ushort) ( VALUE ) ; 
            __context__.SourceCodeLine = 504;
            DIN [ I]  .Value = (ushort) ( VALUE ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 506;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( NUMBER > 24 ) ) && Functions.TestForTrue ( Functions.BoolToInt( NUMBER <= 32 ) ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 507;
                I = (ushort) ( (NUMBER - 24) ) ; 
                __context__.SourceCodeLine = 508;
                ONTEMP (  __context__ , (ushort)( I ), (ushort)( VALUE )) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 510;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 40))  ) ) 
                    { 
                    __context__.SourceCodeLine = 511;
                    SOLVEZO_SENDANALOG (  __context__ , SLAVEBUS, (ushort)( (NUMBER - 40) ), (ushort)( VALUE )) ; 
                    }
                
                }
            
            }
        
        } 
    
    else 
        {
        __context__.SourceCodeLine = 514;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == SLAVEBUS.ID))  ) ) 
            { 
            __context__.SourceCodeLine = 515;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 516;
                SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( (NUMBER + 40) ), (ushort)( VALUE )) ; 
                }
            
            }
        
        }
    
    }
    
/// <summary>
/// On the main bus, number 0 returns at once, 33-37 fill COM_RX 1-5, and numbers above 40 go to the
/// slave bus minus 40. Slave numbers above 0 come back plus 40. On CONFIGBUS, 1 goes to CONFIG_RX
/// and other non-zero numbers shift down by one to SLAVECONFIGBUS. SLAVECONFIGBUS numbers shift up
/// by one, so slave-config 1 is sent on as config 2.
/// </summary>
private void SOLVEZO_ONSERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , CrestronString DATA ) 
    { 
    ushort I = 0;
    
    
    __context__.SourceCodeLine = 524;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == BUS.ID))  ) ) 
        { 
        __context__.SourceCodeLine = 525;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER == 0))  ) ) 
            { 
            return ; 
            } 
        
        __context__.SourceCodeLine = 528;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( NUMBER > 32 ) ) && Functions.TestForTrue ( Functions.BoolToInt( NUMBER <= 37 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 529;
            I = (ushort) ( (NUMBER - 32) ) ; 
            __context__.SourceCodeLine = 530;
            COM_RX[ I ]  .UpdateValue ( DATA  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 532;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 40))  ) ) 
                { 
                __context__.SourceCodeLine = 533;
                SOLVEZO_SENDSERIAL (  __context__ , SLAVEBUS, (ushort)( (NUMBER - 40) ), (CrestronString)DATA ) ; 
                }
            
            }
        
        } 
    
    else 
        {
        __context__.SourceCodeLine = 536;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == SLAVEBUS.ID))  ) ) 
            { 
            __context__.SourceCodeLine = 537;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 538;
                SOLVEZO_SENDSERIAL (  __context__ , BUS, (ushort)( (NUMBER + 40) ), (CrestronString)DATA ) ; 
                }
            
            } 
        
        else 
            {
            __context__.SourceCodeLine = 540;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == CONFIGBUS.ID))  ) ) 
                { 
                __context__.SourceCodeLine = 541;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER == 1))  ) ) 
                    { 
                    __context__.SourceCodeLine = 542;
                    CONFIG_RX  .UpdateValue ( DATA  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 543;
                    if ( Functions.TestForTrue  ( ( NUMBER)  ) ) 
                        { 
                        __context__.SourceCodeLine = 544;
                        SOLVEZO_SENDSERIAL (  __context__ , SLAVECONFIGBUS, (ushort)( (NUMBER - 1) ), (CrestronString)DATA ) ; 
                        }
                    
                    }
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 546;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == SLAVECONFIGBUS.ID))  ) ) 
                    { 
                    __context__.SourceCodeLine = 547;
                    if ( Functions.TestForTrue  ( ( NUMBER)  ) ) 
                        { 
                        __context__.SourceCodeLine = 548;
                        SOLVEZO_SENDSERIAL (  __context__ , CONFIGBUS, (ushort)( (NUMBER + 1) ), (CrestronString)DATA ) ; 
                        }
                    
                    }
                
                }
            
            }
        
        }
    
    }
    
/// <summary>
/// Decodes the two bytes the parser stored in RXBUFFER, reversing SOLVEZO_SENDDIGITAL. For example,
/// 160,17 gives NUMBER 17 and VALUE 0. BUS here is the parameter, the bus the frame arrived on.
/// </summary>
private void SOLVEZO_FIREDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    ushort NUMBER = 0;
    
    ushort VALUE = 0;
    
    
    __context__.SourceCodeLine = 560;
    NUMBER = (ushort) ( (((BUS.RXBUFFER[ 1 ] & 31) * 128) | BUS.RXBUFFER[ 2 ]) ) ; 
    __context__.SourceCodeLine = 561;
    VALUE = (ushort) ( Functions.Not( ((BUS.RXBUFFER[ 1 ] / 32) & 1) ) ) ; 
    __context__.SourceCodeLine = 563;
    SOLVEZO_ONDIGITAL (  __context__ , BUS, (ushort)( NUMBER ), (ushort)( VALUE )) ; 
    
    }
    
/// <summary>
/// Rebuilds NUMBER from byte 1 bits 0-2 and byte 2. VALUE comes from byte 1 bits 4-5 times 1024,
/// byte 3 times 128, and byte 4. Example: 240,25,127,127 gives NUMBER 25 and VALUE 49152+16256+127
/// = 65535.
/// </summary>
private void SOLVEZO_FIREANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    ushort NUMBER = 0;
    
    ushort VALUE = 0;
    
    
    __context__.SourceCodeLine = 570;
    NUMBER = (ushort) ( (((BUS.RXBUFFER[ 1 ] & 7) * 128) | BUS.RXBUFFER[ 2 ]) ) ; 
    __context__.SourceCodeLine = 571;
    VALUE = (ushort) ( ((BUS.RXBUFFER[ 1 ] & 48) * 1024) ) ; 
    __context__.SourceCodeLine = 572;
    VALUE = (ushort) ( (VALUE | (BUS.RXBUFFER[ 3 ] * 128)) ) ; 
    __context__.SourceCodeLine = 573;
    VALUE = (ushort) ( (VALUE | BUS.RXBUFFER[ 4 ]) ) ; 
    __context__.SourceCodeLine = 575;
    SOLVEZO_ONANALOG (  __context__ , BUS, (ushort)( NUMBER ), (ushort)( VALUE )) ; 
    
    }
    
/// <summary>
/// The number comes from the header in RXBUFFER and the already unescaped payload from
/// RXBUFFERSTRING.
/// </summary>
private void SOLVEZO_FIRESERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    ushort NUMBER = 0;
    
    
    __context__.SourceCodeLine = 582;
    NUMBER = (ushort) ( (((BUS.RXBUFFER[ 1 ] & 7) * 128) | BUS.RXBUFFER[ 2 ]) ) ; 
    __context__.SourceCodeLine = 584;
    SOLVEZO_ONSERIAL (  __context__ , BUS, (ushort)( NUMBER ), (CrestronString)BUS.RXBUFFERSTRING ) ; 
    
    }
    
/// <summary>
/// Byte-at-a-time decoder whose state lives in LBUS, so input may arrive split anywhere. CTX is 0
/// while waiting for a header and 1 while filling RXBUFFER with a digital (2 bytes), analog (4
/// bytes) or serial header (2 bytes). It is 2 while collecting serial payload into RXBUFFERSTRING
/// and 3 just after an escape byte. Number-0 serial payloads on BUS or SLAVEBUS are fed recursively
/// into CONFIGBUS or SLAVECONFIGBUS.
/// </summary>
private void SOLVEZO_RX (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA ) 
    { 
    ushort B = 0;
    
    ushort RXBYTE = 0;
    
    ushort HANDLED = 0;
    
    
    __context__.SourceCodeLine = 593;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort)( Functions.Length( DATA ) ); 
    int __FN_FORSTEP_VAL__1 = (int)1; 
    for ( B  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (B  >= __FN_FORSTART_VAL__1) && (B  <= __FN_FOREND_VAL__1) ) : ( (B  <= __FN_FORSTART_VAL__1) && (B  >= __FN_FOREND_VAL__1) ) ; B  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 594;
        // Reads the 1-based character B of DATA as a number 0-255.
        RXBYTE = (ushort) ( Functions.Byte( DATA , (int)( B ) ) ) ; 
        __context__.SourceCodeLine = 598;
        // Outside serial payload, any byte with bit 7 set starts a new frame and discards a
        // partial one. Digital and analog data bytes are masked to seven bits, so only headers and
        // commands carry that bit.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( !(LBUS.CTX == 2) ) ) && Functions.TestForTrue ( RXBYTE & 128 ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 599;
            // POS restarts so the CTX 1 step below stores this header byte at RXBUFFER[1].
            LBUS.POS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 602;
            // Bytes 248-255 are complete one-byte commands. They leave CTX at 0, so the switch
            // below does nothing more with them; 248, 249, 254 and 255 match no case and are
            // ignored.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((RXBYTE & 248) == 248))  ) ) 
                { 
                __context__.SourceCodeLine = 603;
                LBUS.CTX = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 604;
                
                    {
                    int __SPLS_TMPVAR__SWTCH__6 = ( RXBYTE );
                    
                    if ( ( __SPLS_TMPVAR__SWTCH__6 != __SPLS_TMPVAR__SWTCH__6) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__6 == 250) ) )
                        { 
                        __context__.SourceCodeLine = 606;
                        SOLVEZO_ONHALLO (  __context__ , LBUS) ; 
                        } 
                    
                    else if (  ( __SPLS_TMPVAR__SWTCH__6 != __SPLS_TMPVAR__SWTCH__6) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__6 == 251) ) )
                        { 
                        __context__.SourceCodeLine = 609;
                        SOLVEZO_ONSTATUSRES (  __context__ , LBUS) ; 
                        } 
                    
                    else if (  ( __SPLS_TMPVAR__SWTCH__6 != __SPLS_TMPVAR__SWTCH__6) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__6 == 252) ) )
                        { 
                        __context__.SourceCodeLine = 612;
                        SOLVEZO_ONCLEAR (  __context__ , LBUS) ; 
                        } 
                    
                    else if (  ( __SPLS_TMPVAR__SWTCH__6 != __SPLS_TMPVAR__SWTCH__6) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__6 == 253) ) )
                        { 
                        __context__.SourceCodeLine = 615;
                        SOLVEZO_ONSTATUSREQ (  __context__ , LBUS) ; 
                        } 
                    
                    }
                    
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 621;
                // Header classes by mask are 10xxxxxx digital, 11xx0xxx analog and 11001xxx
                // serial. Example: 200 fails the first two tests (200&192 is 192 and 200&200 is
                // 200) and matches the serial test.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((RXBYTE & 192) == 128))  ) ) 
                    { 
                    __context__.SourceCodeLine = 622;
                    LBUS.CTX = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 623;
                    LBUS.SIZE = (ushort) ( 2 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 626;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((RXBYTE & 200) == 192))  ) ) 
                        { 
                        __context__.SourceCodeLine = 627;
                        LBUS.CTX = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 628;
                        LBUS.SIZE = (ushort) ( 4 ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 631;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((RXBYTE & 248) == 200))  ) ) 
                            { 
                            __context__.SourceCodeLine = 632;
                            LBUS.CTX = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 633;
                            LBUS.SIZE = (ushort) ( 2 ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 635;
                            // Header bytes 216-223 and 232-239 match no class, so the parser idles
                            // until the next header.
                            LBUS.CTX = (ushort) ( 0 ) ; 
                            } 
                        
                        }
                    
                    }
                
                }
            
            }
        
        __context__.SourceCodeLine = 640;
        
            {
            int __SPLS_TMPVAR__SWTCH__7 = ( LBUS.CTX );
            
            if ( ( __SPLS_TMPVAR__SWTCH__7 != __SPLS_TMPVAR__SWTCH__7) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__7 == 2) ) )
                { 
                __context__.SourceCodeLine = 643;
                
                    {
                    int __SPLS_TMPVAR__SWTCH__8 = ( RXBYTE );
                    
                    // 254 opens an escape pair; the next byte decides which literal it stands for.
                    if ( ( __SPLS_TMPVAR__SWTCH__8 != __SPLS_TMPVAR__SWTCH__8) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__8 == 254) ) )
                        { 
                        __context__.SourceCodeLine = 645;
                        LBUS.CTX = (ushort) ( 3 ) ; 
                        } 
                    
                    else if (  ( __SPLS_TMPVAR__SWTCH__8 != __SPLS_TMPVAR__SWTCH__8) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__8 == 255) ) )
                        { 
                        // 255 ends the payload. A non-zero number goes to FIRESERIAL. Number 0 is
                        // re-parsed as a config-bus stream before the buffer is cleared below. The
                        // nested bus keeps its own parser state, so a config frame split across
                        // outer frames still reassembles.
                        __context__.SourceCodeLine = 649;
                        HANDLED = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 650;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( LBUS.RXBUFFER[ 1 ] & 7 ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 651;
                            SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                            __context__.SourceCodeLine = 652;
                            HANDLED = (ushort) ( 1 ) ; 
                            }
                        
                        __context__.SourceCodeLine = 654;
                        __context__.SourceCodeLine = 655;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt( LBUS.ID == BUS.ID ) ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 656;
                            SOLVEZO_RX (  __context__ , CONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING ) ; 
                            __context__.SourceCodeLine = 657;
                            HANDLED = (ushort) ( 1 ) ; 
                            }
                        
                        __context__.SourceCodeLine = 660;
                        
                        __context__.SourceCodeLine = 661;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt( LBUS.ID == SLAVEBUS.ID ) ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 662;
                            SOLVEZO_RX (  __context__ , SLAVECONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING ) ; 
                            __context__.SourceCodeLine = 663;
                            HANDLED = (ushort) ( 1 ) ; 
                            }
                        
                        __context__.SourceCodeLine = 666;
                        // Reached only for number-0 payloads on the config buses themselves;
                        // SOLVEZO_ONSERIAL ignores those because its config branches require a
                        // non-zero number.
                        if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 667;
                            SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                            }
                        
                        __context__.SourceCodeLine = 669;
                        // Back to idle with an empty payload, ready for the next header.
                        LBUS.CTX = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 670;
                        LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 673;
                        // POS counts from 2, the two header bytes, so POS-2 is the payload length.
                        LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                        __context__.SourceCodeLine = 675;
                        LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Functions.Chr( RXBYTE )  ) ; 
                        __context__.SourceCodeLine = 677;
                        // At 255 payload bytes, the piece is delivered exactly as if a terminator
                        // had arrived, and collection restarts with CTX still 2. A 600-byte
                        // payload therefore arrives as 255, 255 and 90 bytes, all with the same
                        // number.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.POS - 2 >= 255))  ) ) 
                            { 
                            __context__.SourceCodeLine = 679;
                            HANDLED = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 680;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( LBUS.RXBUFFER[ 1 ] & 7 ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 681;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                __context__.SourceCodeLine = 682;
                                HANDLED = (ushort) ( 1 ) ; 
                                }
                            
                            __context__.SourceCodeLine = 684;
                            __context__.SourceCodeLine = 685;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt( LBUS.ID == BUS.ID ) ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 686;
                                SOLVEZO_RX (  __context__ , CONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING ) ; 
                                __context__.SourceCodeLine = 687;
                                HANDLED = (ushort) ( 1 ) ; 
                                }
                            
                            __context__.SourceCodeLine = 690;
                            
                            __context__.SourceCodeLine = 691;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt( LBUS.ID == SLAVEBUS.ID ) ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 692;
                                SOLVEZO_RX (  __context__ , SLAVECONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING ) ; 
                                __context__.SourceCodeLine = 693;
                                HANDLED = (ushort) ( 1 ) ; 
                                }
                            
                            __context__.SourceCodeLine = 696;
                            if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 697;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                }
                            
                            __context__.SourceCodeLine = 699;
                            // POS returns to 2, as if a fresh header had just been read.
                            LBUS.POS = (ushort) ( 2 ) ; 
                            __context__.SourceCodeLine = 700;
                            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                            }
                        
                        }
                    
                    }
                    
                
                } 
            
            else if (  ( __SPLS_TMPVAR__SWTCH__7 != __SPLS_TMPVAR__SWTCH__7) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__7 == 3) ) )
                { 
                __context__.SourceCodeLine = 707;
                
                    {
                    int __SPLS_TMPVAR__SWTCH__9 = ( RXBYTE );
                    
                    // Only 0 and 1 are valid after 254, restoring a literal 254 or 255 and
                    // returning to payload state. A byte with bit 7 set was already taken as a new
                    // frame start by the header test above.
                    if ( ( __SPLS_TMPVAR__SWTCH__9 != __SPLS_TMPVAR__SWTCH__9) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__9 == 0) ) )
                        { 
                        __context__.SourceCodeLine = 709;
                        // An escape pair yields one payload byte, so POS advances once for the two
                        // bytes received.
                        LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                        __context__.SourceCodeLine = 711;
                        LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Functions.Chr( 254 )  ) ; 
                        __context__.SourceCodeLine = 712;
                        LBUS.CTX = (ushort) ( 2 ) ; 
                        __context__.SourceCodeLine = 714;
                        // The same 255-byte flush as for ordinary payload bytes.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.POS - 2 >= 255))  ) ) 
                            { 
                            __context__.SourceCodeLine = 716;
                            HANDLED = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 717;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( LBUS.RXBUFFER[ 1 ] & 7 ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 718;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                __context__.SourceCodeLine = 719;
                                HANDLED = (ushort) ( 1 ) ; 
                                }
                            
                            __context__.SourceCodeLine = 721;
                            __context__.SourceCodeLine = 722;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt( LBUS.ID == BUS.ID ) ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 723;
                                SOLVEZO_RX (  __context__ , CONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING ) ; 
                                __context__.SourceCodeLine = 724;
                                HANDLED = (ushort) ( 1 ) ; 
                                }
                            
                            __context__.SourceCodeLine = 727;
                            
                            __context__.SourceCodeLine = 728;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt( LBUS.ID == SLAVEBUS.ID ) ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 729;
                                SOLVEZO_RX (  __context__ , SLAVECONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING ) ; 
                                __context__.SourceCodeLine = 730;
                                HANDLED = (ushort) ( 1 ) ; 
                                }
                            
                            __context__.SourceCodeLine = 733;
                            if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 734;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                }
                            
                            __context__.SourceCodeLine = 736;
                            LBUS.POS = (ushort) ( 2 ) ; 
                            __context__.SourceCodeLine = 737;
                            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                            }
                        
                        } 
                    
                    else if (  ( __SPLS_TMPVAR__SWTCH__9 != __SPLS_TMPVAR__SWTCH__9) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__9 == 1) ) )
                        { 
                        __context__.SourceCodeLine = 742;
                        LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                        __context__.SourceCodeLine = 744;
                        LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Functions.Chr( 255 )  ) ; 
                        __context__.SourceCodeLine = 745;
                        LBUS.CTX = (ushort) ( 2 ) ; 
                        __context__.SourceCodeLine = 747;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.POS - 2 >= 255))  ) ) 
                            { 
                            __context__.SourceCodeLine = 749;
                            HANDLED = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 750;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( LBUS.RXBUFFER[ 1 ] & 7 ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 751;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                __context__.SourceCodeLine = 752;
                                HANDLED = (ushort) ( 1 ) ; 
                                }
                            
                            __context__.SourceCodeLine = 754;
                            __context__.SourceCodeLine = 755;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt( LBUS.ID == BUS.ID ) ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 756;
                                SOLVEZO_RX (  __context__ , CONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING ) ; 
                                __context__.SourceCodeLine = 757;
                                HANDLED = (ushort) ( 1 ) ; 
                                }
                            
                            __context__.SourceCodeLine = 760;
                            
                            __context__.SourceCodeLine = 761;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt( LBUS.ID == SLAVEBUS.ID ) ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 762;
                                SOLVEZO_RX (  __context__ , SLAVECONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING ) ; 
                                __context__.SourceCodeLine = 763;
                                HANDLED = (ushort) ( 1 ) ; 
                                }
                            
                            __context__.SourceCodeLine = 766;
                            if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 767;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                }
                            
                            __context__.SourceCodeLine = 769;
                            LBUS.POS = (ushort) ( 2 ) ; 
                            __context__.SourceCodeLine = 770;
                            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                            }
                        
                        } 
                    
                    else if (  ( __SPLS_TMPVAR__SWTCH__9 != __SPLS_TMPVAR__SWTCH__9) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__9 == 255) ) )
                        { 
                        __context__.SourceCodeLine = 777;
                        LBUS.CTX = (ushort) ( 0 ) ; 
                        } 
                    
                    else 
                        { 
                        // Any other low byte after 254 is dropped, and collection continues.
                        __context__.SourceCodeLine = 781;
                        LBUS.CTX = (ushort) ( 2 ) ; 
                        } 
                    
                    }
                    
                
                } 
            
            else if (  ( __SPLS_TMPVAR__SWTCH__7 != __SPLS_TMPVAR__SWTCH__7) || Functions.TestForTrue ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__7 == 1) ) )
                { 
                // On the same pass that classified it, the header byte lands here as RXBUFFER[1];
                // later bytes fill positions 2 up to SIZE.
                __context__.SourceCodeLine = 789;
                LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                __context__.SourceCodeLine = 790;
                LBUS.RXBUFFER [ LBUS.POS]  = (ushort) ( RXBYTE ) ; 
                __context__.SourceCodeLine = 793;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.POS >= LBUS.SIZE))  ) ) 
                    { 
                    __context__.SourceCodeLine = 796;
                    // Once SIZE bytes are in, RXBUFFER[1] is classified again. Digital and analog
                    // frames are dispatched and the parser goes idle, while a serial header
                    // switches to payload collection.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((LBUS.RXBUFFER[ 1 ] & 192) == 128))  ) ) 
                        { 
                        __context__.SourceCodeLine = 798;
                        SOLVEZO_FIREDIGITAL (  __context__ , LBUS) ; 
                        __context__.SourceCodeLine = 799;
                        LBUS.CTX = (ushort) ( 0 ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 802;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((LBUS.RXBUFFER[ 1 ] & 200) == 192))  ) ) 
                            { 
                            __context__.SourceCodeLine = 804;
                            SOLVEZO_FIREANALOG (  __context__ , LBUS) ; 
                            __context__.SourceCodeLine = 805;
                            LBUS.CTX = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 808;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((LBUS.RXBUFFER[ 1 ] & 248) == 200))  ) ) 
                                { 
                                __context__.SourceCodeLine = 809;
                                // The payload buffer is emptied as collection begins, dropping
                                // leftovers from a frame cut short by a new header.
                                LBUS.CTX = (ushort) ( 2 ) ; 
                                __context__.SourceCodeLine = 810;
                                LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 813;
                                LBUS.CTX = (ushort) ( 0 ) ; 
                                } 
                            
                            }
                        
                        }
                    
                    }
                
                }
                
            }
        
        __context__.SourceCodeLine = 593;
        } 
    
    }
    
/// <summary>
/// One keep-alive tick: sends 250 on the main bus and schedules the next tick under the single wait
/// name KEEPWAIT. While status is 1, ticks repeat every 20. Once connected, the delay is
/// HALLOCOUNTER*100 and the counter drops by one. After a reply the gaps are 500, 400, 300, 200 and
/// 100; without another reply, the next tick finds 0 and falls back. Status 0 ends the chain.
/// </summary>
object KEEPCONNECTION (  SplusExecutionContext __context__ ) 
    { 
    ushort TIMEOUT = 0;
    
    
    __context__.SourceCodeLine = 839;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (!(CONNECTIONSTATUS == 0)))  ) ) 
        { 
        __context__.SourceCodeLine = 840;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONNECTIONSTATUS == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 841;
            // Still waiting for the first reply, so hellos repeat at the short interval.
            TIMEOUT = (ushort) ( 20 ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 843;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (HALLOCOUNTER > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 844;
                TIMEOUT = (ushort) ( (HALLOCOUNTER * 100) ) ; 
                __context__.SourceCodeLine = 845;
                HALLOCOUNTER = (ushort) ( (HALLOCOUNTER - 1) ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 847;
                // The link is presumed lost. CONNECTED goes low, but status stays non-zero, so
                // hellos continue every 20 until a reply restores status 2.
                CONNECTIONSTATUS = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 848;
                CONNECTED  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 849;
                TIMEOUT = (ushort) ( 20 ) ; 
                }
            
            }
        
        __context__.SourceCodeLine = 852;
        SOLVEZO_SENDHALLO (  __context__ , BUS) ; 
        __context__.SourceCodeLine = 853;
        // Reusing the name KEEPWAIT lets DISCONNECTBUS cancel whichever tick is pending.
        CreateWait ( "KEEPWAIT" , TIMEOUT , KEEPWAIT_Callback ) ; 
        } 
    
    return this;
    }
    
/// <summary>
/// Acts only from status 0. It opens the socket when the type is 2, sets status 1 and runs the
/// first keep-alive tick at once, so a 250 goes out immediately. Under type 1 nothing is opened;
/// frames simply go to TX.
/// </summary>
object CONNECTBUS (  SplusExecutionContext __context__ ) 
    { 
    
    __context__.SourceCodeLine = 861;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONNECTIONSTATUS == 0))  ) ) 
        { 
        __context__.SourceCodeLine = 862;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (GCONNECTIONTYPE == 2))  ) ) 
            { 
            __context__.SourceCodeLine = 863;
            Functions.SocketConnectClient ( BUSSOCKET , HOSTADDRESS , (ushort)( HOSTPORT ) , (ushort)1 ) ; 
            }
        
        __context__.SourceCodeLine = 865;
        CONNECTIONSTATUS = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 866;
        KEEPCONNECTION (  __context__ ) ; 
        }
    
    return this;
    }
    
/// <summary>
/// Status is cleared before KEEPWAIT is cancelled, so a tick that still runs stops at
/// KEEPCONNECTION's status-0 check. The socket is closed only when the current type is 2.
/// </summary>
object DISCONNECTBUS (  SplusExecutionContext __context__ ) 
    { 
    
    __context__.SourceCodeLine = 871;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (!(CONNECTIONSTATUS == 0)))  ) ) 
        { 
        __context__.SourceCodeLine = 872;
        CONNECTIONSTATUS = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 873;
        CONNECTED  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 874;
        CancelWait ( "KEEPWAIT" ) ; 
        __context__.SourceCodeLine = 875;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (GCONNECTIONTYPE == 2))  ) ) 
            { 
            __context__.SourceCodeLine = 876;
            Functions.SocketDisconnectClient ( BUSSOCKET ) ; 
            }
        
        }
    
    return this;
    }
    
/// <summary>
/// Splits "host:port" at the first colon; without a colon, the whole string is the host and the
/// port is 1001. Example: "gw:5000" gives host "gw" (Left takes COLONPOS-1 = 2 characters) and port
/// 5000 (Mid takes the 4 characters after the colon). A live link is dropped first and reopened
/// only if CONNECT is still high.
/// </summary>
object SETADDRESS (  SplusExecutionContext __context__, CrestronString ADDRESS ) 
    { 
    ushort WASCONNECTED = 0;
    
    ushort COLONPOS = 0;
    
    
    __context__.SourceCodeLine = 884;
    // Captured before DISCONNECTBUS clears the status, because the reconnect decision below
    // depends on it.
    WASCONNECTED = (ushort) ( Functions.BoolToInt( !(CONNECTIONSTATUS == 0) ) ) ; 
    __context__.SourceCodeLine = 885;
    if ( Functions.TestForTrue  ( ( WASCONNECTED )  ) ) 
        {
        __context__.SourceCodeLine = 885;
        DISCONNECTBUS (  __context__  ) ; 
        }
    
    __context__.SourceCodeLine = 887;
    // 1-based position of the first colon, or 0 when there is none.
    COLONPOS = (ushort) ( Functions.Find( ":" , ADDRESS ) ) ; 
    __context__.SourceCodeLine = 888;
    if ( Functions.TestForTrue  ( ( COLONPOS)  ) ) 
        { 
        __context__.SourceCodeLine = 889;
        HOSTADDRESS  .UpdateValue ( Functions.Left( ADDRESS, (int)( COLONPOS - 1 ) )  ) ; 
        __context__.SourceCodeLine = 890;
        HOSTPORT = (ushort) ( Functions.Atoi( Functions.Mid( ADDRESS, (int)( (COLONPOS + 1) ) , (int)( (Functions.Length( ADDRESS ) - COLONPOS) ) ) ) ) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 892;
        HOSTADDRESS  .UpdateValue ( ADDRESS  ) ; 
        __context__.SourceCodeLine = 893;
        HOSTPORT = (ushort) ( 1001 ) ; 
        }
    
    __context__.SourceCodeLine = 896;
    // Reconnects only if the link had been up and CONNECT is still held.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( WASCONNECTED ) && Functions.TestForTrue ( Functions.BoolToInt( CONNECT.Value == 1 ) ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 896;
        CONNECTBUS (  __context__  ) ; 
        }
    
    return this;
    }
    
/// <summary>
/// Same drop-and-restore pattern as SETADDRESS; values other than 1 and 2 leave GCONNECTIONTYPE
/// unchanged. Disconnecting before the change matters because DISCONNECTBUS closes the socket only
/// while the stored type is still 2.
/// </summary>
object SETCONNECTIONTYPE (  SplusExecutionContext __context__, ushort CONNECTIONTYPE ) 
    { 
    ushort WASCONNECTED = 0;
    
    
    __context__.SourceCodeLine = 902;
    WASCONNECTED = (ushort) ( Functions.BoolToInt( !(CONNECTIONSTATUS == 0) ) ) ; 
    __context__.SourceCodeLine = 903;
    if ( Functions.TestForTrue  ( ( WASCONNECTED )  ) ) 
        {
        __context__.SourceCodeLine = 903;
        DISCONNECTBUS (  __context__  ) ; 
        }
    
    __context__.SourceCodeLine = 905;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( CONNECTIONTYPE == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt( CONNECTIONTYPE == 2 ) ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 906;
        GCONNECTIONTYPE = (ushort) ( CONNECTIONTYPE ) ; 
        }
    
    __context__.SourceCodeLine = 909;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( WASCONNECTED ) && Functions.TestForTrue ( Functions.BoolToInt( CONNECT.Value == 1 ) ) ))  ) ) 
        {
        __context__.SourceCodeLine = 909;
        CONNECTBUS (  __context__  ) ; 
        }
    
    return this;
    }
    
/// <summary>
/// Sends the relay state on bus number NUMBER, analog when TYPE is 2 and digital otherwise. It then
/// caches value and type so SOLVEZO_ONSTATUSRES can replay them. NUMBER comes from a 16-element
/// input array, so it stays within 1-16.
/// </summary>
object ONRELAY (  SplusExecutionContext __context__, ushort NUMBER , ushort VALUE , ushort TYPE ) 
    { 
    ushort ID = 0;
    
    
    __context__.SourceCodeLine = 914;
    ID = (ushort) ( NUMBER ) ; 
    __context__.SourceCodeLine = 915;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TYPE == 2 ))  ) ) 
        { 
        __context__.SourceCodeLine = 915;
        SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( ID ), (ushort)( VALUE )) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 915;
        SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( ID ), (ushort)( VALUE )) ; 
        } 
    
    __context__.SourceCodeLine = 916;
    // Cached after sending; the index is the relay number 1-16.
    LRELAY [ NUMBER]  = (ushort) ( VALUE ) ; 
    __context__.SourceCodeLine = 917;
    LRELAYTYPE [ NUMBER]  = (ushort) ( TYPE ) ; 
    
    return this;
    }
    
/// <summary>
/// Same as ONRELAY with bus numbers shifted by 16, so DOUT 1-4 use 17-20, while the cache index
/// stays 1-4.
/// </summary>
object ONDOUT (  SplusExecutionContext __context__, ushort NUMBER , ushort VALUE , ushort TYPE ) 
    { 
    ushort ID = 0;
    
    
    __context__.SourceCodeLine = 923;
    ID = (ushort) ( NUMBER + 16 ) ; 
    __context__.SourceCodeLine = 924;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TYPE == 2 ))  ) ) 
        { 
        __context__.SourceCodeLine = 924;
        SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( ID ), (ushort)( VALUE )) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 924;
        SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( ID ), (ushort)( VALUE )) ; 
        } 
    
    __context__.SourceCodeLine = 925;
    LDOUT [ NUMBER]  = (ushort) ( VALUE ) ; 
    __context__.SourceCodeLine = 926;
    LDOUTTYPE [ NUMBER]  = (ushort) ( TYPE ) ; 
    
    return this;
    }
    
/// <summary>
/// AOUT 1-4 become analog 21-24. Nothing is cached, because status replay reads the inputs
/// directly.
/// </summary>
object ONAOUT (  SplusExecutionContext __context__, ushort NUMBER , ushort VALUE ) 
    { 
    ushort ID = 0;
    
    
    __context__.SourceCodeLine = 931;
    ID = (ushort) ( NUMBER + 20 ) ; 
    __context__.SourceCodeLine = 932;
    SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( ID ), (ushort)( VALUE )) ; 
    
    return this;
    }
    
/// <summary>
/// PWM 1-8 become analog 25-32, also uncached.
/// </summary>
object ONPWM (  SplusExecutionContext __context__, ushort NUMBER , ushort VALUE ) 
    { 
    ushort ID = 0;
    
    
    __context__.SourceCodeLine = 937;
    ID = (ushort) ( NUMBER + 24 ) ; 
    __context__.SourceCodeLine = 938;
    SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( ID ), (ushort)( VALUE )) ; 
    
    return this;
    }
    
    /// <summary>
    /// Allocates state, registers every signal under its index and then attaches the change
    /// handlers. Array elements are filled from index 1, matching the 1-based indices the handlers
    /// use.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        _SplusNVRAM = new SplusNVRAM( this );
        // One extra slot in each array so 1-based indices work; slot 0 stays unused.
        LRELAY  = new ushort[ 17 ];
        LRELAYTYPE  = new ushort[ 17 ];
        LDOUT  = new ushort[ 5 ];
        LDOUTTYPE  = new ushort[ 5 ];
        HOSTADDRESS  = new CrestronString( 100, this );
        // Socket receive buffer of 256 bytes, drained by BUSSOCKET_OnSocketReceive_11.
        BUSSOCKET = new SplusTcpClient ( 256, this );
        // Each bus gets its own object, giving four independent parser states.
        BUS  = new SOLVEZO_BUS_T( this, true );
        BUS .PopulateCustomAttributeList( false );
        SLAVEBUS  = new SOLVEZO_BUS_T( this, true );
        SLAVEBUS .PopulateCustomAttributeList( false );
        CONFIGBUS  = new SOLVEZO_BUS_T( this, true );
        CONFIGBUS .PopulateCustomAttributeList( false );
        SLAVECONFIGBUS  = new SOLVEZO_BUS_T( this, true );
        SLAVECONFIGBUS .PopulateCustomAttributeList( false );
        
        CONNECT = new DigitalInput(                               CONNECT__DigitalInput__, this );
        m_DigitalInputList.Add(                                    CONNECT__DigitalInput__, CONNECT );
        
        RELAY = new InOutArray<DigitalInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            RELAY[i+1] = new DigitalInput(                                RELAY__DigitalInput__ + i, RELAY__DigitalInput__, this );
            m_DigitalInputList.Add(                                            RELAY__DigitalInput__ + i, RELAY[i+1] );
        }
        
        DOUT = new InOutArray<DigitalInput>( 4, this );
        for( uint i = 0; i < 4; i++ )
        {
            DOUT[i+1] = new DigitalInput(                                 DOUT__DigitalInput__ + i, DOUT__DigitalInput__, this );
            m_DigitalInputList.Add(                                            DOUT__DigitalInput__ + i, DOUT[i+1] );
        }
        
        CONNECTED = new DigitalOutput(                               CONNECTED__DigitalOutput__, this );
        m_DigitalOutputList.Add(                                   CONNECTED__DigitalOutput__, CONNECTED );
        
        DIN = new InOutArray<DigitalOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            DIN[i+1] = new DigitalOutput(                             DIN__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add(                                       DIN__DigitalOutput__ + i, DIN[i+1] );
        }
        
        CONNECTIONTYPE = new AnalogInput(                               CONNECTIONTYPE__AnalogSerialInput__, this );
        m_AnalogInputList.Add(                                           CONNECTIONTYPE__AnalogSerialInput__, CONNECTIONTYPE );
        
        RELAYA = new InOutArray<AnalogInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            RELAYA[i+1] = new AnalogInput(                                RELAYA__AnalogSerialInput__ + i, RELAYA__AnalogSerialInput__, this );
            m_AnalogInputList.Add(                                            RELAYA__AnalogSerialInput__ + i, RELAYA[i+1] );
        }
        
        DOUTA = new InOutArray<AnalogInput>( 4, this );
        for( uint i = 0; i < 4; i++ )
        {
            DOUTA[i+1] = new AnalogInput(                                 DOUTA__AnalogSerialInput__ + i, DOUTA__AnalogSerialInput__, this );
            m_AnalogInputList.Add(                                            DOUTA__AnalogSerialInput__ + i, DOUTA[i+1] );
        }
        
        PWM = new InOutArray<AnalogInput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            PWM[i+1] = new AnalogInput(                                   PWM__AnalogSerialInput__ + i, PWM__AnalogSerialInput__, this );
            m_AnalogInputList.Add(                                            PWM__AnalogSerialInput__ + i, PWM[i+1] );
        }
        
        AOUT = new InOutArray<AnalogInput>( 4, this );
        for( uint i = 0; i < 4; i++ )
        {
            AOUT[i+1] = new AnalogInput(                                  AOUT__AnalogSerialInput__ + i, AOUT__AnalogSerialInput__, this );
            m_AnalogInputList.Add(                                            AOUT__AnalogSerialInput__ + i, AOUT[i+1] );
        }
        
        DINA = new InOutArray<AnalogOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            DINA[i+1] = new AnalogOutput(                                 DINA__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add(                                       DINA__AnalogSerialOutput__ + i, DINA[i+1] );
        }
        
        TIN = new InOutArray<AnalogOutput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            TIN[i+1] = new AnalogOutput(                                  TIN__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add(                                       TIN__AnalogSerialOutput__ + i, TIN[i+1] );
        }
        
        TSTAT = new InOutArray<AnalogOutput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            TSTAT[i+1] = new AnalogOutput(                                TSTAT__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add(                                       TSTAT__AnalogSerialOutput__ + i, TSTAT[i+1] );
        }
        
        ADDRESS = new StringInput( ADDRESS__AnalogSerialInput__, 100, this );
        m_StringInputList.Add( ADDRESS__AnalogSerialInput__, ADDRESS );
        
        TX = new StringOutput( TX__AnalogSerialOutput__, this );
        m_StringOutputList.Add( TX__AnalogSerialOutput__, TX );
        
        SLAVE_RX = new StringOutput( SLAVE_RX__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SLAVE_RX__AnalogSerialOutput__, SLAVE_RX );
        
        CONFIG_RX = new StringOutput( CONFIG_RX__AnalogSerialOutput__, this );
        m_StringOutputList.Add( CONFIG_RX__AnalogSerialOutput__, CONFIG_RX );
        
        COM_RX = new InOutArray<StringOutput>( 5, this );
        for( uint i = 0; i < 5; i++ )
        {
            COM_RX[i+1] = new StringOutput( COM_RX__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( COM_RX__AnalogSerialOutput__ + i, COM_RX[i+1] );
        }
        
        // RX holds up to 4096 bytes between events; the other buffered inputs hold 1024.
        RX  = new BufferInput( RX__AnalogSerialInput__, 4096, this );
        m_StringInputList.Add( RX__AnalogSerialInput__, RX );
        
        SLAVE_TX  = new BufferInput( SLAVE_TX__AnalogSerialInput__, 1024, this );
        m_StringInputList.Add( SLAVE_TX__AnalogSerialInput__, SLAVE_TX );
        
        CONFIG_TX  = new BufferInput( CONFIG_TX__AnalogSerialInput__, 1024, this );
        m_StringInputList.Add( CONFIG_TX__AnalogSerialInput__, CONFIG_TX );
        
        COM_TX = new InOutArray<BufferInput>( 5, this );
        for( uint i = 0; i < 5; i++ )
        {
            COM_TX[i+1] = new BufferInput( COM_TX__AnalogSerialInput__ + i, COM_TX__AnalogSerialInput__, 1024, this );
            m_StringInputList.Add( COM_TX__AnalogSerialInput__ + i, COM_TX[i+1] );
        }
        
        DEFAULTCONNECTIONTYPE = new UShortParameter( DEFAULTCONNECTIONTYPE__Parameter__, this );
        m_ParameterList.Add( DEFAULTCONNECTIONTYPE__Parameter__, DEFAULTCONNECTIONTYPE );
        
        DEFAULTADDRESS = new StringParameter( DEFAULTADDRESS__Parameter__, this );
        m_ParameterList.Add( DEFAULTADDRESS__Parameter__, DEFAULTADDRESS );
        
        
        // Created before any handler is attached, since CONNECTBUS schedules the first wait as
        // soon as CONNECT is pushed.
        KEEPWAIT_Callback = new WaitFunction( KEEPWAIT_CallbackFn );
        
        // CONNECT needs both edges: a push connects and a release disconnects.
        CONNECT.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONNECT_OnPush_0, false ) );
        CONNECT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( CONNECT_OnRelease_1, false ) );
        // All elements of an array share one handler, which reads the changed element's index with
        // GetLastModifiedArrayIndex.
        for( uint i = 0; i < 16; i++ )
            RELAY[i+1].OnDigitalChange.Add( new InputChangeHandlerWrapper( RELAY_OnChange_2, false ) );
            
        for( uint i = 0; i < 16; i++ )
            RELAYA[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( RELAYA_OnChange_3, false ) );
            
        for( uint i = 0; i < 4; i++ )
            DOUT[i+1].OnDigitalChange.Add( new InputChangeHandlerWrapper( DOUT_OnChange_4, false ) );
            
        for( uint i = 0; i < 4; i++ )
            DOUTA[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( DOUTA_OnChange_5, false ) );
            
        for( uint i = 0; i < 4; i++ )
            AOUT[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( AOUT_OnChange_6, false ) );
            
        for( uint i = 0; i < 8; i++ )
            PWM[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PWM_OnChange_7, false ) );
            
        CONNECTIONTYPE.OnAnalogChange.Add( new InputChangeHandlerWrapper( CONNECTIONTYPE_OnChange_8, false ) );
        ADDRESS.OnSerialChange.Add( new InputChangeHandlerWrapper( ADDRESS_OnChange_9, false ) );
        RX.OnSerialChange.Add( new InputChangeHandlerWrapper( RX_OnChange_10, true ) );
        BUSSOCKET.OnSocketReceive.Add( new SocketHandlerWrapper( BUSSOCKET_OnSocketReceive_11, true ) );
        SLAVE_TX.OnSerialChange.Add( new InputChangeHandlerWrapper( SLAVE_TX_OnChange_12, false ) );
        CONFIG_TX.OnSerialChange.Add( new InputChangeHandlerWrapper( CONFIG_TX_OnChange_13, false ) );
        for( uint i = 0; i < 5; i++ )
            COM_TX[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( COM_TX_OnChange_14, false ) );
            
        // Attaches the NVRAM structure, which declares no fields, to the base class.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    public UserModuleClass_RHOMBUS_1_2_20_DIN_RCE_NORSANOR16 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ){}
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise.
    /// </summary>
    public int IsNull( object obj ){ return obj == null ? 1 : 0; }
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base ( __caller__ ) {}
        
    }
    
    
    
/// <summary>
/// Wraps CEvent so that each bool-returning call yields 1 or 0 instead.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() {}
    
    public void Close() { base.Close(); }
    
    public int Reset() { return base.Reset() ? 1 : 0; }
    
    public int Set() { return base.Set() ? 1 : 0; }
    
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    
} 
    
/// <summary>
/// The same int-returning wrapper for CMutex; WaitForMutex gives 1 or 0.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() {}
    
    public void Close() { base.Close(); }
    
    public void ReleaseMutex() { base.ReleaseMutex(); }
    
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    
} 
    
}

}
