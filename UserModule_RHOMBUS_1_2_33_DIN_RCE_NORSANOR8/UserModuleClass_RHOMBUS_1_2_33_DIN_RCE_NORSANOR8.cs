/*
 * Bridges a byte-framed bus protocol to control-system signals. Relay inputs become digital or
 * analog messages sent through the TX output or a TCP client, and bytes from RX or the socket are
 * decoded by SOLVEZO_RX into digital, analog, temperature and serial outputs. Four SOLVEZO_BUS_T
 * instances share that codec: BUS is the wire, SLAVEBUS is a second port whose channels appear on
 * BUS offset by 40, and CONFIGBUS and SLAVECONFIGBUS travel inside serial channel 0 of BUS and
 * SLAVEBUS. A wait-driven keepalive exchanges HALLO bytes to drive CONNECTED. FunctionMain must
 * run first because it assigns the bus IDs that every routing test compares.
 */
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

namespace UserModule_RHOMBUS_1_2_33_DIN_RCE_NORSANOR8
{
    /// <summary>
    /// Every handler, wait callback and helper below works on the same instance fields, so each
    /// bus's framing state, the connection status and the semaphore flags persist between events.
    /// The ushort semaphores act as busy flags: an event that arrives while the same buffer is
    /// being drained returns without touching it.
    /// </summary>
    public class UserModuleClass_RHOMBUS_1_2_33_DIN_RCE_NORSANOR8 : SplusObject
    {
        /// <summary>
        /// Static, so one critical section exists for all instances of this class rather than one
        /// per module instance.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Digital inputs, digital outputs, analog/serial inputs and analog/serial outputs are four
        /// separate index spaces. Array signals take consecutive indices from their base: RELAY is
        /// digital inputs 1-8, DIN digital outputs 1-8, RELAYA analog/serial inputs 5-12, COM_TX
        /// 13-17, DINA outputs 3-10, TIN 11-18, TSTAT 19-26 and COM_RX 27-31. A new signal must
        /// avoid these ranges within its own space.
        /// </summary>
        const uint CONNECT__DigitalInput__ = 0;
        const uint CONNECTED__DigitalOutput__ = 0;
        const uint RELAY__DigitalInput__ = 1;
        const uint DIN__DigitalOutput__ = 1;
        const uint CONNECTIONTYPE__AnalogSerialInput__ = 0;
        /// <summary>
        /// Parameters are registered in m_ParameterList, a space apart from the analog inputs, so
        /// parameter index 10 here does not meet RELAYA's input index 10.
        /// </summary>
        const uint DEFAULTCONNECTIONTYPE__Parameter__ = 10;
        const uint ADDRESS__AnalogSerialInput__ = 1;
        const uint DEFAULTADDRESS__Parameter__ = 11;
        const uint RX__AnalogSerialInput__ = 2;
        const uint TX__AnalogSerialOutput__ = 0;
        const uint SLAVE_TX__AnalogSerialInput__ = 3;
        const uint SLAVE_RX__AnalogSerialOutput__ = 1;
        const uint CONFIG_TX__AnalogSerialInput__ = 4;
        const uint CONFIG_RX__AnalogSerialOutput__ = 2;
        const uint RELAYA__AnalogSerialInput__ = 5;
        const uint DINA__AnalogSerialOutput__ = 3;
        const uint TIN__AnalogSerialOutput__ = 11;
        const uint TSTAT__AnalogSerialOutput__ = 19;
        const uint COM_TX__AnalogSerialInput__ = 13;
        const uint COM_RX__AnalogSerialOutput__ = 27;
        
