namespace UserModule_RHOMBUS_1_2_33_DIN_RCE_NORSANOR16
{
    using Amib.Threading.Internal;
    using Crestron;
    using Crestron.Logos.SplusLibrary;
    using Crestron.Logos.SplusObjects;
    using Crestron.SimplSharp;
    using System;
    using System.Collections.Generic;


    /// <summary>
    /// Holds all module state: the signals, four bus parser objects, the connection state and the
    /// semaphores. Every handler and helper works on these shared fields, and no lock is held
    /// between calls, so the ordering rules in each method are what keep the state consistent.
    /// </summary>
    public class UserModuleClass_RHOMBUS_1_2_33_DIN_RCE_NORSANOR16 : SplusObject
    {
        /// <summary>
        /// Static, so a single lock object is shared by every instance of this module class within
        /// the program.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();

        /// <summary>
        /// Declares no members, so the NVRAM object that LogosSplusInitialize registers at its end
        /// stores nothing for this module.
        /// </summary>
        [SplusStruct(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {

            public SplusNVRAM(SplusObject __caller__) : base(__caller__) { }

        }


        // CEvent wrapper class
        public class __CEvent__ : CEvent
        {
            public __CEvent__() { }
            public void Close()
            { base.Close(); }

            /// <summary>
            /// Each wrapper method passes the call to the base event and turns its bool result into
            /// 1 or 0, so integer-based callers can test the result directly.
            /// </summary>
            public int Reset()
            {
                if (base.Reset()) return 1; else return 0;
            }

            public int Set()
            {
                if (base.Set()) return 1; else return 0;
            }

            public int Wait(int timeOutInMs)
            {
                if (base.Wait(timeOutInMs)) return 1; else return 0;
            }

        }
        // CMutex wrapper class
        public class __CMutex__ : CMutex
        {
            public __CMutex__() { }
            public void Close()
            { base.Close(); }

            public void ReleaseMutex()
            { base.ReleaseMutex(); }

            /// <summary>
            /// Returns 1 when the base mutex wait succeeds and 0 otherwise, the same
            /// bool-to-integer mapping the event wrapper uses.
            /// </summary>
            public int WaitForMutex()
            {
                if (base.WaitForMutex()) return 1; else return 0;
            }

        }
        /// <summary>
        /// These are signal indices inside each signal list. Digital inputs are CONNECT 0, RELAY
        /// 1..16 and DOUT 17..20. Digital outputs are CONNECTED 0 and DIN 1..24. Arrays take
        /// consecutive indices starting at their base constant.
        /// </summary>
        private const uint CONNECT__DigitalInput__ = 0;
        private const uint CONNECTED__DigitalOutput__ = 0;
        private const uint RELAY__DigitalInput__ = 1;
        private const uint DOUT__DigitalInput__ = 17;
        private const uint DIN__DigitalOutput__ = 1;
        /// <summary>
        /// Analog and string inputs share one index space: CONNECTIONTYPE 0, ADDRESS 1, RX 2,
        /// SLAVE_TX 3, CONFIG_TX 4, RELAYA 5..20, DOUTA 21..24, PWM 25..32, AOUT 33..36 and COM_TX
        /// 37..41. The two parameters use 10 and 11.
        /// </summary>
        private const uint CONNECTIONTYPE__AnalogSerialInput__ = 0;
        private const uint DEFAULTCONNECTIONTYPE__Parameter__ = 10;
        private const uint ADDRESS__AnalogSerialInput__ = 1;
        private const uint DEFAULTADDRESS__Parameter__ = 11;
        private const uint RX__AnalogSerialInput__ = 2;
        /// <summary>
        /// Analog and string outputs share one index space: TX 0, SLAVE_RX 1, CONFIG_RX 2, DINA
        /// 3..26, TIN 27..34, TSTAT 35..42 and COM_RX 43..47. Changing one base means moving every
        /// range after it so that none overlap.
        /// </summary>
        private const uint TX__AnalogSerialOutput__ = 0;
        private const uint SLAVE_TX__AnalogSerialInput__ = 3;
        private const uint SLAVE_RX__AnalogSerialOutput__ = 1;
        private const uint CONFIG_TX__AnalogSerialInput__ = 4;
        private const uint CONFIG_RX__AnalogSerialOutput__ = 2;
        private const uint RELAYA__AnalogSerialInput__ = 5;
        private const uint DOUTA__AnalogSerialInput__ = 21;
        private const uint DINA__AnalogSerialOutput__ = 3;
        private const uint PWM__AnalogSerialInput__ = 25;
        private const uint AOUT__AnalogSerialInput__ = 33;
        private const uint TIN__AnalogSerialOutput__ = 27;
        private const uint TSTAT__AnalogSerialOutput__ = 35;
        private const uint COM_TX__AnalogSerialInput__ = 37;
        private const uint COM_RX__AnalogSerialOutput__ = 43;
        /// <summary>
        /// Array signals are InOutArray objects indexed from 1. This matches the bus channel
        /// numbers used in routing, so RELAY[3] maps to bus channel 3 and DIN[5] is set from bus
        /// channel 5.
        /// </summary>
        DigitalInput CONNECT;
        DigitalOutput CONNECTED;
        InOutArray<DigitalInput> RELAY;
        InOutArray<DigitalInput> DOUT;
        InOutArray<DigitalOutput> DIN;
        AnalogInput CONNECTIONTYPE;
        UShortParameter DEFAULTCONNECTIONTYPE;
        StringInput ADDRESS;
        StringParameter DEFAULTADDRESS;
        StringOutput TX;
        BufferInput RX;
        StringOutput SLAVE_RX;
        BufferInput SLAVE_TX;
        StringOutput CONFIG_RX;
        BufferInput CONFIG_TX;
        InOutArray<AnalogInput> RELAYA;
        InOutArray<AnalogInput> DOUTA;
        InOutArray<AnalogOutput> DINA;
        InOutArray<AnalogInput> PWM;
        InOutArray<AnalogInput> AOUT;
        InOutArray<AnalogOutput> TIN;
        InOutArray<AnalogOutput> TSTAT;
        InOutArray<BufferInput> COM_TX;
        InOutArray<StringOutput> COM_RX;
        /// <summary>
        /// Carries bus traffic only when GCONNECTIONTYPE is 2. With type 1 the TX output and the RX
        /// buffer are used instead.
        /// </summary>
        SplusTcpClient BUSSOCKET;
        /// <summary>
        /// Takes the value 0 for disconnected, 1 for connecting (hallo sent but no reply yet) and 2
        /// for connected. KEEPCONNECTION reads it to choose the next wait length, and the CONNECTED
        /// output is driven high only on the change from 1 to 2.
        /// </summary>
        ushort CONNECTIONSTATUS = 0;
        /// <summary>
        /// Each hallo received on the main bus sets this to 5. KEEPCONNECTION lowers it by one per
        /// cycle while connected and falls back to the connecting state when it reaches 0.
        /// </summary>
        ushort HALLOCOUNTER = 0;
        /// <summary>
        /// Takes 1 for the TX/RX string pair or 2 for the TCP socket. SETCONNECTIONTYPE accepts
        /// only these two values, and it is 0 until FunctionMain applies the default.
        /// </summary>
        ushort GCONNECTIONTYPE = 0;
        /// <summary>
        /// Host name and port parsed by SETADDRESS. CONNECTBUS uses them only when the socket
        /// transport is selected.
        /// </summary>
        CrestronString HOSTADDRESS;
        ushort HOSTPORT = 0;
        /// <summary>
        /// These arrays store the last value and frame type (1 digital, 2 analog) sent for each
        /// relay and DOUT channel. They are indexed from 1, so the arrays hold 17 and 5 slots.
        /// SOLVEZO_ONSTATUSRES replays them so the far end can resync.
        /// </summary>
        ushort[] LRELAY;
        ushort[] LRELAYTYPE;
        ushort[] LDOUT;
        ushort[] LDOUTTYPE;
        /// <summary>
        /// These are four independent parser and route objects. BUS is the main link, SLAVEBUS the
        /// slave string pair, and CONFIGBUS and SLAVECONFIGBUS are channels carried inside serial
        /// number 0 of BUS and SLAVEBUS. Each object keeps its own ID, CTX, POS, SIZE, RXBUFFER,
        /// RXBUFFERSTRING and TIMER, so interleaved streams do not corrupt each other.
        /// </summary>
        SOLVEZO_BUS_T BUS;
        SOLVEZO_BUS_T SLAVEBUS;
        SOLVEZO_BUS_T CONFIGBUS;
        SOLVEZO_BUS_T SLAVECONFIGBUS;
        /// <summary>
        /// Each input buffer has its own semaphore, used through SEMAPHORE_BEGIN/END. The states
        /// are 0 free, 1 busy, 2 rerun requested, 3 waiting and 4 finishing.
        /// </summary>
        ushort RXSEMAPHORE = 0;
        ushort SOCKETSEMAPHORE = 0;
        ushort SLAVESEMAPHORE = 0;
        ushort CONFIGSEMAPHORE = 0;
        /// <summary>
        /// Holds one semaphore per COM_TX input, using indices 1..5, so each COM port can be
        /// drained separately from the others.
        /// </summary>
        ushort[] COMSEMAPHORE;
        WaitFunction KEEPWAIT_Callback;
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// A rising edge on CONNECT starts the connection. CONNECTBUS ignores it unless the
        /// connection state is still 0, so repeated pushes do not open a second connection.
        /// </summary>
        object CONNECT_OnPush_0(Object __EventInfo__)

        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                /* Push */
                {
                        __context__.SourceCodeLine = 1233;
                    CONNECTBUS (  __context__  ) ; 
                }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// A falling edge on CONNECT tears the connection down and stops the keep-alive loop.
    /// DISCONNECTBUS does nothing if the module is already disconnected.
    /// </summary>
    object CONNECT_OnRelease_1(Object __EventInfo__)

    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try 
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            /* Release */ 
            { 
                __context__.SourceCodeLine = 1237;
            DISCONNECTBUS (  __context__  ) ; 
            } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Sends the digital value (0 or 1) of the RELAY element that changed as a digital frame on the
    /// bus channel with the same number. For example, RELAY[3] going high sends channel 3 with
    /// value 1.
    /// </summary>
    object RELAY_OnChange_2(Object __EventInfo__)

    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            ushort NUMBER = 0;

            
            __context__.SourceCodeLine = 1242;
            // GetLastModifiedArrayIndex returns the 1-based index of the element that raised this
            // event, and that index becomes the bus channel.
            NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 1243;
            ONRELAY (  __context__ , (ushort)( NUMBER ), (ushort)( RELAY[ NUMBER ]  .Value ), (ushort)( 1 )) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Sends the analog value of the changed RELAYA element as an analog frame on the same channels
/// 1..16 as RELAY. Because type 2 is recorded, whichever of RELAY or RELAYA changed last decides
/// how that channel is reported in status replies.
/// </summary>
object RELAYA_OnChange_3(Object __EventInfo__)

{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort NUMBER = 0;

        
        __context__.SourceCodeLine = 1248;
        NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1249;
        ONRELAY (  __context__ , (ushort)( NUMBER ), (ushort)( RELAYA[ NUMBER ]  .UshortValue ), (ushort)( 2 )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends the changed DOUT element as a digital frame. ONDOUT moves the channel up by 16, so
/// DOUT[1..4] becomes bus channels 17..20.
/// </summary>
object DOUT_OnChange_4(Object __EventInfo__)

{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort NUMBER = 0;

        
        __context__.SourceCodeLine = 1256;
        NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1257;
        ONDOUT (  __context__ , (ushort)( NUMBER ), (ushort)( DOUT[ NUMBER ]  .Value ), (ushort)( 1 )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends the analog counterpart of DOUT on the same channels 17..20 and records type 2 for that
/// channel.
/// </summary>
object DOUTA_OnChange_5(Object __EventInfo__)

{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort NUMBER = 0;

        
        __context__.SourceCodeLine = 1262;
        NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1263;
        ONDOUT (  __context__ , (ushort)( NUMBER ), (ushort)( DOUTA[ NUMBER ]  .UshortValue ), (ushort)( 2 )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends the changed AOUT value as an analog frame. ONAOUT maps AOUT[1..4] to bus channels 21..24.
/// </summary>
object AOUT_OnChange_6(Object __EventInfo__)

{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort NUMBER = 0;

        
        __context__.SourceCodeLine = 1270;
        NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1271;
        ONAOUT (  __context__ , (ushort)( NUMBER ), (ushort)( AOUT[ NUMBER ]  .UshortValue )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends the changed PWM value as an analog frame. ONPWM maps PWM[1..8] to bus channels 25..32.
/// </summary>
object PWM_OnChange_7(Object __EventInfo__)

{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort NUMBER = 0;

        
        __context__.SourceCodeLine = 1278;
        NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1279;
        ONPWM (  __context__ , (ushort)( NUMBER ), (ushort)( PWM[ NUMBER ]  .UshortValue )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Applies a new transport type at runtime. SETCONNECTIONTYPE disconnects first and reconnects only
/// if CONNECT is still high.
/// </summary>
object CONNECTIONTYPE_OnChange_8(Object __EventInfo__)

{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1284;
        SETCONNECTIONTYPE (  __context__ , (ushort)( CONNECTIONTYPE  .UshortValue )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Applies a new host address at runtime. SETADDRESS parses an optional ":port" suffix and
/// reconnects only if the module was connected and CONNECT is still high.
/// </summary>
object ADDRESS_OnChange_9(Object __EventInfo__)

{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1288;
        SETADDRESS (  __context__ , ADDRESS) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Drains the RX string buffer into the main bus parser, but only when the serial transport is
/// selected.
/// </summary>
object RX_OnChange_10(Object __EventInfo__)

{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString CHUNK;
        // Holds at most 256 bytes, which is the most that one pass of the loop below removes from
        // the buffer.
        CHUNK  = new CrestronString( 256, this );
        ushort SIZE = 0;
        
        
        __context__.SourceCodeLine = 1294;
        try 
        { 
            __context__.SourceCodeLine = 1295;
            // With mode 1, the first caller moves the semaphore from 0 to 1 and enters. END then
            // sets it to 4, and the next BEGIN resets it to 0 and returns 0, so the body runs
            // once. Another event that arrives meanwhile sees state 1, gets 0 and leaves at once,
            // and its bytes stay in RX for the inner loop already running to pick up.
            while ( Functions.TestForTrue  ( ( SEMAPHORE_BEGIN( __context__ , ref RXSEMAPHORE , (ushort)( 1 ) ))  ) ) 
            {
                __context__.SourceCodeLine = 1296;
                // With any other transport the data is discarded. If it were kept, bytes would
                // build up in the 4096-byte buffer and be parsed as old traffic after a later
                // switch to the serial transport.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GCONNECTIONTYPE == 1 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 1297;
                    while ( Functions.TestForTrue  ( ( Functions.Length( RX ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1298;
                        // Takes min(length, 256). For example, 600 buffered bytes are passed on as
                        // chunks of 256, 256 and 88.
                        SIZE = (ushort) ( Functions.Min( Functions.Length( RX ), (int)( 256 ) ) ) ; 
                        __context__.SourceCodeLine = 1299;
                        CHUNK  .UpdateValue ( Functions.Remove ( (ushort)( SIZE ), (CrestronString)( RX ) )  ) ; 
                        __context__.SourceCodeLine = 1300;
                        // The parser keeps its progress in BUS, so a frame that is split across
                        // two chunks is still decoded correctly.
                        SOLVEZO_RX (  __context__ , BUS, (CrestronString) CHUNK ) ; 
                        __context__.SourceCodeLine = 1297;
                        } 
                    
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 1303;
                    Functions.ClearBuffer ( RX ) ; 
                    }
                
                __context__.SourceCodeLine = 1305;
                SEMAPHORE_END (  __context__ , ref RXSEMAPHORE ) ; 
                __context__.SourceCodeLine = 1295;
                } 
            
            }
            
            
        catch (Exception __splus_exception__)
        { 
            SimplPlusException __SPLS_TMPVAR__CATCHEXCEPTION__21__ = new SimplPlusException( __splus_exception__, this );
            
            
            {
                __context__.SourceCodeLine = 1308;
                // Resets the semaphore to 0 after an exception. Without this it would stay at 1,
                // every later mode-1 BEGIN would return 0, and RX would never be read again.
                SEMAPHORE_INIT (  __context__ , ref RXSEMAPHORE ) ; 
                __context__.SourceCodeLine = 1309;
                Print( "NORSANOR RX exception: {0}", Functions.GetExceptionMessage( __SPLS_TMPVAR__CATCHEXCEPTION__21__ ) ) ;
                }
            
            
            }
        
        
        }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Handles bytes arriving on the TCP socket. It works like the RX handler but uses the socket
/// receive buffer and its own semaphore.
/// </summary>
object BUSSOCKET_OnSocketReceive_11(Object __Info__)

{
    SocketEventInfo __SocketInfo__ = (SocketEventInfo)__Info__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SocketInfo__);
        CrestronString CHUNK;
        CHUNK  = new CrestronString( 256, this );
        ushort SIZE = 0;
        
        
        __context__.SourceCodeLine = 1316;
        try 
        { 
            __context__.SourceCodeLine = 1317;
            while ( Functions.TestForTrue  ( ( SEMAPHORE_BEGIN( __context__ , ref SOCKETSEMAPHORE , (ushort)( 1 ) ))  ) ) 
                {
                __context__.SourceCodeLine = 1318;
                // Socket data is parsed only while the socket transport is selected. Otherwise the
                // receive buffer is cleared so that stale bytes cannot reach the parser later.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GCONNECTIONTYPE == 2 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 1319;
                    while ( Functions.TestForTrue  ( ( Functions.Length( BUSSOCKET.SocketRxBuf ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1320;
                        // Socket data is cut into 256-byte chunks as well, which keeps each CHUNK
                        // within its 256-byte capacity.
                        SIZE = (ushort) ( Functions.Min( Functions.Length( BUSSOCKET.SocketRxBuf ), (int)( 256 ) ) ) ; 
                        __context__.SourceCodeLine = 1321;
                        CHUNK  .UpdateValue ( Functions.Remove ( (ushort)( SIZE ), (CrestronString)( BUSSOCKET.SocketRxBuf ) )  ) ; 
                        __context__.SourceCodeLine = 1322;
                        SOLVEZO_RX (  __context__ , BUS, (CrestronString) CHUNK ) ; 
                        __context__.SourceCodeLine = 1319;
                        } 
                    
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 1326;
                    Functions.ClearBuffer ( BUSSOCKET.SocketRxBuf ) ; 
                    }
                
                __context__.SourceCodeLine = 1328;
                SEMAPHORE_END (  __context__ , ref SOCKETSEMAPHORE ) ; 
                __context__.SourceCodeLine = 1317;
                } 
            
            }
            
            
        catch (Exception __splus_exception__)
        { 
            SimplPlusException __SPLS_TMPVAR__CATCHEXCEPTION__22__ = new SimplPlusException( __splus_exception__, this );
            
            
            {
                __context__.SourceCodeLine = 1331;
                // Frees the socket semaphore after a failure, so the next receive event can still
                // take it and drain the buffer.
                SEMAPHORE_INIT (  __context__ , ref SOCKETSEMAPHORE ) ; 
                __context__.SourceCodeLine = 1332;
                Print( "NORSANOR socket RX exception: {0}", Functions.GetExceptionMessage( __SPLS_TMPVAR__CATCHEXCEPTION__22__ ) ) ;
                }
            
            
            }
        
        
        }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SocketInfo__ ); }
    return this;
    
}

/// <summary>
/// Feeds bytes that come from the slave side into the SLAVEBUS parser. There is no transport check
/// here, because the slave link is always the SLAVE_TX/SLAVE_RX string pair.
/// </summary>
object SLAVE_TX_OnChange_12(Object __EventInfo__)

{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString CHUNK;
        CHUNK  = new CrestronString( 256, this );
        ushort SIZE = 0;
        
        
        __context__.SourceCodeLine = 1340;
        try 
        { 
            __context__.SourceCodeLine = 1341;
            while ( Functions.TestForTrue  ( ( SEMAPHORE_BEGIN( __context__ , ref SLAVESEMAPHORE , (ushort)( 1 ) ))  ) ) 
                {
                __context__.SourceCodeLine = 1342;
                while ( Functions.TestForTrue  ( ( Functions.Length( SLAVE_TX ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1343;
                    SIZE = (ushort) ( Functions.Min( Functions.Length( SLAVE_TX ), (int)( 256 ) ) ) ; 
                    __context__.SourceCodeLine = 1344;
                    CHUNK  .UpdateValue ( Functions.Remove ( (ushort)( SIZE ), (CrestronString)( SLAVE_TX ) )  ) ; 
                    __context__.SourceCodeLine = 1345;
                    // Frames that complete on SLAVEBUS are forwarded to the main bus with their
                    // channel numbers raised by 40, as described at SOLVEZO_ONDIGITAL,
                    // SOLVEZO_ONANALOG and SOLVEZO_ONSERIAL.
                    SOLVEZO_RX (  __context__ , SLAVEBUS, (CrestronString) CHUNK ) ; 
                    __context__.SourceCodeLine = 1342;
                    } 
                
                __context__.SourceCodeLine = 1347;
                SEMAPHORE_END (  __context__ , ref SLAVESEMAPHORE ) ; 
                __context__.SourceCodeLine = 1341;
                } 
            
            }
            
            
        catch (Exception __splus_exception__)
        { 
            SimplPlusException __SPLS_TMPVAR__CATCHEXCEPTION__23__ = new SimplPlusException( __splus_exception__, this );
            
            
            {
                __context__.SourceCodeLine = 1350;
                SEMAPHORE_INIT (  __context__ , ref SLAVESEMAPHORE ) ; 
                __context__.SourceCodeLine = 1351;
                Print( "NORSANOR slave TX exception: {0}", Functions.GetExceptionMessage( __SPLS_TMPVAR__CATCHEXCEPTION__23__ ) ) ;
                }
            
            
            }
        
        
        }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends configuration text as serial number 1 on CONFIGBUS. SOLVEZO_TX then wraps that whole frame
/// inside serial channel 0 of the main bus.
/// </summary>
object CONFIG_TX_OnChange_13(Object __EventInfo__)

{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString CHUNK;
        CHUNK  = new CrestronString( 256, this );
        ushort SIZE = 0;
        
        
        __context__.SourceCodeLine = 1360;
        try 
        { 
            __context__.SourceCodeLine = 1361;
            while ( Functions.TestForTrue  ( ( SEMAPHORE_BEGIN( __context__ , ref CONFIGSEMAPHORE , (ushort)( 1 ) ))  ) ) 
                {
                __context__.SourceCodeLine = 1362;
                while ( Functions.TestForTrue  ( ( Functions.Length( CONFIG_TX ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1363;
                    SIZE = (ushort) ( Functions.Min( Functions.Length( CONFIG_TX ), (int)( 256 ) ) ) ; 
                    __context__.SourceCodeLine = 1364;
                    CHUNK  .UpdateValue ( Functions.Remove ( (ushort)( SIZE ), (CrestronString)( CONFIG_TX ) )  ) ; 
                    __context__.SourceCodeLine = 1366;
                    // Each chunk is sent as its own frame. A 300-byte input therefore becomes two
                    // configuration frames, one of 256 bytes and one of 44 bytes.
                    SOLVEZO_SENDSERIAL (  __context__ , CONFIGBUS, (ushort)( 1 ), (CrestronString)( CHUNK )) ; 
                    __context__.SourceCodeLine = 1362;
                    } 
                
                __context__.SourceCodeLine = 1368;
                SEMAPHORE_END (  __context__ , ref CONFIGSEMAPHORE ) ; 
                __context__.SourceCodeLine = 1361;
                } 
            
            }
            
            
        catch (Exception __splus_exception__)
        { 
            SimplPlusException __SPLS_TMPVAR__CATCHEXCEPTION__24__ = new SimplPlusException( __splus_exception__, this );
            
            
            {
                __context__.SourceCodeLine = 1371;
                SEMAPHORE_INIT (  __context__ , ref CONFIGSEMAPHORE ) ; 
                __context__.SourceCodeLine = 1372;
                Print( "NORSANOR config TX exception: {0}", Functions.GetExceptionMessage( __SPLS_TMPVAR__CATCHEXCEPTION__24__ ) ) ;
                }
            
            
            }
        
        
        }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends the text written to a COM_TX input as a serial frame on the main bus. Each of the five
/// ports has its own semaphore slot, so draining one port does not block another.
/// </summary>
object COM_TX_OnChange_14(Object __EventInfo__)

{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort NUMBER = 0;
        ushort INDEX = 0;
        ushort SIZE = 0;
        CrestronString CHUNK;
        CHUNK  = new CrestronString( 256, this );
        
        
        __context__.SourceCodeLine = 1380;
        NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1381;
        // Maps the port to a bus serial number: COM_TX[1..5] becomes 33..37, which is the same
        // range SOLVEZO_ONSERIAL delivers to COM_RX[1..5].
        INDEX = (ushort) ( (NUMBER + 32) ) ; 
        __context__.SourceCodeLine = 1382;
        try 
        { 
            __context__.SourceCodeLine = 1383;
            while ( Functions.TestForTrue  ( ( SEMAPHOREARRAY_BEGIN( __context__ , ref COMSEMAPHORE , NUMBER , (ushort)( 1 ) ))  ) ) 
                {
                __context__.SourceCodeLine = 1384;
                while ( Functions.TestForTrue  ( ( Functions.Length( COM_TX[ NUMBER ] ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1385;
                    SIZE = (ushort) ( Functions.Min( Functions.Length( COM_TX[ NUMBER ] ), (int)( 256 ) ) ) ; 
                    __context__.SourceCodeLine = 1386;
                    CHUNK  .UpdateValue ( Functions.Remove ( (ushort)( SIZE ), (CrestronString)( COM_TX[ NUMBER ] ) )  ) ; 
                    __context__.SourceCodeLine = 1388;
                    SOLVEZO_SENDSERIAL (  __context__ , BUS, (ushort)( INDEX ), (CrestronString)( CHUNK )) ; 
                    __context__.SourceCodeLine = 1384;
                    } 
                
                __context__.SourceCodeLine = 1390;
                SEMAPHOREARRAY_END (  __context__ , ref COMSEMAPHORE , NUMBER ) ; 
                __context__.SourceCodeLine = 1383;
                } 
            
            }
            
            
        catch (Exception __splus_exception__)
        { 
            SimplPlusException __SPLS_TMPVAR__CATCHEXCEPTION__25__ = new SimplPlusException( __splus_exception__, this );
            
            
            {
                __context__.SourceCodeLine = 1393;
                // Frees only this port's semaphore slot after an exception, so the other COM ports
                // are not affected.
                SEMAPHOREARRAY_INIT (  __context__ , ref COMSEMAPHORE , NUMBER ) ; 
                __context__.SourceCodeLine = 1394;
                Print( "NORSANOR COM[{0:d}] TX exception: {1}", (short)( NUMBER ), Functions.GetExceptionMessage( __SPLS_TMPVAR__CATCHEXCEPTION__25__ ) ) ;
                }
            
            
            }
        
        
        }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Runs once at startup, after LogosSplusInitialize. The order matters: routing compares bus IDs,
/// so the IDs must be set before any data is sent, and the semaphores must start at 0 or the first
/// BEGIN would fail.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
        ushort I = 0;
        
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 1405;
            // These IDs are the keys SOLVEZO_TX and the routing methods compare against. Each of
            // the four buses needs a distinct value, or a frame would match more than one route.
            BUS . ID = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1407;
            SLAVEBUS . ID = (ushort) ( 2 ) ; 
            __context__.SourceCodeLine = 1408;
            SLAVECONFIGBUS . ID = (ushort) ( 4 ) ; 
            __context__.SourceCodeLine = 1410;
            CONFIGBUS . ID = (ushort) ( 3 ) ; 
            __context__.SourceCodeLine = 1412;
            SEMAPHORE_INIT (  __context__ , ref RXSEMAPHORE ) ; 
            __context__.SourceCodeLine = 1413;
            SEMAPHORE_INIT (  __context__ , ref SOCKETSEMAPHORE ) ; 
            __context__.SourceCodeLine = 1415;
            SEMAPHORE_INIT (  __context__ , ref SLAVESEMAPHORE ) ; 
            __context__.SourceCodeLine = 1417;
            SEMAPHORE_INIT (  __context__ , ref CONFIGSEMAPHORE ) ; 
            __context__.SourceCodeLine = 1420;
            // Initializes COMSEMAPHORE slots 1 to 5, which match COM_TX[1..5]. Slot 0 exists in
            // the 6-element array but is never used as a port index.
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)5; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 1420;
                SEMAPHOREARRAY_INIT (  __context__ , ref COMSEMAPHORE , (ushort)( I )) ; 
                __context__.SourceCodeLine = 1420;
                } 
            
            __context__.SourceCodeLine = 1425;
            // Marks every relay channel as digital, so a status reply sent before any relay change
            // reports each channel as digital value 0.
            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__2 = (ushort)16; 
            int __FN_FORSTEP_VAL__2 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 1425;
                LRELAYTYPE [ I]  = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1425;
                } 
            
            __context__.SourceCodeLine = 1429;
            // Marks the four DOUT channels as digital for the same reason, so untouched channels
            // are sent as digital frames in status replies.
            ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__3 = (ushort)4; 
            int __FN_FORSTEP_VAL__3 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (I  >= __FN_FORSTART_VAL__3) && (I  <= __FN_FOREND_VAL__3) ) : ( (I  <= __FN_FORSTART_VAL__3) && (I  >= __FN_FOREND_VAL__3) ) ; I  += (ushort)__FN_FORSTEP_VAL__3) 
                { 
                __context__.SourceCodeLine = 1429;
                LDOUTTYPE [ I]  = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1429;
                } 
            
            __context__.SourceCodeLine = 1432;
            // Only 1 or 2 is accepted as the default. Any other parameter value, 0 included, falls
            // back to the serial transport (type 1).
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( DEFAULTCONNECTIONTYPE  .Value == 1 ) ) || Functions.TestForTrue( Functions.BoolToInt( DEFAULTCONNECTIONTYPE  .Value == 2 ) ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 1433;
                SETCONNECTIONTYPE (  __context__ , (ushort)( DEFAULTCONNECTIONTYPE  .Value )) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1435;
                SETCONNECTIONTYPE (  __context__ , (ushort)( 1 )) ; 
                } 
            
            __context__.SourceCodeLine = 1437;
            // CONNECTIONSTATUS is still 0 at this point, so SETADDRESS only stores the host and
            // port. The connection opens on the first CONNECT push.
            SETADDRESS (  __context__ , DEFAULTADDRESS) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        return __obj__;
        
    }
    
    /// <summary>
    /// Spins while the semaphore is non-zero, marking it 3 on each pass and calling Delay(1), for
    /// at most 100 passes. It then claims the semaphore by setting it to 1, whether or not another
    /// path freed it first.
    /// </summary>
    private void SEMAPHORE_WAIT0( SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
        { 
        ushort COUNT = 0;
        
        
        __context__.SourceCodeLine = 66;
        COUNT = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 67;
        while ( Functions.TestForTrue  ( ( Functions.Not( Functions.BoolToInt( SEMAPHORE == 0 ) ))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt (COUNT < 100 ))  ) ) 
            { 
            __context__.SourceCodeLine = 68;
            SEMAPHORE = (ushort) ( 3 ) ; 
            __context__.SourceCodeLine = 69;
            Functions.Delay (  (int) ( 1 ) ) ; 
            __context__.SourceCodeLine = 70;
            COUNT = (ushort) ( (COUNT + 1) ) ; 
            __context__.SourceCodeLine = 67;
            } 
        
        __context__.SourceCodeLine = 72;
        SEMAPHORE = (ushort) ( 1 ) ; 
        
        }
        
    /// <summary>
    /// Forces the semaphore to free (0). FunctionMain uses it at startup, and the catch blocks use
    /// it to recover after a failure.
    /// </summary>
    private void SEMAPHORE_INIT( SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
        { 
        
        __context__.SourceCodeLine = 76;
        SEMAPHORE = (ushort) ( 0 ) ; 
        
        }
        
    /// <summary>
    /// Tries to enter the section guarded by SEMAPHORE and returns 1 if the caller may go ahead.
    /// MODE only matters while the semaphore is busy (1): mode 1 gives up, mode 2 asks the current
    /// owner to run again, and mode 3 waits through SEMAPHORE_WAIT0.
    /// </summary>
    private ushort SEMAPHORE_BEGIN( SplusExecutionContext __context__, ref ushort SEMAPHORE , ushort MODE ) 
        { 
        ushort RESULT = 0;
        
        
        __context__.SourceCodeLine = 82;
        switch ((int)((SEMAPHORE)))
        
            { 
            // The semaphore is free, so it is taken and the caller proceeds.
            case (int)0:
                {
                    __context__.SourceCodeLine = 84;
                    SEMAPHORE = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 85;
                    RESULT = (ushort) ( 1 ) ; 
                    
                }
                
            break; 
            // Busy. Mode 1 returns 0 and changes nothing. Mode 2 returns 0 but sets state 2, so
            // the owner's SEMAPHORE_END restarts its loop. Mode 3 blocks in SEMAPHORE_WAIT0 and
            // then proceeds.
            case (int)1:
                {
                    __context__.SourceCodeLine = 88;
                    switch ((int)((MODE)))
                    
                        { 
                        case (int)1:
                            {
                                __context__.SourceCodeLine = 90;
                                RESULT = (ushort) ( 0 ) ; 
                                
                            }
                            
                        break; 
                        case (int)2:
                            {
                                __context__.SourceCodeLine = 93;
                                SEMAPHORE = (ushort) ( 2 ) ; 
                                __context__.SourceCodeLine = 94;
                                RESULT = (ushort) ( 0 ) ; 
                                
                            }
                            
                        break; 
                        case (int)3:
                            {
                                __context__.SourceCodeLine = 97;
                                SEMAPHORE_WAIT0 (  __context__ , ref SEMAPHORE ) ; 
                                __context__.SourceCodeLine = 98;
                                RESULT = (ushort) ( 1 ) ; 
                                
                            }
                            
                        break; 
                        } 
                    
                    
                }
                
            break; 
            // A rerun has already been requested, so this caller can rely on the owner's next pass
            // and does not enter.
            case (int)2:
                {
                    __context__.SourceCodeLine = 103;
                    RESULT = (ushort) ( 0 ) ; 
                    
                }
                
            break; 
            // Another caller is already waiting, so this one waits as well, then proceeds holding
            // the semaphore.
            case (int)3:
                {
                    __context__.SourceCodeLine = 106;
                    SEMAPHORE_WAIT0 (  __context__ , ref SEMAPHORE ) ; 
                    __context__.SourceCodeLine = 107;
                    RESULT = (ushort) ( 1 ) ; 
                    
                }
                
            break; 
            // Covers state 4, which SEMAPHORE_END leaves behind, and any unexpected value. It
            // frees the semaphore and returns 0, which ends the `while (SEMAPHORE_BEGIN(...))`
            // loop of the owner that just finished.
            default: 
            {
                __context__.SourceCodeLine = 110;
                SEMAPHORE = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 111;
                RESULT = (ushort) ( 0 ) ; 
                
                }
                
            break; 
            } 
        
        __context__.SourceCodeLine = 114;
        return (ushort)( RESULT) ; 
        
        }
        
    /// <summary>
    /// Called at the end of each guarded pass. State 2 becomes 0, so the loop's next BEGIN succeeds
    /// and the body runs again. Any other state becomes 4, so the next BEGIN frees the semaphore
    /// and stops the loop.
    /// </summary>
    private void SEMAPHORE_END( SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
        { 
        
        __context__.SourceCodeLine = 118;
        switch ((int)((SEMAPHORE)))
        
            { 
            case (int)2:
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
    /// Returns 1 and frees the semaphore only when a rerun was requested (state 2); otherwise it
    /// returns 0 and changes nothing. This lets an owner check for pending work without going
    /// through END and BEGIN.
    /// </summary>
    private ushort SEMAPHORE_CONTINUE( SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
        { 
        ushort RESULT = 0;
        
        
        __context__.SourceCodeLine = 133;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SEMAPHORE == 2 ))  ) ) 
            { 
            __context__.SourceCodeLine = 134;
            SEMAPHORE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 135;
            RESULT = (ushort) ( 1 ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 137;
            RESULT = (ushort) ( 0 ) ; 
            } 
        
        __context__.SourceCodeLine = 140;
        return (ushort)( RESULT) ; 
        
        }
        
    /// <summary>
    /// Array form of SEMAPHORE_WAIT0 for the slot at INDEX. It polls at most 100 times with
    /// Delay(1) and then sets the slot to 1.
    /// </summary>
    private void SEMAPHOREARRAY_WAIT0( SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX ) 
        { 
        ushort COUNT = 0;
        
        
        __context__.SourceCodeLine = 147;
        COUNT = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 148;
        while ( Functions.TestForTrue  ( ( Functions.Not( Functions.BoolToInt( SEMAPHORE[ INDEX ] == 0 ) ))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt (COUNT < 100 ))  ) ) 
            { 
            __context__.SourceCodeLine = 149;
            SEMAPHORE [ INDEX]  = (ushort) ( 3 ) ; 
            __context__.SourceCodeLine = 150;
            Functions.Delay (  (int) ( 1 ) ) ; 
            __context__.SourceCodeLine = 151;
            COUNT = (ushort) ( (COUNT + 1) ) ; 
            __context__.SourceCodeLine = 148;
            } 
        
        __context__.SourceCodeLine = 153;
        SEMAPHORE [ INDEX]  = (ushort) ( 1 ) ; 
        
        }
        
    /// <summary>
    /// Frees a single slot and leaves the other slots as they are.
    /// </summary>
    private void SEMAPHOREARRAY_INIT( SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX ) 
        { 
        
        __context__.SourceCodeLine = 157;
        SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
        
        }
        
    /// <summary>
    /// Frees slots 1 to SIZE. Slot 0 is not touched, and a SIZE of 0 runs no iterations.
    /// </summary>
    private void SEMAPHOREARRAY_INITALL( SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort SIZE ) 
        { 
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 162;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)( SIZE ); 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 163;
            SEMAPHORE [ I]  = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 162;
            } 
        
        
        }
        
    /// <summary>
    /// Array form of SEMAPHORE_BEGIN with the same state and mode rules, applied only to
    /// SEMAPHORE[INDEX]. Each COM port therefore has its own independent lock.
    /// </summary>
    private ushort SEMAPHOREARRAY_BEGIN( SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX , ushort MODE ) 
        { 
        ushort RESULT = 0;
        
        
        __context__.SourceCodeLine = 170;
        switch ((int)((SEMAPHORE[ INDEX ])))
        
            { 
            case (int)0:
                {
                    __context__.SourceCodeLine = 172;
                    SEMAPHORE [ INDEX]  = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 173;
                    RESULT = (ushort) ( 1 ) ; 
                    
                }
                
            break; 
            case (int)1:
                {
                    __context__.SourceCodeLine = 176;
                    switch ((int)((MODE)))
                    
                        { 
                        case (int)1:
                            {
                                __context__.SourceCodeLine = 178;
                                RESULT = (ushort) ( 0 ) ; 
                                
                            }
                            
                        break; 
                        case (int)2:
                            {
                                __context__.SourceCodeLine = 181;
                                SEMAPHORE [ INDEX]  = (ushort) ( 2 ) ; 
                                __context__.SourceCodeLine = 182;
                                RESULT = (ushort) ( 0 ) ; 
                                
                            }
                            
                        break; 
                        case (int)3:
                            {
                                __context__.SourceCodeLine = 185;
                                SEMAPHOREARRAY_WAIT0 (  __context__ , ref SEMAPHORE , (ushort)( INDEX ) ) ; 
                                __context__.SourceCodeLine = 186;
                                RESULT = (ushort) ( 1 ) ; 
                                
                            }
                            
                        break; 
                        } 
                    
                    
                }
                
            break; 
            case (int)2:
                {
                    __context__.SourceCodeLine = 191;
                    RESULT = (ushort) ( 0 ) ; 
                    
                }
                
            break; 
            case (int)3:
                {
                    __context__.SourceCodeLine = 194;
                    SEMAPHOREARRAY_WAIT0 (  __context__ , ref SEMAPHORE , (ushort)( INDEX ) ) ; 
                    __context__.SourceCodeLine = 195;
                    RESULT = (ushort) ( 1 ) ; 
                    
                }
                
            break; 
            default: 
            {
                __context__.SourceCodeLine = 198;
                SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 199;
                RESULT = (ushort) ( 0 ) ; 
                
                }
                
            break; 
            } 
        
        __context__.SourceCodeLine = 202;
        return (ushort)( RESULT) ; 
        
        }
        
    /// <summary>
    /// Array form of SEMAPHORE_END: slot state 2 becomes 0 so the loop repeats, and any other state
    /// becomes 4 so the next BEGIN ends the loop.
    /// </summary>
    private void SEMAPHOREARRAY_END( SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX ) 
        { 
        
        __context__.SourceCodeLine = 206;
        switch ((int)((SEMAPHORE[ INDEX ])))
        
            { 
            case (int)2:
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
    /// Array form of SEMAPHORE_CONTINUE for one slot: it returns 1 and frees the slot only when
    /// that slot's state is 2.
    /// </summary>
    private ushort SEMAPHOREARRAY_CONTINUE( SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX ) 
        { 
        ushort RESULT = 0;
        
        
        __context__.SourceCodeLine = 221;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SEMAPHORE[ INDEX ] == 2 ))  ) ) 
            { 
            __context__.SourceCodeLine = 222;
            SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 223;
            RESULT = (ushort) ( 1 ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 225;
            RESULT = (ushort) ( 0 ) ; 
            } 
        
        __context__.SourceCodeLine = 228;
        return (ushort)( RESULT) ; 
        
        }
        
    private void HELPER_DATATRACE( SplusExecutionContext __context__, CrestronString NAME , CrestronString DATA ) 
        { 
        ushort I = 0;
        CrestronString TRACE = new CrestronString( 100, this );
        CrestronString HEXBYTE = new CrestronString( 2, this );
        
        
        __context__.SourceCodeLine = 488;
        TRACE  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 489;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)( Functions.Length( DATA ) ); 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 490;
            MakeString ( HEXBYTE , "{0:x2}", (object)Byte( DATA , (int)( I ) ) ) ; 
            __context__.SourceCodeLine = 491;
            TRACE  .UpdateValue ( TRACE + HEXBYTE  ) ; 
            __context__.SourceCodeLine = 489;
            } 
        
        __context__.SourceCodeLine = 493;
        
        }
        
    /// <summary>
    /// Escapes the two reserved bytes so payload data can never be mistaken for frame control: 254
    /// becomes 254,0 and 255 becomes 254,1. Example: "ab",254,"c" gives "ab",254,0,"c". Since the
    /// output can be at most twice the input, a 256-byte chunk plus a two-byte header and the
    /// terminator fits the 515-byte buffers used by callers.
    /// </summary>
    private CrestronString HELPER_SERIALESC( SplusExecutionContext __context__, CrestronString DATA ) 
        {
        ushort STARTINDEX = 0;
        
        ushort POSITION = 0;
        ushort POSESC = 0;
        ushort POSEND = 0;
        ushort SIZE = 0;
        
        CrestronString RESULT;
        RESULT = new CrestronString( 515, this );
        
        
        __context__.SourceCodeLine = 500;
        STARTINDEX = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 501;
        // Find is 1-based and returns 0 when nothing is found. Both reserved bytes are searched
        // for, so the nearer of the two can be handled first.
        POSESC = (ushort) ( Functions.Find( Functions.Chr( 254 ) , DATA ) ) ; 
        __context__.SourceCodeLine = 502;
        POSEND = (ushort) ( Functions.Find( Functions.Chr( 255 ) , DATA ) ) ; 
        __context__.SourceCodeLine = 503;
        // If both bytes occur, the earlier one is handled next. If only one occurs, its position
        // is used. If neither occurs, POSITION is 0 and the loop below is skipped.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( POSESC )   &&   Functions.TestForTrue( POSEND )  ))  ) ) 
            { 
            __context__.SourceCodeLine = 504;
            POSITION = (ushort) ( Functions.Min( POSESC, POSEND ) ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 505;
            if ( Functions.TestForTrue  ( ( POSESC)  ) ) 
                {
                __context__.SourceCodeLine = 506;
                POSITION = (ushort) ( POSESC ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 508;
                POSITION = (ushort) ( POSEND ) ; 
                }
            
            }
        
        __context__.SourceCodeLine = 510;
        RESULT  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 511;
        while ( Functions.TestForTrue  ( ( POSITION)  ) ) 
            { 
            __context__.SourceCodeLine = 512;
            // Copies the plain bytes between the previous split point and the reserved byte. When
            // POSITION equals STARTINDEX this copies nothing, which covers two reserved bytes in a
            // row.
            RESULT  .UpdateValue ( RESULT + Functions.Mid( DATA, (int)( STARTINDEX ) , (int)( (POSITION - STARTINDEX) ) )  ) ; 
            __context__.SourceCodeLine = 513;
            // POSITION equals POSESC only when the earlier match was a 254. Otherwise the match
            // was a 255, which gets escape code 1.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (POSITION == POSESC ))  ) ) 
                { 
                __context__.SourceCodeLine = 514;
                RESULT  .UpdateValue ( RESULT + Functions.Chr( 254 ) + Functions.Chr( 0 )  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 516;
                RESULT  .UpdateValue ( RESULT + Functions.Chr( 254 ) + Functions.Chr( 1 )  ) ; 
                } 
            
            __context__.SourceCodeLine = 518;
            STARTINDEX = (ushort) ( (POSITION + 1) ) ; 
            __context__.SourceCodeLine = 519;
            // Searches again from just past the handled byte. Each pass moves STARTINDEX forward,
            // so the loop always ends.
            POSESC = (ushort) ( Functions.Find( Functions.Chr( 254 ) , DATA , (int)( STARTINDEX ) ) ) ; 
            __context__.SourceCodeLine = 520;
            POSEND = (ushort) ( Functions.Find( Functions.Chr( 255 ) , DATA , (int)( STARTINDEX ) ) ) ; 
            __context__.SourceCodeLine = 521;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( POSESC )   &&   Functions.TestForTrue( POSEND )  ))  ) ) 
                { 
                __context__.SourceCodeLine = 522;
                POSITION = (ushort) ( Functions.Min( POSESC, POSEND ) ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 523;
                if ( Functions.TestForTrue  ( ( POSESC)  ) ) 
                    {
                    __context__.SourceCodeLine = 524;
                    POSITION = (ushort) ( POSESC ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 526;
                    POSITION = (ushort) ( POSEND ) ; 
                    }
                
                }
            
            __context__.SourceCodeLine = 511;
            } 
        
        __context__.SourceCodeLine = 529;
        // Works out the size of the unescaped remainder. For "ab",254,"c" (length 4), STARTINDEX
        // ends at 4, so SIZE = 4+1-4 = 1 and "c" is appended. For empty DATA, SIZE is 0 and the
        // result is empty.
        SIZE = (ushort) ( (Functions.Length( DATA ) + 1 - STARTINDEX) ) ; 
        __context__.SourceCodeLine = 530;
        RESULT  .UpdateValue ( RESULT + Functions.Right( DATA, (int)( SIZE ) )  ) ; 
        __context__.SourceCodeLine = 531;
        return  RESULT ; 
        
        }
        
    /// <summary>
    /// Sends an encoded frame out through the transport that belongs to the bus. Frames for the two
    /// configuration buses are not sent directly: they are wrapped as serial number 0 on their
    /// parent bus and passed through this method again.
    /// </summary>
    private void SOLVEZO_TX( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA ) 
        { 
        CrestronString BUFFER;
        BUFFER  = new CrestronString( 515, this );
        
        
        __context__.SourceCodeLine = 542;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS . ID == BUS . ID ))  ) ) 
            { 
            __context__.SourceCodeLine = 549;
            // A main-bus frame leaves through TX with type 1 or through the socket with type 2.
            // With any other type nothing is sent.
            switch ((int)((GCONNECTIONTYPE)))
            
                { 
                case (int)1:
                    {
                        __context__.SourceCodeLine = 551;
                        TX  .UpdateValue ( DATA  ) ; 
                        
                    }
                
                break; 
                case (int)2:
                    {
                        __context__.SourceCodeLine = 554;
                        Functions.SocketSend ( BUSSOCKET , DATA ) ; 
                        
                    }
                
                break; 
                } 
            
            
            }
        
        __context__.SourceCodeLine = 561;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS . ID == SLAVEBUS . ID ))  ) ) 
            { 
            __context__.SourceCodeLine = 562;
            SLAVE_RX  .UpdateValue ( DATA  ) ; 
            } 
        
        __context__.SourceCodeLine = 567;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS . ID == CONFIGBUS . ID ))  ) ) 
            { 
            __context__.SourceCodeLine = 570;
            // Wraps the configuration frame as serial number 0 (header bytes 200,0), escapes it
            // and adds 255. For example, the inner frame 200,1,"x",255 goes out on BUS as
            // 200,0,200,1,"x",254,1,255, because the inner terminator must be escaped.
            BUFFER  .UpdateValue ( Functions.Chr( 200 ) + Functions.Chr( 0 ) + HELPER_SERIALESC (  __context__ , DATA) + Functions.Chr( 255 )  ) ; 
            __context__.SourceCodeLine = 571;
            SOLVEZO_TX (  __context__ , BUS, (CrestronString) BUFFER ) ; 
            } 
        
        __context__.SourceCodeLine = 575;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS . ID == SLAVECONFIGBUS . ID ))  ) ) 
            { 
            __context__.SourceCodeLine = 578;
            // Same wrapping for the slave configuration bus, but the result is sent on SLAVEBUS.
            // The receiving side unwraps it in SOLVEZO_RX.
            BUFFER  .UpdateValue ( Functions.Chr( 200 ) + Functions.Chr( 0 ) + HELPER_SERIALESC (  __context__ , DATA) + Functions.Chr( 255 )  ) ; 
            __context__.SourceCodeLine = 579;
            SOLVEZO_TX (  __context__ , SLAVEBUS, (CrestronString) BUFFER ) ; 
            } 
        
