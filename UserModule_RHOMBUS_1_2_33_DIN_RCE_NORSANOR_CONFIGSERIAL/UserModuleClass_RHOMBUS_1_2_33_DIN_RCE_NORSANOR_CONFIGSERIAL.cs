/*
 * Bridges a module's signals to a byte-framed bus carried on the TX string output and the RX
 * buffer input, so that two global values and seven settings for each of five ports can be read
 * and written. Analog setter inputs fill ushort caches, and while WRITE is high those values are
 * encoded by SOLVEZO_SENDANALOG into four-byte frames; a DEFAULTS press and startup first copy
 * parameter defaults into the caches and outputs. RX_OnChange drains incoming bytes under a
 * counter-based semaphore into the SOLVEZO_RX state machine, whose state lives in BUS. Decoded
 * analog frames are routed by address to the matching outputs, while READING and WRITING stay high
 * during traffic until a retimed wait expires.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_RHOMBUS_1_2_33_DIN_RCE_NORSANOR_CONFIGSERIAL
{
    /// <summary>
    /// Module class. It is constructed with a name, a reference ID and an encoding, its signals are
    /// built in LogosSplusInitialize, and it starts in FunctionMain. Its event handlers run on
    /// signal changes and share BUS, the setting caches and RXSEMAPHORE.
    /// </summary>
    public class UserModuleClass_RHOMBUS_1_2_33_DIN_RCE_NORSANOR_CONFIGSERIAL : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Static, so one CCriticalSection is shared by every instance of this module class in the
        /// process, not one per module.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// Wraps CEvent so that its bool results come back as the integers 1 and 0, the truth
        /// values the rest of this class tests through Functions.TestForTrue.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            /// <summary>
            /// Returns 1 when the event's Wait reported success within timeOutInMs milliseconds and
            /// 0 when it reported failure, mirroring the bool from CEvent.Wait.
            /// </summary>
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        /// <summary>
        /// Applies the same bool-to-integer wrapping to CMutex. A WaitForMutex that returns 1 has
        /// to be matched by a ReleaseMutex from the same holder.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
        /// <summary>
        /// Turns a null check into 1 or 0 so the result can feed the integer conditions used here.
        /// Any non-null reference gives 0.
        /// </summary>
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }

        /// <summary>
        /// Declares no members, so the NVRAM structure assigned in LogosSplusInitialize holds
        /// nothing. Cached settings here live only in memory, and LOADDEFAULTS reloads them from
        /// the parameters at startup.
        /// </summary>
        [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : Crestron.Logos.SplusObjects.SplusStructureBase
        {

            public SplusNVRAM( Crestron.Logos.SplusObjects.SplusObject __caller__ ) : base( __caller__ ) {}


        }
        /// <summary>
        /// These constants tie each signal to its slot on the module. Digital inputs use slots 0 to
        /// 2 and digital outputs 0 to 1. Analog and string inputs share slots 0 to 37, with RX at
        /// 0, and analog and string outputs share slots 0 to 37, with TX at 0. Each port takes
        /// seven consecutive slots in the order mode, speed, parity, data bits, stop bits, flow
        /// control and encoding, so COMn's setters sit at 3 + 7 * (n - 1) through 9 + 7 * (n - 1).
        /// </summary>
        private const uint READ__DigitalInput__ = 0u;
        private const uint READING__DigitalOutput__ = 0u;
        private const uint WRITE__DigitalInput__ = 1u;
        private const uint WRITING__DigitalOutput__ = 1u;
        private const uint DEFAULTS__DigitalInput__ = 2u;
        private const uint RX__AnalogSerialInput__ = 0u;
        private const uint TX__AnalogSerialOutput__ = 0u;
        private const uint SETRHNETMODE__AnalogSerialInput__ = 1u;
        /// <summary>
        /// Parameter slots start at 10 and follow the same stride of seven per port, so COMn's
        /// default mode is slot 12 + 7 * (n - 1). For example, COM3's default mode is slot 26.
        /// </summary>
        private const uint DEFAULTRHNETMODE__Parameter__ = 10u;
        private const uint RHNETMODE__AnalogSerialOutput__ = 1u;
        private const uint SETCHAINMODE__AnalogSerialInput__ = 2u;
        private const uint DEFAULTCHAINMODE__Parameter__ = 11u;
        private const uint CHAINMODE__AnalogSerialOutput__ = 2u;
        private const uint COM1_SETMODE__AnalogSerialInput__ = 3u;
        private const uint COM1_DEFAULTMODE__Parameter__ = 12u;
        private const uint COM1_MODE__AnalogSerialOutput__ = 3u;
        private const uint COM1_SETSPEED__AnalogSerialInput__ = 4u;
        private const uint COM1_DEFAULTSPEED__Parameter__ = 13u;
        private const uint COM1_SPEED__AnalogSerialOutput__ = 4u;
        private const uint COM1_SETPARITY__AnalogSerialInput__ = 5u;
        private const uint COM1_DEFAULTPARITY__Parameter__ = 14u;
        private const uint COM1_PARITY__AnalogSerialOutput__ = 5u;
        private const uint COM1_SETDATABITS__AnalogSerialInput__ = 6u;
        private const uint COM1_DEFAULTDATABITS__Parameter__ = 15u;
        private const uint COM1_DATABITS__AnalogSerialOutput__ = 6u;
        private const uint COM1_SETSTOPBITS__AnalogSerialInput__ = 7u;
        private const uint COM1_DEFAULTSTOPBITS__Parameter__ = 16u;
        private const uint COM1_STOPBITS__AnalogSerialOutput__ = 7u;
        private const uint COM1_SETFLOWCONTROL__AnalogSerialInput__ = 8u;
        private const uint COM1_DEFAULTFLOWCONTROL__Parameter__ = 17u;
        private const uint COM1_FLOWCONTROL__AnalogSerialOutput__ = 8u;
        private const uint COM1_SETENCODING__AnalogSerialInput__ = 9u;
        private const uint COM1_DEFAULTENCODING__Parameter__ = 18u;
        private const uint COM1_ENCODING__AnalogSerialOutput__ = 9u;
        private const uint COM2_SETMODE__AnalogSerialInput__ = 10u;
        private const uint COM2_DEFAULTMODE__Parameter__ = 19u;
        private const uint COM2_MODE__AnalogSerialOutput__ = 10u;
        private const uint COM2_SETSPEED__AnalogSerialInput__ = 11u;
        private const uint COM2_DEFAULTSPEED__Parameter__ = 20u;
        private const uint COM2_SPEED__AnalogSerialOutput__ = 11u;
        private const uint COM2_SETPARITY__AnalogSerialInput__ = 12u;
        private const uint COM2_DEFAULTPARITY__Parameter__ = 21u;
        private const uint COM2_PARITY__AnalogSerialOutput__ = 12u;
        private const uint COM2_SETDATABITS__AnalogSerialInput__ = 13u;
        private const uint COM2_DEFAULTDATABITS__Parameter__ = 22u;
        private const uint COM2_DATABITS__AnalogSerialOutput__ = 13u;
        private const uint COM2_SETSTOPBITS__AnalogSerialInput__ = 14u;
        private const uint COM2_DEFAULTSTOPBITS__Parameter__ = 23u;
        private const uint COM2_STOPBITS__AnalogSerialOutput__ = 14u;
        private const uint COM2_SETFLOWCONTROL__AnalogSerialInput__ = 15u;
        private const uint COM2_DEFAULTFLOWCONTROL__Parameter__ = 24u;
        private const uint COM2_FLOWCONTROL__AnalogSerialOutput__ = 15u;
        private const uint COM2_SETENCODING__AnalogSerialInput__ = 16u;
        private const uint COM2_DEFAULTENCODING__Parameter__ = 25u;
        private const uint COM2_ENCODING__AnalogSerialOutput__ = 16u;
        private const uint COM3_SETMODE__AnalogSerialInput__ = 17u;
        private const uint COM3_DEFAULTMODE__Parameter__ = 26u;
        private const uint COM3_MODE__AnalogSerialOutput__ = 17u;
        private const uint COM3_SETSPEED__AnalogSerialInput__ = 18u;
        private const uint COM3_DEFAULTSPEED__Parameter__ = 27u;
        private const uint COM3_SPEED__AnalogSerialOutput__ = 18u;
        private const uint COM3_SETPARITY__AnalogSerialInput__ = 19u;
        private const uint COM3_DEFAULTPARITY__Parameter__ = 28u;
        private const uint COM3_PARITY__AnalogSerialOutput__ = 19u;
        private const uint COM3_SETDATABITS__AnalogSerialInput__ = 20u;
        private const uint COM3_DEFAULTDATABITS__Parameter__ = 29u;
        private const uint COM3_DATABITS__AnalogSerialOutput__ = 20u;
        private const uint COM3_SETSTOPBITS__AnalogSerialInput__ = 21u;
        private const uint COM3_DEFAULTSTOPBITS__Parameter__ = 30u;
        private const uint COM3_STOPBITS__AnalogSerialOutput__ = 21u;
        private const uint COM3_SETFLOWCONTROL__AnalogSerialInput__ = 22u;
        private const uint COM3_DEFAULTFLOWCONTROL__Parameter__ = 31u;
        private const uint COM3_FLOWCONTROL__AnalogSerialOutput__ = 22u;
        private const uint COM3_SETENCODING__AnalogSerialInput__ = 23u;
        private const uint COM3_DEFAULTENCODING__Parameter__ = 32u;
        private const uint COM3_ENCODING__AnalogSerialOutput__ = 23u;
        private const uint COM4_SETMODE__AnalogSerialInput__ = 24u;
        private const uint COM4_DEFAULTMODE__Parameter__ = 33u;
        private const uint COM4_MODE__AnalogSerialOutput__ = 24u;
        private const uint COM4_SETSPEED__AnalogSerialInput__ = 25u;
        private const uint COM4_DEFAULTSPEED__Parameter__ = 34u;
        private const uint COM4_SPEED__AnalogSerialOutput__ = 25u;
        private const uint COM4_SETPARITY__AnalogSerialInput__ = 26u;
        private const uint COM4_DEFAULTPARITY__Parameter__ = 35u;
        private const uint COM4_PARITY__AnalogSerialOutput__ = 26u;
        private const uint COM4_SETDATABITS__AnalogSerialInput__ = 27u;
        private const uint COM4_DEFAULTDATABITS__Parameter__ = 36u;
        private const uint COM4_DATABITS__AnalogSerialOutput__ = 27u;
        private const uint COM4_SETSTOPBITS__AnalogSerialInput__ = 28u;
        private const uint COM4_DEFAULTSTOPBITS__Parameter__ = 37u;
        private const uint COM4_STOPBITS__AnalogSerialOutput__ = 28u;
        private const uint COM4_SETFLOWCONTROL__AnalogSerialInput__ = 29u;
        private const uint COM4_DEFAULTFLOWCONTROL__Parameter__ = 38u;
        private const uint COM4_FLOWCONTROL__AnalogSerialOutput__ = 29u;
        private const uint COM4_SETENCODING__AnalogSerialInput__ = 30u;
        private const uint COM4_DEFAULTENCODING__Parameter__ = 39u;
        private const uint COM4_ENCODING__AnalogSerialOutput__ = 30u;
        private const uint COM5_SETMODE__AnalogSerialInput__ = 31u;
        private const uint COM5_DEFAULTMODE__Parameter__ = 40u;
        private const uint COM5_MODE__AnalogSerialOutput__ = 31u;
        private const uint COM5_SETSPEED__AnalogSerialInput__ = 32u;
        private const uint COM5_DEFAULTSPEED__Parameter__ = 41u;
        private const uint COM5_SPEED__AnalogSerialOutput__ = 32u;
        private const uint COM5_SETPARITY__AnalogSerialInput__ = 33u;
        private const uint COM5_DEFAULTPARITY__Parameter__ = 42u;
        private const uint COM5_PARITY__AnalogSerialOutput__ = 33u;
        private const uint COM5_SETDATABITS__AnalogSerialInput__ = 34u;
        private const uint COM5_DEFAULTDATABITS__Parameter__ = 43u;
        private const uint COM5_DATABITS__AnalogSerialOutput__ = 34u;
        private const uint COM5_SETSTOPBITS__AnalogSerialInput__ = 35u;
        private const uint COM5_DEFAULTSTOPBITS__Parameter__ = 44u;
        private const uint COM5_STOPBITS__AnalogSerialOutput__ = 35u;
        private const uint COM5_SETFLOWCONTROL__AnalogSerialInput__ = 36u;
        private const uint COM5_DEFAULTFLOWCONTROL__Parameter__ = 45u;
        private const uint COM5_FLOWCONTROL__AnalogSerialOutput__ = 36u;
        private const uint COM5_SETENCODING__AnalogSerialInput__ = 37u;
        private const uint COM5_DEFAULTENCODING__Parameter__ = 46u;
        private const uint COM5_ENCODING__AnalogSerialOutput__ = 37u;
        /// <summary>
        /// READ and WRITE fire push handlers, and their current levels are also read elsewhere.
        /// SOLVEZO_ONANALOG checks READ to decide whether to accept frames, and each setter checks
        /// WRITE to decide whether a change is sent at once.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput READ;
        /// <summary>
        /// Raised while a read is in progress. READ and each accepted analog frame set it, and it
        /// is cleared by a 251 status reply or by the READINGWAIT callback.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput READING;
        Crestron.Logos.SplusObjects.DigitalInput WRITE;
        /// <summary>
        /// Raised while frames are going out. SENDVALUES holds it high for a whole batch, and
        /// WRITINGWAIT clears it after single sends.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput WRITING;
        Crestron.Logos.SplusObjects.DigitalInput DEFAULTS;
        /// <summary>
        /// Buffered serial input. RX_OnChange removes its bytes in chunks of at most 256 and passes
        /// each chunk to SOLVEZO_RX.
        /// </summary>
        Crestron.Logos.SplusObjects.BufferInput RX;
        /// <summary>
        /// Every frame built by the SOLVEZO_SEND functions reaches the bus through this output, one
        /// string value per frame.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput TX;
        /// <summary>
        /// Each setting has three signals: an analog input that changes the cached value, a
        /// parameter that holds its default, and an analog output that shows the value last read
        /// back from the bus or loaded from the defaults.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput SETRHNETMODE;
        Crestron.Logos.SplusObjects.UShortParameter DEFAULTRHNETMODE;
        Crestron.Logos.SplusObjects.AnalogOutput RHNETMODE;
        Crestron.Logos.SplusObjects.AnalogInput SETCHAINMODE;
        Crestron.Logos.SplusObjects.UShortParameter DEFAULTCHAINMODE;
        Crestron.Logos.SplusObjects.AnalogOutput CHAINMODE;
        Crestron.Logos.SplusObjects.AnalogInput COM1_SETMODE;
        Crestron.Logos.SplusObjects.UShortParameter COM1_DEFAULTMODE;
        Crestron.Logos.SplusObjects.AnalogOutput COM1_MODE;
        Crestron.Logos.SplusObjects.AnalogInput COM1_SETSPEED;
        Crestron.Logos.SplusObjects.UShortParameter COM1_DEFAULTSPEED;
        Crestron.Logos.SplusObjects.AnalogOutput COM1_SPEED;
        Crestron.Logos.SplusObjects.AnalogInput COM1_SETPARITY;
        Crestron.Logos.SplusObjects.UShortParameter COM1_DEFAULTPARITY;
        Crestron.Logos.SplusObjects.AnalogOutput COM1_PARITY;
        Crestron.Logos.SplusObjects.AnalogInput COM1_SETDATABITS;
        Crestron.Logos.SplusObjects.UShortParameter COM1_DEFAULTDATABITS;
        Crestron.Logos.SplusObjects.AnalogOutput COM1_DATABITS;
        Crestron.Logos.SplusObjects.AnalogInput COM1_SETSTOPBITS;
        Crestron.Logos.SplusObjects.UShortParameter COM1_DEFAULTSTOPBITS;
        Crestron.Logos.SplusObjects.AnalogOutput COM1_STOPBITS;
        Crestron.Logos.SplusObjects.AnalogInput COM1_SETFLOWCONTROL;
        Crestron.Logos.SplusObjects.UShortParameter COM1_DEFAULTFLOWCONTROL;
        Crestron.Logos.SplusObjects.AnalogOutput COM1_FLOWCONTROL;
        Crestron.Logos.SplusObjects.AnalogInput COM1_SETENCODING;
        Crestron.Logos.SplusObjects.UShortParameter COM1_DEFAULTENCODING;
        Crestron.Logos.SplusObjects.AnalogOutput COM1_ENCODING;
        Crestron.Logos.SplusObjects.AnalogInput COM2_SETMODE;
        Crestron.Logos.SplusObjects.UShortParameter COM2_DEFAULTMODE;
        Crestron.Logos.SplusObjects.AnalogOutput COM2_MODE;
        Crestron.Logos.SplusObjects.AnalogInput COM2_SETSPEED;
        Crestron.Logos.SplusObjects.UShortParameter COM2_DEFAULTSPEED;
        Crestron.Logos.SplusObjects.AnalogOutput COM2_SPEED;
        Crestron.Logos.SplusObjects.AnalogInput COM2_SETPARITY;
        Crestron.Logos.SplusObjects.UShortParameter COM2_DEFAULTPARITY;
        Crestron.Logos.SplusObjects.AnalogOutput COM2_PARITY;
        Crestron.Logos.SplusObjects.AnalogInput COM2_SETDATABITS;
        Crestron.Logos.SplusObjects.UShortParameter COM2_DEFAULTDATABITS;
        Crestron.Logos.SplusObjects.AnalogOutput COM2_DATABITS;
        Crestron.Logos.SplusObjects.AnalogInput COM2_SETSTOPBITS;
        Crestron.Logos.SplusObjects.UShortParameter COM2_DEFAULTSTOPBITS;
        Crestron.Logos.SplusObjects.AnalogOutput COM2_STOPBITS;
        Crestron.Logos.SplusObjects.AnalogInput COM2_SETFLOWCONTROL;
        Crestron.Logos.SplusObjects.UShortParameter COM2_DEFAULTFLOWCONTROL;
        Crestron.Logos.SplusObjects.AnalogOutput COM2_FLOWCONTROL;
        Crestron.Logos.SplusObjects.AnalogInput COM2_SETENCODING;
        Crestron.Logos.SplusObjects.UShortParameter COM2_DEFAULTENCODING;
        Crestron.Logos.SplusObjects.AnalogOutput COM2_ENCODING;
        Crestron.Logos.SplusObjects.AnalogInput COM3_SETMODE;
        Crestron.Logos.SplusObjects.UShortParameter COM3_DEFAULTMODE;
        Crestron.Logos.SplusObjects.AnalogOutput COM3_MODE;
        Crestron.Logos.SplusObjects.AnalogInput COM3_SETSPEED;
        Crestron.Logos.SplusObjects.UShortParameter COM3_DEFAULTSPEED;
        Crestron.Logos.SplusObjects.AnalogOutput COM3_SPEED;
        Crestron.Logos.SplusObjects.AnalogInput COM3_SETPARITY;
        Crestron.Logos.SplusObjects.UShortParameter COM3_DEFAULTPARITY;
        Crestron.Logos.SplusObjects.AnalogOutput COM3_PARITY;
        Crestron.Logos.SplusObjects.AnalogInput COM3_SETDATABITS;
        Crestron.Logos.SplusObjects.UShortParameter COM3_DEFAULTDATABITS;
        Crestron.Logos.SplusObjects.AnalogOutput COM3_DATABITS;
        Crestron.Logos.SplusObjects.AnalogInput COM3_SETSTOPBITS;
        Crestron.Logos.SplusObjects.UShortParameter COM3_DEFAULTSTOPBITS;
        Crestron.Logos.SplusObjects.AnalogOutput COM3_STOPBITS;
        Crestron.Logos.SplusObjects.AnalogInput COM3_SETFLOWCONTROL;
        Crestron.Logos.SplusObjects.UShortParameter COM3_DEFAULTFLOWCONTROL;
        Crestron.Logos.SplusObjects.AnalogOutput COM3_FLOWCONTROL;
        Crestron.Logos.SplusObjects.AnalogInput COM3_SETENCODING;
        Crestron.Logos.SplusObjects.UShortParameter COM3_DEFAULTENCODING;
        Crestron.Logos.SplusObjects.AnalogOutput COM3_ENCODING;
        Crestron.Logos.SplusObjects.AnalogInput COM4_SETMODE;
        Crestron.Logos.SplusObjects.UShortParameter COM4_DEFAULTMODE;
        Crestron.Logos.SplusObjects.AnalogOutput COM4_MODE;
        Crestron.Logos.SplusObjects.AnalogInput COM4_SETSPEED;
        Crestron.Logos.SplusObjects.UShortParameter COM4_DEFAULTSPEED;
        Crestron.Logos.SplusObjects.AnalogOutput COM4_SPEED;
        Crestron.Logos.SplusObjects.AnalogInput COM4_SETPARITY;
        Crestron.Logos.SplusObjects.UShortParameter COM4_DEFAULTPARITY;
        Crestron.Logos.SplusObjects.AnalogOutput COM4_PARITY;
        Crestron.Logos.SplusObjects.AnalogInput COM4_SETDATABITS;
        Crestron.Logos.SplusObjects.UShortParameter COM4_DEFAULTDATABITS;
        Crestron.Logos.SplusObjects.AnalogOutput COM4_DATABITS;
        Crestron.Logos.SplusObjects.AnalogInput COM4_SETSTOPBITS;
        Crestron.Logos.SplusObjects.UShortParameter COM4_DEFAULTSTOPBITS;
        Crestron.Logos.SplusObjects.AnalogOutput COM4_STOPBITS;
        Crestron.Logos.SplusObjects.AnalogInput COM4_SETFLOWCONTROL;
        Crestron.Logos.SplusObjects.UShortParameter COM4_DEFAULTFLOWCONTROL;
        Crestron.Logos.SplusObjects.AnalogOutput COM4_FLOWCONTROL;
        Crestron.Logos.SplusObjects.AnalogInput COM4_SETENCODING;
        Crestron.Logos.SplusObjects.UShortParameter COM4_DEFAULTENCODING;
        Crestron.Logos.SplusObjects.AnalogOutput COM4_ENCODING;
        Crestron.Logos.SplusObjects.AnalogInput COM5_SETMODE;
        Crestron.Logos.SplusObjects.UShortParameter COM5_DEFAULTMODE;
        Crestron.Logos.SplusObjects.AnalogOutput COM5_MODE;
        Crestron.Logos.SplusObjects.AnalogInput COM5_SETSPEED;
        Crestron.Logos.SplusObjects.UShortParameter COM5_DEFAULTSPEED;
        Crestron.Logos.SplusObjects.AnalogOutput COM5_SPEED;
        Crestron.Logos.SplusObjects.AnalogInput COM5_SETPARITY;
        Crestron.Logos.SplusObjects.UShortParameter COM5_DEFAULTPARITY;
        Crestron.Logos.SplusObjects.AnalogOutput COM5_PARITY;
        Crestron.Logos.SplusObjects.AnalogInput COM5_SETDATABITS;
        Crestron.Logos.SplusObjects.UShortParameter COM5_DEFAULTDATABITS;
        Crestron.Logos.SplusObjects.AnalogOutput COM5_DATABITS;
        Crestron.Logos.SplusObjects.AnalogInput COM5_SETSTOPBITS;
        Crestron.Logos.SplusObjects.UShortParameter COM5_DEFAULTSTOPBITS;
        Crestron.Logos.SplusObjects.AnalogOutput COM5_STOPBITS;
        Crestron.Logos.SplusObjects.AnalogInput COM5_SETFLOWCONTROL;
        Crestron.Logos.SplusObjects.UShortParameter COM5_DEFAULTFLOWCONTROL;
        Crestron.Logos.SplusObjects.AnalogOutput COM5_FLOWCONTROL;
        Crestron.Logos.SplusObjects.AnalogInput COM5_SETENCODING;
        Crestron.Logos.SplusObjects.UShortParameter COM5_DEFAULTENCODING;
        Crestron.Logos.SplusObjects.AnalogOutput COM5_ENCODING;
        Crestron.Logos.SplusObjects.SplusTcpClient BUSSOCKET;
        /// <summary>
        /// Shared bus context. ID is the value the SOLVEZO_ helpers compare against, and the
        /// receiver keeps its parse state (CTX, POS, SIZE, TIMER) and frame bytes (RXBUFFER,
        /// RXBUFFERSTRING) here between RX events, so a frame may arrive split over several chunks.
        /// </summary>
        SOLVEZO_BUS_T BUS;
        /// <summary>
        /// Cached global values that SENDRHNETMODEFUNCTION and SENDCHAINMODEFUNCTION send to analog
        /// addresses 3 and 1. LOADDEFAULTS and the SETRHNETMODE and SETCHAINMODE handlers write
        /// them.
        /// </summary>
        ushort GRHNETMODE = 0;
        ushort GCHAINMODE = 0;
        /// <summary>
        /// Per-port caches indexed by port number 1 to 5. LogosSplusInitialize gives them 6 slots,
        /// and no code here writes slot 0.
        /// </summary>
        ushort [] SERIALMODE;
        ushort [] SERIALSPEED;
        ushort [] SERIALPARITY;
        ushort [] SERIALDATABITS;
        ushort [] SERIALSTOPBITS;
        ushort [] SERIALFLOWCONTROL;
        ushort [] SERIALENCODING;
        /// <summary>
        /// Semaphore state for RX_OnChange. 0 means idle, 1 means draining, 2 means more data
        /// arrived while draining, 3 means a mode-3 caller is waiting, and 4 means a pass just
        /// ended with no new work.
        /// </summary>
        ushort RXSEMAPHORE = 0;
        /// <summary>
        /// Delegates bound in LogosSplusInitialize and handed to CreateWait for the READINGWAIT and
        /// WRITINGWAIT timers.
        /// </summary>
        Crestron.Logos.SplusObjects.SplusObject.WaitFunction READINGWAIT_Callback;
        Crestron.Logos.SplusObjects.SplusObject.WaitFunction WRITINGWAIT_Callback;
        SplusNVRAM _SplusNVRAM = null;
        /// <summary>
        /// Waits for the semaphore to become free, then claims it with 1. Each pass writes 3, so
        /// the holder's next SEMAPHORE_END takes its default branch (to 4) and its next
        /// SEMAPHORE_BEGIN releases the semaphore (to 0, returning 0), which ends this loop. After
        /// 100 passes the loop stops and claims the semaphore anyway.
        /// </summary>
        private void SEMAPHORE_WAIT0 (Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ref ushort SEMAPHORE)
        {
            ushort TIMEOUT = 0;
            
            
            __context__.SourceCodeLine = 523;
            TIMEOUT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 524;
            // Runs while the semaphore is non-zero and fewer than 100 passes have gone by. A
            // semaphore that is already 0 skips the loop entirely.
            while ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( Crestron.Logos.SplusLibrary.Functions.TestForTrue ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( SEMAPHORE != 0 ) ) && Crestron.Logos.SplusLibrary.Functions.TestForTrue ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( TIMEOUT < 100 ) ) ))  ) 
                { 
                __context__.SourceCodeLine = 525;
                // Marks that a waiter exists, so the holder's SEMAPHORE_END or SEMAPHORE_BEGIN
                // sees 3 instead of 1 or 2 and winds its pass down.
                SEMAPHORE = (ushort) ( 3 ) ; 
                __context__.SourceCodeLine = 526;
                // Each pass yields for Delay(1), so at most 100 such delays pass before the limit.
                Functions.Delay (  (int) ( 1 ) ) ; 
                __context__.SourceCodeLine = 527;
                TIMEOUT = (ushort) ( (TIMEOUT + 1) ) ; 
                __context__.SourceCodeLine = 524;
                } 
            
            __context__.SourceCodeLine = 529;
            // Claims the semaphore both when it reached 0 and when TIMEOUT reached 100.
            SEMAPHORE = (ushort) ( 1 ) ; 
            
            
        }
        
    /// <summary>
    /// Forces the semaphore back to idle. RX_OnChange calls this after an exception, because a
    /// drain interrupted while holding state 1 or 2 would otherwise make every later RX event
    /// return at once.
    /// </summary>
    private void SEMAPHORE_INIT (  SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
        { 
        
        __context__.SourceCodeLine = 533;
        SEMAPHORE = (ushort) ( 0 ) ; 
        
        }
        
    /// <summary>
    /// Decides whether the caller may run the guarded block, returning 1 to enter and 0 to stop.
    /// MODE sets what happens when someone already holds it (state 1): mode 1 declines, mode 2
    /// records pending work (state 2) and declines, and mode 3 waits in SEMAPHORE_WAIT0 and then
    /// enters. Example in mode 2: handler A finds 0, sets 1 and drains. Handler B finds 1, sets 2
    /// and returns 0. A's SEMAPHORE_END turns 2 into 0, and A's next BEGIN finds 0 and drains
    /// again.
    /// </summary>
    private ushort SEMAPHORE_BEGIN (  SplusExecutionContext __context__, ref ushort SEMAPHORE, ushort MODE ) 
        { 
        ushort RETURN = 0;
        
        
        __context__.SourceCodeLine = 539;
        switch ((int) SEMAPHORE)
        
            { 
            // Free, so the caller takes it and enters.
            case 0 : 
                { 
                __context__.SourceCodeLine = 541;
                SEMAPHORE = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 542;
                RETURN = (ushort) ( 1 ) ; 
                break ; 
                }
            
            case 1 : 
                { 
                __context__.SourceCodeLine = 545;
                // MODE is read only in state 1. A MODE outside 1 to 3 returns 0 here and leaves
                // the state at 1.
                switch ((int) MODE)
                
                    { 
                    // Mode 1 refuses without leaving a mark, so the holder will not loop again for
                    // this caller.
                    case 1 : 
                        { 
                        __context__.SourceCodeLine = 547;
                        RETURN = (ushort) ( 0 ) ; 
                        break ; 
                        }
                    
                    // Mode 2 is the one RX_OnChange uses. State 2 tells the holder's SEMAPHORE_END
                    // that another drain pass is needed.
                    case 2 : 
                        { 
                        __context__.SourceCodeLine = 550;
                        SEMAPHORE = (ushort) ( 2 ) ; 
                        __context__.SourceCodeLine = 551;
                        RETURN = (ushort) ( 0 ) ; 
                        break ; 
                        }
                    
                    // Mode 3 blocks in SEMAPHORE_WAIT0, which returns with the semaphore set to 1
                    // and owned by this caller.
                    case 3 : 
                        { 
                        __context__.SourceCodeLine = 554;
                        SEMAPHORE_WAIT0 (  __context__, ref SEMAPHORE ) ; 
                        __context__.SourceCodeLine = 555;
                        RETURN = (ushort) ( 1 ) ; 
                        break ; 
                        }
                    
                    } 
                
                break ; 
                }
            
            // Pending work is already recorded. One record is enough, because the holder makes one
            // more pass however many callers arrived.
            case 2 : 
                { 
                __context__.SourceCodeLine = 560;
                RETURN = (ushort) ( 0 ) ; 
                break ; 
                }
            
            // A caller is already waiting. This caller joins the wait in SEMAPHORE_WAIT0 and
            // enters once it returns.
            case 3 : 
                { 
                __context__.SourceCodeLine = 563;
                SEMAPHORE_WAIT0 (  __context__, ref SEMAPHORE ) ; 
                __context__.SourceCodeLine = 564;
                RETURN = (ushort) ( 1 ) ; 
                break ; 
                }
            
            // State 4 and any unexpected value land here. State 4 is what SEMAPHORE_END leaves
            // after a pass with no new work, so this branch is how the holder's loop ends: the
            // state goes to 0 and the caller gets 0.
            default : 
                { 
                __context__.SourceCodeLine = 567;
                SEMAPHORE = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 568;
                RETURN = (ushort) ( 0 ) ; 
                break ; 
                }
            
            } 
        
        __context__.SourceCodeLine = 571;
        return (ushort)( RETURN) ; 
        
        }
        
    /// <summary>
    /// The holder calls this after each drain pass. If work arrived meanwhile (state 2), the state
    /// resets to 0 so the following SEMAPHORE_BEGIN enters again. Otherwise the state becomes 4,
    /// which that BEGIN turns into 0 with a 0 return. A pass with no interruption therefore moves
    /// the state 0 -&gt; 1 -&gt; 4 -&gt; 0 across BEGIN, END and BEGIN.
    /// </summary>
    private void SEMAPHORE_END (  SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
        { 
        
        __context__.SourceCodeLine = 575;
        switch ((int) SEMAPHORE)
        
            { 
            // Work arrived during the pass. State 0 lets the holder's next SEMAPHORE_BEGIN take
            // the semaphore again and drain once more.
            case 2 : 
                { 
                __context__.SourceCodeLine = 577;
                SEMAPHORE = (ushort) ( 0 ) ; 
                break ; 
                }
            
            // No new work (state 1) or a waiter present (state 3). State 4 makes the holder's next
            // SEMAPHORE_BEGIN release the semaphore and stop.
            default : 
                { 
                __context__.SourceCodeLine = 580;
                SEMAPHORE = (ushort) ( 4 ) ; 
                break ; 
                }
            
            } 
        
        
        }
        
    private ushort SEMAPHORE_CONTINUE (  SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
        { 
        ushort RETURN = 0;
        
        
        __context__.SourceCodeLine = 590;
        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( SEMAPHORE == 2 ))  ) 
            { 
            __context__.SourceCodeLine = 591;
            SEMAPHORE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 592;
            RETURN = (ushort) ( 1 ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 594;
            RETURN = (ushort) ( 0 ) ; 
            } 
        
        __context__.SourceCodeLine = 597;
        return (ushort)( RETURN) ; 
        
        }
        
    private void HELPER_DATATRACE (  SplusExecutionContext __context__, CrestronString NAME , CrestronString DATA ) 
        { 
        CrestronString TRACE;
        TRACE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
        
        CrestronString HEXBYTE;
        HEXBYTE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
        
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 669;
        MakeString ( TRACE , "" ) ; 
        __context__.SourceCodeLine = 670;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Length( DATA ) ) ;
        int __FN_FORSTEP_VAL__1 = (int) ( 1 ) ;
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 671;
            MakeString ( HEXBYTE , "{0:x2}", (ushort)Byte( DATA , (int)( I ) ) ) ; 
            __context__.SourceCodeLine = 672;
            TRACE  .UpdateValue ( TRACE + HEXBYTE  ) ; 
            __context__.SourceCodeLine = 670;
            } 
        
        __context__.SourceCodeLine = 674;
        
        
        }
        
    /// <summary>
    /// Escapes the two bytes the receiver treats specially inside a serial payload: each 254
    /// becomes 254 0 and each 255 becomes 254 1, which the CTX 3 branch of SOLVEZO_RX turns back.
    /// It walks from one special byte to the next, copying the plain run before each one and then
    /// its escape pair, and finally copies the tail. Example: bytes 65 254 66 stop first at
    /// position 2, copy 65, add 254 0, restart at 3, find nothing more, and copy the last byte, 66.
    /// </summary>
    private CrestronString HELPER_SERIALESC (  SplusExecutionContext __context__, CrestronString DATA ) 
        { 
        ushort STARTPOSITION = 0;
        
        ushort ENDPOSITION = 0;
        
        ushort ESCPOSITIONESC = 0;
        
        ushort ESCPOSITIONEOD = 0;
        
        ushort LENGTH = 0;
        
        CrestronString RETURN;
        RETURN  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 515, this );
        
        
        __context__.SourceCodeLine = 681;
        STARTPOSITION = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 682;
        // Find returns 1-based positions and 0 when the byte is absent, and the loop below uses 0
        // as its stop value.
        ESCPOSITIONESC = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( Crestron.Logos.SplusLibrary.Functions.Chr( 254 ) , DATA ) ) ; 
        __context__.SourceCodeLine = 683;
        ESCPOSITIONEOD = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( Crestron.Logos.SplusLibrary.Functions.Chr( 255 ) , DATA ) ) ; 
        __context__.SourceCodeLine = 684;
        // The nearer of the two special bytes is the next stop. When only one is present, its
        // non-zero position is taken.
        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt (Crestron.Logos.SplusLibrary.Functions.TestForTrue ( ESCPOSITIONESC ) && Crestron.Logos.SplusLibrary.Functions.TestForTrue( ESCPOSITIONEOD ) ))  ) 
            { 
            __context__.SourceCodeLine = 685;
            ENDPOSITION = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Min( (int)ESCPOSITIONESC, (int)ESCPOSITIONEOD ) ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 686;
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ESCPOSITIONESC )  ) 
                {
                __context__.SourceCodeLine = 687;
                ENDPOSITION = (ushort) ( ESCPOSITIONESC ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 689;
                ENDPOSITION = (ushort) ( ESCPOSITIONEOD ) ; 
                } 
            
            } 
        
        __context__.SourceCodeLine = 691;
        MakeString ( RETURN , "" ) ; 
        __context__.SourceCodeLine = 692;
        // ENDPOSITION is 0 once no special byte remains at or after STARTPOSITION.
        while ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ENDPOSITION )  ) 
            { 
            __context__.SourceCodeLine = 693;
            // Copies the ENDPOSITION - STARTPOSITION plain bytes before the special byte. This is
            // 0 bytes when two special bytes are adjacent.
            RETURN  .UpdateValue ( RETURN + Crestron.Logos.SplusLibrary.Functions.Mid( DATA , (int)( STARTPOSITION ) , (int)( (ENDPOSITION - STARTPOSITION) ) )  ) ; 
            __context__.SourceCodeLine = 694;
            // Equality with ESCPOSITIONESC shows which kind of byte stopped the scan. The two
            // positions cannot both be non-zero and equal, because one position holds one byte.
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( ENDPOSITION == ESCPOSITIONESC ))  ) 
                { 
                __context__.SourceCodeLine = 695;
                // 254 followed by 0 stands for a literal 254.
                RETURN  .UpdateValue ( RETURN + Crestron.Logos.SplusLibrary.Functions.Chr( 254 ) + Crestron.Logos.SplusLibrary.Functions.Chr( 0 )  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 697;
                // 254 followed by 1 stands for a literal 255.
                RETURN  .UpdateValue ( RETURN + Crestron.Logos.SplusLibrary.Functions.Chr( 254 ) + Crestron.Logos.SplusLibrary.Functions.Chr( 1 )  ) ; 
                } 
            
            __context__.SourceCodeLine = 699;
            // Resumes after the special byte, which has already been written out as its two-byte
            // pair.
            STARTPOSITION = (ushort) ( (ENDPOSITION + 1) ) ; 
            __context__.SourceCodeLine = 700;
            // Both searches restart at STARTPOSITION, so positions already handled are not found
            // again.
            ESCPOSITIONESC = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( Crestron.Logos.SplusLibrary.Functions.Chr( 254 ) , DATA , (int)( STARTPOSITION ) ) ) ; 
            __context__.SourceCodeLine = 701;
            ESCPOSITIONEOD = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( Crestron.Logos.SplusLibrary.Functions.Chr( 255 ) , DATA , (int)( STARTPOSITION ) ) ) ; 
            __context__.SourceCodeLine = 702;
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt (Crestron.Logos.SplusLibrary.Functions.TestForTrue ( ESCPOSITIONESC ) && Crestron.Logos.SplusLibrary.Functions.TestForTrue( ESCPOSITIONEOD ) ))  ) 
                { 
                __context__.SourceCodeLine = 703;
                ENDPOSITION = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Min( (int)ESCPOSITIONESC, (int)ESCPOSITIONEOD ) ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 704;
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ESCPOSITIONESC )  ) 
                    {
                    __context__.SourceCodeLine = 705;
                    ENDPOSITION = (ushort) ( ESCPOSITIONESC ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 707;
                    ENDPOSITION = (ushort) ( ESCPOSITIONEOD ) ; 
                    } 
                
                } 
            
            __context__.SourceCodeLine = 692;
            } 
        
        __context__.SourceCodeLine = 710;
        // Length of the tail after the last special byte. With no special bytes STARTPOSITION is
        // still 1, so the whole of DATA is copied. An empty DATA gives 0 + 1 - 1 = 0.
        LENGTH = (ushort) ( ((Crestron.Logos.SplusLibrary.Functions.Length( DATA ) + 1) - STARTPOSITION) ) ; 
        __context__.SourceCodeLine = 711;
        RETURN  .UpdateValue ( RETURN + Crestron.Logos.SplusLibrary.Functions.Right( DATA , (int)( LENGTH ) )  ) ; 
        __context__.SourceCodeLine = 712;
        return ( RETURN ) ; 
        
        }
        
    /// <summary>
    /// Writes a finished frame to TX when the given bus has the same ID as this module's BUS.
    /// Callers pass BUS itself or the bus that arrived through SOLVEZO_RX.
    /// </summary>
    private void SOLVEZO_TX (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA ) 
        { 
        CrestronString LOCALBUFFER;
        LOCALBUFFER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 515, this );
        
        
        __context__.SourceCodeLine = 723;
        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( LBUS.ID == BUS.ID ))  ) 
            { 
            __context__.SourceCodeLine = 725;
            // The whole frame goes out as one TX update.
            TX  .UpdateValue ( DATA  ) ; 
            __context__.SourceCodeLine = 726;
            
            __context__.SourceCodeLine = 729;
            
            } 
        
        __context__.SourceCodeLine = 741;
        
        __context__.SourceCodeLine = 747;
        
        __context__.SourceCodeLine = 765;
        
        
        }
        
    /// <summary>
    /// Single-byte control frames: 250 here, and 252, 253 and 251 below. All four fall in 248 to
    /// 255, which SOLVEZO_RX treats as a complete one-byte frame, so none of them needs a length or
    /// a terminator.
    /// </summary>
    private void SOLVEZO_SENDHALLO (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        
        __context__.SourceCodeLine = 778;
        SOLVEZO_TX (  __context__ , BUS, (CrestronString)( Crestron.Logos.SplusLibrary.Functions.Chr( 250 ) )) ; 
        
        
        }
        
    /// <summary>
    /// Sends 252, which SOLVEZO_RX on a receiving side dispatches to SOLVEZO_ONCLEAR.
    /// </summary>
    private void SOLVEZO_SENDCLEAR (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        
        __context__.SourceCodeLine = 782;
        SOLVEZO_TX (  __context__ , BUS, (CrestronString)( Crestron.Logos.SplusLibrary.Functions.Chr( 252 ) )) ; 
        
        
        }
        
    /// <summary>
    /// Sends 253. A peer running this receiver answers with 251 through SOLVEZO_ONSTATUSREQ, and a
    /// READ press starts a read with it.
    /// </summary>
    private void SOLVEZO_SENDSTATUSREQ (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        
        __context__.SourceCodeLine = 786;
        SOLVEZO_TX (  __context__ , BUS, (CrestronString)( Crestron.Logos.SplusLibrary.Functions.Chr( 253 ) )) ; 
        
        
        }
        
    /// <summary>
    /// Sends 251, the reply that SOLVEZO_ONSTATUSRES uses to clear READING.
    /// </summary>
    private void SOLVEZO_SENDSTATUSRES (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
        { 
        
        __context__.SourceCodeLine = 790;
        SOLVEZO_TX (  __context__ , BUS, (CrestronString)( Crestron.Logos.SplusLibrary.Functions.Chr( 251 ) )) ; 
        
        
        }
        
    /// <summary>
    /// Builds a two-byte digital frame. Byte 1 has bit 7 set, bit 6 clear, bit 5 holding the
    /// inverted low bit of VALUE, and bits 0 to 4 holding NUMBER / 128. Byte 2 holds NUMBER % 128.
    /// Example: NUMBER 3 with VALUE 1 gives 128 and 3, and with VALUE 0 gives 160 and 3. Because of
    /// % 32, NUMBER above 4095 wraps.
    /// </summary>
    private void SOLVEZO_SENDDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE ) 
        { 
        CrestronString SOLVEZO_TX__DOLLAR__DATA;
        SOLVEZO_TX__DOLLAR__DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
        
        
        __context__.SourceCodeLine = 795;
        // 65535 ^ VALUE inverts VALUE, & 1 keeps the inverted low bit, and * 32 % 64 moves that
        // bit alone to position 5. With | 128 the byte stays between 128 and 191, which is the
        // range (RXBYTE & 192) == 128 matches on receipt.
        SOLVEZO_TX__DOLLAR__DATA  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Chr( (((NUMBER / 128) % 32) | ((((65535 ^ VALUE) & 1) * 32) % 64) | 128) )  ) ; 
        __context__.SourceCodeLine = 796;
        // Every byte after the header stays below 128, because SOLVEZO_RX restarts framing on any
        // byte with bit 7 set outside a serial payload.
        SOLVEZO_TX__DOLLAR__DATA  .UpdateValue ( SOLVEZO_TX__DOLLAR__DATA + Crestron.Logos.SplusLibrary.Functions.Chr( (NUMBER % 128) )  ) ; 
        __context__.SourceCodeLine = 797;
        SOLVEZO_TX (  __context__ , BUS, SOLVEZO_TX__DOLLAR__DATA) ; 
        
        
        }
        
    /// <summary>
    /// Builds a four-byte analog frame that carries a 16-bit VALUE and an address up to 1023. Byte
    /// 1 is 192, plus VALUE bits 14 and 15 placed at bits 4 and 5, plus NUMBER / 128 in bits 0 to
    /// 2. Bytes 2 to 4 hold NUMBER % 128, VALUE bits 7 to 13 and VALUE bits 0 to 6. Example: NUMBER
    /// 530 with VALUE 9600 gives 196, 18, 75, 0.
    /// </summary>
    private void SOLVEZO_SENDANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE ) 
        { 
        CrestronString SOLVEZO_TX__DOLLAR__DATA;
        SOLVEZO_TX__DOLLAR__DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 4, this );
        
        
        __context__.SourceCodeLine = 801;
        // VALUE / 1024 shifts right by 10, so & 48 keeps what were bits 14 and 15. Bit 3 stays
        // clear, which separates an analog header from the serial headers 200 to 207, and the
        // largest header, 192 + 48 + 7 = 247, stays below the control range.
        SOLVEZO_TX__DOLLAR__DATA  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Chr( (((VALUE / 1024) & 48) | ((NUMBER / 128) % 8) | 192) )  ) ; 
        __context__.SourceCodeLine = 802;
        // Each trailing byte is reduced modulo 128 so that none of them reaches 128, a value that
        // would restart framing in SOLVEZO_RX.
        SOLVEZO_TX__DOLLAR__DATA  .UpdateValue ( SOLVEZO_TX__DOLLAR__DATA + Crestron.Logos.SplusLibrary.Functions.Chr( (NUMBER % 128) ) + Crestron.Logos.SplusLibrary.Functions.Chr( ((VALUE / 128) % 128) ) + Crestron.Logos.SplusLibrary.Functions.Chr( (VALUE % 128) )  ) ; 
        __context__.SourceCodeLine = 803;
        SOLVEZO_TX (  __context__ , BUS, SOLVEZO_TX__DOLLAR__DATA) ; 
        
        
        }
        
    /// <summary>
    /// Builds a variable-length serial frame: a header of 200 plus NUMBER / 128 in bits 0 to 2, one
    /// byte of NUMBER % 128, the payload escaped by HELPER_SERIALESC, and a closing 255. The
    /// escaping keeps any 254 or 255 in DATA from being read by the receiver as an escape or an
    /// end.
    /// </summary>
    private void SOLVEZO_SENDSERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , CrestronString DATA ) 
        { 
        CrestronString SOLVEZO_TX__DOLLAR__DATA;
        SOLVEZO_TX__DOLLAR__DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 515, this );
        
        
        __context__.SourceCodeLine = 807;
        // (NUMBER / 128) % 8 | 200 sets bits 3, 6 and 7 and yields 200 to 207, which is what
        // SOLVEZO_RX matches with (RXBYTE & 248) == 200.
        SOLVEZO_TX__DOLLAR__DATA  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Chr( ((NUMBER / 128) % 8 | 200) )  ) ; 
        __context__.SourceCodeLine = 808;
        // Only the address byte has to stay below 128. The escaped payload may carry bytes 128 to
        // 253, because in payload state SOLVEZO_RX treats only 254 and 255 specially.
        SOLVEZO_TX__DOLLAR__DATA  .UpdateValue ( SOLVEZO_TX__DOLLAR__DATA + Crestron.Logos.SplusLibrary.Functions.Chr( (NUMBER % 128) ) + HELPER_SERIALESC (  __context__ , DATA) + Crestron.Logos.SplusLibrary.Functions.Chr( 255 )  ) ; 
        __context__.SourceCodeLine = 809;
        SOLVEZO_TX (  __context__ , BUS, SOLVEZO_TX__DOLLAR__DATA) ; 
        
        
        }
        
    private void SOLVEZO_ONHALLO (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
        { 
        
        __context__.SourceCodeLine = 818;
        Functions.TestForTrue ( Functions.BoolToInt (BUS.ID == LBUS.ID)  ) ; 
        
        
        }
        
    /// <summary>
    /// Handles the 251 reply. On a matching bus it ends the read by lowering READING, whether or
    /// not READINGWAIT is still pending.
    /// </summary>
    private void SOLVEZO_ONSTATUSRES (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
        { 
        
        __context__.SourceCodeLine = 825;
        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( BUS.ID == LBUS.ID ))  ) 
            { 
            __context__.SourceCodeLine = 826;
            READING  .Value = (ushort) ( 0 ) ; 
            } 
        
        
        }
        
    /// <summary>
    /// Answers a 253 request on a matching bus with a 251 reply on the same bus.
    /// </summary>
    private void SOLVEZO_ONSTATUSREQ (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
        { 
        
        __context__.SourceCodeLine = 831;
        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( BUS.ID == LBUS.ID ))  ) 
            { 
            __context__.SourceCodeLine = 832;
            SOLVEZO_SENDSTATUSRES (  __context__ , LBUS) ; 
            } 
        
        
        }
        
    private void SOLVEZO_ONCLEAR (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
        { 
        
        __context__.SourceCodeLine = 839;
        Functions.TestForTrue ( Functions.BoolToInt (BUS.ID == LBUS.ID)  ) ; 
        
        
        }
        
    private void SOLVEZO_ONDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , ushort VALUE ) 
        { 
        
        __context__.SourceCodeLine = 844;
        Functions.TestForTrue ( Functions.BoolToInt (LBUS.ID == BUS.ID)  ) ; 
        
        
        }
        
    /// <summary>
    /// Applies a decoded analog frame to the outputs. It acts only on a matching bus while READ is
    /// high or a read is already under way, and drops frames at other times. Addresses below 16 are
    /// global values, and 528 to 607 are per-port values laid out as (port + 32) * 16 + item, the
    /// same formula the SENDSERIAL functions use.
    /// </summary>
    private void SOLVEZO_ONANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , ushort VALUE ) 
        { 
        ushort PORT = 0;
        
        ushort ITEM = 0;
        
        
        __context__.SourceCodeLine = 851;
        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt (Crestron.Logos.SplusLibrary.Functions.TestForTrue ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( LBUS.ID == BUS.ID ) ) && Crestron.Logos.SplusLibrary.Functions.TestForTrue( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( Crestron.Logos.SplusLibrary.Functions.TestForTrue( READ  .Value ) || Crestron.Logos.SplusLibrary.Functions.TestForTrue( READING  .Value ) ) )))  ) 
            { 
            __context__.SourceCodeLine = 852;
            // The first accepted frame raises READING and starts READINGWAIT. Later frames retime
            // the same wait, so READING stays high until frames stop arriving for the full 20.
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.Not( READING  .Value ))  ) 
                { 
                __context__.SourceCodeLine = 853;
                READING  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 854;
                CreateWait ( "READINGWAIT" , 20 , READINGWAIT_Callback ) ;
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 858;
                RetimeWait ( 20, "READINGWAIT" ) ; 
                } 
            
            __context__.SourceCodeLine = 860;
            // Below 16, only addresses 3 and 1 are recognised, which match what
            // SENDRHNETMODEFUNCTION and SENDCHAINMODEFUNCTION send. Other small addresses are
            // ignored.
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( NUMBER < 16 ))  ) 
                { 
                __context__.SourceCodeLine = 861;
                switch ((int) NUMBER)
                
                    { 
                    // Address 3 is the global value that is sent from GRHNETMODE.
                    case 3 : 
                        { 
                        __context__.SourceCodeLine = 863;
                        RHNETMODE  .Value = (ushort) ( VALUE ) ; 
                        break ; 
                        }
                    
                    // Address 1 is the global value that is sent from GCHAINMODE.
                    case 1 : 
                        { 
                        __context__.SourceCodeLine = 866;
                        CHAINMODE  .Value = (ushort) ( VALUE ) ; 
                        break ; 
                        }
                    
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 869;
                // 528 is (1 + 32) * 16 and 607 is (5 + 32) * 16 + 15, so this range covers ports 1
                // to 5 with all sixteen item slots. Items 0 and 8 to 15 match no case below and
                // change nothing.
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt (Crestron.Logos.SplusLibrary.Functions.TestForTrue ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( NUMBER >= 528 ) ) && Crestron.Logos.SplusLibrary.Functions.TestForTrue( Crestron.Logos.SplusLibrary.Functions.BoolToInt( NUMBER < 608 ) )))  ) 
                    { 
                    __context__.SourceCodeLine = 870;
                    // Example: 530 gives PORT 530 / 16 - 32 = 33 - 32 = 1 and ITEM 530 % 16 = 2,
                    // so the value goes to COM1_SPEED.
                    PORT = (ushort) ( ((NUMBER / 16) - 32) ) ; 
                    __context__.SourceCodeLine = 871;
                    ITEM = (ushort) ( Mod( NUMBER , 16 ) ) ; 
                    __context__.SourceCodeLine = 872;
                    // Item numbers follow SENDSERIALMODE (1) through SENDSERIALENCODING (7). VALUE
                    // is written to the output exactly as decoded, with no range check.
                    switch ((int) ITEM)
                    
                        { 
                        // Item 1, mode. The addresses for ports 1 to 5 are 529, 545, 561, 577 and
                        // 593.
                        case 1 : 
                            { 
                            __context__.SourceCodeLine = 874;
                            switch ((int) PORT)
                            
                                { 
                                case 1 : 
                                    { 
                                    __context__.SourceCodeLine = 875;
                                    COM1_MODE  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 2 : 
                                    { 
                                    __context__.SourceCodeLine = 876;
                                    COM2_MODE  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 3 : 
                                    { 
                                    __context__.SourceCodeLine = 877;
                                    COM3_MODE  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 4 : 
                                    { 
                                    __context__.SourceCodeLine = 878;
                                    COM4_MODE  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 5 : 
                                    { 
                                    __context__.SourceCodeLine = 879;
                                    COM5_MODE  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                } 
                            
                            break ; 
                            }
                        
                        // Item 2, speed. The addresses are 530, 546, 562, 578 and 594.
                        case 2 : 
                            { 
                            __context__.SourceCodeLine = 883;
                            switch ((int) PORT)
                            
                                { 
                                case 1 : 
                                    { 
                                    __context__.SourceCodeLine = 884;
                                    COM1_SPEED  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 2 : 
                                    { 
                                    __context__.SourceCodeLine = 885;
                                    COM2_SPEED  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 3 : 
                                    { 
                                    __context__.SourceCodeLine = 886;
                                    COM3_SPEED  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 4 : 
                                    { 
                                    __context__.SourceCodeLine = 887;
                                    COM4_SPEED  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 5 : 
                                    { 
                                    __context__.SourceCodeLine = 888;
                                    COM5_SPEED  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                } 
                            
                            break ; 
                            }
                        
                        // Item 3, parity. The addresses run from 531 to 595 in steps of 16.
                        case 3 : 
                            { 
                            __context__.SourceCodeLine = 892;
                            switch ((int) PORT)
                            
                                { 
                                case 1 : 
                                    { 
                                    __context__.SourceCodeLine = 893;
                                    COM1_PARITY  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 2 : 
                                    { 
                                    __context__.SourceCodeLine = 894;
                                    COM2_PARITY  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 3 : 
                                    { 
                                    __context__.SourceCodeLine = 895;
                                    COM3_PARITY  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 4 : 
                                    { 
                                    __context__.SourceCodeLine = 896;
                                    COM4_PARITY  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 5 : 
                                    { 
                                    __context__.SourceCodeLine = 897;
                                    COM5_PARITY  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                } 
                            
                            break ; 
                            }
                        
                        // Item 4, data bits. The addresses run from 532 to 596 in steps of 16.
                        case 4 : 
                            { 
                            __context__.SourceCodeLine = 901;
                            switch ((int) PORT)
                            
                                { 
                                case 1 : 
                                    { 
                                    __context__.SourceCodeLine = 902;
                                    COM1_DATABITS  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 2 : 
                                    { 
                                    __context__.SourceCodeLine = 903;
                                    COM2_DATABITS  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 3 : 
                                    { 
                                    __context__.SourceCodeLine = 904;
                                    COM3_DATABITS  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 4 : 
                                    { 
                                    __context__.SourceCodeLine = 905;
                                    COM4_DATABITS  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 5 : 
                                    { 
                                    __context__.SourceCodeLine = 906;
                                    COM5_DATABITS  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                } 
                            
                            break ; 
                            }
                        
                        // Item 5, stop bits. The addresses run from 533 to 597 in steps of 16.
                        case 5 : 
                            { 
                            __context__.SourceCodeLine = 910;
                            switch ((int) PORT)
                            
                                { 
                                case 1 : 
                                    { 
                                    __context__.SourceCodeLine = 911;
                                    COM1_STOPBITS  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 2 : 
                                    { 
                                    __context__.SourceCodeLine = 912;
                                    COM2_STOPBITS  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 3 : 
                                    { 
                                    __context__.SourceCodeLine = 913;
                                    COM3_STOPBITS  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 4 : 
                                    { 
                                    __context__.SourceCodeLine = 914;
                                    COM4_STOPBITS  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 5 : 
                                    { 
                                    __context__.SourceCodeLine = 915;
                                    COM5_STOPBITS  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                } 
                            
                            break ; 
                            }
                        
                        // Item 6, flow control. The addresses run from 534 to 598 in steps of 16.
                        case 6 : 
                            { 
                            __context__.SourceCodeLine = 919;
                            switch ((int) PORT)
                            
                                { 
                                case 1 : 
                                    { 
                                    __context__.SourceCodeLine = 920;
                                    COM1_FLOWCONTROL  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 2 : 
                                    { 
                                    __context__.SourceCodeLine = 921;
                                    COM2_FLOWCONTROL  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 3 : 
                                    { 
                                    __context__.SourceCodeLine = 922;
                                    COM3_FLOWCONTROL  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 4 : 
                                    { 
                                    __context__.SourceCodeLine = 923;
                                    COM4_FLOWCONTROL  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 5 : 
                                    { 
                                    __context__.SourceCodeLine = 924;
                                    COM5_FLOWCONTROL  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                } 
                            
                            break ; 
                            }
                        
                        // Item 7, encoding. The addresses run from 535 to 599 in steps of 16.
                        case 7 : 
                            { 
                            __context__.SourceCodeLine = 928;
                            switch ((int) PORT)
                            
                                { 
                                case 1 : 
                                    { 
                                    __context__.SourceCodeLine = 929;
                                    COM1_ENCODING  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 2 : 
                                    { 
                                    __context__.SourceCodeLine = 930;
                                    COM2_ENCODING  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 3 : 
                                    { 
                                    __context__.SourceCodeLine = 931;
                                    COM3_ENCODING  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 4 : 
                                    { 
                                    __context__.SourceCodeLine = 932;
                                    COM4_ENCODING  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                case 5 : 
                                    { 
                                    __context__.SourceCodeLine = 933;
                                    COM5_ENCODING  .Value = (ushort) ( VALUE ) ; 
                                    break ; 
                                    }
                                
                                } 
                            
                            break ; 
                            }
                        
                        } 
                    
                    } 
                
                } 
            
            } 
        
        
        }
        
    /// <summary>
    /// Runs when READINGWAIT expires, that is, once no accepted analog frame has retimed it for the
    /// full 20, and ends the read indication.
    /// </summary>
    public void READINGWAIT_CallbackFn( object stateInfo )
    {
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
        
            __context__.SourceCodeLine = 855;
            READING  .Value = (ushort) ( 0 ) ; 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
private void SOLVEZO_ONSERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , CrestronString DATA ) 
    { 
    
    __context__.SourceCodeLine = 942;
    Functions.TestForTrue ( Functions.BoolToInt (LBUS.ID == BUS.ID)  ) ; 
    
    
    }
    
/// <summary>
/// Rebuilds NUMBER and VALUE from the two-byte digital frame held in RXBUFFER[1] and [2]. It is the
/// inverse of SOLVEZO_SENDDIGITAL.
/// </summary>
private void SOLVEZO_FIREDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    ushort NUMBER = 0;
    
    ushort VALUE = 0;
    
    
    __context__.SourceCodeLine = 953;
    // Example: bytes 128 and 3 give (128 % 32) * 128 | 3 = 3.
    NUMBER = (ushort) ( (((BUS.RXBUFFER[ 1 ] % 32) * 128) | BUS.RXBUFFER[ 2 ]) ) ; 
    __context__.SourceCodeLine = 954;
    // Bit 5 of the header holds the inverted value. So (160 / 32) % 2 = 1 becomes VALUE 0, and
    // (128 / 32) % 2 = 0 becomes VALUE 1.
    VALUE = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Not( (BUS.RXBUFFER[ 1 ] / 32) % 2 ) ) ; 
    
    __context__.SourceCodeLine = 956;
    SOLVEZO_ONDIGITAL (  __context__ , BUS, NUMBER, VALUE) ; 
    
    
    }
    
/// <summary>
/// Reverses SOLVEZO_SENDANALOG from the four bytes in RXBUFFER[1] to [4]. Example: 196, 18, 75, 0
/// gives NUMBER (196 % 8) * 128 | 18 = 530 and VALUE 0 | 75 * 128 | 0 = 9600.
/// </summary>
private void SOLVEZO_FIREANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    ushort NUMBER = 0;
    
    ushort VALUE = 0;
    
    
    __context__.SourceCodeLine = 963;
    // Header bits 0 to 2 are the high part of NUMBER, so NUMBER can reach 7 * 128 + 127 = 1023.
    NUMBER = (ushort) ( (((BUS.RXBUFFER[ 1 ] % 8) * 128) | BUS.RXBUFFER[ 2 ]) ) ; 
    __context__.SourceCodeLine = 964;
    // Header bits 4 and 5 multiplied by 1024 return to bits 14 and 15, undoing the sender's / 1024
    // & 48. The largest result, 48 * 1024 = 49152, fits in a ushort.
    VALUE = (ushort) ( ((BUS.RXBUFFER[ 1 ] & 48) * 1024) ) ; 
    __context__.SourceCodeLine = 965;
    // RXBUFFER[3] carries VALUE bits 7 to 13 and RXBUFFER[4] carries bits 0 to 6, each below 128
    // as sent.
    VALUE = (ushort) ( (VALUE | (BUS.RXBUFFER[ 3 ] * 128)) ) ; 
    __context__.SourceCodeLine = 966;
    VALUE = (ushort) ( (VALUE | BUS.RXBUFFER[ 4 ]) ) ; 
    __context__.SourceCodeLine = 968;
    SOLVEZO_ONANALOG (  __context__ , BUS, NUMBER, VALUE) ; 
    
    
    }
    
/// <summary>
/// Delivers the collected payload to SOLVEZO_ONSERIAL with the address rebuilt from the stored
/// serial header and address byte.
/// </summary>
private void SOLVEZO_FIRESERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
    { 
    ushort NUMBER = 0;
    
    
    __context__.SourceCodeLine = 975;
    NUMBER = (ushort) ( (((BUS.RXBUFFER[ 1 ] % 8) * 128) | BUS.RXBUFFER[ 2 ]) ) ; 
    __context__.SourceCodeLine = 977;
    SOLVEZO_ONSERIAL (  __context__ , BUS, NUMBER, BUS.RXBUFFERSTRING) ; 
    
    
    }
    
/// <summary>
/// Receives the bus protocol byte by byte and keeps its state in LBUS, so a frame may span several
/// calls. CTX 0 waits for a header, 1 collects a fixed-size frame into RXBUFFER, 2 collects serial
/// payload into RXBUFFERSTRING, and 3 follows a 254 escape. A byte with bit 7 set that arrives
/// outside CTX 2 is a header. Control bytes 248 to 255 act at once, digital and analog frames fire
/// when SIZE bytes are in, and serial payloads fire on 255 or after each 255 payload bytes.
/// </summary>
private void SOLVEZO_RX (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA ) 
    { 
    ushort RXBYTE = 0;
    
    ushort I = 0;
    
    ushort TIME = 0;
    ushort HANDLED = 0;
    
    
    __context__.SourceCodeLine = 986;
    // A payload left unfinished for more than 200 hundredths of a second between calls is dropped.
    // GetHSeconds counts hundredths, and TIMER is refreshed on every call that arrives in time.
    // Example: with TIMER at 1000, a call at 1150 keeps the payload and sets TIMER to 1150; a
    // following call at 1400 is 250 later and resets CTX to 0.
    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( LBUS.CTX == 2 ))  ) 
        { 
        __context__.SourceCodeLine = 987;
        TIME = (ushort) ( Crestron.Logos.SplusLibrary.Functions.GetHSeconds() ) ; 
        __context__.SourceCodeLine = 988;
        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (TIME - LBUS.TIMER) > 200 ))  ) 
            { 
            __context__.SourceCodeLine = 989;
            LBUS.CTX = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 990;
            // After a drop, payload bytes below 128 that are still arriving are ignored in CTX 0
            // until the next header.
            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 992;
            LBUS.TIMER = (ushort) ( TIME ) ; 
            } 
        
        } 
    
    __context__.SourceCodeLine = 996;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Length( DATA ) ) ;
    int __FN_FORSTEP_VAL__1 = (int) ( 1 ) ;
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 997;
        RXBYTE = (ushort) ( Byte( DATA , (int)( I ) ) ) ; 
        __context__.SourceCodeLine = 1001;
        // Outside a payload, any byte with bit 7 set starts a new frame and drops whatever partial
        // frame was being collected. This also applies in CTX 3, so a high byte that follows an
        // escape is parsed as a header.
        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt (Crestron.Logos.SplusLibrary.Functions.TestForTrue ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( LBUS.CTX != 2 ) ) && Crestron.Logos.SplusLibrary.Functions.TestForTrue( (RXBYTE & 128) )))  ) 
            { 
            __context__.SourceCodeLine = 1002;
            // With POS at 0, the CTX 1 branch below, reached in this same iteration, stores the
            // header itself at RXBUFFER[1].
            LBUS.POS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1005;
            // Bytes 248 to 255 are complete one-byte control frames. 250 to 253 have handlers, and
            // 248, 249, 254 and 255 are consumed with no action.
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (RXBYTE & 248) == 248 ))  ) 
                { 
                __context__.SourceCodeLine = 1006;
                LBUS.CTX = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1007;
                switch ((int) RXBYTE)
                
                    { 
                    case 250 : 
                        { 
                        __context__.SourceCodeLine = 1009;
                        SOLVEZO_ONHALLO (  __context__ , LBUS) ; 
                        break ; 
                        }
                    
                    case 251 : 
                        { 
                        __context__.SourceCodeLine = 1012;
                        SOLVEZO_ONSTATUSRES (  __context__ , LBUS) ; 
                        break ; 
                        }
                    
                    case 252 : 
                        { 
                        __context__.SourceCodeLine = 1015;
                        SOLVEZO_ONCLEAR (  __context__ , LBUS) ; 
                        break ; 
                        }
                    
                    case 253 : 
                        { 
                        __context__.SourceCodeLine = 1018;
                        SOLVEZO_ONSTATUSREQ (  __context__ , LBUS) ; 
                        break ; 
                        }
                    
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1024;
                // Header classes, checked in order. 128 to 191 is digital, 2 bytes. 192 to 247
                // with bit 3 clear (for example 196 or 240) is analog, 4 bytes. 200 to 207 is
                // serial, 2 header bytes followed by a payload. Any other value, such as 216,
                // returns to idle.
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (RXBYTE & 192) == 128 ))  ) 
                    { 
                    __context__.SourceCodeLine = 1025;
                    // CTX 1 with SIZE 2: the header plus the address byte.
                    LBUS.CTX = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 1026;
                    LBUS.SIZE = (ushort) ( 2 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1029;
                    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (RXBYTE & 200) == 192 ))  ) 
                        { 
                        __context__.SourceCodeLine = 1030;
                        LBUS.CTX = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1031;
                        // Analog frames need 4 bytes: the header, the address byte and two value
                        // bytes.
                        LBUS.SIZE = (ushort) ( 4 ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1034;
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (RXBYTE & 248) == 200 ))  ) 
                            { 
                            __context__.SourceCodeLine = 1035;
                            LBUS.CTX = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 1036;
                            // Serial frames fix only the header and the address byte. The payload
                            // length is left open.
                            LBUS.SIZE = (ushort) ( 2 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1038;
                            // Unrecognised header. The state goes back to idle, and bytes below
                            // 128 that follow are ignored until the next header.
                            LBUS.CTX = (ushort) ( 0 ) ; 
                            }
                        
                        } 
                    
                    } 
                
                } 
            
            } 
        
        __context__.SourceCodeLine = 1043;
        // The second stage acts on the current byte according to CTX, including a header
        // classified just above.
        switch ((int) LBUS.CTX)
        
            { 
            case 2 : 
                { 
                __context__.SourceCodeLine = 1047;
                switch ((int) RXBYTE)
                
                    { 
                    // An escape byte. The next byte, handled in CTX 3, decides which special value
                    // it stood for.
                    case 254 : 
                        { 
                        __context__.SourceCodeLine = 1049;
                        LBUS.CTX = (ushort) ( 3 ) ; 
                        break ; 
                        }
                    
                    // End of payload: deliver what has been gathered and go idle.
                    // SOLVEZO_FIRESERIAL runs once either way, through the first branch when the
                    // stored address is non-zero and otherwise through the HANDLED check that
                    // follows.
                    case 255 : 
                        { 
                        __context__.SourceCodeLine = 1053;
                        HANDLED = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1054;
                        // The address counts as zero only when the header's low three bits and the
                        // address byte are both 0.
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt (Crestron.Logos.SplusLibrary.Functions.TestForTrue ( (LBUS.RXBUFFER[ 1 ] % 8) ) || Crestron.Logos.SplusLibrary.Functions.TestForTrue( LBUS.RXBUFFER[ 2 ] )))  ) 
                            { 
                            __context__.SourceCodeLine = 1055;
                            SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                            __context__.SourceCodeLine = 1056;
                            HANDLED = (ushort) ( 1 ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 1058;
                        
                        __context__.SourceCodeLine = 1064;
                        
                        __context__.SourceCodeLine = 1070;
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.Not( HANDLED ))  ) 
                            { 
                            __context__.SourceCodeLine = 1071;
                            SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                            } 
                        
                        __context__.SourceCodeLine = 1073;
                        LBUS.CTX = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1074;
                        LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                        break ; 
                        }
                    
                    default : 
                        { 
                        __context__.SourceCodeLine = 1078;
                        // POS also counts the two header bytes and is 2 once the header is
                        // complete, so POS - 2 is the number of payload bytes in RXBUFFERSTRING.
                        LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                        __context__.SourceCodeLine = 1080;
                        // Payload bytes are kept as text in RXBUFFERSTRING, not in RXBUFFER, which
                        // still holds the header and address byte that SOLVEZO_FIRESERIAL decodes.
                        LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Crestron.Logos.SplusLibrary.Functions.Chr( (int) ( RXBYTE ) )  ) ; 
                        __context__.SourceCodeLine = 1082;
                        // After 255 payload bytes the chunk is delivered and collection continues
                        // in CTX 2. A long payload therefore reaches SOLVEZO_ONSERIAL as several
                        // 255-byte pieces plus a final shorter one.
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (LBUS.POS - 2) >= 255 ))  ) 
                            { 
                            __context__.SourceCodeLine = 1084;
                            HANDLED = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 1085;
                            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt (Crestron.Logos.SplusLibrary.Functions.TestForTrue ( (LBUS.RXBUFFER[ 1 ] % 8) ) || Crestron.Logos.SplusLibrary.Functions.TestForTrue( LBUS.RXBUFFER[ 2 ] )))  ) 
                                { 
                                __context__.SourceCodeLine = 1086;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                __context__.SourceCodeLine = 1087;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 1089;
                            
                            __context__.SourceCodeLine = 1095;
                            
                            __context__.SourceCodeLine = 1101;
                            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.Not( HANDLED ))  ) 
                                { 
                                __context__.SourceCodeLine = 1102;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                } 
                            
                            __context__.SourceCodeLine = 1104;
                            // POS 2 restarts the count for the next chunk of the same payload. The
                            // header and address byte stay in RXBUFFER, so the next chunk is
                            // delivered under the same NUMBER.
                            LBUS.POS = (ushort) ( 2 ) ; 
                            __context__.SourceCodeLine = 1105;
                            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                            } 
                        
                        break ; 
                        }
                    
                    } 
                
                break ; 
                }
            
            // The byte after 254: 0 stands for a literal 254 and 1 for a literal 255, the pairs
            // written by HELPER_SERIALESC. Each pair counts as one payload byte toward the
            // 255-byte limit.
            case 3 : 
                { 
                __context__.SourceCodeLine = 1112;
                switch ((int) RXBYTE)
                
                    { 
                    case 0 : 
                        { 
                        __context__.SourceCodeLine = 1114;
                        LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                        __context__.SourceCodeLine = 1116;
                        // The escape pair is stored as a single literal 254.
                        LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Crestron.Logos.SplusLibrary.Functions.Chr( 254 )  ) ; 
                        __context__.SourceCodeLine = 1117;
                        // Returns to plain payload collection.
                        LBUS.CTX = (ushort) ( 2 ) ; 
                        __context__.SourceCodeLine = 1119;
                        // The same 255-byte chunk rule as in plain collection applies after an
                        // escaped byte.
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (LBUS.POS - 2) >= 255 ))  ) 
                            { 
                            __context__.SourceCodeLine = 1121;
                            HANDLED = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 1122;
                            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt (Crestron.Logos.SplusLibrary.Functions.TestForTrue ( (LBUS.RXBUFFER[ 1 ] % 8) ) || Crestron.Logos.SplusLibrary.Functions.TestForTrue( LBUS.RXBUFFER[ 2 ] )))  ) 
                                { 
                                __context__.SourceCodeLine = 1123;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                __context__.SourceCodeLine = 1124;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 1126;
                            
                            __context__.SourceCodeLine = 1132;
                            
                            __context__.SourceCodeLine = 1138;
                            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.Not( HANDLED ))  ) 
                                { 
                                __context__.SourceCodeLine = 1139;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                } 
                            
                            __context__.SourceCodeLine = 1141;
                            LBUS.POS = (ushort) ( 2 ) ; 
                            __context__.SourceCodeLine = 1142;
                            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                            } 
                        
                        break ; 
                        }
                    
                    case 1 : 
                        { 
                        __context__.SourceCodeLine = 1147;
                        LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                        __context__.SourceCodeLine = 1149;
                        // The escape pair is stored as a single literal 255.
                        LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Crestron.Logos.SplusLibrary.Functions.Chr( 255 )  ) ; 
                        __context__.SourceCodeLine = 1150;
                        LBUS.CTX = (ushort) ( 2 ) ; 
                        __context__.SourceCodeLine = 1152;
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (LBUS.POS - 2) >= 255 ))  ) 
                            { 
                            __context__.SourceCodeLine = 1154;
                            HANDLED = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 1155;
                            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt (Crestron.Logos.SplusLibrary.Functions.TestForTrue ( (LBUS.RXBUFFER[ 1 ] % 8) ) || Crestron.Logos.SplusLibrary.Functions.TestForTrue( LBUS.RXBUFFER[ 2 ] )))  ) 
                                { 
                                __context__.SourceCodeLine = 1156;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                __context__.SourceCodeLine = 1157;
                                HANDLED = (ushort) ( 1 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 1159;
                            
                            __context__.SourceCodeLine = 1165;
                            
                            __context__.SourceCodeLine = 1171;
                            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.Not( HANDLED ))  ) 
                                { 
                                __context__.SourceCodeLine = 1172;
                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                } 
                            
                            __context__.SourceCodeLine = 1174;
                            LBUS.POS = (ushort) ( 2 ) ; 
                            __context__.SourceCodeLine = 1175;
                            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                            } 
                        
                        break ; 
                        }
                    
                    case 255 : 
                        { 
                        __context__.SourceCodeLine = 1182;
                        LBUS.CTX = (ushort) ( 0 ) ; 
                        break ; 
                        }
                    
                    // Only bytes 2 to 127 reach this branch, because high bytes were already taken
                    // as headers. The state returns to payload collection without storing the
                    // escape or this byte.
                    default : 
                        { 
                        __context__.SourceCodeLine = 1186;
                        LBUS.CTX = (ushort) ( 2 ) ; 
                        break ; 
                        }
                    
                    } 
                
                break ; 
                }
            
            // Fixed-size collection: each byte, the header included, goes into the next RXBUFFER
            // slot starting at index 1.
            case 1 : 
                { 
                __context__.SourceCodeLine = 1194;
                LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                __context__.SourceCodeLine = 1195;
                // RXBUFFER is used 1-based: RXBUFFER[1] is the header and RXBUFFER[2] is the
                // address byte.
                LBUS.RXBUFFER[ LBUS.POS ] = (ushort) ( RXBYTE ) ; 
                __context__.SourceCodeLine = 1198;
                // Once SIZE bytes are in, the header in RXBUFFER[1] is classified again with the
                // same masks to choose the decoder.
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( LBUS.POS >= LBUS.SIZE ))  ) 
                    { 
                    __context__.SourceCodeLine = 1201;
                    // A digital frame is complete, so it is decoded and the state goes idle.
                    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (LBUS.RXBUFFER[ 1 ] & 192) == 128 ))  ) 
                        { 
                        __context__.SourceCodeLine = 1203;
                        SOLVEZO_FIREDIGITAL (  __context__ , LBUS) ; 
                        __context__.SourceCodeLine = 1204;
                        LBUS.CTX = (ushort) ( 0 ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1207;
                        // An analog frame is complete. SOLVEZO_FIREANALOG passes it on to
                        // SOLVEZO_ONANALOG, which updates the outputs.
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (LBUS.RXBUFFER[ 1 ] & 200) == 192 ))  ) 
                            { 
                            __context__.SourceCodeLine = 1209;
                            SOLVEZO_FIREANALOG (  __context__ , LBUS) ; 
                            __context__.SourceCodeLine = 1210;
                            LBUS.CTX = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 1213;
                            // A complete serial header only switches to payload collection. The
                            // string is emptied and TIMER is stamped, so the 200-hundredths check
                            // at the top of the next call measures from this point.
                            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (LBUS.RXBUFFER[ 1 ] & 248) == 200 ))  ) 
                                { 
                                __context__.SourceCodeLine = 1214;
                                LBUS.CTX = (ushort) ( 2 ) ; 
                                __context__.SourceCodeLine = 1215;
                                LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                __context__.SourceCodeLine = 1218;
                                LBUS.TIMER = (ushort) ( Crestron.Logos.SplusLibrary.Functions.GetHSeconds() ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1221;
                                LBUS.CTX = (ushort) ( 0 ) ; 
                                }
                            
                            } 
                        
                        } 
                    
                    } 
                
                break ; 
                }
            
            } 
        
        __context__.SourceCodeLine = 996;
        } 
    
    
    }
    
/// <summary>
/// Sends one analog frame while keeping WRITING high. The first send raises WRITING and starts
/// WRITINGWAIT, and later sends retime that wait, so WRITING falls only after sends stop for the
/// full 20.
/// </summary>
private void SOLVEZO_SENDANALOG0 (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE ) 
    { 
    
    __context__.SourceCodeLine = 1244;
    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.Not( WRITING  .Value ))  ) 
        { 
        __context__.SourceCodeLine = 1245;
        WRITING  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 1246;
        CreateWait ( "WRITINGWAIT" , 20 , WRITINGWAIT_Callback ) ;
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 1250;
        RetimeWait ( 20, "WRITINGWAIT" ) ; 
        } 
    
    __context__.SourceCodeLine = 1252;
    // The frame is sent after the WRITING bookkeeping, so WRITING is already high when the bytes
    // go out on TX.
    SOLVEZO_SENDANALOG (  __context__ , BUS, NUMBER, VALUE) ; 
    
    
    }
    
/// <summary>
/// Ends the write indication once WRITINGWAIT expires.
/// </summary>
public void WRITINGWAIT_CallbackFn( object stateInfo )
{
    try
    {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        __LocalWait__.RemoveFromList();
        
    
        __context__.SourceCodeLine = 1247;
        WRITING  .Value = (ushort) ( 0 ) ; 
        
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// The global values use the fixed addresses 3 and 1, which SOLVEZO_ONANALOG maps back to RHNETMODE
/// and CHAINMODE.
/// </summary>
private void SENDRHNETMODEFUNCTION (  SplusExecutionContext __context__ ) 
    { 
    
    __context__.SourceCodeLine = 1256;
    SOLVEZO_SENDANALOG0 (  __context__ , BUS, (ushort)( 3 ), GRHNETMODE) ; 
    
    
    }
    
private void SENDCHAINMODEFUNCTION (  SplusExecutionContext __context__ ) 
    { 
    
    __context__.SourceCodeLine = 1260;
    SOLVEZO_SENDANALOG0 (  __context__ , BUS, (ushort)( 1 ), GCHAINMODE) ; 
    
    
    }
    
/// <summary>
/// Port settings use the address (PORT + 32) * 16 + item, with items 1 to 7 in the order mode,
/// speed, parity, data bits, stop bits, flow control and encoding. Example: PORT 1 gives 33 * 16 +
/// 1 = 529, and PORT 5 gives 37 * 16 + 1 = 593.
/// </summary>
private void SENDSERIALMODE (  SplusExecutionContext __context__, ushort PORT ) 
    { 
    ushort ADDRESS = 0;
    
    
    __context__.SourceCodeLine = 1265;
    ADDRESS = (ushort) ( ((PORT + 32) * 16) + 1 ) ; 
    __context__.SourceCodeLine = 1266;
    // PORT indexes the cache directly, so it must be between 1 and 5 to stay inside the 6-slot
    // arrays.
    SOLVEZO_SENDANALOG0 (  __context__ , BUS, ADDRESS, SERIALMODE [ PORT ]) ; 
    
    
    }
    
/// <summary>
/// Item 2. PORT 3 gives 35 * 16 + 2 = 562.
/// </summary>
private void SENDSERIALSPEED (  SplusExecutionContext __context__, ushort PORT ) 
    { 
    ushort ADDRESS = 0;
    
    
    __context__.SourceCodeLine = 1271;
    ADDRESS = (ushort) ( ((PORT + 32) * 16) + 2 ) ; 
    __context__.SourceCodeLine = 1272;
    SOLVEZO_SENDANALOG0 (  __context__ , BUS, ADDRESS, SERIALSPEED [ PORT ]) ; 
    
    
    }
    
/// <summary>
/// Item 3. PORT 2 gives 34 * 16 + 3 = 547.
/// </summary>
private void SENDSERIALPARITY (  SplusExecutionContext __context__, ushort PORT ) 
    { 
    ushort ADDRESS = 0;
    
    
    __context__.SourceCodeLine = 1277;
    ADDRESS = (ushort) ( ((PORT + 32) * 16) + 3 ) ; 
    __context__.SourceCodeLine = 1278;
    SOLVEZO_SENDANALOG0 (  __context__ , BUS, ADDRESS, SERIALPARITY [ PORT ]) ; 
    
    
    }
    
/// <summary>
/// Item 4. PORT 4 gives 36 * 16 + 4 = 580.
/// </summary>
private void SENDSERIALDATABITS (  SplusExecutionContext __context__, ushort PORT ) 
    { 
    ushort ADDRESS = 0;
    
    
    __context__.SourceCodeLine = 1283;
    ADDRESS = (ushort) ( ((PORT + 32) * 16) + 4 ) ; 
    __context__.SourceCodeLine = 1284;
    SOLVEZO_SENDANALOG0 (  __context__ , BUS, ADDRESS, SERIALDATABITS [ PORT ]) ; 
    
    
    }
    
/// <summary>
/// Item 5. PORT 1 gives 33 * 16 + 5 = 533.
/// </summary>
private void SENDSERIALSTOPBITS (  SplusExecutionContext __context__, ushort PORT ) 
    { 
    ushort ADDRESS = 0;
    
    
    __context__.SourceCodeLine = 1289;
    ADDRESS = (ushort) ( ((PORT + 32) * 16) + 5 ) ; 
    __context__.SourceCodeLine = 1290;
    SOLVEZO_SENDANALOG0 (  __context__ , BUS, ADDRESS, SERIALSTOPBITS [ PORT ]) ; 
    
    
    }
    
/// <summary>
/// Item 6. PORT 5 gives 37 * 16 + 6 = 598.
/// </summary>
private void SENDSERIALFLOWCONTROL (  SplusExecutionContext __context__, ushort PORT ) 
    { 
    ushort ADDRESS = 0;
    
    
    __context__.SourceCodeLine = 1295;
    ADDRESS = (ushort) ( ((PORT + 32) * 16) + 6 ) ; 
    __context__.SourceCodeLine = 1296;
    SOLVEZO_SENDANALOG0 (  __context__ , BUS, ADDRESS, SERIALFLOWCONTROL [ PORT ]) ; 
    
    }
    
/// <summary>
/// Item 7, the highest item used. PORT 5 gives 37 * 16 + 7 = 599, inside the 528 to 607 range the
/// receiver accepts.
/// </summary>
private void SENDSERIALENCODING (  SplusExecutionContext __context__, ushort PORT ) 
    { 
    ushort ADDRESS = 0;
    
    
    __context__.SourceCodeLine = 1301;
    ADDRESS = (ushort) ( ((PORT + 32) * 16) + 7 ) ; 
    __context__.SourceCodeLine = 1302;
    SOLVEZO_SENDANALOG0 (  __context__ , BUS, ADDRESS, SERIALENCODING [ PORT ]) ; 
    
    }
    
/// <summary>
/// Sends the whole cached configuration: two global frames, then seven frames for each of ports 1
/// to 5. That makes 37 four-byte analog frames written to TX in order.
/// </summary>
private void SENDVALUES (  SplusExecutionContext __context__ ) 
    { 
    ushort I = 0;
    
    
    __context__.SourceCodeLine = 1307;
    // WRITING is raised first, so each SOLVEZO_SENDANALOG0 call below takes its RetimeWait branch
    // instead of creating a wait. WRITING is then lowered directly at the end.
    WRITING  .Value = (ushort) ( 1 ) ; 
    __context__.SourceCodeLine = 1308;
    SENDRHNETMODEFUNCTION (  __context__  ) ; 
    __context__.SourceCodeLine = 1309;
    SENDCHAINMODEFUNCTION (  __context__  ) ; 
    __context__.SourceCodeLine = 1311;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort) ( 5 ) ;
    int __FN_FORSTEP_VAL__1 = (int) ( 1 ) ;
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 1312;
        SENDSERIALMODE (  __context__ , I) ; 
        __context__.SourceCodeLine = 1313;
        SENDSERIALSPEED (  __context__ , I) ; 
        __context__.SourceCodeLine = 1314;
        SENDSERIALPARITY (  __context__ , I) ; 
        __context__.SourceCodeLine = 1315;
        SENDSERIALDATABITS (  __context__ , I) ; 
        __context__.SourceCodeLine = 1316;
        SENDSERIALSTOPBITS (  __context__ , I) ; 
        __context__.SourceCodeLine = 1317;
        SENDSERIALFLOWCONTROL (  __context__ , I) ; 
        __context__.SourceCodeLine = 1318;
        SENDSERIALENCODING (  __context__ , I) ; 
        __context__.SourceCodeLine = 1311;
        } 
    
    __context__.SourceCodeLine = 1320;
    // WRITING drops as soon as the last frame has been written.
    WRITING  .Value = (ushort) ( 0 ) ; 
    
    
    }
    
/// <summary>
/// Copies every per-port default parameter into both the outputs and the send caches, and the two
/// global defaults into GRHNETMODE and GCHAINMODE. The RHNETMODE and CHAINMODE outputs are not
/// touched here and change only from frames read back.
/// </summary>
private void LOADDEFAULTS (  SplusExecutionContext __context__ ) 
    { 
    
    __context__.SourceCodeLine = 1326;
    // The global defaults go only to the caches.
    GRHNETMODE = (ushort) ( DEFAULTRHNETMODE  .Value ) ; 
    __context__.SourceCodeLine = 1327;
    GCHAINMODE = (ushort) ( DEFAULTCHAINMODE  .Value ) ; 
    __context__.SourceCodeLine = 1329;
    // The port outputs show the defaults at once, before anything is read, matching what
    // SENDVALUES would then write.
    COM1_MODE  .Value = (ushort) ( COM1_DEFAULTMODE  .Value ) ; 
    __context__.SourceCodeLine = 1330;
    COM1_SPEED  .Value = (ushort) ( COM1_DEFAULTSPEED  .Value ) ; 
    __context__.SourceCodeLine = 1331;
    COM1_PARITY  .Value = (ushort) ( COM1_DEFAULTPARITY  .Value ) ; 
    __context__.SourceCodeLine = 1332;
    COM1_DATABITS  .Value = (ushort) ( COM1_DEFAULTDATABITS  .Value ) ; 
    __context__.SourceCodeLine = 1333;
    COM1_STOPBITS  .Value = (ushort) ( COM1_DEFAULTSTOPBITS  .Value ) ; 
    __context__.SourceCodeLine = 1334;
    COM1_FLOWCONTROL  .Value = (ushort) ( COM1_DEFAULTFLOWCONTROL  .Value ) ; 
    __context__.SourceCodeLine = 1335;
    COM1_ENCODING  .Value = (ushort) ( COM1_DEFAULTENCODING  .Value ) ; 
    __context__.SourceCodeLine = 1336;
    // These caches are what SENDVALUES and the SENDSERIAL functions transmit. Without this copy
    // they would hold zeros from LogosSplusInitialize or values from earlier setter inputs.
    SERIALMODE [ 1]  = (ushort) ( COM1_DEFAULTMODE  .Value ) ; 
    __context__.SourceCodeLine = 1337;
    SERIALSPEED [ 1]  = (ushort) ( COM1_DEFAULTSPEED  .Value ) ; 
    __context__.SourceCodeLine = 1338;
    SERIALPARITY [ 1]  = (ushort) ( COM1_DEFAULTPARITY  .Value ) ; 
    __context__.SourceCodeLine = 1339;
    SERIALDATABITS [ 1]  = (ushort) ( COM1_DEFAULTDATABITS  .Value ) ; 
    __context__.SourceCodeLine = 1340;
    SERIALSTOPBITS [ 1]  = (ushort) ( COM1_DEFAULTSTOPBITS  .Value ) ; 
    __context__.SourceCodeLine = 1341;
    SERIALFLOWCONTROL [ 1]  = (ushort) ( COM1_DEFAULTFLOWCONTROL  .Value ) ; 
    __context__.SourceCodeLine = 1342;
    SERIALENCODING [ 1]  = (ushort) ( COM1_DEFAULTENCODING  .Value ) ; 
    __context__.SourceCodeLine = 1344;
    COM2_MODE  .Value = (ushort) ( COM2_DEFAULTMODE  .Value ) ; 
    __context__.SourceCodeLine = 1345;
    COM2_SPEED  .Value = (ushort) ( COM2_DEFAULTSPEED  .Value ) ; 
    __context__.SourceCodeLine = 1346;
    COM2_PARITY  .Value = (ushort) ( COM2_DEFAULTPARITY  .Value ) ; 
    __context__.SourceCodeLine = 1347;
    COM2_DATABITS  .Value = (ushort) ( COM2_DEFAULTDATABITS  .Value ) ; 
    __context__.SourceCodeLine = 1348;
    COM2_STOPBITS  .Value = (ushort) ( COM2_DEFAULTSTOPBITS  .Value ) ; 
    __context__.SourceCodeLine = 1349;
    COM2_FLOWCONTROL  .Value = (ushort) ( COM2_DEFAULTFLOWCONTROL  .Value ) ; 
    __context__.SourceCodeLine = 1350;
    COM2_ENCODING  .Value = (ushort) ( COM2_DEFAULTENCODING  .Value ) ; 
    __context__.SourceCodeLine = 1351;
    SERIALMODE [ 2]  = (ushort) ( COM2_DEFAULTMODE  .Value ) ; 
    __context__.SourceCodeLine = 1352;
    SERIALSPEED [ 2]  = (ushort) ( COM2_DEFAULTSPEED  .Value ) ; 
    __context__.SourceCodeLine = 1353;
    SERIALPARITY [ 2]  = (ushort) ( COM2_DEFAULTPARITY  .Value ) ; 
    __context__.SourceCodeLine = 1354;
    SERIALDATABITS [ 2]  = (ushort) ( COM2_DEFAULTDATABITS  .Value ) ; 
    __context__.SourceCodeLine = 1355;
    SERIALSTOPBITS [ 2]  = (ushort) ( COM2_DEFAULTSTOPBITS  .Value ) ; 
    __context__.SourceCodeLine = 1356;
    SERIALFLOWCONTROL [ 2]  = (ushort) ( COM2_DEFAULTFLOWCONTROL  .Value ) ; 
    __context__.SourceCodeLine = 1357;
    SERIALENCODING [ 2]  = (ushort) ( COM2_DEFAULTENCODING  .Value ) ; 
    __context__.SourceCodeLine = 1360;
    COM3_MODE  .Value = (ushort) ( COM3_DEFAULTMODE  .Value ) ; 
    __context__.SourceCodeLine = 1361;
    COM3_SPEED  .Value = (ushort) ( COM3_DEFAULTSPEED  .Value ) ; 
    __context__.SourceCodeLine = 1362;
    COM3_PARITY  .Value = (ushort) ( COM3_DEFAULTPARITY  .Value ) ; 
    __context__.SourceCodeLine = 1363;
    COM3_DATABITS  .Value = (ushort) ( COM3_DEFAULTDATABITS  .Value ) ; 
    __context__.SourceCodeLine = 1364;
    COM3_STOPBITS  .Value = (ushort) ( COM3_DEFAULTSTOPBITS  .Value ) ; 
    __context__.SourceCodeLine = 1365;
    COM3_FLOWCONTROL  .Value = (ushort) ( COM3_DEFAULTFLOWCONTROL  .Value ) ; 
    __context__.SourceCodeLine = 1366;
    COM3_ENCODING  .Value = (ushort) ( COM3_DEFAULTENCODING  .Value ) ; 
    __context__.SourceCodeLine = 1367;
    SERIALMODE [ 3]  = (ushort) ( COM3_DEFAULTMODE  .Value ) ; 
    __context__.SourceCodeLine = 1368;
    SERIALSPEED [ 3]  = (ushort) ( COM3_DEFAULTSPEED  .Value ) ; 
    __context__.SourceCodeLine = 1369;
    SERIALPARITY [ 3]  = (ushort) ( COM3_DEFAULTPARITY  .Value ) ; 
    __context__.SourceCodeLine = 1370;
    SERIALDATABITS [ 3]  = (ushort) ( COM3_DEFAULTDATABITS  .Value ) ; 
    __context__.SourceCodeLine = 1371;
    SERIALSTOPBITS [ 3]  = (ushort) ( COM3_DEFAULTSTOPBITS  .Value ) ; 
    __context__.SourceCodeLine = 1372;
    SERIALFLOWCONTROL [ 3]  = (ushort) ( COM3_DEFAULTFLOWCONTROL  .Value ) ; 
    __context__.SourceCodeLine = 1373;
    SERIALENCODING [ 3]  = (ushort) ( COM3_DEFAULTENCODING  .Value ) ; 
    __context__.SourceCodeLine = 1375;
    COM4_MODE  .Value = (ushort) ( COM4_DEFAULTMODE  .Value ) ; 
    __context__.SourceCodeLine = 1376;
    COM4_SPEED  .Value = (ushort) ( COM4_DEFAULTSPEED  .Value ) ; 
    __context__.SourceCodeLine = 1377;
    COM4_PARITY  .Value = (ushort) ( COM4_DEFAULTPARITY  .Value ) ; 
    __context__.SourceCodeLine = 1378;
    COM4_DATABITS  .Value = (ushort) ( COM4_DEFAULTDATABITS  .Value ) ; 
    __context__.SourceCodeLine = 1379;
    COM4_STOPBITS  .Value = (ushort) ( COM4_DEFAULTSTOPBITS  .Value ) ; 
    __context__.SourceCodeLine = 1380;
    COM4_FLOWCONTROL  .Value = (ushort) ( COM4_DEFAULTFLOWCONTROL  .Value ) ; 
    __context__.SourceCodeLine = 1381;
    COM4_ENCODING  .Value = (ushort) ( COM4_DEFAULTENCODING  .Value ) ; 
    __context__.SourceCodeLine = 1382;
    SERIALMODE [ 4]  = (ushort) ( COM4_DEFAULTMODE  .Value ) ; 
    __context__.SourceCodeLine = 1383;
    SERIALSPEED [ 4]  = (ushort) ( COM4_DEFAULTSPEED  .Value ) ; 
    __context__.SourceCodeLine = 1384;
    SERIALPARITY [ 4]  = (ushort) ( COM4_DEFAULTPARITY  .Value ) ; 
    __context__.SourceCodeLine = 1385;
    SERIALDATABITS [ 4]  = (ushort) ( COM4_DEFAULTDATABITS  .Value ) ; 
    __context__.SourceCodeLine = 1386;
    SERIALSTOPBITS [ 4]  = (ushort) ( COM4_DEFAULTSTOPBITS  .Value ) ; 
    __context__.SourceCodeLine = 1387;
    SERIALFLOWCONTROL [ 4]  = (ushort) ( COM4_DEFAULTFLOWCONTROL  .Value ) ; 
    __context__.SourceCodeLine = 1388;
    SERIALENCODING [ 4]  = (ushort) ( COM4_DEFAULTENCODING  .Value ) ; 
    __context__.SourceCodeLine = 1391;
    COM5_MODE  .Value = (ushort) ( COM5_DEFAULTMODE  .Value ) ; 
    __context__.SourceCodeLine = 1392;
    COM5_SPEED  .Value = (ushort) ( COM5_DEFAULTSPEED  .Value ) ; 
    __context__.SourceCodeLine = 1393;
    COM5_PARITY  .Value = (ushort) ( COM5_DEFAULTPARITY  .Value ) ; 
    __context__.SourceCodeLine = 1394;
    COM5_DATABITS  .Value = (ushort) ( COM5_DEFAULTDATABITS  .Value ) ; 
    __context__.SourceCodeLine = 1395;
    COM5_STOPBITS  .Value = (ushort) ( COM5_DEFAULTSTOPBITS  .Value ) ; 
    __context__.SourceCodeLine = 1396;
    COM5_FLOWCONTROL  .Value = (ushort) ( COM5_DEFAULTFLOWCONTROL  .Value ) ; 
    __context__.SourceCodeLine = 1397;
    COM5_ENCODING  .Value = (ushort) ( COM5_DEFAULTENCODING  .Value ) ; 
    __context__.SourceCodeLine = 1398;
    SERIALMODE [ 5]  = (ushort) ( COM5_DEFAULTMODE  .Value ) ; 
    __context__.SourceCodeLine = 1399;
    SERIALSPEED [ 5]  = (ushort) ( COM5_DEFAULTSPEED  .Value ) ; 
    __context__.SourceCodeLine = 1400;
    SERIALPARITY [ 5]  = (ushort) ( COM5_DEFAULTPARITY  .Value ) ; 
    __context__.SourceCodeLine = 1401;
    SERIALDATABITS [ 5]  = (ushort) ( COM5_DEFAULTDATABITS  .Value ) ; 
    __context__.SourceCodeLine = 1402;
    SERIALSTOPBITS [ 5]  = (ushort) ( COM5_DEFAULTSTOPBITS  .Value ) ; 
    __context__.SourceCodeLine = 1403;
    SERIALFLOWCONTROL [ 5]  = (ushort) ( COM5_DEFAULTFLOWCONTROL  .Value ) ; 
    __context__.SourceCodeLine = 1404;
    SERIALENCODING [ 5]  = (ushort) ( COM5_DEFAULTENCODING  .Value ) ; 
    
    
    }
    
/// <summary>
/// Stores the new value for the port and sends it at once only while WRITE is high. Otherwise it
/// stays in the cache for the next SENDVALUES. COMn_MODE is not updated here.
/// </summary>
private void SERIALSETMODE (  SplusExecutionContext __context__, ushort PORT, ushort VALUE ) 
    { 
    
    __context__.SourceCodeLine = 1410;
    SERIALMODE [ PORT]  = (ushort) ( VALUE ) ; 
    __context__.SourceCodeLine = 1411;
    // WRITE is sampled at the time of the change. A change made while WRITE is low is only cached,
    // and goes out with the next SENDVALUES unless LOADDEFAULTS overwrites it first.
    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( WRITE  .Value )  ) 
        { 
        __context__.SourceCodeLine = 1412;
        SENDSERIALMODE (  __context__ , PORT) ; 
        } 
    
    
    }
    
/// <summary>
/// Same store, then send if WRITE is high, pattern for speed (item 2).
/// </summary>
private void SERIALSETSPEED (  SplusExecutionContext __context__, ushort PORT, ushort VALUE ) 
    { 
    
    __context__.SourceCodeLine = 1417;
    SERIALSPEED [ PORT]  = (ushort) ( VALUE ) ; 
    __context__.SourceCodeLine = 1418;
    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( WRITE  .Value )  ) 
        { 
        __context__.SourceCodeLine = 1419;
        SENDSERIALSPEED (  __context__ , PORT) ; 
        } 
    
    
    }
    
/// <summary>
/// Same pattern for parity (item 3).
/// </summary>
private void SERIALSETPARITY (  SplusExecutionContext __context__, ushort PORT, ushort VALUE ) 
    { 
    
    __context__.SourceCodeLine = 1424;
    SERIALPARITY [ PORT]  = (ushort) ( VALUE ) ; 
    __context__.SourceCodeLine = 1425;
    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( WRITE  .Value )  ) 
        { 
        __context__.SourceCodeLine = 1426;
        SENDSERIALPARITY (  __context__ , PORT) ; 
        } 
    
    
    }
    
/// <summary>
/// Same pattern for data bits (item 4).
/// </summary>
private void SERIALSETDATABITS (  SplusExecutionContext __context__, ushort PORT, ushort VALUE ) 
    { 
    
    __context__.SourceCodeLine = 1431;
    SERIALDATABITS [ PORT]  = (ushort) ( VALUE ) ; 
    __context__.SourceCodeLine = 1432;
    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( WRITE  .Value )  ) 
        { 
        __context__.SourceCodeLine = 1433;
        SENDSERIALDATABITS (  __context__ , PORT) ; 
        } 
    
    
    }
    
/// <summary>
/// Same pattern for stop bits (item 5).
/// </summary>
private void SERIALSETSTOPBITS (  SplusExecutionContext __context__, ushort PORT, ushort VALUE ) 
    { 
    
    __context__.SourceCodeLine = 1438;
    SERIALSTOPBITS [ PORT]  = (ushort) ( VALUE ) ; 
    __context__.SourceCodeLine = 1439;
    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( WRITE  .Value )  ) 
        { 
        __context__.SourceCodeLine = 1440;
        SENDSERIALSTOPBITS (  __context__ , PORT) ; 
        } 
    
    
    }
    
/// <summary>
/// Same pattern for flow control (item 6).
/// </summary>
private void SERIALSETFLOWCONTROL (  SplusExecutionContext __context__, ushort PORT, ushort VALUE ) 
    { 
    
    __context__.SourceCodeLine = 1445;
    SERIALFLOWCONTROL [ PORT]  = (ushort) ( VALUE ) ; 
    __context__.SourceCodeLine = 1446;
    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( WRITE  .Value )  ) 
        { 
        __context__.SourceCodeLine = 1447;
        SENDSERIALFLOWCONTROL (  __context__ , PORT) ; 
        } 
    
    
    }
    
/// <summary>
/// Same pattern for encoding (item 7).
/// </summary>
private void SERIALSETENCODING (  SplusExecutionContext __context__, ushort PORT, ushort VALUE ) 
    { 
    
    __context__.SourceCodeLine = 1452;
    SERIALENCODING [ PORT]  = (ushort) ( VALUE ) ; 
    __context__.SourceCodeLine = 1453;
    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( WRITE  .Value )  ) 
        { 
        __context__.SourceCodeLine = 1454;
        SENDSERIALENCODING (  __context__ , PORT) ; 
        } 
    
    
    }
    
/// <summary>
/// A READ press raises READING and asks the bus for status. Analog frames that follow are accepted
/// by SOLVEZO_ONANALOG, and either the 251 reply or the READINGWAIT timer lowers READING.
/// </summary>
object READ_OnPush_0 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1467;
            // READING is raised before the request goes out, so reply frames arriving at any point
            // are accepted while READ or READING is high.
            READING  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1468;
            SOLVEZO_SENDSTATUSREQ (  __context__ , BUS) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        // Reached when the handler body threw and ObjectCatchHandler took the exception. The
        // handler returns this either way.
        return this;
        
    }
    
/// <summary>
/// A WRITE press sends the full cached configuration. While WRITE stays high, every later setter
/// change is also sent straight away.
/// </summary>
object WRITE_OnPush_1 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1472;
            SENDVALUES (  __context__  ) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Resets the caches and outputs to the parameter defaults, and also writes them to the bus when
/// WRITE is high.
/// </summary>
object DEFAULTS_OnPush_2 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1476;
            // The defaults are loaded before the WRITE check, so the outputs change even when
            // nothing is sent.
            LOADDEFAULTS (  __context__  ) ; 
            __context__.SourceCodeLine = 1477;
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( WRITE  .Value )  ) 
                { 
                __context__.SourceCodeLine = 1478;
                SENDVALUES (  __context__  ) ; 
                } 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Drains RX into SOLVEZO_RX under RXSEMAPHORE, so only one thread parses the shared BUS state. An
/// event that arrives during a drain makes the running thread loop once more instead of parsing at
/// the same time.
/// </summary>
object RX_OnChange_3 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        CrestronString BUFFER;
        // Capacity 256, the same cap applied below, so each removed chunk fits.
        BUFFER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
        
        ushort LENGTH = 0;
        
        
        __context__.SourceCodeLine = 1485;
        try 
            { 
            __context__.SourceCodeLine = 1486;
            // Mode 2: a caller that finds the drain busy records pending work and returns. See
            // SEMAPHORE_BEGIN.
            while ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( SEMAPHORE_BEGIN (  __context__ , ref RXSEMAPHORE, (ushort)( 2 )))  ) 
                { 
                __context__.SourceCodeLine = 1487;
                // The inner loop checks RX again after each chunk, so bytes added during parsing
                // are handled in the same pass.
                while ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.Length( RX )  )) 
                    { 
                    __context__.SourceCodeLine = 1488;
                    LENGTH = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Min( Crestron.Logos.SplusLibrary.Functions.Length( RX ), (int)256 ) ) ; 
                    __context__.SourceCodeLine = 1489;
                    // Remove takes the first LENGTH bytes off the front of RX, keeping the byte
                    // order the parser needs. Example: 600 queued bytes are parsed as 256, 256 and
                    // then 88.
                    BUFFER  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Remove( (int)( LENGTH ), RX )  ) ; 
                    __context__.SourceCodeLine = 1490;
                    SOLVEZO_RX (  __context__ , BUS, BUFFER) ; 
                    __context__.SourceCodeLine = 1487;
                    } 
                
                __context__.SourceCodeLine = 1492;
                // Ends the pass. The outer while then calls SEMAPHORE_BEGIN again, which enters
                // only if another event marked pending work.
                SEMAPHORE_END (  __context__ , ref RXSEMAPHORE) ; 
                __context__.SourceCodeLine = 1486;
                } 
            
            } 
            
            catch (Exception __splus_exception__)
            { 
            SimplPlusException __SPLUS_EXCEPTION__ = new SimplPlusException(__splus_exception__, this);
            __context__.SourceCodeLine = 1495;
            // The reset comes before logging, so later RX events can take the semaphore instead of
            // finding it stuck at 1 or 2.
            SEMAPHORE_INIT (  __context__ , ref RXSEMAPHORE) ; 
            __context__.SourceCodeLine = 1496;
            Print( "Config RX exception: {0}", Crestron.Logos.SplusLibrary.Functions.GetExceptionMessage( __SPLUS_EXCEPTION__ ) ) ;
            
            } 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Caches the new global value and sends it only while WRITE is high, like the per-port setters.
/// </summary>
object SETRHNETMODE_OnChange_4 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1501;
            // UshortValue is the input's 16-bit value, cached unchanged as the next value for
            // address 3.
            GRHNETMODE = (ushort) ( SETRHNETMODE  .UshortValue ) ; 
            __context__.SourceCodeLine = 1502;
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( WRITE  .Value )  ) 
                { 
                __context__.SourceCodeLine = 1503;
                SENDRHNETMODEFUNCTION (  __context__  ) ; 
                } 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object SETCHAINMODE_OnChange_5 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1508;
            // Cached unchanged as the next value for address 1.
            GCHAINMODE = (ushort) ( SETCHAINMODE  .UshortValue ) ; 
            __context__.SourceCodeLine = 1509;
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( WRITE  .Value )  ) 
                { 
                __context__.SourceCodeLine = 1510;
                SENDCHAINMODEFUNCTION (  __context__  ) ; 
                } 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Per-port setter handlers. Each one forwards its input's value with a fixed port number, 1 for
/// the COM1 group through 5 for COM5.
/// </summary>
object COM1_SETMODE_OnChange_6 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1514;
            // Port 1: the seven COM1 handlers reach addresses 529 to 535.
            SERIALSETMODE (  __context__ , (ushort)( 1 ), (ushort)( COM1_SETMODE  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM1_SETSPEED_OnChange_7 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1515;
            SERIALSETSPEED (  __context__ , (ushort)( 1 ), (ushort)( COM1_SETSPEED  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM1_SETPARITY_OnChange_8 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1516;
            SERIALSETPARITY (  __context__ , (ushort)( 1 ), (ushort)( COM1_SETPARITY  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM1_SETDATABITS_OnChange_9 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1517;
            SERIALSETDATABITS (  __context__ , (ushort)( 1 ), (ushort)( COM1_SETDATABITS  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM1_SETSTOPBITS_OnChange_10 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1518;
            SERIALSETSTOPBITS (  __context__ , (ushort)( 1 ), (ushort)( COM1_SETSTOPBITS  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM1_SETFLOWCONTROL_OnChange_11 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1519;
            SERIALSETFLOWCONTROL (  __context__ , (ushort)( 1 ), (ushort)( COM1_SETFLOWCONTROL  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM1_SETENCODING_OnChange_12 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1520;
            SERIALSETENCODING (  __context__ , (ushort)( 1 ), (ushort)( COM1_SETENCODING  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// COM2 handlers pass port 2, which gives addresses 545 to 551.
/// </summary>
object COM2_SETMODE_OnChange_13 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1522;
            SERIALSETMODE (  __context__ , (ushort)( 2 ), (ushort)( COM2_SETMODE  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM2_SETSPEED_OnChange_14 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1523;
            SERIALSETSPEED (  __context__ , (ushort)( 2 ), (ushort)( COM2_SETSPEED  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM2_SETPARITY_OnChange_15 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1524;
            SERIALSETPARITY (  __context__ , (ushort)( 2 ), (ushort)( COM2_SETPARITY  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM2_SETDATABITS_OnChange_16 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1525;
            SERIALSETDATABITS (  __context__ , (ushort)( 2 ), (ushort)( COM2_SETDATABITS  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM2_SETSTOPBITS_OnChange_17 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1526;
            SERIALSETSTOPBITS (  __context__ , (ushort)( 2 ), (ushort)( COM2_SETSTOPBITS  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM2_SETFLOWCONTROL_OnChange_18 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1527;
            SERIALSETFLOWCONTROL (  __context__ , (ushort)( 2 ), (ushort)( COM2_SETFLOWCONTROL  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM2_SETENCODING_OnChange_19 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1528;
            SERIALSETENCODING (  __context__ , (ushort)( 2 ), (ushort)( COM2_SETENCODING  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// COM3 handlers pass port 3, which gives addresses 561 to 567.
/// </summary>
object COM3_SETMODE_OnChange_20 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1530;
            SERIALSETMODE (  __context__ , (ushort)( 3 ), (ushort)( COM3_SETMODE  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM3_SETSPEED_OnChange_21 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1531;
            SERIALSETSPEED (  __context__ , (ushort)( 3 ), (ushort)( COM3_SETSPEED  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM3_SETPARITY_OnChange_22 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1532;
            SERIALSETPARITY (  __context__ , (ushort)( 3 ), (ushort)( COM3_SETPARITY  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM3_SETDATABITS_OnChange_23 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1533;
            SERIALSETDATABITS (  __context__ , (ushort)( 3 ), (ushort)( COM3_SETDATABITS  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM3_SETSTOPBITS_OnChange_24 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1534;
            SERIALSETSTOPBITS (  __context__ , (ushort)( 3 ), (ushort)( COM3_SETSTOPBITS  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM3_SETFLOWCONTROL_OnChange_25 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1535;
            SERIALSETFLOWCONTROL (  __context__ , (ushort)( 3 ), (ushort)( COM3_SETFLOWCONTROL  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM3_SETENCODING_OnChange_26 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1536;
            SERIALSETENCODING (  __context__ , (ushort)( 3 ), (ushort)( COM3_SETENCODING  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// COM4 handlers pass port 4, which gives addresses 577 to 583.
/// </summary>
object COM4_SETMODE_OnChange_27 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1538;
            SERIALSETMODE (  __context__ , (ushort)( 4 ), (ushort)( COM4_SETMODE  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM4_SETSPEED_OnChange_28 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1539;
            SERIALSETSPEED (  __context__ , (ushort)( 4 ), (ushort)( COM4_SETSPEED  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM4_SETPARITY_OnChange_29 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1540;
            SERIALSETPARITY (  __context__ , (ushort)( 4 ), (ushort)( COM4_SETPARITY  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM4_SETDATABITS_OnChange_30 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1541;
            SERIALSETDATABITS (  __context__ , (ushort)( 4 ), (ushort)( COM4_SETDATABITS  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM4_SETSTOPBITS_OnChange_31 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1542;
            SERIALSETSTOPBITS (  __context__ , (ushort)( 4 ), (ushort)( COM4_SETSTOPBITS  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM4_SETFLOWCONTROL_OnChange_32 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1543;
            SERIALSETFLOWCONTROL (  __context__ , (ushort)( 4 ), (ushort)( COM4_SETFLOWCONTROL  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM4_SETENCODING_OnChange_33 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1544;
            SERIALSETENCODING (  __context__ , (ushort)( 4 ), (ushort)( COM4_SETENCODING  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// COM5 handlers pass port 5, which gives addresses 593 to 599.
/// </summary>
object COM5_SETMODE_OnChange_34 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1546;
            SERIALSETMODE (  __context__ , (ushort)( 5 ), (ushort)( COM5_SETMODE  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM5_SETSPEED_OnChange_35 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1547;
            SERIALSETSPEED (  __context__ , (ushort)( 5 ), (ushort)( COM5_SETSPEED  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM5_SETPARITY_OnChange_36 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1548;
            SERIALSETPARITY (  __context__ , (ushort)( 5 ), (ushort)( COM5_SETPARITY  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM5_SETDATABITS_OnChange_37 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1549;
            SERIALSETDATABITS (  __context__ , (ushort)( 5 ), (ushort)( COM5_SETDATABITS  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM5_SETSTOPBITS_OnChange_38 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1550;
            SERIALSETSTOPBITS (  __context__ , (ushort)( 5 ), (ushort)( COM5_SETSTOPBITS  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM5_SETFLOWCONTROL_OnChange_39 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1551;
            SERIALSETFLOWCONTROL (  __context__ , (ushort)( 5 ), (ushort)( COM5_SETFLOWCONTROL  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object COM5_SETENCODING_OnChange_40 ( Object __EventInfo__ )
    
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 1552;
            SERIALSETENCODING (  __context__ , (ushort)( 5 ), (ushort)( COM5_SETENCODING  .UshortValue )) ; 
            
        
        
        return this;
        }
        catch(Exception e) { ObjectCatchHandler( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Startup: sets this module's bus ID, loads the defaults into the caches and outputs, waits for
/// initialization to complete, and then sends the defaults if WRITE is already high.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
        try
        {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        
        __context__.SourceCodeLine = 1563;
        // SOLVEZO_TX and the On handlers compare bus IDs against this value.
        BUS . ID = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 1565;
        // The defaults are in the caches and outputs before the WRITE check below can send them.
        LOADDEFAULTS (  __context__  ) ; 
        __context__.SourceCodeLine = 1567;
        // The WRITE check comes after this call, so it reads the input as it stands once
        // initialization is done.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 1569;
        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( WRITE  .Value )  ) 
            { 
            __context__.SourceCodeLine = 1570;
            SENDVALUES (  __context__  ) ; 
            } 
        
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        
    }
    
/// <summary>
/// Builds every signal object and registers each in the list for its kind under its index constant.
/// It then binds the wait callbacks and event handlers and installs the empty NVRAM structure.
/// </summary>
public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Six slots each, because SERIALSET*, SENDSERIAL* and LOADDEFAULTS index these arrays with
        // port numbers 1 to 5.
        SERIALMODE  = new ushort[ 6 ];
        SERIALSPEED  = new ushort[ 6 ];
        SERIALPARITY  = new ushort[ 6 ];
        SERIALDATABITS  = new ushort[ 6 ];
        SERIALSTOPBITS  = new ushort[ 6 ];
        SERIALFLOWCONTROL  = new ushort[ 6 ];
        SERIALENCODING  = new ushort[ 6 ];
        
        BUSSOCKET = new Crestron.Logos.SplusObjects.SplusTcpClient( 1, this );
        // BUS is created here and its ID is set in FunctionMain. All receive state lives in it.
        BUS  = new SOLVEZO_BUS_T( this, true );
        BUS .PopulateCustomAttributeList( false );
        
        // Each signal object is added to the list for its kind under the index constant it was
        // declared with.
        READ = new Crestron.Logos.SplusObjects.DigitalInput( READ__DigitalInput__, this );
        m_DigitalInputList.Add( READ__DigitalInput__, READ );
        
        WRITE = new Crestron.Logos.SplusObjects.DigitalInput( WRITE__DigitalInput__, this );
        m_DigitalInputList.Add( WRITE__DigitalInput__, WRITE );
        
        DEFAULTS = new Crestron.Logos.SplusObjects.DigitalInput( DEFAULTS__DigitalInput__, this );
        m_DigitalInputList.Add( DEFAULTS__DigitalInput__, DEFAULTS );
        
        READING = new Crestron.Logos.SplusObjects.DigitalOutput( READING__DigitalOutput__, this );
        m_DigitalOutputList.Add( READING__DigitalOutput__, READING );
        
        WRITING = new Crestron.Logos.SplusObjects.DigitalOutput( WRITING__DigitalOutput__, this );
        m_DigitalOutputList.Add( WRITING__DigitalOutput__, WRITING );
        
        SETRHNETMODE = new Crestron.Logos.SplusObjects.AnalogInput( SETRHNETMODE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SETRHNETMODE__AnalogSerialInput__, SETRHNETMODE );
        
        SETCHAINMODE = new Crestron.Logos.SplusObjects.AnalogInput( SETCHAINMODE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SETCHAINMODE__AnalogSerialInput__, SETCHAINMODE );
        
        COM1_SETMODE = new Crestron.Logos.SplusObjects.AnalogInput( COM1_SETMODE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM1_SETMODE__AnalogSerialInput__, COM1_SETMODE );
        
        COM1_SETSPEED = new Crestron.Logos.SplusObjects.AnalogInput( COM1_SETSPEED__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM1_SETSPEED__AnalogSerialInput__, COM1_SETSPEED );
        
        COM1_SETPARITY = new Crestron.Logos.SplusObjects.AnalogInput( COM1_SETPARITY__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM1_SETPARITY__AnalogSerialInput__, COM1_SETPARITY );
        
        COM1_SETDATABITS = new Crestron.Logos.SplusObjects.AnalogInput( COM1_SETDATABITS__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM1_SETDATABITS__AnalogSerialInput__, COM1_SETDATABITS );
        
        COM1_SETSTOPBITS = new Crestron.Logos.SplusObjects.AnalogInput( COM1_SETSTOPBITS__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM1_SETSTOPBITS__AnalogSerialInput__, COM1_SETSTOPBITS );
        
        COM1_SETFLOWCONTROL = new Crestron.Logos.SplusObjects.AnalogInput( COM1_SETFLOWCONTROL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM1_SETFLOWCONTROL__AnalogSerialInput__, COM1_SETFLOWCONTROL );
        
        COM1_SETENCODING = new Crestron.Logos.SplusObjects.AnalogInput( COM1_SETENCODING__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM1_SETENCODING__AnalogSerialInput__, COM1_SETENCODING );
        
        COM2_SETMODE = new Crestron.Logos.SplusObjects.AnalogInput( COM2_SETMODE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM2_SETMODE__AnalogSerialInput__, COM2_SETMODE );
        
        COM2_SETSPEED = new Crestron.Logos.SplusObjects.AnalogInput( COM2_SETSPEED__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM2_SETSPEED__AnalogSerialInput__, COM2_SETSPEED );
        
        COM2_SETPARITY = new Crestron.Logos.SplusObjects.AnalogInput( COM2_SETPARITY__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM2_SETPARITY__AnalogSerialInput__, COM2_SETPARITY );
        
        COM2_SETDATABITS = new Crestron.Logos.SplusObjects.AnalogInput( COM2_SETDATABITS__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM2_SETDATABITS__AnalogSerialInput__, COM2_SETDATABITS );
        
        COM2_SETSTOPBITS = new Crestron.Logos.SplusObjects.AnalogInput( COM2_SETSTOPBITS__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM2_SETSTOPBITS__AnalogSerialInput__, COM2_SETSTOPBITS );
        
        COM2_SETFLOWCONTROL = new Crestron.Logos.SplusObjects.AnalogInput( COM2_SETFLOWCONTROL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM2_SETFLOWCONTROL__AnalogSerialInput__, COM2_SETFLOWCONTROL );
        
        COM2_SETENCODING = new Crestron.Logos.SplusObjects.AnalogInput( COM2_SETENCODING__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM2_SETENCODING__AnalogSerialInput__, COM2_SETENCODING );
        
        COM3_SETMODE = new Crestron.Logos.SplusObjects.AnalogInput( COM3_SETMODE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM3_SETMODE__AnalogSerialInput__, COM3_SETMODE );
        
        COM3_SETSPEED = new Crestron.Logos.SplusObjects.AnalogInput( COM3_SETSPEED__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM3_SETSPEED__AnalogSerialInput__, COM3_SETSPEED );
        
        COM3_SETPARITY = new Crestron.Logos.SplusObjects.AnalogInput( COM3_SETPARITY__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM3_SETPARITY__AnalogSerialInput__, COM3_SETPARITY );
        
        COM3_SETDATABITS = new Crestron.Logos.SplusObjects.AnalogInput( COM3_SETDATABITS__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM3_SETDATABITS__AnalogSerialInput__, COM3_SETDATABITS );
        
        COM3_SETSTOPBITS = new Crestron.Logos.SplusObjects.AnalogInput( COM3_SETSTOPBITS__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM3_SETSTOPBITS__AnalogSerialInput__, COM3_SETSTOPBITS );
        
        COM3_SETFLOWCONTROL = new Crestron.Logos.SplusObjects.AnalogInput( COM3_SETFLOWCONTROL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM3_SETFLOWCONTROL__AnalogSerialInput__, COM3_SETFLOWCONTROL );
        
        COM3_SETENCODING = new Crestron.Logos.SplusObjects.AnalogInput( COM3_SETENCODING__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM3_SETENCODING__AnalogSerialInput__, COM3_SETENCODING );
        
        COM4_SETMODE = new Crestron.Logos.SplusObjects.AnalogInput( COM4_SETMODE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM4_SETMODE__AnalogSerialInput__, COM4_SETMODE );
        
        COM4_SETSPEED = new Crestron.Logos.SplusObjects.AnalogInput( COM4_SETSPEED__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM4_SETSPEED__AnalogSerialInput__, COM4_SETSPEED );
        
        COM4_SETPARITY = new Crestron.Logos.SplusObjects.AnalogInput( COM4_SETPARITY__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM4_SETPARITY__AnalogSerialInput__, COM4_SETPARITY );
        
        COM4_SETDATABITS = new Crestron.Logos.SplusObjects.AnalogInput( COM4_SETDATABITS__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM4_SETDATABITS__AnalogSerialInput__, COM4_SETDATABITS );
        
        COM4_SETSTOPBITS = new Crestron.Logos.SplusObjects.AnalogInput( COM4_SETSTOPBITS__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM4_SETSTOPBITS__AnalogSerialInput__, COM4_SETSTOPBITS );
        
        COM4_SETFLOWCONTROL = new Crestron.Logos.SplusObjects.AnalogInput( COM4_SETFLOWCONTROL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM4_SETFLOWCONTROL__AnalogSerialInput__, COM4_SETFLOWCONTROL );
        
        COM4_SETENCODING = new Crestron.Logos.SplusObjects.AnalogInput( COM4_SETENCODING__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM4_SETENCODING__AnalogSerialInput__, COM4_SETENCODING );
        
        COM5_SETMODE = new Crestron.Logos.SplusObjects.AnalogInput( COM5_SETMODE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM5_SETMODE__AnalogSerialInput__, COM5_SETMODE );
        
        COM5_SETSPEED = new Crestron.Logos.SplusObjects.AnalogInput( COM5_SETSPEED__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM5_SETSPEED__AnalogSerialInput__, COM5_SETSPEED );
        
        COM5_SETPARITY = new Crestron.Logos.SplusObjects.AnalogInput( COM5_SETPARITY__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM5_SETPARITY__AnalogSerialInput__, COM5_SETPARITY );
        
        COM5_SETDATABITS = new Crestron.Logos.SplusObjects.AnalogInput( COM5_SETDATABITS__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM5_SETDATABITS__AnalogSerialInput__, COM5_SETDATABITS );
        
        COM5_SETSTOPBITS = new Crestron.Logos.SplusObjects.AnalogInput( COM5_SETSTOPBITS__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM5_SETSTOPBITS__AnalogSerialInput__, COM5_SETSTOPBITS );
        
        COM5_SETFLOWCONTROL = new Crestron.Logos.SplusObjects.AnalogInput( COM5_SETFLOWCONTROL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM5_SETFLOWCONTROL__AnalogSerialInput__, COM5_SETFLOWCONTROL );
        
        COM5_SETENCODING = new Crestron.Logos.SplusObjects.AnalogInput( COM5_SETENCODING__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COM5_SETENCODING__AnalogSerialInput__, COM5_SETENCODING );
        
        RHNETMODE = new Crestron.Logos.SplusObjects.AnalogOutput( RHNETMODE__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( RHNETMODE__AnalogSerialOutput__, RHNETMODE );
        
        CHAINMODE = new Crestron.Logos.SplusObjects.AnalogOutput( CHAINMODE__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( CHAINMODE__AnalogSerialOutput__, CHAINMODE );
        
        COM1_MODE = new Crestron.Logos.SplusObjects.AnalogOutput( COM1_MODE__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM1_MODE__AnalogSerialOutput__, COM1_MODE );
        
        COM1_SPEED = new Crestron.Logos.SplusObjects.AnalogOutput( COM1_SPEED__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM1_SPEED__AnalogSerialOutput__, COM1_SPEED );
        
        COM1_PARITY = new Crestron.Logos.SplusObjects.AnalogOutput( COM1_PARITY__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM1_PARITY__AnalogSerialOutput__, COM1_PARITY );
        
        COM1_DATABITS = new Crestron.Logos.SplusObjects.AnalogOutput( COM1_DATABITS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM1_DATABITS__AnalogSerialOutput__, COM1_DATABITS );
        
        COM1_STOPBITS = new Crestron.Logos.SplusObjects.AnalogOutput( COM1_STOPBITS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM1_STOPBITS__AnalogSerialOutput__, COM1_STOPBITS );
        
        COM1_FLOWCONTROL = new Crestron.Logos.SplusObjects.AnalogOutput( COM1_FLOWCONTROL__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM1_FLOWCONTROL__AnalogSerialOutput__, COM1_FLOWCONTROL );
        
        COM1_ENCODING = new Crestron.Logos.SplusObjects.AnalogOutput( COM1_ENCODING__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM1_ENCODING__AnalogSerialOutput__, COM1_ENCODING );
        
        COM2_MODE = new Crestron.Logos.SplusObjects.AnalogOutput( COM2_MODE__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM2_MODE__AnalogSerialOutput__, COM2_MODE );
        
        COM2_SPEED = new Crestron.Logos.SplusObjects.AnalogOutput( COM2_SPEED__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM2_SPEED__AnalogSerialOutput__, COM2_SPEED );
        
        COM2_PARITY = new Crestron.Logos.SplusObjects.AnalogOutput( COM2_PARITY__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM2_PARITY__AnalogSerialOutput__, COM2_PARITY );
        
        COM2_DATABITS = new Crestron.Logos.SplusObjects.AnalogOutput( COM2_DATABITS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM2_DATABITS__AnalogSerialOutput__, COM2_DATABITS );
        
        COM2_STOPBITS = new Crestron.Logos.SplusObjects.AnalogOutput( COM2_STOPBITS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM2_STOPBITS__AnalogSerialOutput__, COM2_STOPBITS );
        
        COM2_FLOWCONTROL = new Crestron.Logos.SplusObjects.AnalogOutput( COM2_FLOWCONTROL__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM2_FLOWCONTROL__AnalogSerialOutput__, COM2_FLOWCONTROL );
        
        COM2_ENCODING = new Crestron.Logos.SplusObjects.AnalogOutput( COM2_ENCODING__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM2_ENCODING__AnalogSerialOutput__, COM2_ENCODING );
        
        COM3_MODE = new Crestron.Logos.SplusObjects.AnalogOutput( COM3_MODE__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM3_MODE__AnalogSerialOutput__, COM3_MODE );
        
        COM3_SPEED = new Crestron.Logos.SplusObjects.AnalogOutput( COM3_SPEED__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM3_SPEED__AnalogSerialOutput__, COM3_SPEED );
        
        COM3_PARITY = new Crestron.Logos.SplusObjects.AnalogOutput( COM3_PARITY__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM3_PARITY__AnalogSerialOutput__, COM3_PARITY );
        
        COM3_DATABITS = new Crestron.Logos.SplusObjects.AnalogOutput( COM3_DATABITS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM3_DATABITS__AnalogSerialOutput__, COM3_DATABITS );
        
        COM3_STOPBITS = new Crestron.Logos.SplusObjects.AnalogOutput( COM3_STOPBITS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM3_STOPBITS__AnalogSerialOutput__, COM3_STOPBITS );
        
        COM3_FLOWCONTROL = new Crestron.Logos.SplusObjects.AnalogOutput( COM3_FLOWCONTROL__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM3_FLOWCONTROL__AnalogSerialOutput__, COM3_FLOWCONTROL );
        
        COM3_ENCODING = new Crestron.Logos.SplusObjects.AnalogOutput( COM3_ENCODING__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM3_ENCODING__AnalogSerialOutput__, COM3_ENCODING );
        
        COM4_MODE = new Crestron.Logos.SplusObjects.AnalogOutput( COM4_MODE__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM4_MODE__AnalogSerialOutput__, COM4_MODE );
        
        COM4_SPEED = new Crestron.Logos.SplusObjects.AnalogOutput( COM4_SPEED__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM4_SPEED__AnalogSerialOutput__, COM4_SPEED );
        
        COM4_PARITY = new Crestron.Logos.SplusObjects.AnalogOutput( COM4_PARITY__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM4_PARITY__AnalogSerialOutput__, COM4_PARITY );
        
        COM4_DATABITS = new Crestron.Logos.SplusObjects.AnalogOutput( COM4_DATABITS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM4_DATABITS__AnalogSerialOutput__, COM4_DATABITS );
        
        COM4_STOPBITS = new Crestron.Logos.SplusObjects.AnalogOutput( COM4_STOPBITS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM4_STOPBITS__AnalogSerialOutput__, COM4_STOPBITS );
        
        COM4_FLOWCONTROL = new Crestron.Logos.SplusObjects.AnalogOutput( COM4_FLOWCONTROL__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM4_FLOWCONTROL__AnalogSerialOutput__, COM4_FLOWCONTROL );
        
        COM4_ENCODING = new Crestron.Logos.SplusObjects.AnalogOutput( COM4_ENCODING__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM4_ENCODING__AnalogSerialOutput__, COM4_ENCODING );
        
        COM5_MODE = new Crestron.Logos.SplusObjects.AnalogOutput( COM5_MODE__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM5_MODE__AnalogSerialOutput__, COM5_MODE );
        
        COM5_SPEED = new Crestron.Logos.SplusObjects.AnalogOutput( COM5_SPEED__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM5_SPEED__AnalogSerialOutput__, COM5_SPEED );
        
        COM5_PARITY = new Crestron.Logos.SplusObjects.AnalogOutput( COM5_PARITY__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM5_PARITY__AnalogSerialOutput__, COM5_PARITY );
        
        COM5_DATABITS = new Crestron.Logos.SplusObjects.AnalogOutput( COM5_DATABITS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM5_DATABITS__AnalogSerialOutput__, COM5_DATABITS );
        
        COM5_STOPBITS = new Crestron.Logos.SplusObjects.AnalogOutput( COM5_STOPBITS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM5_STOPBITS__AnalogSerialOutput__, COM5_STOPBITS );
        
        COM5_FLOWCONTROL = new Crestron.Logos.SplusObjects.AnalogOutput( COM5_FLOWCONTROL__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM5_FLOWCONTROL__AnalogSerialOutput__, COM5_FLOWCONTROL );
        
        COM5_ENCODING = new Crestron.Logos.SplusObjects.AnalogOutput( COM5_ENCODING__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COM5_ENCODING__AnalogSerialOutput__, COM5_ENCODING );
        
        TX = new Crestron.Logos.SplusObjects.StringOutput( TX__AnalogSerialOutput__, this );
        m_StringOutputList.Add( TX__AnalogSerialOutput__, TX );
        
        // Holds up to 1024 bytes. RX_OnChange takes at most 256 of them per call to SOLVEZO_RX.
        RX = new Crestron.Logos.SplusObjects.BufferInput( RX__AnalogSerialInput__, 1024, this );
        m_StringInputList.Add( RX__AnalogSerialInput__, RX );
        
        // The parameters supply the defaults that LOADDEFAULTS reads at startup and on each
        // DEFAULTS press.
        DEFAULTRHNETMODE = new Crestron.Logos.SplusObjects.UShortParameter( DEFAULTRHNETMODE__Parameter__, this );
        m_ParameterList.Add( DEFAULTRHNETMODE__Parameter__, DEFAULTRHNETMODE );
        
        DEFAULTCHAINMODE = new Crestron.Logos.SplusObjects.UShortParameter( DEFAULTCHAINMODE__Parameter__, this );
        m_ParameterList.Add( DEFAULTCHAINMODE__Parameter__, DEFAULTCHAINMODE );
        
        COM1_DEFAULTMODE = new Crestron.Logos.SplusObjects.UShortParameter( COM1_DEFAULTMODE__Parameter__, this );
        m_ParameterList.Add( COM1_DEFAULTMODE__Parameter__, COM1_DEFAULTMODE );
        
        COM1_DEFAULTSPEED = new Crestron.Logos.SplusObjects.UShortParameter( COM1_DEFAULTSPEED__Parameter__, this );
        m_ParameterList.Add( COM1_DEFAULTSPEED__Parameter__, COM1_DEFAULTSPEED );
        
        COM1_DEFAULTPARITY = new Crestron.Logos.SplusObjects.UShortParameter( COM1_DEFAULTPARITY__Parameter__, this );
        m_ParameterList.Add( COM1_DEFAULTPARITY__Parameter__, COM1_DEFAULTPARITY );
        
        COM1_DEFAULTDATABITS = new Crestron.Logos.SplusObjects.UShortParameter( COM1_DEFAULTDATABITS__Parameter__, this );
        m_ParameterList.Add( COM1_DEFAULTDATABITS__Parameter__, COM1_DEFAULTDATABITS );
        
        COM1_DEFAULTSTOPBITS = new Crestron.Logos.SplusObjects.UShortParameter( COM1_DEFAULTSTOPBITS__Parameter__, this );
        m_ParameterList.Add( COM1_DEFAULTSTOPBITS__Parameter__, COM1_DEFAULTSTOPBITS );
        
        COM1_DEFAULTFLOWCONTROL = new Crestron.Logos.SplusObjects.UShortParameter( COM1_DEFAULTFLOWCONTROL__Parameter__, this );
        m_ParameterList.Add( COM1_DEFAULTFLOWCONTROL__Parameter__, COM1_DEFAULTFLOWCONTROL );
        
        COM1_DEFAULTENCODING = new Crestron.Logos.SplusObjects.UShortParameter( COM1_DEFAULTENCODING__Parameter__, this );
        m_ParameterList.Add( COM1_DEFAULTENCODING__Parameter__, COM1_DEFAULTENCODING );
        
        COM2_DEFAULTMODE = new Crestron.Logos.SplusObjects.UShortParameter( COM2_DEFAULTMODE__Parameter__, this );
        m_ParameterList.Add( COM2_DEFAULTMODE__Parameter__, COM2_DEFAULTMODE );
        
        COM2_DEFAULTSPEED = new Crestron.Logos.SplusObjects.UShortParameter( COM2_DEFAULTSPEED__Parameter__, this );
        m_ParameterList.Add( COM2_DEFAULTSPEED__Parameter__, COM2_DEFAULTSPEED );
        
        COM2_DEFAULTPARITY = new Crestron.Logos.SplusObjects.UShortParameter( COM2_DEFAULTPARITY__Parameter__, this );
        m_ParameterList.Add( COM2_DEFAULTPARITY__Parameter__, COM2_DEFAULTPARITY );
        
        COM2_DEFAULTDATABITS = new Crestron.Logos.SplusObjects.UShortParameter( COM2_DEFAULTDATABITS__Parameter__, this );
        m_ParameterList.Add( COM2_DEFAULTDATABITS__Parameter__, COM2_DEFAULTDATABITS );
        
        COM2_DEFAULTSTOPBITS = new Crestron.Logos.SplusObjects.UShortParameter( COM2_DEFAULTSTOPBITS__Parameter__, this );
        m_ParameterList.Add( COM2_DEFAULTSTOPBITS__Parameter__, COM2_DEFAULTSTOPBITS );
        
        COM2_DEFAULTFLOWCONTROL = new Crestron.Logos.SplusObjects.UShortParameter( COM2_DEFAULTFLOWCONTROL__Parameter__, this );
        m_ParameterList.Add( COM2_DEFAULTFLOWCONTROL__Parameter__, COM2_DEFAULTFLOWCONTROL );
        
        COM2_DEFAULTENCODING = new Crestron.Logos.SplusObjects.UShortParameter( COM2_DEFAULTENCODING__Parameter__, this );
        m_ParameterList.Add( COM2_DEFAULTENCODING__Parameter__, COM2_DEFAULTENCODING );
        
        COM3_DEFAULTMODE = new Crestron.Logos.SplusObjects.UShortParameter( COM3_DEFAULTMODE__Parameter__, this );
        m_ParameterList.Add( COM3_DEFAULTMODE__Parameter__, COM3_DEFAULTMODE );
        
        COM3_DEFAULTSPEED = new Crestron.Logos.SplusObjects.UShortParameter( COM3_DEFAULTSPEED__Parameter__, this );
        m_ParameterList.Add( COM3_DEFAULTSPEED__Parameter__, COM3_DEFAULTSPEED );
        
        COM3_DEFAULTPARITY = new Crestron.Logos.SplusObjects.UShortParameter( COM3_DEFAULTPARITY__Parameter__, this );
        m_ParameterList.Add( COM3_DEFAULTPARITY__Parameter__, COM3_DEFAULTPARITY );
        
        COM3_DEFAULTDATABITS = new Crestron.Logos.SplusObjects.UShortParameter( COM3_DEFAULTDATABITS__Parameter__, this );
        m_ParameterList.Add( COM3_DEFAULTDATABITS__Parameter__, COM3_DEFAULTDATABITS );
        
        COM3_DEFAULTSTOPBITS = new Crestron.Logos.SplusObjects.UShortParameter( COM3_DEFAULTSTOPBITS__Parameter__, this );
        m_ParameterList.Add( COM3_DEFAULTSTOPBITS__Parameter__, COM3_DEFAULTSTOPBITS );
        
        COM3_DEFAULTFLOWCONTROL = new Crestron.Logos.SplusObjects.UShortParameter( COM3_DEFAULTFLOWCONTROL__Parameter__, this );
        m_ParameterList.Add( COM3_DEFAULTFLOWCONTROL__Parameter__, COM3_DEFAULTFLOWCONTROL );
        
        COM3_DEFAULTENCODING = new Crestron.Logos.SplusObjects.UShortParameter( COM3_DEFAULTENCODING__Parameter__, this );
        m_ParameterList.Add( COM3_DEFAULTENCODING__Parameter__, COM3_DEFAULTENCODING );
        
        COM4_DEFAULTMODE = new Crestron.Logos.SplusObjects.UShortParameter( COM4_DEFAULTMODE__Parameter__, this );
        m_ParameterList.Add( COM4_DEFAULTMODE__Parameter__, COM4_DEFAULTMODE );
        
        COM4_DEFAULTSPEED = new Crestron.Logos.SplusObjects.UShortParameter( COM4_DEFAULTSPEED__Parameter__, this );
        m_ParameterList.Add( COM4_DEFAULTSPEED__Parameter__, COM4_DEFAULTSPEED );
        
        COM4_DEFAULTPARITY = new Crestron.Logos.SplusObjects.UShortParameter( COM4_DEFAULTPARITY__Parameter__, this );
        m_ParameterList.Add( COM4_DEFAULTPARITY__Parameter__, COM4_DEFAULTPARITY );
        
        COM4_DEFAULTDATABITS = new Crestron.Logos.SplusObjects.UShortParameter( COM4_DEFAULTDATABITS__Parameter__, this );
        m_ParameterList.Add( COM4_DEFAULTDATABITS__Parameter__, COM4_DEFAULTDATABITS );
        
        COM4_DEFAULTSTOPBITS = new Crestron.Logos.SplusObjects.UShortParameter( COM4_DEFAULTSTOPBITS__Parameter__, this );
        m_ParameterList.Add( COM4_DEFAULTSTOPBITS__Parameter__, COM4_DEFAULTSTOPBITS );
        
        COM4_DEFAULTFLOWCONTROL = new Crestron.Logos.SplusObjects.UShortParameter( COM4_DEFAULTFLOWCONTROL__Parameter__, this );
        m_ParameterList.Add( COM4_DEFAULTFLOWCONTROL__Parameter__, COM4_DEFAULTFLOWCONTROL );
        
        COM4_DEFAULTENCODING = new Crestron.Logos.SplusObjects.UShortParameter( COM4_DEFAULTENCODING__Parameter__, this );
        m_ParameterList.Add( COM4_DEFAULTENCODING__Parameter__, COM4_DEFAULTENCODING );
        
        COM5_DEFAULTMODE = new Crestron.Logos.SplusObjects.UShortParameter( COM5_DEFAULTMODE__Parameter__, this );
        m_ParameterList.Add( COM5_DEFAULTMODE__Parameter__, COM5_DEFAULTMODE );
        
        COM5_DEFAULTSPEED = new Crestron.Logos.SplusObjects.UShortParameter( COM5_DEFAULTSPEED__Parameter__, this );
        m_ParameterList.Add( COM5_DEFAULTSPEED__Parameter__, COM5_DEFAULTSPEED );
        
        COM5_DEFAULTPARITY = new Crestron.Logos.SplusObjects.UShortParameter( COM5_DEFAULTPARITY__Parameter__, this );
        m_ParameterList.Add( COM5_DEFAULTPARITY__Parameter__, COM5_DEFAULTPARITY );
        
        COM5_DEFAULTDATABITS = new Crestron.Logos.SplusObjects.UShortParameter( COM5_DEFAULTDATABITS__Parameter__, this );
        m_ParameterList.Add( COM5_DEFAULTDATABITS__Parameter__, COM5_DEFAULTDATABITS );
        
        COM5_DEFAULTSTOPBITS = new Crestron.Logos.SplusObjects.UShortParameter( COM5_DEFAULTSTOPBITS__Parameter__, this );
        m_ParameterList.Add( COM5_DEFAULTSTOPBITS__Parameter__, COM5_DEFAULTSTOPBITS );
        
        COM5_DEFAULTFLOWCONTROL = new Crestron.Logos.SplusObjects.UShortParameter( COM5_DEFAULTFLOWCONTROL__Parameter__, this );
        m_ParameterList.Add( COM5_DEFAULTFLOWCONTROL__Parameter__, COM5_DEFAULTFLOWCONTROL );
        
        COM5_DEFAULTENCODING = new Crestron.Logos.SplusObjects.UShortParameter( COM5_DEFAULTENCODING__Parameter__, this );
        m_ParameterList.Add( COM5_DEFAULTENCODING__Parameter__, COM5_DEFAULTENCODING );
        
        
        // These delegates are what CreateWait receives in SOLVEZO_ONANALOG and
        // SOLVEZO_SENDANALOG0.
        READINGWAIT_Callback = new Crestron.Logos.SplusObjects.SplusObject.WaitFunction( READINGWAIT_CallbackFn );
        WRITINGWAIT_Callback = new Crestron.Logos.SplusObjects.SplusObject.WaitFunction( WRITINGWAIT_CallbackFn );
        
        // The three digital inputs run their handlers on OnDigitalPush.
        READ.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( READ_OnPush_0, false ) );
        WRITE.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WRITE_OnPush_1, false ) );
        DEFAULTS.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( DEFAULTS_OnPush_2, false ) );
        // RX uses OnSerialChange, so each arrival of data starts RX_OnChange. Overlapping calls
        // are coordinated through RXSEMAPHORE.
        RX.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( RX_OnChange_3, false ) );
        // Each analog setter has its own change handler, which passes its value to the matching
        // cache with a fixed port number.
        SETRHNETMODE.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( SETRHNETMODE_OnChange_4, false ) );
        SETCHAINMODE.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( SETCHAINMODE_OnChange_5, false ) );
        COM1_SETMODE.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM1_SETMODE_OnChange_6, false ) );
        COM1_SETSPEED.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM1_SETSPEED_OnChange_7, false ) );
        COM1_SETPARITY.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM1_SETPARITY_OnChange_8, false ) );
        COM1_SETDATABITS.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM1_SETDATABITS_OnChange_9, false ) );
        COM1_SETSTOPBITS.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM1_SETSTOPBITS_OnChange_10, false ) );
        COM1_SETFLOWCONTROL.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM1_SETFLOWCONTROL_OnChange_11, false ) );
        COM1_SETENCODING.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM1_SETENCODING_OnChange_12, false ) );
        COM2_SETMODE.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM2_SETMODE_OnChange_13, false ) );
        COM2_SETSPEED.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM2_SETSPEED_OnChange_14, false ) );
        COM2_SETPARITY.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM2_SETPARITY_OnChange_15, false ) );
        COM2_SETDATABITS.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM2_SETDATABITS_OnChange_16, false ) );
        COM2_SETSTOPBITS.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM2_SETSTOPBITS_OnChange_17, false ) );
        COM2_SETFLOWCONTROL.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM2_SETFLOWCONTROL_OnChange_18, false ) );
        COM2_SETENCODING.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM2_SETENCODING_OnChange_19, false ) );
        COM3_SETMODE.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM3_SETMODE_OnChange_20, false ) );
        COM3_SETSPEED.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM3_SETSPEED_OnChange_21, false ) );
        COM3_SETPARITY.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM3_SETPARITY_OnChange_22, false ) );
        COM3_SETDATABITS.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM3_SETDATABITS_OnChange_23, false ) );
        COM3_SETSTOPBITS.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM3_SETSTOPBITS_OnChange_24, false ) );
        COM3_SETFLOWCONTROL.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM3_SETFLOWCONTROL_OnChange_25, false ) );
        COM3_SETENCODING.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM3_SETENCODING_OnChange_26, false ) );
        COM4_SETMODE.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM4_SETMODE_OnChange_27, false ) );
        COM4_SETSPEED.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM4_SETSPEED_OnChange_28, false ) );
        COM4_SETPARITY.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM4_SETPARITY_OnChange_29, false ) );
        COM4_SETDATABITS.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM4_SETDATABITS_OnChange_30, false ) );
        COM4_SETSTOPBITS.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM4_SETSTOPBITS_OnChange_31, false ) );
        COM4_SETFLOWCONTROL.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM4_SETFLOWCONTROL_OnChange_32, false ) );
        COM4_SETENCODING.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM4_SETENCODING_OnChange_33, false ) );
        COM5_SETMODE.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM5_SETMODE_OnChange_34, false ) );
        COM5_SETSPEED.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM5_SETSPEED_OnChange_35, false ) );
        COM5_SETPARITY.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM5_SETPARITY_OnChange_36, false ) );
        COM5_SETDATABITS.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM5_SETDATABITS_OnChange_37, false ) );
        COM5_SETSTOPBITS.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM5_SETSTOPBITS_OnChange_38, false ) );
        COM5_SETFLOWCONTROL.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM5_SETFLOWCONTROL_OnChange_39, false ) );
        COM5_SETENCODING.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COM5_SETENCODING_OnChange_40, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        // Installs the empty structure as this module's NVRAM.
        NVRAM = _SplusNVRAM;
        
    }
    
public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
/// <summary>
/// Passes the instance name, reference ID and encoding to the base SplusObject. The signals are set
/// up later, in LogosSplusInitialize.
/// </summary>
public UserModuleClass_RHOMBUS_1_2_33_DIN_RCE_NORSANOR_CONFIGSERIAL ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
}

}