        DigitalInput CONNECT;
        DigitalOutput CONNECTED;
        /// <summary>
        /// Eight 1-based relay inputs. A change sends a digital message for relay 1-8 on BUS and
        /// records the value for later status replies.
        /// </summary>
        InOutArray<DigitalInput> RELAY;
        /// <summary>
        /// Driven from BUS channels 1-8 by digital and analog messages alike, and always written
        /// together with DINA.
        /// </summary>
        InOutArray<DigitalOutput> DIN;
        AnalogInput CONNECTIONTYPE;
        UShortParameter DEFAULTCONNECTIONTYPE;
        StringInput ADDRESS;
        StringParameter DEFAULTADDRESS;
        BufferInput RX;
        StringOutput TX;
        BufferInput SLAVE_TX;
        StringOutput SLAVE_RX;
        BufferInput CONFIG_TX;
        StringOutput CONFIG_RX;
        /// <summary>
        /// Analog counterparts of RELAY. A change sends a four-byte analog message for the same
        /// relay numbers 1-8, carrying the full 16-bit value.
        /// </summary>
        InOutArray<AnalogInput> RELAYA;
        InOutArray<AnalogOutput> DINA;
        /// <summary>
        /// TIN and TSTAT are filled by ONTEMP from BUS analog channels 25-32. A value in the TSTAT
        /// band updates only TSTAT; any other value zeroes TSTAT and updates TIN.
        /// </summary>
        InOutArray<AnalogOutput> TIN;
        InOutArray<AnalogOutput> TSTAT;
        /// <summary>
        /// COM_TX index n is sent as serial channel n+32 on BUS, and BUS serial channels 33-37 come
        /// back on COM_RX at index channel-32. This matches the five entries each array has.
        /// </summary>
        InOutArray<BufferInput> COM_TX;
        InOutArray<StringOutput> COM_RX;
        /// <summary>
        /// Used only when GCONNECTIONTYPE is 2. CONNECTBUS opens it, DISCONNECTBUS closes it,
        /// SOLVEZO_TX writes BUS frames to it, and its receive buffer feeds SOLVEZO_RX.
        /// </summary>
        SplusTcpClient BUSSOCKET;
        /// <summary>
        /// 0 means disconnected with the keepalive stopped. 1 means connecting and sending HALLO
        /// every 20 hundredths. 2 means a HALLO was answered and CONNECTED is high.
        /// </summary>
        ushort CONNECTIONSTATUS = 0;
        /// <summary>
        /// Set to 5 by each HALLO received on BUS and counted down by KEEPCONNECTION. Reaching 0
        /// while connected drops the status back to 1.
        /// </summary>
        ushort HALLOCOUNTER = 0;
        /// <summary>
        /// 1 routes BUS through the TX/RX serial signals, 2 through BUSSOCKET. SETCONNECTIONTYPE
        /// only ever stores 1 or 2; the initial 0 holds until FunctionMain sets a type, and
        /// SOLVEZO_TX sends nothing on BUS while it is 0.
        /// </summary>
        ushort GCONNECTIONTYPE = 0;
        /// <summary>
        /// Host and port parsed by SETADDRESS. They are read only when CONNECTBUS opens the socket,
        /// so a change takes effect on the next connect.
        /// </summary>
        CrestronString HOSTADDRESS;
        ushort HOSTPORT = 0;
        /// <summary>
        /// Last value sent for each relay, indexed 1-8. SOLVEZO_ONSTATUSRES replays these values.
        /// </summary>
        ushort [] LRELAY;
        /// <summary>
        /// Kind of the last message for each relay: 1 is digital, 2 is analog. FunctionMain sets
        /// all eight to 1, so relays that never changed replay as digital 0.
        /// </summary>
        ushort [] LRELAYTYPE;
        /// <summary>
        /// BUS is the physical link; SLAVEBUS is fed by SLAVE_TX and answers on SLAVE_RX. Each
        /// carries its own receive state (CTX, POS, SIZE, RXBUFFER, RXBUFFERSTRING, TIMER), so a
        /// half-received frame on one never disturbs another.
        /// </summary>
        SOLVEZO_BUS_T BUS;
        SOLVEZO_BUS_T SLAVEBUS;
        /// <summary>
        /// CONFIGBUS and SLAVECONFIGBUS have no signal of their own. Their outgoing frames are
        /// wrapped in serial channel 0 of BUS and SLAVEBUS, and serial channel 0 payloads from
        /// those buses are parsed on them.
        /// </summary>
        SOLVEZO_BUS_T CONFIGBUS;
        SOLVEZO_BUS_T SLAVECONFIGBUS;
        /// <summary>
        /// States as used by the semaphore helpers: 0 free, 1 busy, 2 busy with a rerun requested,
        /// 3 a waiter polling, 4 released by SEMAPHORE_END. The next SEMAPHORE_BEGIN normalises 4
        /// to free.
        /// </summary>
        ushort RXSEMAPHORE = 0;
        ushort SOCKETSEMAPHORE = 0;
        ushort SLAVESEMAPHORE = 0;
        ushort CONFIGSEMAPHORE = 0;
        /// <summary>
        /// One flag for each COM_TX index 1-5, so different COM ports do not block each other's
        /// drain.
        /// </summary>
        ushort [] COMSEMAPHORE;
        /// <summary>
        /// Bound to KEEPWAIT_CallbackFn in LogosSplusInitialize and passed to each CreateWait that
        /// re-arms the keepalive.
        /// </summary>
        WaitFunction KEEPWAIT_Callback;
        SplusNVRAM _SplusNVRAM;
        
        
         /// <summary>
         /// CONNECT going high starts the link. CONNECTBUS ignores the push unless the status is 0,
         /// so a repeated push does not restart the keepalive.
         /// </summary>
         object CONNECT_OnPush_0(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                 SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 1214;
                CONNECTBUS (  __context__  ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
         /// <summary>
         /// Dropping CONNECT tears the link down, stops the keepalive wait and closes the socket in
         /// TCP mode.
         /// </summary>
         object CONNECT_OnRelease_1(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                 SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 1218;
                DISCONNECTBUS (  __context__  ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
         /// <summary>
         /// GetLastModifiedArrayIndex yields the 1-based RELAY index, which ONRELAY also uses as
         /// the relay number on BUS. Type 1 makes ONRELAY send a two-byte digital message.
         /// </summary>
         object RELAY_OnChange_2(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                 SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                ushort NUMBER = 0;
                
                
                __context__.SourceCodeLine = 1223;
                NUMBER = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1224;
                ONRELAY (  __context__ , (ushort)( NUMBER ), (ushort)( RELAY[ NUMBER ] .Value), (ushort)( 1 )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
         /// <summary>
         /// Same as the digital handler, except that type 2 makes ONRELAY send a four-byte analog
         /// message with the input's 16-bit value.
         /// </summary>
         object RELAYA_OnChange_3(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                 SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                ushort NUMBER = 0;
                
                
                __context__.SourceCodeLine = 1229;
                NUMBER = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1230;
                ONRELAY (  __context__ , (ushort)( NUMBER ), (ushort)( RELAYA[ NUMBER ] .UshortValue), (ushort)( 2 )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
         /// <summary>
         /// A new type reconnects only if the link was up and CONNECT is still high. Values other
         /// than 1 or 2 leave the stored type unchanged.
         /// </summary>
         object CONNECTIONTYPE_OnChange_4(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                 SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 1265;
                SETCONNECTIONTYPE (  __context__ , (ushort)( CONNECTIONTYPE  .UshortValue)) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
         /// <summary>
         /// A new address, either "host" or "host:port", restarts an active link so the socket is
         /// reopened on the new target.
         /// </summary>
         object ADDRESS_OnChange_5(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                 SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 1269;
                SETADDRESS (  __context__ , (CrestronString)ADDRESS) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
         /// <summary>
         /// Drains the RX serial buffer into BUS's decoder while the link type is serial. In any
         /// other mode it empties the buffer.
         /// </summary>
         object RX_OnChange_6(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                 SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                CrestronString DATA;
                DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this ); 
                
                ushort LENGTH = 0;
                
                
                __context__.SourceCodeLine = 1275;
                try 
                    {
                    __context__.SourceCodeLine = 1276;
                    // With mode 1 the body runs once per acquire: BEGIN turns 0 into 1 and returns
                    // 1, END turns 1 into 4, and the next BEGIN turns 4 into 0 and returns 0. A
                    // second RX event arriving while the flag is 1 gets 0 and leaves. The inner
                    // while re-checks the length, so bytes appended during the drain are taken
                    // too.
                    while ( Functions.TestForTrue  ( SEMAPHORE_BEGIN (  __context__ , ref RXSEMAPHORE , (ushort)( 1 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1277;
                        // In TCP mode the serial input is discarded instead of parsed, so serial
                        // bytes never mix into BUS's frame state and do not pile up in RX.
                        if ( Functions.TestForTrue  ( Functions.BoolToInt ( GCONNECTIONTYPE == 1 ))  ) 
                            {
                            __context__.SourceCodeLine = 1278;
                            while ( Functions.TestForTrue  ( Functions.Length( RX )  ) ) 
                                {
                                __context__.SourceCodeLine = 1279;
                                // Chunks are capped at 256 bytes to fit DATA; for example, 600
                                // queued bytes are handed over as 256, 256 and 88. The decoder
                                // keeps its framing state in BUS, so a frame split across chunks
                                // still assembles.
                                LENGTH = (ushort) ( Functions.Min( Functions.Length( RX ), 256 ) ) ; 
                                __context__.SourceCodeLine = 1280;
                                DATA  .UpdateValue ( Functions.Remove ( (ushort)( LENGTH ), (CrestronString)RX )  ) ; 
                                __context__.SourceCodeLine = 1281;
                                SOLVEZO_RX (  __context__ , BUS, (CrestronString)DATA) ; 
                                __context__.SourceCodeLine = 1278;
                                } 
                            
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1284;
                            Functions.ClearBuffer ( RX ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 1286;
                        SEMAPHORE_END (  __context__ , ref RXSEMAPHORE ) ; 
                        __context__.SourceCodeLine = 1276;
                        } 
                    
                    } 
                    
                
                    catch (Exception e) 
                    {  SimplPlusException __splusExceptionInstance__ = new SimplPlusException( e, this );
                    __context__.SourceCodeLine = 1289;
                    // An exception leaves the flag at 1, which would make every later BEGIN return
                    // 0. Resetting it to 0 lets the next RX event drain again.
                    SEMAPHORE_INIT (  __context__ , ref RXSEMAPHORE ) ; 
                    __context__.SourceCodeLine = 1290;
                    Print ( "NORSANOR RX exception: {0}", Functions.GetExceptionMessage( __splusExceptionInstance__ ) ) ; 
                    } 
                    
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
         /// <summary>
         /// Socket counterpart of the RX handler. It uses the same chunking and semaphore pattern,
         /// but reads BUSSOCKET's receive buffer and parses only when the type is 2.
         /// </summary>
         object BUSSOCKET_OnSocketReceive_7(Object __Info__)
        
            { 
            SocketEventInfo __SocketInfo__ = (SocketEventInfo)__Info__;
            try
            {
                 SplusExecutionContext __context__ = SplusThreadStartCode(__SocketInfo__);
                
                
                CrestronString DATA;
                DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this ); 
                
                ushort LENGTH = 0;
                
                
                __context__.SourceCodeLine = 1297;
                try 
                    {
                    __context__.SourceCodeLine = 1298;
                    while ( Functions.TestForTrue  ( SEMAPHORE_BEGIN (  __context__ , ref SOCKETSEMAPHORE , (ushort)( 1 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1299;
                        if ( Functions.TestForTrue  ( Functions.BoolToInt ( GCONNECTIONTYPE == 2 ))  ) 
                            {
                            __context__.SourceCodeLine = 1300;
                            while ( Functions.TestForTrue  ( Functions.Length( BUSSOCKET.SocketRxBuf )  ) ) 
                                {
                                __context__.SourceCodeLine = 1301;
                                LENGTH = (ushort) ( Functions.Min( Functions.Length( BUSSOCKET.SocketRxBuf ), 256 ) ) ; 
                                __context__.SourceCodeLine = 1302;
                                DATA  .UpdateValue ( Functions.Remove ( (ushort)( LENGTH ), (CrestronString)BUSSOCKET.SocketRxBuf )  ) ; 
                                __context__.SourceCodeLine = 1303;
                                SOLVEZO_RX (  __context__ , BUS, (CrestronString)DATA) ; 
                                __context__.SourceCodeLine = 1300;
                                } 
                            
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1307;
                            // Emptied in serial mode, so socket bytes never enter BUS's decoder
                            // while RX is the active path.
                            Functions.ClearBuffer ( (CrestronString)BUSSOCKET.SocketRxBuf ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 1309;
                        SEMAPHORE_END (  __context__ , ref SOCKETSEMAPHORE ) ; 
                        __context__.SourceCodeLine = 1298;
                        } 
                    
                    } 
                    
                
                    catch (Exception e) 
                    {  SimplPlusException __splusExceptionInstance__ = new SimplPlusException( e, this );
                    __context__.SourceCodeLine = 1312;
                    SEMAPHORE_INIT (  __context__ , ref SOCKETSEMAPHORE ) ; 
                    __context__.SourceCodeLine = 1313;
                    Print ( "NORSANOR socket RX exception: {0}", Functions.GetExceptionMessage( __splusExceptionInstance__ ) ) ; 
                    } 
                    
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SocketInfo__ ); }
            return this;
            
        }
        
    
         /// <summary>
         /// Bytes arriving from the slave side are decoded on SLAVEBUS. There is no connection-type
         /// test, because SLAVEBUS is always carried by these two signals.
         /// </summary>
         object SLAVE_TX_OnChange_8(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                 SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                CrestronString DATA;
                DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this ); 
                
                ushort LENGTH = 0;
                
                
                __context__.SourceCodeLine = 1321;
                try 
                    {
                    __context__.SourceCodeLine = 1322;
                    while ( Functions.TestForTrue  ( SEMAPHORE_BEGIN (  __context__ , ref SLAVESEMAPHORE , (ushort)( 1 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1323;
                        while ( Functions.TestForTrue  ( Functions.Length( SLAVE_TX )  ) ) 
                            {
                            __context__.SourceCodeLine = 1324;
                            LENGTH = (ushort) ( Functions.Min( Functions.Length( SLAVE_TX ), 256 ) ) ; 
                            __context__.SourceCodeLine = 1325;
                            DATA  .UpdateValue ( Functions.Remove ( (ushort)( LENGTH ), (CrestronString)SLAVE_TX )  ) ; 
                            __context__.SourceCodeLine = 1326;
                            // The ON* handlers route decoded slave messages onward, mostly to BUS
                            // with 40 added to the channel.
                            SOLVEZO_RX (  __context__ , SLAVEBUS, (CrestronString)DATA) ; 
                            __context__.SourceCodeLine = 1323;
                            } 
                        
                        __context__.SourceCodeLine = 1328;
                        SEMAPHORE_END (  __context__ , ref SLAVESEMAPHORE ) ; 
                        __context__.SourceCodeLine = 1322;
                        } 
                    
                    } 
                    
                
                    catch (Exception e) 
                    {  SimplPlusException __splusExceptionInstance__ = new SimplPlusException( e, this );
                    __context__.SourceCodeLine = 1331;
                    SEMAPHORE_INIT (  __context__ , ref SLAVESEMAPHORE ) ; 
                    __context__.SourceCodeLine = 1332;
                    Print ( "NORSANOR slave TX exception: {0}", Functions.GetExceptionMessage( __splusExceptionInstance__ ) ) ; 
                    } 
                    
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
         /// <summary>
         /// Raw text on CONFIG_TX is sent as serial channel 1 of CONFIGBUS, which SOLVEZO_TX wraps
         /// inside serial channel 0 of BUS.
         /// </summary>
         object CONFIG_TX_OnChange_9(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                 SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                CrestronString DATA;
                DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this ); 
                
                ushort LENGTH = 0;
                
                
                __context__.SourceCodeLine = 1341;
                try 
                    {
                    __context__.SourceCodeLine = 1342;
                    while ( Functions.TestForTrue  ( SEMAPHORE_BEGIN (  __context__ , ref CONFIGSEMAPHORE , (ushort)( 1 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1343;
                        while ( Functions.TestForTrue  ( Functions.Length( CONFIG_TX )  ) ) 
                            {
                            __context__.SourceCodeLine = 1344;
                            LENGTH = (ushort) ( Functions.Min( Functions.Length( CONFIG_TX ), 256 ) ) ; 
                            __context__.SourceCodeLine = 1345;
                            DATA  .UpdateValue ( Functions.Remove ( (ushort)( LENGTH ), (CrestronString)CONFIG_TX )  ) ; 
                            __context__.SourceCodeLine = 1347;
                            // Trace for a chunk "ab": SOLVEZO_SENDSERIAL builds 200,1,'a','b',255.
                            // SOLVEZO_TX for CONFIGBUS escapes that inner frame and sends
                            // 200,0,200,1,'a','b',254,1,255 on BUS.
                            SOLVEZO_SENDSERIAL (  __context__ , CONFIGBUS, (ushort)( 1 ), (CrestronString)DATA) ; 
                            __context__.SourceCodeLine = 1343;
                            } 
                        
                        __context__.SourceCodeLine = 1349;
                        SEMAPHORE_END (  __context__ , ref CONFIGSEMAPHORE ) ; 
                        __context__.SourceCodeLine = 1342;
                        } 
                    
                    } 
                    
                
                    catch (Exception e) 
                    {  SimplPlusException __splusExceptionInstance__ = new SimplPlusException( e, this );
                    __context__.SourceCodeLine = 1352;
                    SEMAPHORE_INIT (  __context__ , ref CONFIGSEMAPHORE ) ; 
                    __context__.SourceCodeLine = 1353;
                    Print ( "NORSANOR config TX exception: {0}", Functions.GetExceptionMessage( __splusExceptionInstance__ ) ) ; 
                    } 
                    
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
         /// <summary>
         /// Sends text from COM_TX[n] on BUS as serial channel n+32, holding only that port's
         /// semaphore.
         /// </summary>
         object COM_TX_OnChange_10(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                 SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                ushort INDEX = 0;
                
                ushort COMNUMBER = 0;
                
                ushort LENGTH = 0;
                
                CrestronString DATA;
                DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this ); 
                
                
                __context__.SourceCodeLine = 1361;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1362;
                // Index 1-5 maps to channels 33-37, the same range SOLVEZO_ONSERIAL routes back to
                // COM_RX. For example, COM_TX[2] goes out as channel 34.
                COMNUMBER = (ushort) ( (INDEX + 32) ) ; 
                __context__.SourceCodeLine = 1363;
                try 
                    {
                    __context__.SourceCodeLine = 1364;
                    while ( Functions.TestForTrue  ( SEMAPHOREARRAY_BEGIN (  __context__ , ref COMSEMAPHORE , (ushort)( INDEX ), (ushort)( 1 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1365;
                        while ( Functions.TestForTrue  ( Functions.Length( COM_TX[ INDEX ] )  ) ) 
                            {
                            __context__.SourceCodeLine = 1366;
                            LENGTH = (ushort) ( Functions.Min( Functions.Length( COM_TX[ INDEX ] ), 256 ) ) ; 
                            __context__.SourceCodeLine = 1367;
                            DATA  .UpdateValue ( Functions.Remove ( (ushort)( LENGTH ), (CrestronString)COM_TX[ INDEX ] )  ) ; 
                            __context__.SourceCodeLine = 1369;
                            SOLVEZO_SENDSERIAL (  __context__ , BUS, (ushort)( COMNUMBER ), (CrestronString)DATA) ; 
                            __context__.SourceCodeLine = 1365;
                            } 
                        
                        __context__.SourceCodeLine = 1371;
                        SEMAPHOREARRAY_END (  __context__ , ref COMSEMAPHORE , (ushort)( INDEX )) ; 
                        __context__.SourceCodeLine = 1364;
                        } 
                    
                    } 
                    
                
                    catch (Exception e) 
                    {  SimplPlusException __splusExceptionInstance__ = new SimplPlusException( e, this );
                    __context__.SourceCodeLine = 1374;
                    // Only this port's flag is reset, so the other COM ports' drains are left
                    // untouched.
                    SEMAPHOREARRAY_INIT (  __context__ , ref COMSEMAPHORE , (ushort)( INDEX )) ; 
                    __context__.SourceCodeLine = 1375;
                    Print ( "NORSANOR COM[{0:d}] TX exception: {1}", (short)INDEX, Functions.GetExceptionMessage( __splusExceptionInstance__ ) ) ; 
                    } 
                    
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
    /// <summary>
    /// Runs once at start. It gives the four buses distinct IDs, clears the semaphores, marks the
    /// relays digital, then applies the default type and address. It does not connect; the link
    /// waits for a CONNECT push.
    /// </summary>
    public override object FunctionMain (  object __obj__ )
        {
        ushort I = 0;
        
        
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 1386;
            // IDs 1-4 must stay distinct. SOLVEZO_TX and the ON* handlers pick routes by comparing
            // IDs, so two equal IDs would send one bus's traffic down both paths.
            BUS . ID = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1387;
            
            __context__.SourceCodeLine = 1388;
            SLAVEBUS . ID = (ushort) ( 2 ) ; 
            __context__.SourceCodeLine = 1389;
            SLAVECONFIGBUS . ID = (ushort) ( 4 ) ; 
            __context__.SourceCodeLine = 1391;
            CONFIGBUS . ID = (ushort) ( 3 ) ; 
            __context__.SourceCodeLine = 1393;
            // Every flag starts free, so the first event on each buffer is admitted by
            // SEMAPHORE_BEGIN.
            SEMAPHORE_INIT (  __context__ , ref RXSEMAPHORE ) ; 
            __context__.SourceCodeLine = 1394;
            SEMAPHORE_INIT (  __context__ , ref SOCKETSEMAPHORE ) ; 
            __context__.SourceCodeLine = 1395;
            
            __context__.SourceCodeLine = 1396;
            SEMAPHORE_INIT (  __context__ , ref SLAVESEMAPHORE ) ; 
            __context__.SourceCodeLine = 1398;
            SEMAPHORE_INIT (  __context__ , ref CONFIGSEMAPHORE ) ; 
            __context__.SourceCodeLine = 1400;
            
            __context__.SourceCodeLine = 1401;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort) ( 5 ) ;
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                {
                __context__.SourceCodeLine = 1401;
                SEMAPHOREARRAY_INIT (  __context__ , ref COMSEMAPHORE , (ushort)( I )) ; 
                __context__.SourceCodeLine = 1401;
                } 
            
            __context__.SourceCodeLine = 1405;
            
            __context__.SourceCodeLine = 1406;
            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__2 = (ushort) ( 8 ) ;
            int __FN_FORSTEP_VAL__2 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                {
                __context__.SourceCodeLine = 1406;
                // Type 1 (digital) for relays 1-8. LRELAY starts at zero, so a status reply before
                // any relay input changes sends digital 0 for each relay.
                LRELAYTYPE[ I] = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1406;
                } 
            
            __context__.SourceCodeLine = 1409;
            
            __context__.SourceCodeLine = 1413;
            // Only 1 or 2 is taken from the parameter. Any other value, 0 included, falls back to
            // serial type 1.
            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( DEFAULTCONNECTIONTYPE  .Value == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt ( DEFAULTCONNECTIONTYPE  .Value == 2 ) ) ) ) ) 
                {
                __context__.SourceCodeLine = 1414;
                SETCONNECTIONTYPE (  __context__ , (ushort)( DEFAULTCONNECTIONTYPE  .Value )) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 1416;
                SETCONNECTIONTYPE (  __context__ , (ushort)( 1 )) ; 
                } 
            
            __context__.SourceCodeLine = 1418;
            // With the status still 0, SETADDRESS only parses host and port; it neither
            // disconnects nor reconnects.
            SETADDRESS (  __context__ , (CrestronString)DEFAULTADDRESS) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        return __obj__;
        }
        
    /// <summary>
    /// Polls while the flag is nonzero, with a one-unit Delay between passes and at most 100
    /// passes. It writes 3 on each pass to mark a waiter, then claims the flag by setting it to 1.
    /// </summary>
    private void SEMAPHORE_WAIT0 (  SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
        { 
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 66;
        I = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 67;
        while ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( SEMAPHORE != 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( I < 100 ) ) ) ) ) 
            { 
            __context__.SourceCodeLine = 68;
            SEMAPHORE = (ushort) ( 3 ) ; 
            __context__.SourceCodeLine = 69;
            Functions.Delay (  (int) ( 1 ) ) ; 
            __context__.SourceCodeLine = 70;
            I = (ushort) ( (I + 1) ) ; 
            __context__.SourceCodeLine = 67;
            } 
        
        __context__.SourceCodeLine = 72;
        // After the loop the flag is marked busy, whether a release or the pass cap ended the
        // wait.
        SEMAPHORE = (ushort) ( 1 ) ; 
        
        
        }
        
    /// <summary>
    /// Forces the flag to free regardless of its current state. It is used at start and after an
    /// exception in a drain.
    /// </summary>
    private void SEMAPHORE_INIT (  SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
        { 
        __context__.SourceCodeLine = 76;
        SEMAPHORE = (ushort) ( 0 ) ; 
        
        }
        
    /// <summary>
    /// Returns 1 when the caller may enter. From 0 it claims the flag. From 1 the mode decides: 1
    /// refuses, 2 refuses but requests a rerun, and 3 waits and then enters. From 2 it refuses, and
    /// from 3 it waits and enters. Any other state, including 4 from SEMAPHORE_END, is reset to 0
    /// and refused.
    /// </summary>
    private ushort SEMAPHORE_BEGIN (  SplusExecutionContext __context__, ref ushort SEMAPHORE , ushort MODE ) 
        { 
        ushort RET = 0;
        
        
        __context__.SourceCodeLine = 82;
        int __SPLS_TMPVAR__SWTCH_1__ = ((int)SEMAPHORE);
        
            { 
            if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 0))  ) 
                { 
                __context__.SourceCodeLine = 84;
                SEMAPHORE = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 85;
                RET = (ushort) ( 1 ) ; 
                } 
            
            else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 1))  ) 
                { 
                // Already held. Mode 1, the mode every caller in this class passes, refuses
                // outright.
                __context__.SourceCodeLine = 88;
                int __SPLS_TMPVAR__SWTCH_2__ = ((int)MODE);
                
                    { 
                    if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_2__ == 1))  ) 
                        { 
                        __context__.SourceCodeLine = 90;
                        RET = (ushort) ( 0 ) ; 
                        } 
                    
                    else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_2__ == 2))  ) 
                        { 
                        // Mode 2 marks a rerun request. The holder's SEMAPHORE_END then frees the
                        // flag, and the holder's next BEGIN claims it again and runs the loop body
                        // once more.
                        __context__.SourceCodeLine = 93;
                        SEMAPHORE = (ushort) ( 2 ) ; 
                        __context__.SourceCodeLine = 94;
                        RET = (ushort) ( 0 ) ; 
                        } 
                    
                    else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_2__ == 3))  ) 
                        { 
                        // Mode 3 waits through SEMAPHORE_WAIT0, which leaves the flag at 1, and
                        // then lets the caller in.
                        __context__.SourceCodeLine = 97;
                        SEMAPHORE_WAIT0 (  __context__ , ref SEMAPHORE) ; 
                        __context__.SourceCodeLine = 98;
                        RET = (ushort) ( 1 ) ; 
                        } 
                    
                    } 
                    
                } 
            
            else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 2))  ) 
                { 
                // A rerun is already pending, so the caller is refused whatever its mode.
                __context__.SourceCodeLine = 103;
                RET = (ushort) ( 0 ) ; 
                } 
            
            else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 3))  ) 
                { 
                __context__.SourceCodeLine = 106;
                SEMAPHORE_WAIT0 (  __context__ , ref SEMAPHORE) ; 
                __context__.SourceCodeLine = 107;
                RET = (ushort) ( 1 ) ; 
                } 
            
            else 
                { 
                // State 4, left by SEMAPHORE_END, or any unknown value is normalised to free, but
                // this call is still refused, so a while(BEGIN) loop stops here.
                __context__.SourceCodeLine = 110;
                SEMAPHORE = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 111;
                RET = (ushort) ( 0 ) ; 
                } 
            
            } 
            
        __context__.SourceCodeLine = 114;
        return (ushort)( RET) ; 
        
        }
        
    /// <summary>
    /// Releases the flag at the end of one loop body. The value written decides whether the
    /// holder's next BEGIN runs the body again.
    /// </summary>
    private void SEMAPHORE_END (  SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
        { 
        __context__.SourceCodeLine = 118;
        int __SPLS_TMPVAR__SWTCH_3__ = ((int)SEMAPHORE);
        
            { 
            if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_3__ == 2))  ) 
                { 
                __context__.SourceCodeLine = 120;
                SEMAPHORE = (ushort) ( 0 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 123;
                // State 1 becomes 4 rather than 0. The holder's next BEGIN then turns 4 into 0 and
                // returns 0, ending its loop with the flag free.
                SEMAPHORE = (ushort) ( 4 ) ; 
                }
            
            } 
            
        
        
        }
        