        __context__.SourceCodeLine = 584;
        
        }
        
    /// <summary>
    /// Each control message is a single byte from 250 to 253. SOLVEZO_RX recognizes these because
    /// (byte &amp; 248) == 248, and for them no further bytes are expected.
    /// </summary>
    private void SOLVEZO_SENDHALLO( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        
        __context__.SourceCodeLine = 597;
        SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 250 )) ; 
        
        }
        
    private void SOLVEZO_SENDCLEAR( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        
        __context__.SourceCodeLine = 601;
        SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 252 )) ; 
        
        }
        
    private void SOLVEZO_SENDSTATUSREQ( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        
        __context__.SourceCodeLine = 605;
        SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 253 )) ; 
        
        }
        
    private void SOLVEZO_SENDSTATUSRES( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        
        __context__.SourceCodeLine = 609;
        SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 251 )) ; 
        
        }
        
    /// <summary>
    /// Encodes a two-byte digital frame. Byte 1 is 128, plus NUMBER bits 7..11 in its low 5 bits,
    /// plus bit 5 set when VALUE is 0. Byte 2 is the low 7 bits of NUMBER. Example: NUMBER 200 with
    /// VALUE 1 gives 129,72, and with VALUE 0 it gives 161,72.
    /// </summary>
    private void SOLVEZO_SENDDIGITAL( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE ) 
        { 
        CrestronString BUFFER;
        BUFFER  = new CrestronString( 2, this );
        
        
        __context__.SourceCodeLine = 614;
        // `<<` binds tighter than `&`, and both bind tighter than `|`. Functions.Not yields 1 only
        // for 0, so any non-zero VALUE is sent as on.
        BUFFER  .UpdateValue ( Functions.Chr( (int)( ((NUMBER >> 7) & 31) | (Functions.Not( VALUE ) << 5) & 32 | 128 ) ) + Functions.Chr( (int)( NUMBER & 127 ) )  ) ; 
        __context__.SourceCodeLine = 615;
        SOLVEZO_TX (  __context__ , BUS, (CrestronString) BUFFER ) ; 
        
        }
        
    /// <summary>
    /// Encodes a four-byte analog frame. Byte 1 is 192, plus NUMBER bits 7..9 in bits 0..2, plus
    /// VALUE bits 14..15 in bits 4..5. Bytes 3 and 4 hold VALUE bits 7..13 and 0..6. Example:
    /// NUMBER 21 with VALUE 1000 gives 192,21,7,104, and VALUE 65535 gives 240,NUMBER,127,127.
    /// </summary>
    private void SOLVEZO_SENDANALOG( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE ) 
        { 
        CrestronString BUFFER;
        BUFFER  = new CrestronString( 4, this );
        
        
        __context__.SourceCodeLine = 620;
        // Bit 3 of byte 1 always stays clear, and that is how SOLVEZO_RX tells analog headers (&
        // 200 == 192) from serial headers (200..207).
        BUFFER  .UpdateValue ( Functions.Chr( (int)( ((VALUE >> 10) & 48) | (NUMBER >> 7) & 7 | 192 ) ) + Functions.Chr( (int)( NUMBER & 127 ) ) + Functions.Chr( (int)( (VALUE >> 7) & 127 ) ) + Functions.Chr( (int)( VALUE & 127 ) )  ) ; 
        __context__.SourceCodeLine = 621;
        SOLVEZO_TX (  __context__ , BUS, (CrestronString) BUFFER ) ; 
        
        }
        
    /// <summary>
    /// Encodes a serial frame: a header of 200 plus NUMBER bits 7..9, then the low 7 bits of
    /// NUMBER, then the escaped data, then a 255 terminator. Example: NUMBER 34 with "hi" gives
    /// 200,34,'h','i',255. Channel numbers can go up to 1023.
    /// </summary>
    private void SOLVEZO_SENDSERIAL( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , CrestronString DATA ) 
        { 
        CrestronString BUFFER;
        BUFFER  = new CrestronString( 515, this );
        
        
        __context__.SourceCodeLine = 626;
        BUFFER  .UpdateValue ( Functions.Chr( (int)( (NUMBER >> 7) & 7 | 200 ) ) + Functions.Chr( (int)( NUMBER & 127 ) ) + HELPER_SERIALESC (  __context__ , DATA) + Functions.Chr( 255 )  ) ; 
        __context__.SourceCodeLine = 627;
        SOLVEZO_TX (  __context__ , BUS, (CrestronString) BUFFER ) ; 
        
        }
        
    /// <summary>
    /// Reacts to a hallo received on the main bus. It marks the link as connected if it was
    /// connecting, and it refills HALLOCOUNTER so KEEPCONNECTION does not time the link out. Hallo
    /// bytes arriving on other buses have no effect.
    /// </summary>
    private void SOLVEZO_ONHALLO( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
        { 
        
        __context__.SourceCodeLine = 638;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BUS . ID == LBUS . ID ))  ) ) 
            { 
            __context__.SourceCodeLine = 639;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONNECTIONSTATUS == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 640;
                CONNECTIONSTATUS = (ushort) ( 2 ) ; 
                __context__.SourceCodeLine = 641;
                CONNECTED  .Value = (ushort) ( 1 ) ; 
                } 
            
            __context__.SourceCodeLine = 643;
            HALLOCOUNTER = (ushort) ( 5 ) ; 
            } 
        
        
        }
        
    /// <summary>
    /// Replays the state of every output to the main bus: relays 1..16 with their recorded type,
    /// DOUT as channels 17..20, AOUT as 21..24 and PWM as 25..32. This runs when a status-result
    /// byte (251) is received, and from SOLVEZO_ONSTATUSREQ.
    /// </summary>
    private void SOLVEZO_ONSTATUSRES( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
        { 
        ushort NUMBER = 0;
        
        
        __context__.SourceCodeLine = 650;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BUS . ID == LBUS . ID ))  ) ) 
            { 
            __context__.SourceCodeLine = 652;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)16; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( NUMBER  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (NUMBER  >= __FN_FORSTART_VAL__1) && (NUMBER  <= __FN_FOREND_VAL__1) ) : ( (NUMBER  <= __FN_FORSTART_VAL__1) && (NUMBER  >= __FN_FOREND_VAL__1) ) ; NUMBER  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 653;
                // Resends each relay in the form it was last sent: type 1 as a digital frame and
                // type 2 as an analog frame, with the value stored in LRELAY.
                switch ((int)((LRELAYTYPE[ NUMBER ])))
                
                    { 
                    case (int)1:
                        {
                            __context__.SourceCodeLine = 655;
                            SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( NUMBER ), (ushort)( LRELAY[ NUMBER ])) ; 
                            
                        }
                    
                    break; 
                    case (int)2:
                        {
                            __context__.SourceCodeLine = 658;
                            SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( NUMBER ), (ushort)( LRELAY[ NUMBER ])) ; 
                            
                        }
                    
                    break; 
                    } 
                
                
                __context__.SourceCodeLine = 652;
                } 
            
            __context__.SourceCodeLine = 664;
            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__2 = (ushort)4; 
            int __FN_FORSTEP_VAL__2 = (int)1; 
            for ( NUMBER  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (NUMBER  >= __FN_FORSTART_VAL__2) && (NUMBER  <= __FN_FOREND_VAL__2) ) : ( (NUMBER  <= __FN_FORSTART_VAL__2) && (NUMBER  >= __FN_FOREND_VAL__2) ) ; NUMBER  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 665;
                switch ((int)((LDOUTTYPE[ NUMBER ])))
                
                    { 
                    case (int)1:
                        {
                            __context__.SourceCodeLine = 667;
                            SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( (NUMBER + 16) ), (ushort)( LDOUT[ NUMBER ])) ; 
                            
                        }
                    
                    break; 
                    case (int)2:
                        {
                            __context__.SourceCodeLine = 670;
                            SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( (NUMBER + 16) ), (ushort)( LDOUT[ NUMBER ])) ; 
                            
                        }
                    
                    break; 
                    } 
                
                
                __context__.SourceCodeLine = 664;
                } 
            
            __context__.SourceCodeLine = 677;
            ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__3 = (ushort)4; 
            int __FN_FORSTEP_VAL__3 = (int)1; 
            for ( NUMBER  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (NUMBER  >= __FN_FORSTART_VAL__3) && (NUMBER  <= __FN_FOREND_VAL__3) ) : ( (NUMBER  <= __FN_FORSTART_VAL__3) && (NUMBER  >= __FN_FOREND_VAL__3) ) ; NUMBER  += (ushort)__FN_FORSTEP_VAL__3) 
                { 
                __context__.SourceCodeLine = 678;
                // AOUT and PWM have no recorded values, so the current analog input values are
                // read directly and always sent as analog frames.
                SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( (NUMBER + 20) ), (ushort)( AOUT[ NUMBER ]  .UshortValue )) ; 
                __context__.SourceCodeLine = 677;
                } 
            
            __context__.SourceCodeLine = 683;
            ushort __FN_FORSTART_VAL__4 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__4 = (ushort)8; 
            int __FN_FORSTEP_VAL__4 = (int)1; 
            for ( NUMBER  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (NUMBER  >= __FN_FORSTART_VAL__4) && (NUMBER  <= __FN_FOREND_VAL__4) ) : ( (NUMBER  <= __FN_FORSTART_VAL__4) && (NUMBER  >= __FN_FOREND_VAL__4) ) ; NUMBER  += (ushort)__FN_FORSTEP_VAL__4) 
                { 
                __context__.SourceCodeLine = 684;
                SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( (NUMBER + 24) ), (ushort)( PWM[ NUMBER ]  .UshortValue )) ; 
                __context__.SourceCodeLine = 683;
                } 
            
            } 
        
        
        }
        
    /// <summary>
    /// Answers a status request (253) from the main bus by sending every output's state followed by
    /// the status-result byte 251.
    /// </summary>
    private void SOLVEZO_ONSTATUSREQ( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
        { 
        
        __context__.SourceCodeLine = 693;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BUS . ID == LBUS . ID ))  ) ) 
            { 
            __context__.SourceCodeLine = 694;
            SOLVEZO_ONSTATUSRES (  __context__ , LBUS) ; 
            __context__.SourceCodeLine = 695;
            SOLVEZO_SENDSTATUSRES (  __context__ , LBUS) ; 
            } 
        
        
        }
        
    private void SOLVEZO_ONCLEAR( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
        { 
        
        __context__.SourceCodeLine = 702;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BUS . ID == LBUS . ID ))  ) ) 
            { 
            } 
        
        
        }
        
    /// <summary>
    /// Handles main-bus analog channels 25..32, passed in as 1..8. A value strictly between 16384
    /// and 16640 sets TSTAT to VALUE-16384, so 16400 gives 16. Any other value clears TSTAT and is
    /// written to TIN, so 2150 gives TIN 2150. Exactly 16384 therefore goes to TIN.
    /// </summary>
    private void ONTEMP( SplusExecutionContext __context__, ushort NUMBER , ushort VALUE ) 
        { 
        
        __context__.SourceCodeLine = 713;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( NUMBER )   &&   Functions.TestForTrue(  ( Functions.BoolToInt (NUMBER <= 8 ))  )))  ) ) 
            { 
            __context__.SourceCodeLine = 714;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue(  ( Functions.BoolToInt (VALUE > 16384 ))  )  &&   Functions.TestForTrue(  ( Functions.BoolToInt (VALUE < 16640 ))  )))  ) ) 
                { 
                __context__.SourceCodeLine = 715;
                TSTAT [ NUMBER]  .Value = (ushort) ( (VALUE - 16384) ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 717;
                TSTAT [ NUMBER]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 718;
                TIN [ NUMBER]  .Value = (ushort) ( VALUE ) ; 
                } 
            
            } 
        
        
        }
        
    /// <summary>
    /// Routes an incoming digital frame. From the main bus, channels 1..24 drive DIN and DINA, and
    /// channels above 40 go to the slave with 40 subtracted. From the slave bus, channel N goes to
    /// the main bus as N+40, so slave channel 3 becomes 43 and back.
    /// </summary>
    private void SOLVEZO_ONDIGITAL( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , ushort VALUE ) 
        { 
        ushort OUTPUT = 0;
        
        
        __context__.SourceCodeLine = 726;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS . ID == BUS . ID ))  ) ) 
            { 
            __context__.SourceCodeLine = 727;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue(  ( Functions.BoolToInt (NUMBER > 0 ))  )  &&   Functions.TestForTrue(  ( Functions.BoolToInt (NUMBER <= 24 ))  )))  ) ) 
                { 
                __context__.SourceCodeLine = 728;
                OUTPUT = (ushort) ( NUMBER ) ; 
                __context__.SourceCodeLine = 729;
                // Both outputs receive the value, so each input channel can be used as a digital
                // or an analog signal. Main-bus digital channels 25..40 have no route here and are
                // dropped.
                DINA [ OUTPUT]  .Value = (ushort) ( VALUE ) ; 
                __context__.SourceCodeLine = 730;
                DIN [ OUTPUT]  .Value = (ushort) ( VALUE ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 731;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 40 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 732;
                    SOLVEZO_SENDDIGITAL (  __context__ , SLAVEBUS, (ushort)( (NUMBER - 40) ), (ushort)( VALUE )) ; 
                    }
                
                }
            
            }
        
        else 
            { 
            __context__.SourceCodeLine = 734;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS . ID == SLAVEBUS . ID ))  ) ) 
                { 
                __context__.SourceCodeLine = 735;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 736;
                    SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( (NUMBER + 40) ), (ushort)( VALUE )) ; 
                    } 
                
                } 
            
            } 
        
        
        }
        
    /// <summary>
    /// Routes an incoming analog frame. It uses the same 1..24 and above-40 routes as the digital
    /// case, and main-bus channels 25..32 also go to ONTEMP. From the slave, channel N goes to the
    /// main bus as N+40.
    /// </summary>
    private void SOLVEZO_ONANALOG( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , ushort VALUE ) 
        { 
        ushort OUTPUT = 0;
        
        
        __context__.SourceCodeLine = 744;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS . ID == BUS . ID ))  ) ) 
            { 
            __context__.SourceCodeLine = 745;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue(  ( Functions.BoolToInt (NUMBER > 0 ))  )  &&   Functions.TestForTrue(  ( Functions.BoolToInt (NUMBER <= 24 ))  )))  ) ) 
                { 
                __context__.SourceCodeLine = 746;
                OUTPUT = (ushort) ( NUMBER ) ; 
                __context__.SourceCodeLine = 747;
                DINA [ OUTPUT]  .Value = (ushort) ( VALUE ) ; 
                __context__.SourceCodeLine = 748;
                // DIN is set from an analog value here, so any non-zero value turns the digital
                // output on.
                DIN [ OUTPUT]  .Value = (ushort) ( VALUE ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 750;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 40 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 751;
                    SOLVEZO_SENDANALOG (  __context__ , SLAVEBUS, (ushort)( (NUMBER - 40) ), (ushort)( VALUE )) ; 
                    }
                
                }
            
            __context__.SourceCodeLine = 756;
            // This test runs after the if/else above and on its own, but its range 25..32 overlaps
            // neither branch, so each channel takes at most one route.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue(  ( Functions.BoolToInt (NUMBER > 24 ))  )  &&   Functions.TestForTrue(  ( Functions.BoolToInt (NUMBER <= 32 ))  )))  ) ) 
                { 
                __context__.SourceCodeLine = 757;
                OUTPUT = (ushort) ( (NUMBER - 24) ) ; 
                __context__.SourceCodeLine = 758;
                ONTEMP (  __context__ , (ushort)( OUTPUT ), (ushort)( VALUE )) ; 
                } 
            
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 763;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS . ID == SLAVEBUS . ID ))  ) ) 
                { 
                __context__.SourceCodeLine = 764;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 765;
                    SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( (NUMBER + 40) ), (ushort)( VALUE )) ; 
                    } 
                
                } 
            
            } 
        
        
        }
        
    /// <summary>
    /// Routes an incoming serial frame. On the main bus, numbers above 40 go to the slave (minus
    /// 40) and 33..37 go to COM_RX[1..5]. Slave frames go to the main bus (plus 40). On CONFIGBUS,
    /// number 1 goes to CONFIG_RX and any other non-zero N goes to SLAVECONFIGBUS as N-1.
    /// SLAVECONFIGBUS sends N back as N+1.
    /// </summary>
    private void SOLVEZO_ONSERIAL( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , CrestronString DATA ) 
        { 
        ushort OUTPUT = 0;
        
        
        __context__.SourceCodeLine = 773;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS . ID == BUS . ID ))  ) ) 
            { 
            __context__.SourceCodeLine = 774;
            // Number 0 is handled earlier in SOLVEZO_RX as the tunnelled configuration stream, so
            // it is excluded from the forwarding test.
            if ( Functions.TestForTrue  ( ( Functions.Not( Functions.BoolToInt( NUMBER == 0 ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 777;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 40 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 778;
                    SOLVEZO_SENDSERIAL (  __context__ , SLAVEBUS, (ushort)( (NUMBER - 40) ), (CrestronString)( DATA )) ; 
                    } 
                
                } 
            
            __context__.SourceCodeLine = 783;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue(  ( Functions.BoolToInt (NUMBER > 32 ))  )  &&   Functions.TestForTrue(  ( Functions.BoolToInt (NUMBER <= 37 ))  )))  ) ) 
                { 
                __context__.SourceCodeLine = 784;
                OUTPUT = (ushort) ( (NUMBER - 32) ) ; 
                __context__.SourceCodeLine = 785;
                COM_RX [ OUTPUT]  .UpdateValue ( DATA  ) ; 
                } 
            
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 790;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS . ID == SLAVEBUS . ID ))  ) ) 
                { 
                __context__.SourceCodeLine = 791;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 792;
                    SOLVEZO_SENDSERIAL (  __context__ , BUS, (ushort)( (NUMBER + 40) ), (CrestronString)( DATA )) ; 
                    } 
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 794;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS . ID == CONFIGBUS . ID ))  ) ) 
                    {
                    __context__.SourceCodeLine = 795;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER == 1 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 796;
                        CONFIG_RX  .UpdateValue ( DATA  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 797;
                        if ( Functions.TestForTrue  ( ( NUMBER)  ) ) 
                            { 
                            __context__.SourceCodeLine = 798;
                            // Example: configuration serial 3 goes to the slave configuration bus
                            // as 2, and a reply on slave configuration serial 2 comes back as 3.
                            // Number 1 is kept for CONFIG_RX, so this mapping never produces 0.
                            SOLVEZO_SENDSERIAL (  __context__ , SLAVECONFIGBUS, (ushort)( (NUMBER - 1) ), (CrestronString)( DATA )) ; 
                            } 
                        
                        }
                    
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 800;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS . ID == SLAVECONFIGBUS . ID ))  ) ) 
                        {
                        __context__.SourceCodeLine = 801;
                        if ( Functions.TestForTrue  ( ( NUMBER)  ) ) 
                            { 
                            __context__.SourceCodeLine = 802;
                            SOLVEZO_SENDSERIAL (  __context__ , CONFIGBUS, (ushort)( (NUMBER + 1) ), (CrestronString)( DATA )) ; 
                            } 
                        
                        }
                    
                    }
                
                }
            
            }
        
        
        }
        
    /// <summary>
    /// Decodes the two header bytes collected in RXBUFFER, the reverse of SOLVEZO_SENDDIGITAL. For
    /// bytes 129,72, NUMBER = (1&lt;&lt;7)|72 = 200, and bit 5 is clear, so VALUE is 1.
    /// </summary>
    private void SOLVEZO_FIREDIGITAL( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        ushort NUMBER = 0;
        ushort VALUE = 0;
        
        
        __context__.SourceCodeLine = 816;
        NUMBER = (ushort) ( (((BUS . RXBUFFER[ 1 ] & 31) << 7) | BUS . RXBUFFER[ 2 ]) ) ; 
        __context__.SourceCodeLine = 817;
        VALUE = (ushort) ( Functions.Not( (BUS.RXBUFFER[ 1 ] >> 5) & 1 ) ) ; 
        __context__.SourceCodeLine = 819;
        SOLVEZO_ONDIGITAL (  __context__ , BUS, (ushort)( NUMBER ), (ushort)( VALUE )) ; 
        
        
        }
        
    /// <summary>
    /// Decodes a four-byte analog frame, the reverse of SOLVEZO_SENDANALOG. For 192,21,7,104,
    /// NUMBER is 21 and VALUE = 0 | (7&lt;&lt;7) | 104 = 1000.
    /// </summary>
    private void SOLVEZO_FIREANALOG( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        ushort NUMBER = 0;
        ushort VALUE = 0;
        
        
        __context__.SourceCodeLine = 826;
        NUMBER = (ushort) ( (((BUS . RXBUFFER[ 1 ] & 7) << 7) | BUS . RXBUFFER[ 2 ]) ) ; 
        __context__.SourceCodeLine = 827;
        VALUE = (ushort) ( (BUS.RXBUFFER[ 1 ] & 48) << 10 ) ; 
        __context__.SourceCodeLine = 828;
        VALUE = (ushort) ( (VALUE | BUS.RXBUFFER[ 3 ] << 7) ) ; 
        __context__.SourceCodeLine = 829;
        VALUE = (ushort) ( (VALUE | BUS.RXBUFFER[ 4 ]) ) ; 
        __context__.SourceCodeLine = 831;
        SOLVEZO_ONANALOG (  __context__ , BUS, (ushort)( NUMBER ), (ushort)( VALUE )) ; 
        
        
        }
        
    /// <summary>
    /// Takes the number from the two header bytes and delivers the unescaped payload collected so
    /// far. The caller clears RXBUFFERSTRING afterwards.
    /// </summary>
    private void SOLVEZO_FIRESERIAL( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        ushort NUMBER = 0;
        
        
        __context__.SourceCodeLine = 838;
        NUMBER = (ushort) ( (((BUS . RXBUFFER[ 1 ] & 7) << 7) | BUS . RXBUFFER[ 2 ]) ) ; 
        __context__.SourceCodeLine = 840;
        SOLVEZO_ONSERIAL (  __context__ , BUS, (ushort)( NUMBER ), (CrestronString)( BUS.RXBUFFERSTRING )) ; 
        
        }
        
    /// <summary>
    /// Byte-by-byte state machine for one bus. CTX 0 means idle, 1 means collecting header bytes
    /// into RXBUFFER (up to SIZE), 2 means collecting serial payload into RXBUFFERSTRING, and 3
    /// means the byte just seen was the escape 254. All of this state is kept in LBUS between
    /// calls, so frames may arrive split across any number of chunks.
    /// </summary>
    private void SOLVEZO_RX( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA ) 
        { 
        ushort I = 0;
        ushort RXBYTE = 0;
        
        ushort STATE = 0;
        ushort TIME = 0;
        ushort HANDLED = 0;
        
        
        __context__.SourceCodeLine = 849;
        // A frame whose terminator was lost would leave the parser in CTX 2 and swallow all later
        // bytes as payload. If more than 200 GetHSeconds units have passed since the last payload
        // activity, the frame is dropped. Otherwise the timestamp is refreshed, so the limit
        // applies to gaps rather than to whole frames.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS . CTX == 2 ))  ) ) 
            { 
            __context__.SourceCodeLine = 850;
            TIME = (ushort) ( Functions.GetHSeconds() ) ; 
            __context__.SourceCodeLine = 851;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (TIME - LBUS.TIMER) > 200 ))  ) ) 
                { 
                __context__.SourceCodeLine = 852;
                LBUS . CTX = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 853;
                LBUS . RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 855;
                LBUS . TIMER = (ushort) ( TIME ) ; 
                } 
            
            } 
        
        __context__.SourceCodeLine = 859;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)( Functions.Length( DATA ) ); 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        // Byte() is 1-based. An empty chunk runs no iterations but still gets the timeout check
        // above.
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 860;
            RXBYTE = (ushort) ( Byte( DATA , (int)( I ) ) ) ; 
            __context__.SourceCodeLine = 864;
            // Outside serial payload, any byte with bit 7 set starts a new frame and drops a
            // partial one, because every byte that follows a header has bit 7 clear. Inside
            // payload (CTX 2) raw bytes 128..253 are data, so this check is skipped there.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue(  ( Functions.BoolToInt (LBUS.CTX != 2 ))  )  &&   Functions.TestForTrue( (RXBYTE & 128)  )))  ) ) 
                { 
                __context__.SourceCodeLine = 865;
                LBUS . POS = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 868;
                // Bytes 248..255 are single-byte control messages: 250 hallo, 251 status result,
                // 252 clear and 253 status request. The others in that range are ignored, and the
                // parser goes back to idle.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (RXBYTE & 248) == 248 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 869;
                    LBUS . CTX = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 870;
                    STATE = (ushort) ( RXBYTE ) ; 
                    switch ((int)((STATE)))
                    
                        { 
                        case (int)250:
                            {
                                __context__.SourceCodeLine = 872;
                                SOLVEZO_ONHALLO (  __context__ , LBUS) ; 
                                
                            }
                        
                        break; 
                        case (int)251:
                            {
                                __context__.SourceCodeLine = 875;
                                SOLVEZO_ONSTATUSRES (  __context__ , LBUS) ; 
                                
                            }
                        
                        break; 
                        case (int)252:
                            {
                                __context__.SourceCodeLine = 878;
                                SOLVEZO_ONCLEAR (  __context__ , LBUS) ; 
                                
                            }
                        
                        break; 
                        case (int)253:
                            {
                                __context__.SourceCodeLine = 881;
                                SOLVEZO_ONSTATUSREQ (  __context__ , LBUS) ; 
                                
                            }
                        
                        break; 
                        } 
                    
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 887;
                    // Headers 128..191 are digital frames of two bytes.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (RXBYTE & 192) == 128 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 888;
                        LBUS . CTX = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 889;
                        LBUS . SIZE = (ushort) ( 2 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 892;
                        // Headers with bits 7 and 6 set and bit 3 clear, such as 192..199 or
                        // 240..247, are four-byte analog frames. Bytes 248..255 were already
                        // claimed by the control check above.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (RXBYTE & 200) == 192 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 893;
                            LBUS . CTX = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 894;
                            LBUS . SIZE = (ushort) ( 4 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 897;
                            // Headers 200..207 are serial frames. After their two header bytes,
                            // payload collection starts in CTX 2.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (RXBYTE & 248) == 200 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 898;
                                LBUS . CTX = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 899;
                                LBUS . SIZE = (ushort) ( 2 ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 901;
                                // Other headers with bit 3 set, such as 216..223, are not
                                // recognized. The parser goes idle and skips bytes until the next
                                // valid header.
                                LBUS . CTX = (ushort) ( 0 ) ; 
                                } 
                            
                            }
                        
                        }
                    
                    } 
                
                } 
            
            __context__.SourceCodeLine = 906;
            // CTX is read again after the header handling above, so a header byte is stored at
            // RXBUFFER[1] during the same pass, because POS was just reset to 0.
            STATE = (ushort) ( LBUS.CTX ) ; 
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (STATE == 2 ))  ) ) 
                { 
                __context__.SourceCodeLine = 910;
                switch ((int)((RXBYTE)))
                
                    { 
                    // An escape byte is not stored. The next byte decides which reserved value it
                    // stands for.
                    case (int)254:
                        {
                            __context__.SourceCodeLine = 912;
                            LBUS . CTX = (ushort) ( 3 ) ; 
                            
                        }
                    
                    break; 
                    // This is the frame terminator. Serial numbers 1..1023 are delivered through
                    // SOLVEZO_FIRESERIAL. Number 0 on the main bus or slave bus carries a nested
                    // byte stream, which is fed to CONFIGBUS or SLAVECONFIGBUS through this same
                    // method, using that bus's own parser state.
                    case (int)255:
                        {
                            __context__.SourceCodeLine = 916;
                            HANDLED = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 917;
                            // The number is non-zero when either the low 3 bits of header byte 1
                            // or header byte 2 is non-zero, which is the same as testing ((b1 & 7)
                            // << 7) | b2 != 0.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( LBUS.RXBUFFER[ 1 ] & 7 )   ||   Functions.TestForTrue(  ( LBUS.RXBUFFER[ 2 ])  )))  ) ) 
                                { 
                                __context__.SourceCodeLine = 918;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                __context__.SourceCodeLine = 919;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 922;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.Not( HANDLED ) )   &&   Functions.TestForTrue(  ( Functions.BoolToInt (LBUS . ID == BUS . ID ))  )))  ) ) 
                                { 
                                __context__.SourceCodeLine = 923;
                                SOLVEZO_RX (  __context__ , CONFIGBUS, (CrestronString)( LBUS.RXBUFFERSTRING )) ; 
                                __context__.SourceCodeLine = 924;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 928;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.Not( HANDLED ) )   &&   Functions.TestForTrue(  ( Functions.BoolToInt (LBUS . ID == SLAVEBUS . ID ))  )))  ) ) 
                                { 
                                __context__.SourceCodeLine = 929;
                                SOLVEZO_RX (  __context__ , SLAVECONFIGBUS, (CrestronString)( LBUS.RXBUFFERSTRING )) ; 
                                __context__.SourceCodeLine = 930;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 933;
                            // A frame with number 0 on a bus that has no tunnel, such as CONFIGBUS
                            // itself, is still delivered as serial number 0.
                            if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 934;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                } 
                            
                            __context__.SourceCodeLine = 936;
                            // Returns to idle and clears the payload, so the next frame starts
                            // empty.
                            LBUS . CTX = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 937;
                            LBUS . RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                            
                        }
                    
                    break; 
                    // Any other payload byte is appended. POS counts the two header bytes plus the
                    // payload, so the payload length is POS-2.
                    default: 
                    {
                        __context__.SourceCodeLine = 941;
                        LBUS . POS = (ushort) ( (LBUS.POS + 1) ) ; 
                        __context__.SourceCodeLine = 943;
                        LBUS . RXBUFFERSTRING  .UpdateValue ( LBUS . RXBUFFERSTRING + Functions.Chr( RXBYTE )  ) ; 
                        __context__.SourceCodeLine = 945;
                        // When 255 payload bytes have been collected (POS 257), they are delivered
                        // early through the same routes as a terminated frame. POS is then set
                        // back to 2 and collection continues in CTX 2. For example, a 300-byte
                        // payload arrives as 255 bytes and then 45 bytes.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (LBUS.POS - 2) >= 255 ))  ) ) 
                            {
                            __context__.SourceCodeLine = 947;
                            HANDLED = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 948;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( LBUS.RXBUFFER[ 1 ] & 7 )   ||   Functions.TestForTrue(  ( LBUS.RXBUFFER[ 2 ])  )))  ) ) 
                                { 
                                __context__.SourceCodeLine = 949;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                __context__.SourceCodeLine = 950;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 953;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.Not( HANDLED ) )   &&   Functions.TestForTrue(  ( Functions.BoolToInt (LBUS . ID == BUS . ID ))  )))  ) ) 
                                { 
                                __context__.SourceCodeLine = 954;
                                SOLVEZO_RX (  __context__ , CONFIGBUS, (CrestronString)( LBUS.RXBUFFERSTRING )) ; 
                                __context__.SourceCodeLine = 955;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 959;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.Not( HANDLED ) )   &&   Functions.TestForTrue(  ( Functions.BoolToInt (LBUS . ID == SLAVEBUS . ID ))  )))  ) ) 
                                { 
                                __context__.SourceCodeLine = 960;
                                SOLVEZO_RX (  __context__ , SLAVECONFIGBUS, (CrestronString)( LBUS.RXBUFFERSTRING )) ; 
                                __context__.SourceCodeLine = 961;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 964;
                            if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 965;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                } 
                            
                            __context__.SourceCodeLine = 967;
                            LBUS . POS = (ushort) ( 2 ) ; 
                            __context__.SourceCodeLine = 968;
                            LBUS . RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                            }
                        
                        
                    }
                    break; 
                    } 
                
                
                } 
            
            else 
                {
                // This state handles the byte after an escape: 0 puts back 254, 1 puts back 255,
                // and any other value returns to payload mode without storing anything.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (STATE == 3 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 975;
                    switch ((int)((RXBYTE)))
                    
                        { 
                        case (int)0:
                            {
                                __context__.SourceCodeLine = 977;
                                LBUS . POS = (ushort) ( (LBUS.POS + 1) ) ; 
                                __context__.SourceCodeLine = 979;
                                LBUS . RXBUFFERSTRING  .UpdateValue ( LBUS . RXBUFFERSTRING + Functions.Chr( 254 )  ) ; 
                                __context__.SourceCodeLine = 980;
                                LBUS . CTX = (ushort) ( 2 ) ; 
                                __context__.SourceCodeLine = 982;
                                // The restored byte counts toward the 255-byte limit, so an
                                // escaped byte can also trigger an early partial delivery.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (LBUS.POS - 2) >= 255 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 984;
                                    HANDLED = (ushort) ( 0 ) ; 
                                    __context__.SourceCodeLine = 985;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( LBUS.RXBUFFER[ 1 ] & 7 )   ||   Functions.TestForTrue(  ( LBUS.RXBUFFER[ 2 ])  )))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 986;
                                        SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                        __context__.SourceCodeLine = 987;
                                        HANDLED = (ushort) ( 1 ) ; 
                                        } 
                                    
                                    __context__.SourceCodeLine = 990;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.Not( HANDLED ) )   &&   Functions.TestForTrue(  ( Functions.BoolToInt (LBUS . ID == BUS . ID ))  )))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 991;
                                        SOLVEZO_RX (  __context__ , CONFIGBUS, (CrestronString)( LBUS.RXBUFFERSTRING )) ; 
                                        __context__.SourceCodeLine = 992;
                                        HANDLED = (ushort) ( 1 ) ; 
                                        } 
                                    
                                    __context__.SourceCodeLine = 996;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.Not( HANDLED ) )   &&   Functions.TestForTrue(  ( Functions.BoolToInt (LBUS . ID == SLAVEBUS . ID ))  )))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 997;
                                        SOLVEZO_RX (  __context__ , SLAVECONFIGBUS, (CrestronString)( LBUS.RXBUFFERSTRING )) ; 
                                        __context__.SourceCodeLine = 998;
                                        HANDLED = (ushort) ( 1 ) ; 
                                        } 
                                    
                                    __context__.SourceCodeLine = 1001;
                                    if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1002;
                                        SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                        } 
                                    
                                    __context__.SourceCodeLine = 1004;
                                    LBUS . POS = (ushort) ( 2 ) ; 
                                    __context__.SourceCodeLine = 1005;
                                    LBUS . RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                    } 
                                
                                
                            }
                        
                        break; 
                        case (int)1:
                            {
                                __context__.SourceCodeLine = 1010;
                                LBUS . POS = (ushort) ( (LBUS.POS + 1) ) ; 
                                __context__.SourceCodeLine = 1012;
                                LBUS . RXBUFFERSTRING  .UpdateValue ( LBUS . RXBUFFERSTRING + Functions.Chr( 255 )  ) ; 
                                __context__.SourceCodeLine = 1013;
                                LBUS . CTX = (ushort) ( 2 ) ; 
                                __context__.SourceCodeLine = 1015;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (LBUS.POS - 2) >= 255 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1017;
                                    HANDLED = (ushort) ( 0 ) ; 
                                    __context__.SourceCodeLine = 1018;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( LBUS.RXBUFFER[ 1 ] & 7 )   ||   Functions.TestForTrue(  ( LBUS.RXBUFFER[ 2 ])  )))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1019;
                                        SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                        __context__.SourceCodeLine = 1020;
                                        HANDLED = (ushort) ( 1 ) ; 
                                        } 
                                    
                                    __context__.SourceCodeLine = 1023;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.Not( HANDLED ) )   &&   Functions.TestForTrue(  ( Functions.BoolToInt (LBUS . ID == BUS . ID ))  )))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1024;
                                        SOLVEZO_RX (  __context__ , CONFIGBUS, (CrestronString)( LBUS.RXBUFFERSTRING )) ; 
                                        __context__.SourceCodeLine = 1025;
                                        HANDLED = (ushort) ( 1 ) ; 
                                        } 
                                    
                                    __context__.SourceCodeLine = 1029;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.Not( HANDLED ) )   &&   Functions.TestForTrue(  ( Functions.BoolToInt (LBUS . ID == SLAVEBUS . ID ))  )))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1030;
                                        SOLVEZO_RX (  __context__ , SLAVECONFIGBUS, (CrestronString)( LBUS.RXBUFFERSTRING )) ; 
                                        __context__.SourceCodeLine = 1031;
                                        HANDLED = (ushort) ( 1 ) ; 
                                        } 
                                    
                                    __context__.SourceCodeLine = 1034;
                                    if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1035;
                                        SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                        } 
                                    
                                    __context__.SourceCodeLine = 1037;
                                    LBUS . POS = (ushort) ( 2 ) ; 
                                    __context__.SourceCodeLine = 1038;
                                    LBUS . RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                    } 
                                
                                
                            }
                        
                        break; 
                        // Sets the parser back to idle without delivering anything. The partial
                        // payload stays in RXBUFFERSTRING until the next serial header clears it.
                        case (int)255:
                            {
                                __context__.SourceCodeLine = 1045;
                                LBUS . CTX = (ushort) ( 0 ) ; 
                                
                            }
                        
                        break; 
                        default: 
                        {
                            __context__.SourceCodeLine = 1049;
                            LBUS . CTX = (ushort) ( 2 ) ; 
                            
                        }
                        
                        break; 
                        } 
                    
                    
                    } 
                
                else 
                    {
                    // Header collection. Bytes are stored from RXBUFFER[1], and once POS reaches
                    // SIZE (2 for digital and serial, 4 for analog) the frame is dispatched again
                    // by the header kind saved in RXBUFFER[1].
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (STATE == 1 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1057;
                        LBUS . POS = (ushort) ( (LBUS.POS + 1) ) ; 
                        __context__.SourceCodeLine = 1058;
                        LBUS . RXBUFFER[ LBUS.POS ]  = (ushort) ( RXBYTE ) ; 
                        __context__.SourceCodeLine = 1061;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.POS >= LBUS.SIZE ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1064;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (LBUS.RXBUFFER[ 1 ] & 192) == 128 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1066;
                                SOLVEZO_FIREDIGITAL (  __context__ , LBUS) ; 
                                __context__.SourceCodeLine = 1067;
                                LBUS . CTX = (ushort) ( 0 ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1070;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (LBUS.RXBUFFER[ 1 ] & 200) == 192 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1072;
                                    SOLVEZO_FIREANALOG (  __context__ , LBUS) ; 
                                    __context__.SourceCodeLine = 1073;
                                    LBUS . CTX = (ushort) ( 0 ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 1076;
                                    // For serial frames only the header is complete at this point.
                                    // The parser moves to payload mode, clears the old payload and
                                    // starts the inactivity timer checked at the top of this
                                    // method.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (LBUS.RXBUFFER[ 1 ] & 248) == 200 ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1077;
                                        LBUS . CTX = (ushort) ( 2 ) ; 
                                        __context__.SourceCodeLine = 1078;
                                        LBUS . RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                        __context__.SourceCodeLine = 1081;
                                        LBUS . TIMER = (ushort) ( Functions.GetHSeconds() ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1084;
                                        LBUS . CTX = (ushort) ( 0 ) ; 
                                        } 
                                    
                                    }
                                
                                }
                            
                            } 
                        
                        } 
                    
                    }
                
                }
            
            __context__.SourceCodeLine = 859;
            } 
        
        
        }
        
    /// <summary>
    /// Keep-alive step, run once and then re-run through the KEEPWAIT callback while
    /// CONNECTIONSTATUS is above 0. Every step sends a hallo. While connecting it waits 20 units.
    /// While connected it waits HALLOCOUNTER*100 and counts down, so without replies the waits are
    /// 500, 400, 300, 200 and 100 before falling back to connecting.
    /// </summary>
    private void KEEPCONNECTION( SplusExecutionContext __context__ ) 
        { 
        ushort TIMER = 0;
        
        
        __context__.SourceCodeLine = 1116;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONNECTIONSTATUS > 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1117;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONNECTIONSTATUS == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 1118;
                TIMER = (ushort) ( 20 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1120;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (HALLOCOUNTER > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1121;
                    // HALLOCOUNTER is at most 5, so TIMER reaches at most 500 and cannot overflow
                    // the ushort.
                    TIMER = (ushort) ( (HALLOCOUNTER * 100) ) ; 
                    __context__.SourceCodeLine = 1122;
                    HALLOCOUNTER = (ushort) ( (HALLOCOUNTER - 1) ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1124;
                    // No hallo arrived during the whole countdown. The link counts as lost,
                    // CONNECTED goes low, and the fast 20-unit retry resumes until SOLVEZO_ONHALLO
                    // sees a reply.
                    CONNECTIONSTATUS = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 1125;
                    CONNECTED  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 1126;
                    TIMER = (ushort) ( 20 ) ; 
                    } 
                
                } 
            
            __context__.SourceCodeLine = 1129;
            SOLVEZO_SENDHALLO (  __context__ , BUS) ; 
            __context__.SourceCodeLine = 1130;
            // Only one wait with this name is scheduled at a time. The callback removes it before
            // calling back here, and DISCONNECTBUS cancels it by name.
            CreateWait ( "KEEPWAIT" , TIMER , KEEPWAIT_Callback ) ; 
            } 
        
        
        }
        
    /// <summary>
    /// Runs when the KEEPWAIT wait expires and starts the next keep-alive step, which schedules the
    /// wait again.
    /// </summary>
    public void KEEPWAIT_CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
                __context__.SourceCodeLine = 1131;
            KEEPCONNECTION (  __context__ ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
        
    /// <summary>
    /// Opens the connection only from state 0. For the socket transport it connects to the stored
    /// host and port. The state becomes "connecting" whether or not the socket is up yet, and the
    /// keep-alive loop starts right away.
    /// </summary>
    private void CONNECTBUS( SplusExecutionContext __context__ ) 
        { 
        
        __context__.SourceCodeLine = 1138;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONNECTIONSTATUS == 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1139;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (GCONNECTIONTYPE == 2 ))  ) ) 
                {
                __context__.SourceCodeLine = 1140;
                Functions.SocketConnectClient ( BUSSOCKET , HOSTADDRESS , (ushort)( HOSTPORT ) , (ushort)( 1 )) ; 
                }
            
            __context__.SourceCodeLine = 1142;
            CONNECTIONSTATUS = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1143;
            KEEPCONNECTION (  __context__ ) ; 
            } 
        
        
        }
        
    /// <summary>
    /// Marks the link as disconnected, lowers CONNECTED and cancels the pending keep-alive wait
    /// before closing the socket. Once the state is 0, KEEPCONNECTION does nothing if it is still
    /// called.
    /// </summary>
    private void DISCONNECTBUS( SplusExecutionContext __context__ ) 
        { 
        
        __context__.SourceCodeLine = 1148;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONNECTIONSTATUS > 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1149;
            CONNECTIONSTATUS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1150;
            CONNECTED  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1151;
            CancelWait ( "KEEPWAIT" ) ; 
            __context__.SourceCodeLine = 1152;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (GCONNECTIONTYPE == 2 ))  ) ) 
                {
                __context__.SourceCodeLine = 1153;
                Functions.SocketDisconnectClient ( BUSSOCKET ) ; 
                }
            
            } 
        
        
        }
        
    /// <summary>
    /// Parses "host:port". Example: "host:2000" gives a colon at position 5, so HOSTADDRESS becomes
    /// "host" and HOSTPORT becomes Atoi of the 4 characters after the colon, which is 2000. Without
    /// a colon the whole text is the host and the port is 1001. Any open connection is closed first
    /// and reopened only if CONNECT is still high.
    /// </summary>
    private void SETADDRESS( SplusExecutionContext __context__, CrestronString ADDRESS ) 
        { 
        ushort WASCONNECTED = 0;
        
        ushort POSITION = 0;
        
        
        __context__.SourceCodeLine = 1161;
        WASCONNECTED = (ushort) ( Functions.BoolToInt( CONNECTIONSTATUS > 0 ) ) ; 
        __context__.SourceCodeLine = 1162;
        if ( Functions.TestForTrue  ( ( WASCONNECTED)  ) ) 
            {
            __context__.SourceCodeLine = 1162;
            DISCONNECTBUS (  __context__ ) ; 
            }
        
        __context__.SourceCodeLine = 1164;
        POSITION = (ushort) ( Functions.Find( ":" , ADDRESS ) ) ; 
        __context__.SourceCodeLine = 1165;
        if ( Functions.TestForTrue  ( ( POSITION)  ) ) 
            { 
            __context__.SourceCodeLine = 1166;
            HOSTADDRESS  .UpdateValue ( Functions.Left( ADDRESS, (int)( (POSITION - 1) ) )  ) ; 
            __context__.SourceCodeLine = 1167;
            HOSTPORT = (ushort) ( Functions.Atoi( Functions.Mid( ADDRESS, (int)( (POSITION + 1) ) , (int)( (Functions.Length( ADDRESS ) - POSITION) ) ) ) ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1169;
            HOSTADDRESS  .UpdateValue ( ADDRESS  ) ; 
            __context__.SourceCodeLine = 1170;
            HOSTPORT = (ushort) ( 1001 ) ; 
            } 
        
        __context__.SourceCodeLine = 1173;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( WASCONNECTED )   &&   Functions.TestForTrue( CONNECT  .Value)  ))  ) ) 
            {
            __context__.SourceCodeLine = 1173;
            CONNECTBUS (  __context__ ) ; 
            }
        
        
        }
        
    /// <summary>
    /// Stores the transport type if it is 1 or 2 and ignores any other value. The disconnect and
    /// reconnect around it still happen, so an invalid value restarts the current link.
    /// </summary>
    private void SETCONNECTIONTYPE( SplusExecutionContext __context__, ushort CONNECTIONTYPE ) 
        { 
        ushort WASCONNECTED = 0;
        
        
        __context__.SourceCodeLine = 1179;
        WASCONNECTED = (ushort) ( Functions.BoolToInt( CONNECTIONSTATUS > 0 ) ) ; 
        __context__.SourceCodeLine = 1180;
        if ( Functions.TestForTrue  ( ( WASCONNECTED)  ) ) 
            {
            __context__.SourceCodeLine = 1180;
            DISCONNECTBUS (  __context__ ) ; 
            }
        
        __context__.SourceCodeLine = 1182;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue(  ( Functions.BoolToInt (CONNECTIONTYPE == 1 ))  )  ||   Functions.TestForTrue(  ( Functions.BoolToInt (CONNECTIONTYPE == 2 ))  )))  ) ) 
            { 
            __context__.SourceCodeLine = 1183;
            GCONNECTIONTYPE = (ushort) ( CONNECTIONTYPE ) ; 
            } 
        
        __context__.SourceCodeLine = 1186;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( WASCONNECTED )   &&   Functions.TestForTrue( CONNECT  .Value)  ))  ) ) 
            {
            __context__.SourceCodeLine = 1186;
            CONNECTBUS (  __context__ ) ; 
            }
        
        
        }
        
    /// <summary>
    /// Sends a relay channel as an analog frame (type 2) or a digital frame (any other type), and
    /// then records the value and type for status replies. The relay index itself is the bus
    /// channel.
    /// </summary>
    private void ONRELAY( SplusExecutionContext __context__, ushort NUMBER , ushort VALUE , ushort TYPE ) 
        { 
        ushort OUTPUT = 0;
        
        
        __context__.SourceCodeLine = 1191;
        OUTPUT = (ushort) ( NUMBER ) ; 
        __context__.SourceCodeLine = 1192;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TYPE == 2 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1192;
            SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( OUTPUT ), (ushort)( VALUE )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1192;
            SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( OUTPUT ), (ushort)( VALUE )) ; 
            } 
        
        __context__.SourceCodeLine = 1193;
        LRELAY [ NUMBER]  = (ushort) ( VALUE ) ; 
        __context__.SourceCodeLine = 1194;
        LRELAYTYPE [ NUMBER]  = (ushort) ( TYPE ) ; 
        
        
        }
        
    /// <summary>
    /// Same as ONRELAY for DOUT, but shifted to bus channels 17..20. The recorded arrays stay
    /// indexed 1..4.
    /// </summary>
    private void ONDOUT( SplusExecutionContext __context__, ushort NUMBER , ushort VALUE , ushort TYPE ) 
        { 
        ushort OUTPUT = 0;
        
        
        __context__.SourceCodeLine = 1201;
        OUTPUT = (ushort) ( (NUMBER + 16) ) ; 
        __context__.SourceCodeLine = 1202;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TYPE == 2 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1202;
            SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( OUTPUT ), (ushort)( VALUE )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1202;
            SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( OUTPUT ), (ushort)( VALUE )) ; 
            } 
        
        __context__.SourceCodeLine = 1203;
        LDOUT [ NUMBER]  = (ushort) ( VALUE ) ; 
        __context__.SourceCodeLine = 1204;
        LDOUTTYPE [ NUMBER]  = (ushort) ( TYPE ) ; 
        
        
        }
        
    /// <summary>
    /// Sends AOUT[1..4] as analog frames on bus channels 21..24. No value is stored, because status
    /// replies read the inputs directly.
    /// </summary>
    private void ONAOUT( SplusExecutionContext __context__, ushort NUMBER , ushort VALUE ) 
        { 
        ushort OUTPUT = 0;
        
        
        __context__.SourceCodeLine = 1212;
        OUTPUT = (ushort) ( (NUMBER + 20) ) ; 
        __context__.SourceCodeLine = 1213;
        SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( OUTPUT ), (ushort)( VALUE )) ; 
        
        
        }
        
    /// <summary>
    /// Sends PWM[1..8] as analog frames on bus channels 25..32, the same range the main bus reports
    /// back through ONTEMP.
    /// </summary>
    private void ONPWM( SplusExecutionContext __context__, ushort NUMBER , ushort VALUE ) 
        { 
        ushort OUTPUT = 0;
        
        
        __context__.SourceCodeLine = 1220;
        OUTPUT = (ushort) ( (NUMBER + 24) ) ; 
        __context__.SourceCodeLine = 1221;
        SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( OUTPUT ), (ushort)( VALUE )) ; 
        
        
        }
        
    /// <summary>
    /// Builds every signal, buffer, bus object and handler binding. It must finish before
    /// FunctionMain runs, because FunctionMain and all handlers use these objects.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        // Copies the host-name resolution setting from a new SocketInfo into the initial
        // parameters.
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Arrays get one extra slot because every channel index starts at 1: 16 relays need 17
        // slots, 4 DOUTs need 5, and 5 COM semaphores need 6.
        LRELAY  = new ushort[ 17 ];
        LRELAYTYPE  = new ushort[ 17 ];
        LDOUT  = new ushort[ 5 ];
        LDOUTTYPE  = new ushort[ 5 ];
        COMSEMAPHORE  = new ushort[ 6 ];
        HOSTADDRESS  = new CrestronString( 100, this );
        // Creates the TCP client with a 256-byte receive buffer, the same size as the chunks the
        // socket handler removes.
        BUSSOCKET  = new SplusTcpClient ( 256, this );
        // All four buses are separate objects, so each keeps its own parser state. Their IDs are
        // assigned in FunctionMain.
        BUS = new SOLVEZO_BUS_T( this, true );
        BUS .PopulateCustomAttributeList( false );
        
        SLAVEBUS = new SOLVEZO_BUS_T( this, true );
        SLAVEBUS .PopulateCustomAttributeList( false );
        
        CONFIGBUS = new SOLVEZO_BUS_T( this, true );
        CONFIGBUS .PopulateCustomAttributeList( false );
        
        SLAVECONFIGBUS = new SOLVEZO_BUS_T( this, true );
        SLAVECONFIGBUS .PopulateCustomAttributeList( false );
        
        CONNECT = new DigitalInput( CONNECT__DigitalInput__, this );
        m_DigitalInputList.Add( CONNECT__DigitalInput__, CONNECT );
        
        // Each loop creates array elements at 1..N, with signal index = base + i. Both the array
        // and the module's signal list need the element, so input events reach the handlers and
        // outputs can be driven.
        RELAY = new InOutArray<DigitalInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            RELAY[i+1] = new DigitalInput( RELAY__DigitalInput__ + i, RELAY__DigitalInput__, this );
            m_DigitalInputList.Add( RELAY__DigitalInput__ + i, RELAY[i+1] );
        }
        
        DOUT = new InOutArray<DigitalInput>( 4, this );
        for( uint i = 0; i < 4; i++ )
        {
            DOUT[i+1] = new DigitalInput( DOUT__DigitalInput__ + i, DOUT__DigitalInput__, this );
            m_DigitalInputList.Add( DOUT__DigitalInput__ + i, DOUT[i+1] );
        }
        
        CONNECTED = new DigitalOutput( CONNECTED__DigitalOutput__, this );
        m_DigitalOutputList.Add( CONNECTED__DigitalOutput__, CONNECTED );
        
        DIN = new InOutArray<DigitalOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            DIN[i+1] = new DigitalOutput( DIN__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( DIN__DigitalOutput__ + i, DIN[i+1] );
        }
        
        CONNECTIONTYPE = new AnalogInput( CONNECTIONTYPE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( CONNECTIONTYPE__AnalogSerialInput__, CONNECTIONTYPE );
        
        RELAYA = new InOutArray<AnalogInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            RELAYA[i+1] = new AnalogInput( RELAYA__AnalogSerialInput__ + i, RELAYA__AnalogSerialInput__, this );
            m_AnalogInputList.Add( RELAYA__AnalogSerialInput__ + i, RELAYA[i+1] );
        }
        
        DOUTA = new InOutArray<AnalogInput>( 4, this );
        for( uint i = 0; i < 4; i++ )
        {
            DOUTA[i+1] = new AnalogInput( DOUTA__AnalogSerialInput__ + i, DOUTA__AnalogSerialInput__, this );
            m_AnalogInputList.Add( DOUTA__AnalogSerialInput__ + i, DOUTA[i+1] );
        }
        
        PWM = new InOutArray<AnalogInput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            PWM[i+1] = new AnalogInput( PWM__AnalogSerialInput__ + i, PWM__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PWM__AnalogSerialInput__ + i, PWM[i+1] );
        }
        
        AOUT = new InOutArray<AnalogInput>( 4, this );
        for( uint i = 0; i < 4; i++ )
        {
            AOUT[i+1] = new AnalogInput( AOUT__AnalogSerialInput__ + i, AOUT__AnalogSerialInput__, this );
            m_AnalogInputList.Add( AOUT__AnalogSerialInput__ + i, AOUT[i+1] );
        }
        
        DINA = new InOutArray<AnalogOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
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
        
        // RX holds up to 4096 bytes, and the other input buffers hold 1024. The handlers drain
        // them 256 bytes at a time.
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
        
        
        // The wait callback is created once and reused for every KEEPWAIT that KEEPCONNECTION
        // schedules.
        KEEPWAIT_Callback = new WaitFunction( KEEPWAIT_CallbackFn );
        
        // All array elements share one handler, which uses GetLastModifiedArrayIndex to tell which
        // element changed.
        CONNECT.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONNECT_OnPush_0, false ) );
        CONNECT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( CONNECT_OnRelease_1, false ) );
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
        RX.OnSerialChange.Add( new InputChangeHandlerWrapper( RX_OnChange_10, false ) );
        BUSSOCKET.OnSocketReceive.Add( new SocketHandlerWrapper( BUSSOCKET_OnSocketReceive_11, false ) );
        SLAVE_TX.OnSerialChange.Add( new InputChangeHandlerWrapper( SLAVE_TX_OnChange_12, false ) );
        CONFIG_TX.OnSerialChange.Add( new InputChangeHandlerWrapper( CONFIG_TX_OnChange_13, false ) );
        for( uint i = 0; i < 5; i++ )
            COM_TX[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( COM_TX_OnChange_14, false ) );
            
        // Registers the memberless NVRAM structure as the module's NVRAM.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding to the base class. All setup
    /// happens in LogosSplusInitialize.
    /// </summary>
    public UserModuleClass_RHOMBUS_1_2_33_DIN_RCE_NORSANOR16 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, so integer-based code can test for null.
    /// </summary>
    public int IsNull( object obj )
    {
        if ( obj != null ) return 0; else return 1;
    }
    
}

}