    /// <summary>
    /// Returns 1 and frees the flag only when a rerun was requested (state 2). Otherwise it leaves
    /// the state as it is and returns 0.
    /// </summary>
    private ushort SEMAPHORE_CONTINUE (  SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
        { 
        ushort RET = 0;
        
        
        __context__.SourceCodeLine = 133;
        if  ( Functions.TestForTrue ( Functions.BoolToInt (SEMAPHORE == 2))  ) 
            { 
            __context__.SourceCodeLine = 134;
            SEMAPHORE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 135;
            RET = (ushort) ( 1 ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 137;
            RET = (ushort) ( 0 ) ; 
            } 
        
        __context__.SourceCodeLine = 140;
        return (ushort)( RET) ; 
        
        }
        
    /// <summary>
    /// Same bounded polling as SEMAPHORE_WAIT0, applied to the element SEMAPHORE[INDEX] of a
    /// semaphore array.
    /// </summary>
    private void SEMAPHOREARRAY_WAIT0 (  SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX ) 
        { 
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 147;
        I = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 148;
        while ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( SEMAPHORE[ INDEX ] != 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( I < 100 ) ) ) ) ) 
            { 
            __context__.SourceCodeLine = 149;
            SEMAPHORE [ INDEX]  = (ushort) ( 3 ) ; 
            __context__.SourceCodeLine = 150;
            Functions.Delay (  (int) ( 1 ) ) ; 
            __context__.SourceCodeLine = 151;
            I = (ushort) ( (I + 1) ) ; 
            __context__.SourceCodeLine = 148;
            } 
        
        __context__.SourceCodeLine = 153;
        SEMAPHORE [ INDEX]  = (ushort) ( 1 ) ; 
        
        
        }
        
    /// <summary>
    /// Frees one element. Callers pass a 1-based index within the array's length.
    /// </summary>
    private void SEMAPHOREARRAY_INIT (  SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX ) 
        { 
        __context__.SourceCodeLine = 157;
        SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
        
        }
        
    /// <summary>
    /// Frees elements 1 through SIZE. Element 0 is left as it is, and SIZE must be less than the
    /// array length.
    /// </summary>
    private void SEMAPHOREARRAY_INITALL (  SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort SIZE ) 
        { 
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 162;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)SIZE;
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 163;
            SEMAPHORE [ I]  = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 162;
            } 
        
        
        }
        
    /// <summary>
    /// Element-wise version of SEMAPHORE_BEGIN, with the same states and modes applied to
    /// SEMAPHORE[INDEX].
    /// </summary>
    private ushort SEMAPHOREARRAY_BEGIN (  SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX , ushort MODE ) 
        { 
        ushort RET = 0;
        
        
        __context__.SourceCodeLine = 170;
        int __SPLS_TMPVAR__SWTCH_4__ = ((int)SEMAPHORE[ INDEX ]);
        
            { 
            if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_4__ == 0))  ) 
                { 
                __context__.SourceCodeLine = 172;
                SEMAPHORE [ INDEX]  = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 173;
                RET = (ushort) ( 1 ) ; 
                } 
            
            else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_4__ == 1))  ) 
                { 
                __context__.SourceCodeLine = 176;
                int __SPLS_TMPVAR__SWTCH_5__ = ((int)MODE);
                
                    { 
                    if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_5__ == 1))  ) 
                        { 
                        __context__.SourceCodeLine = 178;
                        RET = (ushort) ( 0 ) ; 
                        } 
                    
                    else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_5__ == 2))  ) 
                        { 
                        __context__.SourceCodeLine = 181;
                        SEMAPHORE [ INDEX]  = (ushort) ( 2 ) ; 
                        __context__.SourceCodeLine = 182;
                        RET = (ushort) ( 0 ) ; 
                        } 
                    
                    else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_5__ == 3))  ) 
                        { 
                        __context__.SourceCodeLine = 185;
                        SEMAPHOREARRAY_WAIT0 (  __context__ , ref SEMAPHORE, INDEX) ; 
                        __context__.SourceCodeLine = 186;
                        RET = (ushort) ( 1 ) ; 
                        } 
                    
                    } 
                    
                } 
            
            else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_4__ == 2))  ) 
                { 
                __context__.SourceCodeLine = 191;
                RET = (ushort) ( 0 ) ; 
                } 
            
            else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_4__ == 3))  ) 
                { 
                __context__.SourceCodeLine = 194;
                SEMAPHOREARRAY_WAIT0 (  __context__ , ref SEMAPHORE, INDEX) ; 
                __context__.SourceCodeLine = 195;
                RET = (ushort) ( 1 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 198;
                SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 199;
                RET = (ushort) ( 0 ) ; 
                } 
            
            } 
            
        __context__.SourceCodeLine = 202;
        return (ushort)( RET) ; 
        
        }
        
    /// <summary>
    /// Element-wise version of SEMAPHORE_END: state 2 frees the element, and any other state
    /// becomes 4.
    /// </summary>
    private void SEMAPHOREARRAY_END (  SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX ) 
        { 
        __context__.SourceCodeLine = 206;
        int __SPLS_TMPVAR__SWTCH_6__ = ((int)SEMAPHORE[ INDEX ]);
        
            { 
            if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_6__ == 2))  ) 
                { 
                __context__.SourceCodeLine = 208;
                SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 211;
                SEMAPHORE [ INDEX]  = (ushort) ( 4 ) ; 
                }
            
            } 
            
        
        
        }
        
    /// <summary>
    /// Element-wise version of SEMAPHORE_CONTINUE.
    /// </summary>
    private ushort SEMAPHOREARRAY_CONTINUE (  SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX ) 
        { 
        ushort RET = 0;
        
        
        __context__.SourceCodeLine = 221;
        if  ( Functions.TestForTrue ( Functions.BoolToInt (SEMAPHORE[ INDEX ] == 2))  ) 
            { 
            __context__.SourceCodeLine = 222;
            SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 223;
            RET = (ushort) ( 1 ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 225;
            RET = (ushort) ( 0 ) ; 
            } 
        
        __context__.SourceCodeLine = 228;
        return (ushort)( RET) ; 
        
        }
        
    /// <summary>
    /// Builds a lowercase hex dump of DATA into TRACE, two digits per byte; for example, bytes 200
    /// and 1 give "c801". TRACE is created with room for 100 characters, which is 50 bytes' worth
    /// of pairs.
    /// </summary>
    private void HELPER_DATATRACE (  SplusExecutionContext __context__, CrestronString NAME , CrestronString DATA ) 
        { 
        CrestronString TRACE;
        TRACE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
        
        CrestronString HEXBYTE;
        HEXBYTE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
        
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 469;
        TRACE  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 470;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)Functions.Length( DATA );
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 471;
            // Byte is 1-based, matching the loop from 1 to Length(DATA). An empty DATA skips the
            // loop, because 1 is already past the end value 0.
            MakeString ( HEXBYTE , "{0:x2}", (object)Byte( DATA , (int)( I ) )) ; 
            __context__.SourceCodeLine = 472;
            TRACE  .UpdateValue ( TRACE + HEXBYTE  ) ; 
            __context__.SourceCodeLine = 470;
            } 
        
        __context__.SourceCodeLine = 474;
        
        }
        
    /// <summary>
    /// Escapes a payload for a serial frame. Each 254 becomes 254,0 and each 255 becomes 254,1, so
    /// a bare 255 on the wire can only be a frame terminator. It walks DATA from one special byte
    /// to the next, copying the plain run before each.
    /// </summary>
    private CrestronString HELPER_SERIALESC (  SplusExecutionContext __context__, CrestronString DATA ) 
        { 
        ushort I = 0;
        
        ushort POSITION = 0;
        
        ushort POSESC = 0;
        
        ushort POSEND = 0;
        
        ushort LENGTH = 0;
        
        CrestronString RESULT;
        RESULT  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 515, this );
        
        
        __context__.SourceCodeLine = 481;
        I = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 482;
        // Find is 1-based and returns 0 when the byte is absent. The next special byte is
        // therefore the smaller of two nonzero positions, the only nonzero one, or 0 when neither
        // remains.
        POSESC = (ushort) ( Functions.Find( Functions.Chr (  (int) ( 254 ) ) , DATA ) ) ; 
        __context__.SourceCodeLine = 483;
        POSEND = (ushort) ( Functions.Find( Functions.Chr (  (int) ( 255 ) ) , DATA ) ) ; 
        __context__.SourceCodeLine = 484;
        if  ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue( POSESC ) && Functions.TestForTrue( POSEND )))  ) 
            { 
            __context__.SourceCodeLine = 485;
            POSITION = (ushort) ( Functions.Min( POSESC, POSEND ) ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 486;
            if  ( Functions.TestForTrue ( Functions.BoolToInt (POSESC > 0))  ) 
                { 
                __context__.SourceCodeLine = 487;
                POSITION = (ushort) ( POSESC ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 489;
                POSITION = (ushort) ( POSEND ) ; 
                } 
            
            }
        
        __context__.SourceCodeLine = 491;
        RESULT  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 492;
        while ( Functions.TestForTrue  ( Functions.BoolToInt (POSITION > 0))  ) 
            { 
            __context__.SourceCodeLine = 493;
            RESULT  .UpdateValue ( RESULT + Functions.Mid( DATA ,  (int) ( I ) ,  (int) ( (POSITION - I) ) )  ) ; 
            __context__.SourceCodeLine = 494;
            if  ( Functions.TestForTrue ( Functions.BoolToInt (POSITION == POSESC))  ) 
                { 
                __context__.SourceCodeLine = 495;
                RESULT  .UpdateValue ( RESULT + Functions.Chr (  (int) ( 254 ) ) + Functions.Chr (  (int) ( 0 ) )  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 497;
                RESULT  .UpdateValue ( RESULT + Functions.Chr (  (int) ( 254 ) ) + Functions.Chr (  (int) ( 1 ) )  ) ; 
                } 
            
            __context__.SourceCodeLine = 499;
            // The search resumes after the escaped byte, so it is never matched twice.
            I = (ushort) ( (POSITION + 1) ) ; 
            __context__.SourceCodeLine = 500;
            POSESC = (ushort) ( Functions.Find( Functions.Chr (  (int) ( 254 ) ) , DATA , (int)( I ) ) ) ; 
            __context__.SourceCodeLine = 501;
            POSEND = (ushort) ( Functions.Find( Functions.Chr (  (int) ( 255 ) ) , DATA , (int)( I ) ) ) ; 
            __context__.SourceCodeLine = 502;
            if  ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue( POSESC ) && Functions.TestForTrue( POSEND )))  ) 
                { 
                __context__.SourceCodeLine = 503;
                POSITION = (ushort) ( Functions.Min( POSESC, POSEND ) ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 504;
                if  ( Functions.TestForTrue ( Functions.BoolToInt (POSESC > 0))  ) 
                    { 
                    __context__.SourceCodeLine = 505;
                    POSITION = (ushort) ( POSESC ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 507;
                    POSITION = (ushort) ( POSEND ) ; 
                    } 
                
                }
            
            __context__.SourceCodeLine = 492;
            } 
        
        __context__.SourceCodeLine = 510;
        LENGTH = (ushort) ( ((Functions.Length( DATA ) + 1) - I) ) ; 
        __context__.SourceCodeLine = 511;
        RESULT  .UpdateValue ( RESULT + Functions.Right( DATA ,  (int) ( LENGTH ) )  ) ; 
        __context__.SourceCodeLine = 512;
        return ( RESULT ) ; 
        
        }
        
    /// <summary>
    /// Sends a finished frame on the bus it belongs to. BUS frames go to TX or the socket by
    /// connection type, and SLAVEBUS frames go to SLAVE_RX. The two config buses are wrapped as
    /// serial channel 0 and resent on BUS or SLAVEBUS. With distinct IDs, exactly one branch
    /// applies per call.
    /// </summary>
    private void SOLVEZO_TX (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA ) 
        { 
        CrestronString DATATMP;
        DATATMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 515, this );
        
        
        __context__.SourceCodeLine = 523;
        if  ( Functions.TestForTrue ( Functions.BoolToInt ( LBUS.ID == BUS.ID ))  ) 
            { 
            __context__.SourceCodeLine = 525;
            
            __context__.SourceCodeLine = 529;
            
            __context__.SourceCodeLine = 530;
            // With type 0, before FunctionMain has chosen a type, neither branch matches and the
            // frame is not sent anywhere.
            int __SPLS_TMPVAR__SWTCH_7__ = ((int)GCONNECTIONTYPE);
            
                { 
                if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_7__ == 1))  ) 
                    { 
                    __context__.SourceCodeLine = 532;
                    TX  .UpdateValue ( DATA  ) ; 
                    } 
                
                else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_7__ == 2))  ) 
                    { 
                    __context__.SourceCodeLine = 535;
                    Functions.SocketSend ( BUSSOCKET , DATA ) ; 
                    } 
                
                } 
                
            } 
        
        __context__.SourceCodeLine = 541;
        
        __context__.SourceCodeLine = 542;
        // Frames for the slave side leave raw on SLAVE_RX, with no connection-type test.
        if  ( Functions.TestForTrue ( Functions.BoolToInt ( LBUS.ID == SLAVEBUS.ID ))  ) 
            { 
            __context__.SourceCodeLine = 543;
            SLAVE_RX  .UpdateValue ( DATA  ) ; 
            } 
        
        __context__.SourceCodeLine = 547;
        
        __context__.SourceCodeLine = 548;
        if  ( Functions.TestForTrue ( Functions.BoolToInt ( LBUS.ID == CONFIGBUS.ID ))  ) 
            { 
            __context__.SourceCodeLine = 551;
            // Header 200,0 marks serial channel 0. The whole inner frame, its own 255 terminator
            // included, is escaped, so the appended 255 is the only bare terminator.
            DATATMP  .UpdateValue ( Functions.Chr (  (int) ( 200 ) ) + Functions.Chr (  (int) ( 0 ) ) + HELPER_SERIALESC (  __context__ , DATA)  + Functions.Chr (  (int) ( 255 ) )  ) ; 
            __context__.SourceCodeLine = 552;
            // Recurses once with BUS, which then takes the TX or socket branch.
            SOLVEZO_TX (  __context__ , BUS, DATATMP) ; 
            } 
        
        __context__.SourceCodeLine = 555;
        
        __context__.SourceCodeLine = 556;
        // Same wrapping for the slave side; the recursive call sends the result through the
        // SLAVEBUS branch to SLAVE_RX.
        if  ( Functions.TestForTrue ( Functions.BoolToInt ( LBUS.ID == SLAVECONFIGBUS.ID ))  ) 
            { 
            __context__.SourceCodeLine = 559;
            DATATMP  .UpdateValue ( Functions.Chr (  (int) ( 200 ) ) + Functions.Chr (  (int) ( 0 ) ) + HELPER_SERIALESC (  __context__ , DATA)  + Functions.Chr (  (int) ( 255 ) )  ) ; 
            __context__.SourceCodeLine = 560;
            SOLVEZO_TX (  __context__ , SLAVEBUS, DATATMP) ; 
            } 
        
        __context__.SourceCodeLine = 565;
        
        }
        
    /// <summary>
    /// Control messages are single bytes: HALLO 250, STATUSRES 251, CLEAR 252, STATUSREQ 253.
    /// SOLVEZO_RX recognises them by their top five bits all being set.
    /// </summary>
    private void SOLVEZO_SENDHALLO (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        __context__.SourceCodeLine = 578;
        SOLVEZO_TX (  __context__ , BUS, Functions.Chr (  (int) ( 250 ) ) ) ; 
        
        }
        
    private void SOLVEZO_SENDCLEAR (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        __context__.SourceCodeLine = 582;
        SOLVEZO_TX (  __context__ , BUS, Functions.Chr (  (int) ( 252 ) ) ) ; 
        
        }
        
    /// <summary>
    /// Asks the far end for its status. SOLVEZO_ONSTATUSREQ is this module's own reaction when the
    /// same byte arrives.
    /// </summary>
    private void SOLVEZO_SENDSTATUSREQ (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        __context__.SourceCodeLine = 586;
        SOLVEZO_TX (  __context__ , BUS, Functions.Chr (  (int) ( 253 ) ) ) ; 
        
        }
        
    /// <summary>
    /// Sent by SOLVEZO_ONSTATUSREQ after the relay states have been replayed.
    /// </summary>
    private void SOLVEZO_SENDSTATUSRES (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        __context__.SourceCodeLine = 590;
        SOLVEZO_TX (  __context__ , BUS, Functions.Chr (  (int) ( 251 ) ) ) ; 
        
        }
        
    /// <summary>
    /// Two-byte digital frame. Byte 1 has 10 in its top bits, the inverted value in bit 5 and
    /// channel bits 7-11 in bits 0-4; byte 2 holds channel bits 0-6. For example, channel 41 on
    /// gives 128,41 and channel 41 off gives 160,41.
    /// </summary>
    private void SOLVEZO_SENDDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE ) 
        { 
        CrestronString DATA;
        DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
        
        
        __context__.SourceCodeLine = 595;
        // Not returns 1 only for 0, so any nonzero VALUE, including an analog level, encodes as
        // on. Channels above 4095 lose their upper bits to the masks.
        DATA  .UpdateValue ( Functions.Chr (  (int) ( (((NUMBER >> 7) & 31) | (Functions.Not( VALUE ) << 5) & 32 | 128) ) ) + Functions.Chr (  (int) ( (NUMBER & 127) ) )  ) ; 
        __context__.SourceCodeLine = 596;
        SOLVEZO_TX (  __context__ , BUS, DATA) ; 
        
        }
        
    /// <summary>
    /// Four-byte analog frame. Byte 1 has 11 in its top bits, value bits 14-15 in bits 4-5 and
    /// channel bits 7-9 in bits 0-2; byte 2 holds channel bits 0-6, and bytes 3 and 4 carry value
    /// bits 7-13 and 0-6. For example, channel 3 with value 16500 gives 208,3,0,116.
    /// </summary>
    private void SOLVEZO_SENDANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE ) 
        { 
        CrestronString DATA;
        DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 4, this );
        
        
        __context__.SourceCodeLine = 601;
        // Bit 3 of byte 1 is always 0 here. This is what lets the decoder tell analog headers
        // (masked with 200 they give 192) from serial headers (masked with 248 they give 200).
        // Channels above 1023 lose their upper bits.
        DATA  .UpdateValue ( Functions.Chr (  (int) ( (((VALUE >> 10) & 48) | ((NUMBER >> 7) & 7) | 192) ) ) + Functions.Chr (  (int) ( (NUMBER & 127) ) ) + Functions.Chr (  (int) ( ((VALUE >> 7) & 127) ) ) + Functions.Chr (  (int) ( (VALUE & 127) ) )  ) ; 
        __context__.SourceCodeLine = 602;
        SOLVEZO_TX (  __context__ , BUS, DATA) ; 
        
        }
        
    /// <summary>
    /// Serial frame: header 200 plus channel bits 7-9, then channel bits 0-6, the escaped payload
    /// and a 255 terminator. For example, channel 33 with "hi" gives 200,33,'h','i',255.
    /// </summary>
    private void SOLVEZO_SENDSERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , CrestronString DATA ) 
        { 
        CrestronString TXBUFFER;
        // 515 = 2 header bytes + 512 for a 256-byte payload whose every byte doubles under
        // escaping + 1 terminator.
        TXBUFFER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 515, this );
        
        
        __context__.SourceCodeLine = 607;
        TXBUFFER  .UpdateValue ( Functions.Chr (  (int) ( ((NUMBER >> 7) & 7) | 200 ) ) + Functions.Chr (  (int) ( (NUMBER & 127) ) ) + HELPER_SERIALESC (  __context__ , DATA)  + Functions.Chr (  (int) ( 255 ) )  ) ; 
        __context__.SourceCodeLine = 608;
        SOLVEZO_TX (  __context__ , BUS, TXBUFFER) ; 
        
        }
        
    /// <summary>
    /// Any HALLO on BUS refreshes HALLOCOUNTER, while only one arriving during connecting raises
    /// CONNECTED. HALLO bytes on the other buses are ignored.
    /// </summary>
    private void SOLVEZO_ONHALLO (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
        { 
        __context__.SourceCodeLine = 619;
        if  ( Functions.TestForTrue ( Functions.BoolToInt (BUS.ID == LBUS.ID))  ) 
            { 
            __context__.SourceCodeLine = 620;
            // Status 1 becomes 2 here. A HALLO while the status is 0 does not connect, because
            // CONNECTBUS is the only way out of 0.
            if  ( Functions.TestForTrue ( Functions.BoolToInt (CONNECTIONSTATUS == 1))  ) 
                { 
                __context__.SourceCodeLine = 621;
                CONNECTIONSTATUS = (ushort) ( 2 ) ; 
                __context__.SourceCodeLine = 622;
                CONNECTED  .Value = (ushort) ( 1 ) ; 
                } 
            
            __context__.SourceCodeLine = 624;
            // 5 sets how many shrinking keepalive waits may pass without a reply before
            // KEEPCONNECTION drops the status.
            HALLOCOUNTER = (ushort) ( 5 ) ; 
            } 
        
        
        }
        
    /// <summary>
    /// On BUS, replays every relay 1-8 in the kind last used for it, so the far end receives all
    /// eight states. Calls for other buses do nothing.
    /// </summary>
    private void SOLVEZO_ONSTATUSRES (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
        { 
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 631;
        if  ( Functions.TestForTrue ( Functions.BoolToInt (BUS.ID == LBUS.ID))  ) 
            { 
            __context__.SourceCodeLine = 633;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort) ( 8 ) ;
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 634;
                // A type other than 1 or 2 sends nothing for that relay. ONRELAY stores only the 1
                // or 2 passed by the array handlers.
                int __SPLS_TMPVAR__SWTCH_8__ = ((int)LRELAYTYPE[ I ]);
                
                    { 
                    if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_8__ == 1))  ) 
                        { 
                        __context__.SourceCodeLine = 636;
                        SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( I ), (ushort)( LRELAY[ I ] )) ; 
                        } 
                    
                    else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_8__ == 2))  ) 
                        { 
                        __context__.SourceCodeLine = 639;
                        SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( I ), (ushort)( LRELAY[ I ] )) ; 
                        } 
                    
                    } 
                    
                __context__.SourceCodeLine = 633;
                } 
            
            __context__.SourceCodeLine = 644;
            
            __context__.SourceCodeLine = 657;
            
            __context__.SourceCodeLine = 663;
            
            } 
        
        }
        
    private void SOLVEZO_ONSTATUSREQ (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
        { 
        __context__.SourceCodeLine = 674;
        if  ( Functions.TestForTrue ( Functions.BoolToInt (BUS.ID == LBUS.ID))  ) 
            { 
            __context__.SourceCodeLine = 675;
            SOLVEZO_ONSTATUSRES (  __context__ , LBUS) ; 
            __context__.SourceCodeLine = 676;
            // The replay goes out before the STATUSRES byte, so on BUS the relay frames precede
            // it.
            SOLVEZO_SENDSTATUSRES (  __context__ , LBUS) ; 
            } 
        
        }
        
    /// <summary>
    /// CLEAR (252) on BUS is accepted and has no effect.
    /// </summary>
    private void SOLVEZO_ONCLEAR (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
        { 
        __context__.SourceCodeLine = 683;
        if  ( Functions.TestForTrue ( Functions.BoolToInt (BUS.ID == LBUS.ID))  ) 
            { 
            }
        
        }
        
    /// <summary>
    /// Handles temperature channels 1-8, taken from BUS analog channels 25-32. Values strictly
    /// between 16384 and 16640 go to TSTAT as VALUE-16384 (1-255), and TIN keeps its last value.
    /// Any other value zeroes TSTAT and goes to TIN unchanged. For example, 16405 gives TSTAT 21,
    /// 215 gives TIN 215, and exactly 16384 lands in TIN.
    /// </summary>
    private void ONTEMP (  SplusExecutionContext __context__, ushort NUMBER , ushort VALUE ) 
        { 
        __context__.SourceCodeLine = 694;
        // Guards the 1-based outputs. The caller's range 25-32 already yields 1-8.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( NUMBER ) && Functions.TestForTrue ( Functions.BoolToInt ( NUMBER <= 8 ) ) ) ) ) 
            { 
            __context__.SourceCodeLine = 695;
            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( VALUE > 16384 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( VALUE < 16640 ) ) ) ) ) 
                { 
                __context__.SourceCodeLine = 696;
                TSTAT [ NUMBER]  .Value = (ushort) ( (VALUE - 16384) ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 698;
                TSTAT [ NUMBER]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 699;
                TIN [ NUMBER]  .Value = (ushort) ( VALUE ) ; 
                } 
            
            } 
        
        }
        
    /// <summary>
    /// Routes a decoded digital message by source bus. BUS channels 1-8 drive DIN and DINA, BUS
    /// channels above 40 go to SLAVEBUS 40 lower, and any nonzero SLAVEBUS channel goes to BUS 40
    /// higher. BUS channels 9-40 and digital messages on the config buses are dropped.
    /// </summary>
    private void SOLVEZO_ONDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , ushort VALUE ) 
        { 
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 707;
        if  ( Functions.TestForTrue ( Functions.BoolToInt (LBUS.ID == BUS.ID))  ) 
            { 
            __context__.SourceCodeLine = 708;
            // The channel number indexes the 1-based output arrays directly, so channel 1 drives
            // DIN[1] and DINA[1].
            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( NUMBER > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( NUMBER <= 8 ) ) ) ) ) 
                { 
                __context__.SourceCodeLine = 709;
                I = (ushort) ( NUMBER ) ; 
                __context__.SourceCodeLine = 710;
                DINA [ I]  .Value = (ushort) ( VALUE ) ; 
                __context__.SourceCodeLine = 711;
                DIN [ I]  .Value = (ushort) ( VALUE ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 712;
                if  ( Functions.TestForTrue ( Functions.BoolToInt (NUMBER > 40))  ) 
                    { 
                    __context__.SourceCodeLine = 713;
                    // For example, BUS channel 43 reaches the slave as channel 3, and slave
                    // channel 3 comes back to BUS as 43; the two offsets invert each other.
                    SOLVEZO_SENDDIGITAL (  __context__ , SLAVEBUS, (ushort)( (NUMBER - 40) ), (ushort)( VALUE )) ; 
                    } 
                
                }
            
            } 
        
        else 
            {
            __context__.SourceCodeLine = 715;
            if  ( Functions.TestForTrue ( Functions.BoolToInt (LBUS.ID == SLAVEBUS.ID))  ) 
                { 
                __context__.SourceCodeLine = 716;
                if  ( Functions.TestForTrue ( Functions.BoolToInt (NUMBER > 0))  ) 
                    { 
                    __context__.SourceCodeLine = 717;
                    SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( (NUMBER + 40) ), (ushort)( VALUE )) ; 
                    } 
                
                } 
            
            }
        
        }
        
    /// <summary>
    /// Same routing as the digital case, plus BUS channels 25-32 feeding ONTEMP. A BUS analog
    /// message on channel 1-8 sets DIN as well as DINA.
    /// </summary>
    private void SOLVEZO_ONANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , ushort VALUE ) 
        { 
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 725;
        if  ( Functions.TestForTrue ( Functions.BoolToInt (LBUS.ID == BUS.ID))  ) 
            { 
            __context__.SourceCodeLine = 726;
            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( NUMBER > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( NUMBER <= 8 ) ) ) ) ) 
                { 
                __context__.SourceCodeLine = 727;
                I = (ushort) ( NUMBER ) ; 
                __context__.SourceCodeLine = 728;
                DINA [ I]  .Value = (ushort) ( VALUE ) ; 
                __context__.SourceCodeLine = 729;
                DIN [ I]  .Value = (ushort) ( VALUE ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 731;
                if  ( Functions.TestForTrue ( Functions.BoolToInt (NUMBER > 40))  ) 
                    { 
                    __context__.SourceCodeLine = 732;
                    SOLVEZO_SENDANALOG (  __context__ , SLAVEBUS, (ushort)( (NUMBER - 40) ), (ushort)( VALUE )) ; 
                    } 
                
                }
            
            __context__.SourceCodeLine = 736;
            
            __context__.SourceCodeLine = 737;
            // A separate test rather than an else. Channels 25-32 lie outside both earlier ranges,
            // so they reach only ONTEMP; for example, channel 27 becomes temperature 3.
            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( NUMBER > 24 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( NUMBER <= 32 ) ) ) ) ) 
                { 
                __context__.SourceCodeLine = 738;
                I = (ushort) ( (NUMBER - 24) ) ; 
                __context__.SourceCodeLine = 739;
                ONTEMP (  __context__ , (ushort)( I ), (ushort)( VALUE )) ; 
                } 
            
            } 
        
        else 
            {
            __context__.SourceCodeLine = 744;
            if  ( Functions.TestForTrue ( Functions.BoolToInt (LBUS.ID == SLAVEBUS.ID))  ) 
                { 
                __context__.SourceCodeLine = 745;
                if  ( Functions.TestForTrue ( Functions.BoolToInt (NUMBER > 0))  ) 
                    { 
                    __context__.SourceCodeLine = 746;
                    SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( (NUMBER + 40) ), (ushort)( VALUE )) ; 
                    } 
                
                }
            
            }
        
        }
        
    /// <summary>
    /// Routes a decoded serial payload. BUS channels 33-37 go to COM_RX and BUS channels above 40
    /// to SLAVEBUS minus 40. SLAVEBUS channels go to BUS plus 40. CONFIGBUS channel 1 goes to
    /// CONFIG_RX and higher config channels to SLAVECONFIGBUS minus 1. SLAVECONFIGBUS channels go
    /// back to CONFIGBUS plus 1.
    /// </summary>
    private void SOLVEZO_ONSERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , CrestronString DATA ) 
        { 
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 754;
        if  ( Functions.TestForTrue ( Functions.BoolToInt (LBUS.ID == BUS.ID))  ) 
            { 
            __context__.SourceCodeLine = 755;
            // BUS channel 0 never arrives here from SOLVEZO_RX, which passes that channel's
            // payload to CONFIGBUS's decoder instead.
            if  ( Functions.TestForTrue ( Functions.BoolToInt (NUMBER == 0))  ) 
                { 
                }
            
            else 
                {
                __context__.SourceCodeLine = 758;
                if  ( Functions.TestForTrue ( Functions.BoolToInt (NUMBER > 40))  ) 
                    { 
                    __context__.SourceCodeLine = 759;
                    SOLVEZO_SENDSERIAL (  __context__ , SLAVEBUS, (ushort)( (NUMBER - 40) ), (CrestronString)DATA) ; 
                    } 
                
                }
            
            __context__.SourceCodeLine = 763;
            
            __context__.SourceCodeLine = 764;
            // For example, channel 35 becomes COM_RX[3]. Channels 1-32 and 38-40 match no branch
            // and are dropped.
            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( NUMBER > 32 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( NUMBER <= 37 ) ) ) ) ) 
                { 
                __context__.SourceCodeLine = 765;
                I = (ushort) ( (NUMBER - 32) ) ; 
                __context__.SourceCodeLine = 766;
                COM_RX [ I]  .UpdateValue ( DATA  ) ; 
                } 
            
            } 
        
        else 
            {
            __context__.SourceCodeLine = 771;
            if  ( Functions.TestForTrue ( Functions.BoolToInt (LBUS.ID == SLAVEBUS.ID))  ) 
                { 
                __context__.SourceCodeLine = 772;
                if  ( Functions.TestForTrue ( Functions.BoolToInt (NUMBER > 0))  ) 
                    { 
                    __context__.SourceCodeLine = 773;
                    SOLVEZO_SENDSERIAL (  __context__ , BUS, (ushort)( (NUMBER + 40) ), (CrestronString)DATA) ; 
                    } 
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 775;
                if  ( Functions.TestForTrue ( Functions.BoolToInt (LBUS.ID == CONFIGBUS.ID))  ) 
                    { 
                    __context__.SourceCodeLine = 776;
                    if  ( Functions.TestForTrue ( Functions.BoolToInt (NUMBER == 1))  ) 
                        { 
                        __context__.SourceCodeLine = 777;
                        CONFIG_RX  .UpdateValue ( DATA  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 778;
                        if  ( Functions.TestForTrue ( NUMBER )  ) 
                            { 
                            __context__.SourceCodeLine = 779;
                            // Config channel n maps to slave-config channel n-1, and the way back
                            // adds 1, so CONFIGBUS channel 3 reaches the slave side as 2. Config
                            // channel 0 is dropped.
                            SOLVEZO_SENDSERIAL (  __context__ , SLAVECONFIGBUS, (ushort)( (NUMBER - 1) ), (CrestronString)DATA) ; 
                            } 
                        
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 781;
                    if  ( Functions.TestForTrue ( Functions.BoolToInt (LBUS.ID == SLAVECONFIGBUS.ID))  ) 
                        { 
                        __context__.SourceCodeLine = 782;
                        if  ( Functions.TestForTrue ( NUMBER )  ) 
                            { 
                            __context__.SourceCodeLine = 783;
                            SOLVEZO_SENDSERIAL (  __context__ , CONFIGBUS, (ushort)( (NUMBER + 1) ), (CrestronString)DATA) ; 
                            } 
                        
                        } 
                    
                    }
                
                }
            
            }
        
        }
        
    /// <summary>
    /// Rebuilds the 12-bit channel from byte 1's low five bits and byte 2, and the state from bit 5
    /// inverted. It is the inverse of SOLVEZO_SENDDIGITAL, so 160,41 decodes to channel 41, value
    /// 0.
    /// </summary>
    private void SOLVEZO_FIREDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        ushort NUMBER = 0;
        
        ushort VALUE = 0;
        
        
        __context__.SourceCodeLine = 797;
        NUMBER = (ushort) ( ((BUS.RXBUFFER[ 1 ] & 31) << 7 | BUS.RXBUFFER[ 2 ] ) ) ; 
        __context__.SourceCodeLine = 798;
        VALUE = (ushort) ( Functions.Not( ((BUS.RXBUFFER[ 1 ] >> 5) & 1) ) ) ; 
        __context__.SourceCodeLine = 800;
        SOLVEZO_ONDIGITAL (  __context__ , BUS, (ushort)( NUMBER ), (ushort)( VALUE )) ; 
        
        }
        
    /// <summary>
    /// Inverse of SOLVEZO_SENDANALOG. For 208,3,0,116 the channel is (208&amp;7)&lt;&lt;7|3 = 3,
    /// and the value is (208&amp;48)&lt;&lt;10 = 16384, ORed with 0&lt;&lt;7 and 116, giving 16500.
    /// </summary>
    private void SOLVEZO_FIREANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        ushort NUMBER = 0;
        
        ushort VALUE = 0;
        
        
        __context__.SourceCodeLine = 807;
        NUMBER = (ushort) ( ((BUS.RXBUFFER[ 1 ] & 7) << 7 | BUS.RXBUFFER[ 2 ] ) ) ; 
        __context__.SourceCodeLine = 808;
        VALUE = (ushort) ( ((BUS.RXBUFFER[ 1 ] & 48) << 10) ) ; 
        __context__.SourceCodeLine = 809;
        VALUE = (ushort) ( (VALUE | (BUS.RXBUFFER[ 3 ] << 7)) ) ; 
        __context__.SourceCodeLine = 810;
        VALUE = (ushort) ( (VALUE | BUS.RXBUFFER[ 4 ]) ) ; 
        __context__.SourceCodeLine = 812;
        SOLVEZO_ONANALOG (  __context__ , BUS, (ushort)( NUMBER ), (ushort)( VALUE )) ; 
        
        }
        
    /// <summary>
    /// The channel comes from the header still held in RXBUFFER[1..2]. The payload is whatever
    /// RXBUFFERSTRING has gathered, which may be one 255-byte piece of a longer payload.
    /// </summary>
    private void SOLVEZO_FIRESERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        ushort NUMBER = 0;
        
        
        __context__.SourceCodeLine = 819;
        NUMBER = (ushort) ( ((BUS.RXBUFFER[ 1 ] & 7) << 7 | BUS.RXBUFFER[ 2 ] ) ) ; 
        __context__.SourceCodeLine = 821;
        SOLVEZO_ONSERIAL (  __context__ , BUS, (ushort)( NUMBER ), (CrestronString)BUS.RXBUFFERSTRING) ; 
        
        }
        
    /// <summary>
    /// Byte-level decoder for one bus, resumable across calls because all its state lives in LBUS.
    /// CTX 0 is idle, 1 collects a fixed-size header into RXBUFFER, 2 collects serial payload into
    /// RXBUFFERSTRING, and 3 has just seen escape byte 254. Control bytes act at once, digital and
    /// analog messages fire after 2 or 4 bytes, and a serial header switches to payload mode.
    /// </summary>
    private void SOLVEZO_RX (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA ) 
        { 
        ushort POS = 0;
        
        ushort RXBYTE = 0;
        
        ushort TIME = 0;
        ushort HANDLED = 0;
        
        
        __context__.SourceCodeLine = 830;
        // A payload left open more than 200 hundredths (GetHSeconds) since the last chunk is
        // abandoned. For example, with TIMER 1000 a chunk at 1150 keeps the payload and moves
        // TIMER on, while one at 1250 drops it. After the 16-bit counter wraps, the difference is
        // negative and counts as in time.
        if  ( Functions.TestForTrue ( Functions.BoolToInt (LBUS.CTX == 2))  ) 
            { 
            __context__.SourceCodeLine = 831;
            TIME = (ushort) ( Functions.GetHSeconds() ) ; 
            __context__.SourceCodeLine = 832;
            if  ( Functions.TestForTrue ( Functions.BoolToInt ( (TIME - LBUS.TIMER) > 200 ))  ) 
                { 
                __context__.SourceCodeLine = 833;
                LBUS.CTX = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 834;
                LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 836;
                LBUS.TIMER = (ushort) ( TIME ) ; 
                } 
            
            } 
        
        __context__.SourceCodeLine = 840;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)Functions.Length( DATA );
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( POS  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (POS  >= __FN_FORSTART_VAL__1) && (POS  <= __FN_FOREND_VAL__1) ) : ( (POS  <= __FN_FORSTART_VAL__1) && (POS  >= __FN_FOREND_VAL__1) ) ; POS  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 841;
            RXBYTE = (ushort) ( Byte( DATA , (int)( POS ) ) ) ; 
            __context__.SourceCodeLine = 845;
            // Inside a payload (CTX 2) every byte except 254 and 255 is data, so high bytes there
            // are not taken as headers. In CTX 1 or 3 a high byte restarts framing.
            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( LBUS.CTX != 2 ) ) && Functions.TestForTrue ( (RXBYTE & 128) ) ) ) ) 
                { 
                __context__.SourceCodeLine = 846;
                LBUS.POS = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 849;
                // Bytes 248-255 are control bytes, but only 250-253 have handlers; the others just
                // return to idle. Either way any partial header is discarded.
                if  ( Functions.TestForTrue ( Functions.BoolToInt ( (RXBYTE & 248) == 248 ))  ) 
                    { 
                    __context__.SourceCodeLine = 850;
                    LBUS.CTX = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 851;
                    int __SPLS_TMPVAR__SWTCH_9__ = ((int)RXBYTE);
                    
                        { 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_9__ == 250))  ) 
                            { 
                            __context__.SourceCodeLine = 853;
                            SOLVEZO_ONHALLO (  __context__ , LBUS) ; 
                            } 
                        
                        else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_9__ == 251))  ) 
                            { 
                            __context__.SourceCodeLine = 856;
                            SOLVEZO_ONSTATUSRES (  __context__ , LBUS) ; 
                            } 
                        
                        else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_9__ == 252))  ) 
                            { 
                            __context__.SourceCodeLine = 859;
                            SOLVEZO_ONCLEAR (  __context__ , LBUS) ; 
                            } 
                        
                        else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_9__ == 253))  ) 
                            { 
                            __context__.SourceCodeLine = 862;
                            SOLVEZO_ONSTATUSREQ (  __context__ , LBUS) ; 
                            } 
                        
                        } 
                        
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 868;
                    // Top bits 10 mean a digital message of 2 bytes, for example 128 or 160.
                    if  ( Functions.TestForTrue ( Functions.BoolToInt ( (RXBYTE & 192) == 128 ))  ) 
                        { 
                        __context__.SourceCodeLine = 869;
                        LBUS.CTX = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 870;
                        LBUS.SIZE = (ushort) ( 2 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 873;
                        // Top bits 11 with bit 3 clear mean an analog message of 4 bytes, for
                        // example 208.
                        if  ( Functions.TestForTrue ( Functions.BoolToInt ( (RXBYTE & 200) == 192 ))  ) 
                            { 
                            __context__.SourceCodeLine = 874;
                            LBUS.CTX = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 875;
                            LBUS.SIZE = (ushort) ( 4 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 878;
                            // Bytes 200-207 (11001xxx) open a 2-byte serial header, and the
                            // payload follows.
                            if  ( Functions.TestForTrue ( Functions.BoolToInt ( (RXBYTE & 248) == 200 ))  ) 
                                { 
                                __context__.SourceCodeLine = 879;
                                LBUS.CTX = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 880;
                                LBUS.SIZE = (ushort) ( 2 ) ; 
                                } 
                            
                            else 
                                { 
                                // The remaining high bytes, 216-223 and 232-239, start nothing and
                                // are dropped, along with the low bytes that follow them.
                                __context__.SourceCodeLine = 882;
                                LBUS.CTX = (ushort) ( 0 ) ; 
                                } 
                            
                            }
                        
                        }
                    
                    } 
                
                } 
            
            __context__.SourceCodeLine = 887;
            int __SPLS_TMPVAR__SWTCH_10__ = ((int)LBUS.CTX);
            
                { 
                if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_10__ == 2))  ) 
                    { 
                    __context__.SourceCodeLine = 891;
                    int __SPLS_TMPVAR__SWTCH_11__ = ((int)RXBYTE);
                    
                        { 
                        // 254 is the escape prefix; the next byte says which special value it
                        // stands for.
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_11__ == 254))  ) 
                            { 
                            __context__.SourceCodeLine = 893;
                            LBUS.CTX = (ushort) ( 3 ) ; 
                            } 
                        
                        else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_11__ == 255))  ) 
                            { 
                            __context__.SourceCodeLine = 897;
                            // 255 ends the payload. The channel decides where it goes, and HANDLED
                            // lets only one of the following branches deliver it.
                            HANDLED = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 898;
                            // A nonzero channel delivers the payload on this bus's channel.
                            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( (LBUS.RXBUFFER[ 1 ] & 7) ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] ) ) ) ) 
                                { 
                                __context__.SourceCodeLine = 899;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                __context__.SourceCodeLine = 900;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 902;
                            
                            __context__.SourceCodeLine = 903;
                            // Channel 0 on BUS is a tunnel: its payload is fed into CONFIGBUS's
                            // own decoder. That decoder keeps separate state, so a nested frame
                            // may span several outer frames within the 200-hundredth window.
                            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt ( LBUS.ID == BUS.ID ) ) ) ) ) 
                                { 
                                __context__.SourceCodeLine = 904;
                                SOLVEZO_RX (  __context__ , CONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING) ; 
                                __context__.SourceCodeLine = 905;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 908;
                            
                            __context__.SourceCodeLine = 909;
                            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt ( LBUS.ID == SLAVEBUS.ID ) ) ) ) ) 
                                { 
                                __context__.SourceCodeLine = 910;
                                SOLVEZO_RX (  __context__ , SLAVECONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING) ; 
                                __context__.SourceCodeLine = 911;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 914;
                            // Channel 0 on CONFIGBUS or SLAVECONFIGBUS is delivered like any other
                            // channel, and SOLVEZO_ONSERIAL then drops it.
                            if ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) ) 
                                { 
                                __context__.SourceCodeLine = 915;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                } 
                            
                            __context__.SourceCodeLine = 917;
                            // The frame is complete. Clearing the text and returning to idle lets
                            // the next high byte start a new message; RXBUFFER is overwritten by
                            // the next header.
                            LBUS.CTX = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 918;
                            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 922;
                            // POS counts on from 2, the header length, so POS-2 is the number of
                            // payload bytes gathered so far.
                            LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                            __context__.SourceCodeLine = 924;
                            LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS . RXBUFFERSTRING + Functions.Chr( (int) ( RXBYTE ) )  ) ; 
                            __context__.SourceCodeLine = 926;
                            // Once 255 payload bytes are gathered they are delivered as they are,
                            // and collection continues with POS back at 2 and CTX still 2. For
                            // example, a 600-byte payload arrives as pieces of 255, 255 and 90
                            // bytes, all on the same channel.
                            if  ( Functions.TestForTrue ( Functions.BoolToInt ( (LBUS.POS - 2) >= 255 ))  ) 
                                { 
                                __context__.SourceCodeLine = 928;
                                HANDLED = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 929;
                                if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( (LBUS.RXBUFFER[ 1 ] & 7) ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] ) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 930;
                                    SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                    __context__.SourceCodeLine = 931;
                                    HANDLED = (ushort) ( 1 ) ; 
                                    } 
                                
                                __context__.SourceCodeLine = 933;
                                
                                __context__.SourceCodeLine = 934;
                                if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt ( LBUS.ID == BUS.ID ) ) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 935;
                                    SOLVEZO_RX (  __context__ , CONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING) ; 
                                    __context__.SourceCodeLine = 936;
                                    HANDLED = (ushort) ( 1 ) ; 
                                    } 
                                
                                __context__.SourceCodeLine = 939;
                                
                                __context__.SourceCodeLine = 940;
                                if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt ( LBUS.ID == SLAVEBUS.ID ) ) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 941;
                                    SOLVEZO_RX (  __context__ , SLAVECONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING) ; 
                                    __context__.SourceCodeLine = 942;
                                    HANDLED = (ushort) ( 1 ) ; 
                                    } 
                                
                                __context__.SourceCodeLine = 945;
                                if ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 946;
                                    SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                    } 
                                
                                __context__.SourceCodeLine = 948;
                                LBUS.POS = (ushort) ( 2 ) ; 
                                __context__.SourceCodeLine = 949;
                                LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                } 
                            
                            }
                        
                        } 
                        
                    } 
                
                else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_10__ == 3))  ) 
                    { 
                    __context__.SourceCodeLine = 956;
                    int __SPLS_TMPVAR__SWTCH_12__ = ((int)RXBYTE);
                    
                        { 
                        // 254,0 restores a literal 254. It counts toward the 255-byte piece limit
                        // like any other stored byte.
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_12__ == 0))  ) 
                            { 
                            __context__.SourceCodeLine = 958;
                            LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                            __context__.SourceCodeLine = 960;
                            LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS . RXBUFFERSTRING + Functions.Chr( (int) ( 254 ) )  ) ; 
                            __context__.SourceCodeLine = 961;
                            LBUS.CTX = (ushort) ( 2 ) ; 
                            __context__.SourceCodeLine = 963;
                            if  ( Functions.TestForTrue ( Functions.BoolToInt ( (LBUS.POS - 2) >= 255 ))  ) 
                                { 
                                __context__.SourceCodeLine = 965;
                                HANDLED = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 966;
                                if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( (LBUS.RXBUFFER[ 1 ] & 7) ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] ) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 967;
                                    SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                    __context__.SourceCodeLine = 968;
                                    HANDLED = (ushort) ( 1 ) ; 
                                    } 
                                
                                __context__.SourceCodeLine = 970;
                                
                                __context__.SourceCodeLine = 971;
                                if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt ( LBUS.ID == BUS.ID ) ) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 972;
                                    SOLVEZO_RX (  __context__ , CONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING) ; 
                                    __context__.SourceCodeLine = 973;
                                    HANDLED = (ushort) ( 1 ) ; 
                                    } 
                                
                                __context__.SourceCodeLine = 976;
                                
                                __context__.SourceCodeLine = 977;
                                if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt ( LBUS.ID == SLAVEBUS.ID ) ) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 978;
                                    SOLVEZO_RX (  __context__ , SLAVECONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING) ; 
                                    __context__.SourceCodeLine = 979;
                                    HANDLED = (ushort) ( 1 ) ; 
                                    } 
                                
                                __context__.SourceCodeLine = 982;
                                if ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 983;
                                    SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                    } 
                                
                                __context__.SourceCodeLine = 985;
                                LBUS.POS = (ushort) ( 2 ) ; 
                                __context__.SourceCodeLine = 986;
                                LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                } 
                            
                            } 
                            
                        else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_12__ == 1))  ) 
                            { 
                            // 254,1 restores a literal 255 and resumes the payload.
                            __context__.SourceCodeLine = 991;
                            LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                            __context__.SourceCodeLine = 993;
                            LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS . RXBUFFERSTRING + Functions.Chr( (int) ( 255 ) )  ) ; 
                            __context__.SourceCodeLine = 994;
                            LBUS.CTX = (ushort) ( 2 ) ; 
                            __context__.SourceCodeLine = 996;
                            if  ( Functions.TestForTrue ( Functions.BoolToInt ( (LBUS.POS - 2) >= 255 ))  ) 
                                { 
                                __context__.SourceCodeLine = 998;
                                HANDLED = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 999;
                                if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( (LBUS.RXBUFFER[ 1 ] & 7) ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] ) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1000;
                                    SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                    __context__.SourceCodeLine = 1001;
                                    HANDLED = (ushort) ( 1 ) ; 
                                    } 
                                
                                __context__.SourceCodeLine = 1003;
                                
                                __context__.SourceCodeLine = 1004;
                                if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt ( LBUS.ID == BUS.ID ) ) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1005;
                                    SOLVEZO_RX (  __context__ , CONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING) ; 
                                    __context__.SourceCodeLine = 1006;
                                    HANDLED = (ushort) ( 1 ) ; 
                                    } 
                                
                                __context__.SourceCodeLine = 1009;
                                
                                __context__.SourceCodeLine = 1010;
                                if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt ( LBUS.ID == SLAVEBUS.ID ) ) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1011;
                                    SOLVEZO_RX (  __context__ , SLAVECONFIGBUS, (CrestronString)LBUS.RXBUFFERSTRING) ; 
                                    __context__.SourceCodeLine = 1012;
                                    HANDLED = (ushort) ( 1 ) ; 
                                    } 
                                
                                __context__.SourceCodeLine = 1015;
                                if ( Functions.TestForTrue ( Functions.Not( HANDLED ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1016;
                                    SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                    } 
                                
                                __context__.SourceCodeLine = 1018;
                                LBUS.POS = (ushort) ( 2 ) ; 
                                __context__.SourceCodeLine = 1019;
                                LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                } 
                            
                            } 
                            
                        else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_12__ == 255))  ) 
                            { 
                            __context__.SourceCodeLine = 1026;
                            LBUS.CTX = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 1030;
                            // An escape followed by any other low byte discards both and resumes
                            // the payload.
                            LBUS.CTX = (ushort) ( 2 ) ; 
                            } 
                        
                        } 
                        
                    } 
                
                else if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_10__ == 1))  ) 
                    { 
                    // Bytes are stored 1-based. The header byte that opened the message lands in
                    // RXBUFFER[1], because POS was reset to 0 just before.
                    __context__.SourceCodeLine = 1038;
                    LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                    __context__.SourceCodeLine = 1039;
                    LBUS.RXBUFFER[ LBUS.POS] = (ushort) ( RXBYTE ) ; 
                    __context__.SourceCodeLine = 1042;
                    // SIZE is 2 or 4, as set by the header byte. Low bytes keep filling RXBUFFER
                    // until then.
                    if  ( Functions.TestForTrue ( Functions.BoolToInt (LBUS.POS >= LBUS.SIZE))  ) 
                        { 
                        __context__.SourceCodeLine = 1045;
                        // The message kind is taken again from RXBUFFER[1], using the same masks
                        // that set SIZE.
                        if  ( Functions.TestForTrue ( Functions.BoolToInt ( (LBUS.RXBUFFER[ 1 ] & 192) == 128 ))  ) 
                            { 
                            __context__.SourceCodeLine = 1047;
                            SOLVEZO_FIREDIGITAL (  __context__ , LBUS) ; 
                            __context__.SourceCodeLine = 1048;
                            LBUS.CTX = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1051;
                            if  ( Functions.TestForTrue ( Functions.BoolToInt ( (LBUS.RXBUFFER[ 1 ] & 200) == 192 ))  ) 
                                { 
                                __context__.SourceCodeLine = 1053;
                                SOLVEZO_FIREANALOG (  __context__ , LBUS) ; 
                                __context__.SourceCodeLine = 1054;
                                LBUS.CTX = (ushort) ( 0 ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1057;
                                // A serial header only opens the payload. Its channel stays in
                                // RXBUFFER[1..2] for SOLVEZO_FIRESERIAL, and the timer starts the
                                // window checked at the top of this method.
                                if  ( Functions.TestForTrue ( Functions.BoolToInt ( (LBUS.RXBUFFER[ 1 ] & 248) == 200 ))  ) 
                                    { 
                                    __context__.SourceCodeLine = 1058;
                                    LBUS.CTX = (ushort) ( 2 ) ; 
                                    __context__.SourceCodeLine = 1059;
                                    LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                    __context__.SourceCodeLine = 1062;
                                    LBUS.TIMER = (ushort) ( Functions.GetHSeconds() ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 1065;
                                    LBUS.CTX = (ushort) ( 0 ) ; 
                                    } 
                                
                                }
                            
                            }
                        
                        } 
                    
                    } 
                    
                } 
            
            __context__.SourceCodeLine = 840;
            } 
        
        }
        
    /// <summary>
    /// One keepalive tick: it sends HALLO on BUS and re-arms itself through KEEPWAIT until the
    /// status is 0. While connecting it ticks every 20 hundredths. Once connected it waits
    /// HALLOCOUNTER*100 and counts down, so without further HALLOs the waits run 500, 400, 300, 200
    /// and 100 (1500 hundredths) before the status falls back to 1.
    /// </summary>
    private void KEEPCONNECTION (  SplusExecutionContext __context__ ) 
        { 
        ushort DELAY = 0;
        
        
        __context__.SourceCodeLine = 1097;
        // Status 0 ends the chain without re-arming, so a callback that runs after DISCONNECTBUS
        // does nothing.
        if  ( Functions.TestForTrue ( Functions.BoolToInt (CONNECTIONSTATUS != 0))  ) 
            { 
            __context__.SourceCodeLine = 1098;
            if  ( Functions.TestForTrue ( Functions.BoolToInt (CONNECTIONSTATUS == 1))  ) 
                { 
                __context__.SourceCodeLine = 1099;
                DELAY = (ushort) ( 20 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1101;
                if  ( Functions.TestForTrue ( Functions.BoolToInt (HALLOCOUNTER > 0))  ) 
                    { 
                    __context__.SourceCodeLine = 1102;
                    // For example, with HALLOCOUNTER 3 this tick waits 300 and leaves 2 for the
                    // next one.
                    DELAY = (ushort) ( (HALLOCOUNTER * 100) ) ; 
                    __context__.SourceCodeLine = 1103;
                    HALLOCOUNTER = (ushort) ( (HALLOCOUNTER - 1) ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1105;
                    // Falling back to 1 keeps the link open and sends HALLO every 20 hundredths
                    // until the far end answers again.
                    CONNECTIONSTATUS = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 1106;
                    CONNECTED  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 1107;
                    DELAY = (ushort) ( 20 ) ; 
                    } 
                
                } 
            
            __context__.SourceCodeLine = 1110;
            SOLVEZO_SENDHALLO (  __context__ , BUS) ; 
            __context__.SourceCodeLine = 1111;
            // A named wait: DISCONNECTBUS cancels it by the same name, so "KEEPWAIT" must match in
            // both places.
            CreateWait ( "KEEPWAIT" , DELAY , KEEPWAIT_Callback ) ; 
            } 
        
        
        }
        
    /// <summary>
    /// Runs when the KEEPWAIT wait expires and performs the next keepalive tick.
    /// </summary>
    public void KEEPWAIT_CallbackFn ( object stateInfo )
        {
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            // The expired wait is removed before KEEPCONNECTION creates a new one under the same
            // name.
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 1112;
            KEEPCONNECTION (  __context__  ) ; 
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        }
        
    
    /// <summary>
    /// Acts only from status 0. It opens the socket for type 2, enters status 1 and starts the
    /// keepalive at once, so the first HALLO goes out without a delay.
    /// </summary>
    private void CONNECTBUS (  SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 1119;
        if  ( Functions.TestForTrue ( Functions.BoolToInt (CONNECTIONSTATUS == 0))  ) 
            { 
            __context__.SourceCodeLine = 1120;
            if  ( Functions.TestForTrue ( Functions.BoolToInt (GCONNECTIONTYPE == 2))  ) 
                { 
                __context__.SourceCodeLine = 1121;
                Functions.SocketConnectClient ( BUSSOCKET , HOSTADDRESS , (ushort)( HOSTPORT ) , (ushort)( 1) ) ; 
                } 
            
            __context__.SourceCodeLine = 1123;
            CONNECTIONSTATUS = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1124;
            KEEPCONNECTION (  __context__  ) ; 
            } 
        
        
        }
        
    /// <summary>
    /// Resets the status and CONNECTED and stops the keepalive. The socket is closed only when the
    /// current type is 2, so callers must disconnect before changing the type.
    /// </summary>
    private void DISCONNECTBUS (  SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 1129;
        if  ( Functions.TestForTrue ( Functions.BoolToInt (CONNECTIONSTATUS != 0))  ) 
            { 
            __context__.SourceCodeLine = 1130;
            CONNECTIONSTATUS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1131;
            CONNECTED  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1132;
            // Cancelling the wait stops the keepalive chain before a pending tick can fire.
            CancelWait ( "KEEPWAIT" ) ; 
            __context__.SourceCodeLine = 1133;
            if  ( Functions.TestForTrue ( Functions.BoolToInt (GCONNECTIONTYPE == 2))  ) 
                { 
                __context__.SourceCodeLine = 1134;
                Functions.SocketDisconnectClient ( BUSSOCKET ) ; 
                } 
            
            } 
        
        
        }
        
    /// <summary>
    /// Parses "host:port" or a bare host: "abc:5000" gives host "abc" and port 5000, and "abc"
    /// gives port 1001. An active link is taken down first and brought back only if CONNECT is
    /// still high.
    /// </summary>
    private void SETADDRESS (  SplusExecutionContext __context__, CrestronString ADDRESS ) 
        { 
        ushort WASCONNECTED = 0;
        
        ushort POS = 0;
        
        
        __context__.SourceCodeLine = 1142;
        WASCONNECTED = (ushort) ( Functions.BoolToInt( CONNECTIONSTATUS != 0 ) ) ; 
        __context__.SourceCodeLine = 1143;
        if  ( Functions.TestForTrue ( WASCONNECTED )  ) 
            {
            __context__.SourceCodeLine = 1143;
            DISCONNECTBUS (  __context__  ) ; 
            }
        
        __context__.SourceCodeLine = 1145;
        POS = (ushort) ( Functions.Find( ":" , ADDRESS ) ) ; 
        __context__.SourceCodeLine = 1146;
        if  ( Functions.TestForTrue ( POS )  ) 
            { 
            __context__.SourceCodeLine = 1147;
            // With ':' at position 4 in "abc:5000", Left takes 3 characters and Mid takes
            // Length-POS = 4 characters from position 5.
            HOSTADDRESS  .UpdateValue ( Functions.Left( ADDRESS ,  (int) ( (POS - 1) ) )  ) ; 
            __context__.SourceCodeLine = 1148;
            HOSTPORT = (ushort) ( Functions.Atoi( Functions.Mid( ADDRESS ,  (int) ( (POS + 1) ) ,  (int) ( ((Functions.Length( ADDRESS ) - POS)) ) ) ) ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1150;
            HOSTADDRESS  .UpdateValue ( ADDRESS  ) ; 
            __context__.SourceCodeLine = 1151;
            HOSTPORT = (ushort) ( 1001 ) ; 
            } 
        
        __context__.SourceCodeLine = 1154;
        // WASCONNECTED was captured before the disconnect, so this reconnects only a link that was
        // running.
        if  ( Functions.TestForTrue ( Functions.BoolToInt (Functions.TestForTrue( WASCONNECTED ) && Functions.TestForTrue( CONNECT  .Value )))  ) 
            {
            __context__.SourceCodeLine = 1154;
            CONNECTBUS (  __context__  ) ; 
            }
        
        
        }
        
    /// <summary>
    /// Applies the same disconnect and reconnect bracket as SETADDRESS around storing a new type.
    /// </summary>
    private void SETCONNECTIONTYPE (  SplusExecutionContext __context__, ushort CONNECTIONTYPE ) 
        { 
        ushort WASCONNECTED = 0;
        
        
        __context__.SourceCodeLine = 1160;
        WASCONNECTED = (ushort) ( Functions.BoolToInt( CONNECTIONSTATUS != 0 ) ) ; 
        __context__.SourceCodeLine = 1161;
        // Disconnecting first lets DISCONNECTBUS see the old type, so the socket is closed when
        // leaving TCP mode.
        if  ( Functions.TestForTrue ( WASCONNECTED )  ) 
            {
            __context__.SourceCodeLine = 1161;
            DISCONNECTBUS (  __context__  ) ; 
            }
        
        __context__.SourceCodeLine = 1163;
        // Values other than 1 and 2 keep the previous type, but an active link is still taken down
        // and reconnected.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( CONNECTIONTYPE == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt ( CONNECTIONTYPE == 2 ) ) ) ) ) 
            { 
            __context__.SourceCodeLine = 1164;
            GCONNECTIONTYPE = (ushort) ( CONNECTIONTYPE ) ; 
            } 
        
        __context__.SourceCodeLine = 1167;
        if  ( Functions.TestForTrue ( Functions.BoolToInt (Functions.TestForTrue( WASCONNECTED ) && Functions.TestForTrue( CONNECT  .Value )))  ) 
            {
            __context__.SourceCodeLine = 1167;
            CONNECTBUS (  __context__  ) ; 
            }
        
        
        }
        
    /// <summary>
    /// Sends the relay's new state on BUS under its own number, then records the value and kind so
    /// a status exchange can replay it. TYPE 2 selects analog; any other TYPE selects digital.
    /// </summary>
    private void ONRELAY (  SplusExecutionContext __context__, ushort NUMBER , ushort VALUE , ushort TYPE ) 
        { 
        ushort REALNUMBER = 0;
        
        
        __context__.SourceCodeLine = 1172;
        REALNUMBER = (ushort) ( NUMBER ) ; 
        __context__.SourceCodeLine = 1173;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TYPE == 2 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1173;
            SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( REALNUMBER ), (ushort)( VALUE )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1173;
            SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( REALNUMBER ), (ushort)( VALUE )) ; 
            } 
        
        __context__.SourceCodeLine = 1174;
        // NUMBER is 1-8 from the array handlers, which fits the nine-slot arrays.
        LRELAY [ NUMBER]  = (ushort) ( VALUE ) ; 
        __context__.SourceCodeLine = 1175;
        LRELAYTYPE [ NUMBER]  = (ushort) ( TYPE ) ; 
        
        }
        
/// <summary>
/// Creates the buffers, buses and signals, registers each signal under its index, and attaches the
/// event handlers last. No handler is bound before every signal it reads exists.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    // Nine slots, so relay numbers 1-8 index the array directly.
    LRELAY  = new ushort[ 9 ];
    LRELAYTYPE  = new ushort[ 9 ];
    // Six slots for COM_TX indices 1-5.
    COMSEMAPHORE  = new ushort[ 6 ];
    
    HOSTADDRESS  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
    BUSSOCKET = new SplusTcpClient ( 256, this );
    
    // Each bus gets its own state object. The IDs that routing compares are assigned later, in
    // FunctionMain.
    BUS  = new SOLVEZO_BUS_T( this, true );
    BUS .PopulateCustomAttributeList( false );
    
    SLAVEBUS  = new SOLVEZO_BUS_T( this, true );
    SLAVEBUS .PopulateCustomAttributeList( false );
    
    CONFIGBUS  = new SOLVEZO_BUS_T( this, true );
    CONFIGBUS .PopulateCustomAttributeList( false );
    
    SLAVECONFIGBUS  = new SOLVEZO_BUS_T( this, true );
    SLAVECONFIGBUS .PopulateCustomAttributeList( false );
    
    CONNECT = new DigitalInput( CONNECT__DigitalInput__, this );
    m_DigitalInputList.Add( CONNECT__DigitalInput__, CONNECT );
    
    RELAY = new InOutArray<DigitalInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        // InOutArray is 1-based, so loop index i fills element i+1 with signal index base+i.
        RELAY[i+1] = new DigitalInput( RELAY__DigitalInput__ + i, RELAY__DigitalInput__, this );
        m_DigitalInputList.Add( RELAY__DigitalInput__ + i, RELAY[i+1] );
    }
    
    
    CONNECTED = new DigitalOutput( CONNECTED__DigitalOutput__, this );
    m_DigitalOutputList.Add( CONNECTED__DigitalOutput__, CONNECTED );
    
    DIN = new InOutArray<DigitalOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        DIN[i+1] = new DigitalOutput( DIN__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( DIN__DigitalOutput__ + i, DIN[i+1] );
    }
    
    
    CONNECTIONTYPE = new AnalogInput( CONNECTIONTYPE__AnalogSerialInput__, this );
    m_AnalogInputList.Add( CONNECTIONTYPE__AnalogSerialInput__, CONNECTIONTYPE );
    
    RELAYA = new InOutArray<AnalogInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        RELAYA[i+1] = new AnalogInput( RELAYA__AnalogSerialInput__ + i, RELAYA__AnalogSerialInput__, this );
        m_AnalogInputList.Add( RELAYA__AnalogSerialInput__ + i, RELAYA[i+1] );
    }
    
    
    DINA = new InOutArray<AnalogOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        DINA[i+1] = new AnalogOutput( DINA__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( DINA__AnalogSerialOutput__ + i, DINA[i+1] );
    }
    
    
    TIN = new InOutArray<AnalogOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        TIN[i+1] = new AnalogOutput( TIN__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( TIN__AnalogSerialOutput__ + i, TIN[i+1] );
    }
    
    
    TSTAT = new InOutArray<AnalogOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        TSTAT[i+1] = new AnalogOutput( TSTAT__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( TSTAT__AnalogSerialOutput__ + i, TSTAT[i+1] );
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
    
    
    // RX holds up to 4096 bytes between drains; the slave, config and COM buffers hold 1024 each.
    RX = new BufferInput( RX__AnalogSerialInput__, 4096, this );
    m_StringInputList.Add( RX__AnalogSerialInput__, RX );
    
    SLAVE_TX = new BufferInput( SLAVE_TX__AnalogSerialInput__, 1024, this );
    m_StringInputList.Add( SLAVE_TX__AnalogSerialInput__, SLAVE_TX );
    
    CONFIG_TX = new BufferInput( CONFIG_TX__AnalogSerialInput__, 1024, this );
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
    
    
    KEEPWAIT_Callback = new WaitFunction( KEEPWAIT_CallbackFn );
    
    // RELAY, RELAYA and COM_TX each share one handler across their elements, which tells them
    // apart with GetLastModifiedArrayIndex.
    CONNECT.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONNECT_OnPush_0, false ) );
    CONNECT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( CONNECT_OnRelease_1, false ) );
    for( uint i = 0; i < 8; i++ )
        RELAY[i+1].OnDigitalChange.Add( new InputChangeHandlerWrapper( RELAY_OnChange_2, false ) );
    for( uint i = 0; i < 8; i++ )
        RELAYA[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( RELAYA_OnChange_3, false ) );
    CONNECTIONTYPE.OnAnalogChange.Add( new InputChangeHandlerWrapper( CONNECTIONTYPE_OnChange_4, false ) );
    ADDRESS.OnSerialChange.Add( new InputChangeHandlerWrapper( ADDRESS_OnChange_5, false ) );
    ( (StringInput)RX ).OnSerialChange.Add( new InputChangeHandlerWrapper( RX_OnChange_6, false ) );
    // Socket data arrives through this handler, not through RX.
    BUSSOCKET.OnSocketReceive.Add( new SocketHandlerWrapper( BUSSOCKET_OnSocketReceive_7, false ) );
    ( (StringInput)SLAVE_TX ).OnSerialChange.Add( new InputChangeHandlerWrapper( SLAVE_TX_OnChange_8, false ) );
    ( (StringInput)CONFIG_TX ).OnSerialChange.Add( new InputChangeHandlerWrapper( CONFIG_TX_OnChange_9, false ) );
    for( uint i = 0; i < 5; i++ )
        ( (StringInput)COM_TX[i+1] ).OnSerialChange.Add( new InputChangeHandlerWrapper( COM_TX_OnChange_10, false ) );
    
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// Nothing is set up on the SIMPL# side.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    
    
}

public UserModuleClass_RHOMBUS_1_2_33_DIN_RCE_NORSANOR8 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




/// <summary>
/// Returns 1 for null and 0 otherwise, the integer truth values the rest of the code tests.
/// </summary>
public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
/// <summary>
/// Carries no fields, so nothing is kept in nonvolatile memory.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
};

/// <summary>
/// Hides CEvent's methods with versions that return 1 or 0 instead of bool, for callers that test
/// integers.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() {}
    public new void Close() { base.Close(); }
    public new int Reset() { return base.Reset() ? 1 : 0; }
    public new int Set() { return base.Set() ? 1 : 0; }
    public new int Wait( int timeOutInMs ){ return base.Wait( timeOutInMs ) ? 1 : 0; }
}
/// <summary>
/// Same int-returning wrappers for CMutex.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() {}
    public new void Close() { base.Close(); }
    public new void ReleaseMutex() { base.ReleaseMutex(); }
    public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}


}
}
