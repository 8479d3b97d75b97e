/*
 * Bridges one upstream bus, reached over either the TX/RX serial pair or a TCP client socket, to
 * as many as 32 downstream modules, each with a MODULETX buffer input and a MODULERX string
 * output. Bytes from any side pass through SOLVEZO_RX, a per-bus state machine that rebuilds
 * digital, analog and serial frames and single-byte control codes. The SOLVEZO_ON* handlers then
 * shift each signal number by the module's window in GOFFSET and re-encode it toward the other
 * side through SOLVEZO_TX. FunctionMain lays out those windows at start-up, and after CONNECT is
 * pushed a self-rescheduling KEEPWAIT loop sends HALLO frames and drives CONNECTED.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using Amib.Threading;
using Crestron;
namespace UserModule_RHOMBUS_1_2_33_DIN_RCE_CHAIN
{
    /// <summary>
    /// All module state lives in instance fields, and every event handler builds its own SIMPL+
    /// execution context before touching it. The receive parser state sits in the SOLVEZO_BUS_T
    /// objects BUS and MODULEBUS rather than in locals, so a frame split across several input
    /// events is still put back together.
    /// </summary>
    public class UserModuleClass_RHOMBUS_1_2_33_DIN_RCE_CHAIN : SplusObject
    {
        /// <summary>
        /// Static, so this one lock object is shared by every instance of the class rather than
        /// created once per module instance.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// Wraps CEvent so Reset, Set and Wait report their result as 1 or 0 instead of bool, the
        /// integer truth form SIMPL+ code works with; Wait takes its timeout in milliseconds.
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
        /// Same integer-result wrapper around CMutex: WaitForMutex returns 1 when the mutex was
        /// obtained and 0 otherwise, and ReleaseMutex and Close pass straight through.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
        
        /// <summary>
        /// Signal indices used to register inputs, outputs and parameters. Each kind keeps its own
        /// numbering, so digital input 0, digital output 0 and analog/serial input 0 are different
        /// signals; analog and serial inputs share one sequence (CONNECTIONTYPE 0, ADDRESS 1, RX 2,
        /// then MODULETX from 3), and parameters start at 10.
        /// </summary>
        private const uint CONNECT__DigitalInput__ = 0;
        private const uint CONNECTED__DigitalOutput__ = 0;
        private const uint CONNECTIONTYPE__AnalogSerialInput__ = 0;
        private const uint DEFAULTCONNECTIONTYPE__Parameter__ = 10;
        private const uint ADDRESS__AnalogSerialInput__ = 1;
        private const uint DEFAULTADDRESS__Parameter__ = 11;
        private const uint RX__AnalogSerialInput__ = 2;
        private const uint TX__AnalogSerialOutput__ = 0;
        private const uint OFFSET__Parameter__ = 12;
        /// <summary>
        /// First of 32 consecutive serial input indices, one per module, so module n uses index 3 +
        /// n - 1 and module 32 ends at 34.
        /// </summary>
        private const uint MODULETX__AnalogSerialInput__ = 3;
        /// <summary>
        /// First of 32 parameter indices for SIGNALSPACE, 13 through 44, following
        /// DEFAULTCONNECTIONTYPE at 10, DEFAULTADDRESS at 11 and OFFSET at 12.
        /// </summary>
        private const uint SIGNALSPACE__Parameter__ = 13;
        /// <summary>
        /// First of 32 string output indices for MODULERX, 1 through 32, following TX at 0.
        /// </summary>
        private const uint MODULERX__AnalogSerialOutput__ = 1;
        private DigitalInput CONNECT;
        private DigitalOutput CONNECTED;
        private AnalogInput CONNECTIONTYPE;
        private UShortParameter DEFAULTCONNECTIONTYPE;
        private StringInput ADDRESS;
        private StringParameter DEFAULTADDRESS;
        private BufferInput RX;
        private StringOutput TX;
        private UShortParameter OFFSET;
        /// <summary>
        /// MODULETX, SIGNALSPACE and MODULERX are 1-based InOutArrays of 32; element n belongs to
        /// downstream module n and pairs with MODULEBUS[n], GOFFSET[n] and MODULETXSEMAPHORE[n].
        /// </summary>
        private InOutArray<BufferInput> MODULETX;
        private InOutArray<UShortParameter> SIGNALSPACE;
        private InOutArray<StringOutput> MODULERX;
        /// <summary>
        /// Start of each module's signal-number window on the upstream bus, filled by FunctionMain:
        /// module n owns upstream numbers GOFFSET[n] + 1 through GOFFSET[n] +
        /// SPACEMAP(SIGNALSPACE[n]). Sized 33 so indices 1 to 32 can be used directly without
        /// subtracting one.
        /// </summary>
        private ushort[] GOFFSET;
        /// <summary>
        /// Highest module index that received a window; 0 means no modules, which makes every
        /// upstream-to-module loop below run zero times and leaves all upstream signals unrouted.
        /// </summary>
        private ushort LASTMODULEINDEX = 0;
        /// <summary>
        /// RXSEMAPHORE guards the serial RX handler, SOCKETSEMAPHORE the socket receive handler,
        /// and MODULETXSEMAPHORE holds one slot per module for the MODULETX handler; all are driven
        /// only through the SEMAPHORE_* and SEMAPHOREARRAY_* helpers below.
        /// </summary>
        private ushort RXSEMAPHORE = 0;
        private ushort SOCKETSEMAPHORE = 0;
        private ushort[] MODULETXSEMAPHORE;
        /// <summary>
        /// BUS is the upstream bus with ID 1 and MODULEBUS[n] the downstream bus for module n with
        /// ID 100 + n; every routing decision compares these IDs, and each object also carries its
        /// own receive parser state.
        /// </summary>
        private SOLVEZO_BUS_T BUS;
        private SOLVEZO_BUS_T[] MODULEBUS;
        private SplusTcpClient BUSSOCKET;
        /// <summary>
        /// Link state: 0 disconnected, 1 connecting and waiting for an upstream HALLO or status
        /// request, 2 established. CONNECTED is raised on the move to 2 and cleared when the state
        /// falls back to 1 or 0.
        /// </summary>
        private ushort CONNECTIONSTATUS = 0;
        /// <summary>
        /// Keep-alive credit, refilled to 5 by each HALLO received on the upstream bus and spent
        /// one per tick by KEEPCONNECTION; when it reaches 0 the link falls back to state 1.
        /// </summary>
        private ushort HALLOCOUNTER = 0;
        /// <summary>
        /// Transport selector: 1 sends on TX and reads RX, 2 uses BUSSOCKET. It starts at 1 and
        /// SETCONNECTIONTYPE only ever stores 1 or 2.
        /// </summary>
        private ushort GCONNECTIONTYPE = 1;
        private CrestronString HOSTADDRESS;
        /// <summary>
        /// Port parsed from the address by SETADDRESS, or 1001 when the address holds no ':'.
        /// </summary>
        private ushort HOSTPORT = 0;
        /// <summary>
        /// Callback for the named KEEPWAIT wait; created once in LogosSplusInitialize and reused
        /// for every rescheduled keep-alive wait.
        /// </summary>
        private WaitFunction KEEPWAIT_Callback;
        private SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Spins while the semaphore is non-zero, writing 3 into it and pausing with Delay(1) on
        /// each pass, but gives up after 100 passes. However the loop ends, the last step takes the
        /// semaphore by setting it to 1. If the value is already 0 on entry the body never runs and
        /// the slot becomes 1 at once.
        /// </summary>
        private void SEMAPHORE_WAIT0 ( SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
            { 
            ushort INDEX = 0;
            
            __context__.SourceCodeLine = 65;
            INDEX = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 66;
            while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( !( SEMAPHORE == 0 ) ) ) && Functions.TestForTrue  ( Functions.BoolToInt ( (INDEX < 100) ) ))) ) ) 
                { 
                __context__.SourceCodeLine = 67;
                SEMAPHORE = (ushort) ( 3 ) ; 
                __context__.SourceCodeLine = 68;
                Functions.Delay (  (int) ( 1 ) ) ; 
                __context__.SourceCodeLine = 69;
                INDEX = (ushort) ( (INDEX + 1) ) ; 
                __context__.SourceCodeLine = 66;
                } 
            
            __context__.SourceCodeLine = 71;
            SEMAPHORE = (ushort) ( 1 ) ; 
            
            
            }
            
        /// <summary>
        /// Forces the semaphore to 0 (free). FunctionMain calls it at start-up and the receive
        /// handlers call it from their catch blocks, so an exception thrown in the middle of a
        /// drain does not leave the slot held and turn away every later event.
        /// </summary>
        private void SEMAPHORE_INIT ( SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
            { 
            __context__.SourceCodeLine = 75;
            SEMAPHORE = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Tries to take the semaphore and returns 1 if the caller may run its body. State 0
        /// becomes 1 and succeeds. When held (1) the mode decides: 1 fails at once, 2 marks the
        /// slot 2 and fails, 3 waits through SEMAPHORE_WAIT0 and succeeds. State 2 fails, state 3
        /// waits and succeeds, and any other value is reset to 0 and fails.
        /// </summary>
        private ushort SEMAPHORE_BEGIN ( SplusExecutionContext __context__, ref ushort SEMAPHORE , ushort MODE ) 
            { 
            ushort RESULT = 0;
            
            
            __context__.SourceCodeLine = 81;
            switch ( SEMAPHORE )
                {
                    case ( 0 ) : 
                    
                    {
                        __context__.SourceCodeLine = 83;
                        SEMAPHORE = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 84;
                        RESULT = (ushort) ( 1 ) ; 
                        break ; 
                        } 
                    
                    // The slot is held by another caller. Every handler in this class passes mode
                    // 1, so a second event arriving while one drain runs returns straight away;
                    // the running drain's inner loop keeps reading the shared buffer until it is
                    // empty, so those bytes can still be consumed.
                    case ( 1 ) : 
                    
                    {
                        __context__.SourceCodeLine = 87;
                        switch ( MODE )
                            {
                                case ( 1 ) : 
                                
                                {
                                    __context__.SourceCodeLine = 89;
                                    RESULT = (ushort) ( 0 ) ; 
                                    break ; 
                                    } 
                                
                                // Mode 2 records a pending re-run: the slot becomes 2, so the
                                // holder's SEMAPHORE_END returns it to 0 and the holder's next
                                // SEMAPHORE_BEGIN succeeds and runs the body once more.
                                case ( 2 ) : 
                                
                                {
                                    __context__.SourceCodeLine = 92;
                                    SEMAPHORE = (ushort) ( 2 ) ; 
                                    __context__.SourceCodeLine = 93;
                                    RESULT = (ushort) ( 0 ) ; 
                                    break ; 
                                    } 
                                
                                case ( 3 ) : 
                                
                                {
                                    __context__.SourceCodeLine = 96;
                                    SEMAPHORE_WAIT0 (  __context__ , ref SEMAPHORE) ; 
                                    __context__.SourceCodeLine = 97;
                                    RESULT = (ushort) ( 1 ) ; 
                                    break ; 
                                    } 
                                
                            }
                            
                        
                        break ; 
                        } 
                    
                    // State 2 means a re-run is already pending; another caller gets 0 and the
                    // pending mark is left in place.
                    case ( 2 ) : 
                    
                    {
                        __context__.SourceCodeLine = 102;
                        RESULT = (ushort) ( 0 ) ; 
                        break ; 
                        } 
                    
                    // State 3 is written by SEMAPHORE_WAIT0 while some caller waits; this caller
                    // joins the wait and then holds the slot.
                    case ( 3 ) : 
                    
                    {
                        __context__.SourceCodeLine = 105;
                        SEMAPHORE_WAIT0 (  __context__ , ref SEMAPHORE) ; 
                        __context__.SourceCodeLine = 106;
                        RESULT = (ushort) ( 1 ) ; 
                        break ; 
                        } 
                    
                    // Reached for 4 and any unexpected value. Since SEMAPHORE_END leaves 4 after
                    // an ordinary pass, this is the branch that ends the handlers' while loop and
                    // frees the slot. Trace: 0, BEGIN sets 1 and the body runs, END sets 4, BEGIN
                    // resets to 0 and returns 0.
                    default : 
                    
                    {
                        __context__.SourceCodeLine = 109;
                        SEMAPHORE = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 110;
                        RESULT = (ushort) ( 0 ) ; 
                        break ; 
                        } 
                    
                }
                
                __context__.SourceCodeLine = 113;
                return (ushort)( RESULT) ; 
                
            }
            
        /// <summary>
        /// Releases after one pass of the body. A pending re-run (2) becomes 0 so the next BEGIN
        /// succeeds again; any other value becomes 4, which the next BEGIN turns into 0 while
        /// returning 0, ending the caller's loop.
        /// </summary>
        private void SEMAPHORE_END ( SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
            { 
            __context__.SourceCodeLine = 117;
            switch ( SEMAPHORE )
                {
                    case ( 2 ) : 
                    
                    {
                        __context__.SourceCodeLine = 119;
                        SEMAPHORE = (ushort) ( 0 ) ; 
                        break ; 
                        } 
                    
                    default : 
                    
                    {
                        __context__.SourceCodeLine = 122;
                        SEMAPHORE = (ushort) ( 4 ) ; 
                        break ; 
                        } 
                    
                }
                
            
            }
            
        /// <summary>
        /// Returns 1 and frees the slot only when a re-run was requested (state 2); for every other
        /// state it returns 0 and leaves the value alone.
        /// </summary>
        private ushort SEMAPHORE_CONTINUE ( SplusExecutionContext __context__, ref ushort SEMAPHORE ) 
            { 
            ushort RESULT = 0;
            
            
            __context__.SourceCodeLine = 132;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( SEMAPHORE == 2 ) )  ) 
                { 
                __context__.SourceCodeLine = 133;
                SEMAPHORE = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 134;
                RESULT = (ushort) ( 1 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 136;
                RESULT = (ushort) ( 0 ) ; 
                }
            
            __context__.SourceCodeLine = 139;
            return (ushort)( RESULT) ; 
            
            }
            
        /// <summary>
        /// Array form of SEMAPHORE_WAIT0 acting on SEMAPHORE[INDEX], one slot per module; it keeps
        /// the same 100-pass limit and likewise ends with that slot set to 1.
        /// </summary>
        private void SEMAPHOREARRAY_WAIT0 ( SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX ) 
            { 
            ushort COUNTER = 0;
            
            
            __context__.SourceCodeLine = 146;
            COUNTER = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 147;
            while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( !( SEMAPHORE[ INDEX ] == 0 ) ) ) && Functions.TestForTrue  ( Functions.BoolToInt ( (COUNTER < 100) ) ))) ) ) 
                { 
                __context__.SourceCodeLine = 148;
                SEMAPHORE [ INDEX]  = (ushort) ( 3 ) ; 
                __context__.SourceCodeLine = 149;
                Functions.Delay (  (int) ( 1 ) ) ; 
                __context__.SourceCodeLine = 150;
                COUNTER = (ushort) ( (COUNTER + 1) ) ; 
                __context__.SourceCodeLine = 147;
                } 
            
            __context__.SourceCodeLine = 152;
            SEMAPHORE [ INDEX]  = (ushort) ( 1 ) ; 
            
            
            }
            
        /// <summary>
        /// Frees one module's slot; the MODULETX handler calls it from its catch block so an
        /// exception while feeding one module does not lock out that module's later input.
        /// </summary>
        private void SEMAPHOREARRAY_INIT ( SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX ) 
            { 
            __context__.SourceCodeLine = 156;
            SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Frees slots 1 through SIZE; slot 0 is not touched, matching the 1-based module
        /// numbering. With SIZE 0 the loop runs zero times because the end value is below the
        /// start.
        /// </summary>
        private void SEMAPHOREARRAY_INITALL ( SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort SIZE ) 
            { 
            ushort INDEX = 0;
            
            
            __context__.SourceCodeLine = 161;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)SIZE;
            int __FN_FORSTEP_VAL__1 = (int)1;
            for ( INDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__1) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORSTART_VAL__1) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 162;
                SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 161;
                } 
            
            
            }
            
        /// <summary>
        /// Per-index copy of SEMAPHORE_BEGIN with identical state rules, so each module's MODULETX
        /// input is serialized on its own slot and a busy module never turns away another module's
        /// events.
        /// </summary>
        private ushort SEMAPHOREARRAY_BEGIN ( SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX , ushort MODE ) 
            { 
            ushort RESULT = 0;
            
            
            __context__.SourceCodeLine = 169;
            switch ( SEMAPHORE[ INDEX ] )
                {
                    case ( 0 ) : 
                    
                    {
                        __context__.SourceCodeLine = 171;
                        SEMAPHORE [ INDEX]  = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 172;
                        RESULT = (ushort) ( 1 ) ; 
                        break ; 
                        } 
                    
                    case ( 1 ) : 
                    
                    {
                        __context__.SourceCodeLine = 175;
                        switch ( MODE )
                            {
                                case ( 1 ) : 
                                
                                {
                                    __context__.SourceCodeLine = 177;
                                    RESULT = (ushort) ( 0 ) ; 
                                    break ; 
                                    } 
                                
                                case ( 2 ) : 
                                
                                {
                                    __context__.SourceCodeLine = 180;
                                    SEMAPHORE [ INDEX]  = (ushort) ( 2 ) ; 
                                    __context__.SourceCodeLine = 181;
                                    RESULT = (ushort) ( 0 ) ; 
                                    break ; 
                                    } 
                                
                                case ( 3 ) : 
                                
                                {
                                    __context__.SourceCodeLine = 184;
                                    SEMAPHOREARRAY_WAIT0 (  __context__ , ref SEMAPHORE, INDEX) ; 
                                    __context__.SourceCodeLine = 185;
                                    RESULT = (ushort) ( 1 ) ; 
                                    break ; 
                                    } 
                                
                            }
                            
                        
                        break ; 
                        } 
                    
                    case ( 2 ) : 
                    
                    {
                        __context__.SourceCodeLine = 190;
                        RESULT = (ushort) ( 0 ) ; 
                        break ; 
                        } 
                    
                    case ( 3 ) : 
                    
                    {
                        __context__.SourceCodeLine = 193;
                        SEMAPHOREARRAY_WAIT0 (  __context__ , ref SEMAPHORE, INDEX) ; 
                        __context__.SourceCodeLine = 194;
                        RESULT = (ushort) ( 1 ) ; 
                        break ; 
                        } 
                    
                    default : 
                    
                    {
                        __context__.SourceCodeLine = 197;
                        SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 198;
                        RESULT = (ushort) ( 0 ) ; 
                        break ; 
                        } 
                    
                }
                
                __context__.SourceCodeLine = 201;
                return (ushort)( RESULT) ; 
                
            }
            
        /// <summary>
        /// Per-index copy of SEMAPHORE_END: 2 becomes 0, anything else becomes 4, ready for the
        /// next SEMAPHOREARRAY_BEGIN to free it.
        /// </summary>
        private void SEMAPHOREARRAY_END ( SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX ) 
            { 
            __context__.SourceCodeLine = 205;
            switch ( SEMAPHORE[ INDEX ] )
                {
                    case ( 2 ) : 
                    
                    {
                        __context__.SourceCodeLine = 207;
                        SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
                        break ; 
                        } 
                    
                    default : 
                    
                    {
                        __context__.SourceCodeLine = 210;
                        SEMAPHORE [ INDEX]  = (ushort) ( 4 ) ; 
                        break ; 
                        } 
                    
                }
                
            
            }
            
        /// <summary>
        /// Per-index copy of SEMAPHORE_CONTINUE: only state 2 yields 1, and then the slot is freed.
        /// </summary>
        private ushort SEMAPHOREARRAY_CONTINUE ( SplusExecutionContext __context__, ref ushort [] SEMAPHORE , ushort INDEX ) 
            { 
            ushort RESULT = 0;
            
            
            __context__.SourceCodeLine = 220;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( SEMAPHORE[ INDEX ] == 2 ) )  ) 
                { 
                __context__.SourceCodeLine = 221;
                SEMAPHORE [ INDEX]  = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 222;
                RESULT = (ushort) ( 1 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 224;
                RESULT = (ushort) ( 0 ) ; 
                }
            
            __context__.SourceCodeLine = 227;
            return (ushort)( RESULT) ; 
            
            }
            
        /// <summary>
        /// Renders DATA as lowercase two-digit hex with no separators, one byte per pass, appended
        /// into TRACE. Example: bytes 250 then 1 give fa01. With an empty DATA the loop end is 0,
        /// so the body never runs and TRACE stays empty.
        /// </summary>
        private void HELPER_DATATRACE ( SplusExecutionContext __context__, CrestronString NAME , CrestronString DATA ) 
            { 
            CrestronString TRACE;
            TRACE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 100, this );
            
            CrestronString HEXBYTE;
            HEXBYTE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 2, this );
            
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 449;
            TRACE  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 450;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)Functions.Length( DATA );
            int __FN_FORSTEP_VAL__1 = (int)1;
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 451;
                // Byte indexes 1-based, matching the loop's 1 to Length range; the {0:x2} format
                // always yields two characters, which fits HEXBYTE's capacity of 2.
                MakeString ( HEXBYTE , "{0:x2}", Byte( DATA , (int)( I ) ) ) ; 
                __context__.SourceCodeLine = 452;
                TRACE  .UpdateValue ( TRACE + HEXBYTE  ) ; 
                __context__.SourceCodeLine = 450;
                } 
            
            __context__.SourceCodeLine = 454;
            
            
            }
            
        /// <summary>
        /// Escapes a serial payload so it can travel inside a frame ended by byte 255: each 254
        /// becomes 254,0 and each 255 becomes 254,1, and every other byte is copied unchanged. It
        /// walks DATA by jumping to the nearer of the next 254 or 255, copying the plain run before
        /// it plus the escape pair, then appends what remains after the last special byte.
        /// </summary>
        private CrestronString HELPER_SERIALESC( SplusExecutionContext __context__, CrestronString DATA ) 
            { 
            ushort POSSTART = 0;
            
            ushort POSITION = 0;
            
            ushort POSESC = 0;
            
            ushort POSEND = 0;
            
            ushort REMAIN = 0;
            
            CrestronString RESULT;
            RESULT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 515, this );
            
            
            __context__.SourceCodeLine = 461;
            POSSTART = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 462;
            // Find returns a 1-based position or 0 when absent; POSITION becomes the earlier of
            // the two hits, or whichever one exists, or 0 when the payload has nothing to escape,
            // in which case the loop is skipped.
            POSESC = (ushort) ( Functions.Find( Functions.Chr( 254 ) , DATA ) ) ; 
            __context__.SourceCodeLine = 463;
            POSEND = (ushort) ( Functions.Find( Functions.Chr( 255 ) , DATA ) ) ; 
            __context__.SourceCodeLine = 464;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( POSESC ) && Functions.TestForTrue  ( POSEND ) ) )  ) 
                {
                __context__.SourceCodeLine = 465;
                POSITION = (ushort) ( Functions.Min( (int) ( POSESC ), (int) ( POSEND ) ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 466;
                if ( Functions.TestForTrue  ( POSESC )  ) 
                    { 
                    __context__.SourceCodeLine = 467;
                    POSITION = (ushort) ( POSESC ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 469;
                    POSITION = (ushort) ( POSEND ) ; 
                    } 
                
                }
            
            __context__.SourceCodeLine = 471;
            RESULT  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 472;
            // Trace for A, 254, B, 255: POSITION 2 copies A then 254,0; searching from 3 finds
            // only the 255 at 4, so B is copied then 254,1; both searches from 5 return 0 and the
            // loop ends.
            while ( Functions.TestForTrue  ( POSITION)  ) 
                { 
                __context__.SourceCodeLine = 473;
                // Copies the unescaped run between the previous special byte and this one; its
                // length is 0 when two special bytes are adjacent or the payload starts with one.
                RESULT  .UpdateValue ( RESULT + Functions.Mid( DATA, (int)( POSSTART ), (int)( POSITION - POSSTART ))  ) ; 
                __context__.SourceCodeLine = 474;
                // POSITION equals POSESC only when the nearer hit was a 254; otherwise the hit was
                // a 255.
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( POSITION == POSESC ) )  ) 
                    { 
                    __context__.SourceCodeLine = 475;
                    RESULT  .UpdateValue ( RESULT + Functions.Chr( 254 )  + Functions.Chr( 0 )   ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 477;
                    RESULT  .UpdateValue ( RESULT + Functions.Chr( 254 )  + Functions.Chr( 1 )   ) ; 
                    } 
                
                __context__.SourceCodeLine = 479;
                POSSTART = (ushort) ( (POSITION + 1) ) ; 
                __context__.SourceCodeLine = 480;
                POSESC = (ushort) ( Functions.Find( Functions.Chr( 254 ) , DATA , (int)( POSSTART ) ) ) ; 
                __context__.SourceCodeLine = 481;
                POSEND = (ushort) ( Functions.Find( Functions.Chr( 255 ) , DATA , (int)( POSSTART ) ) ) ; 
                __context__.SourceCodeLine = 482;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( POSESC ) && Functions.TestForTrue  ( POSEND ) ) )  ) 
                    {
                    __context__.SourceCodeLine = 483;
                    POSITION = (ushort) ( Functions.Min( (int) ( POSESC ), (int) ( POSEND ) ) ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 484;
                    if ( Functions.TestForTrue  ( POSESC )  ) 
                        { 
                        __context__.SourceCodeLine = 485;
                        POSITION = (ushort) ( POSESC ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 487;
                        POSITION = (ushort) ( POSEND ) ; 
                        } 
                    
                    }
                
                __context__.SourceCodeLine = 472;
                } 
            
            __context__.SourceCodeLine = 490;
            // Length of the tail after the last special byte. For the example above it is 4 + 1 -
            // 5 = 0, and for a payload with no 254 or 255 POSSTART is still 1, so all of DATA is
            // copied.
            REMAIN = (ushort) ( (Functions.Length( DATA ) + 1 - POSSTART) ) ; 
            __context__.SourceCodeLine = 491;
            RESULT  .UpdateValue ( RESULT + Functions.Right( DATA, (int)( REMAIN ) )  ) ; 
            __context__.SourceCodeLine = 492;
            return ( RESULT ) ; 
            
            }
            
        /// <summary>
        /// Delivers an encoded frame to a downstream module: for a module bus (ID above 100) it
        /// writes DATA to MODULERX[ID - 100], so MODULEBUS[3] with ID 103 emits on MODULERX[3]. The
        /// upstream bus, ID 1, produces no output here.
        /// </summary>
        private void SATOR_CUSTOMTX ( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA ) 
            { 
            ushort ID = 0;
            
            
            __context__.SourceCodeLine = 501;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( LBUS . ID > 100 ) )  ) 
                { 
                __context__.SourceCodeLine = 502;
                ID = (ushort) ( (LBUS.ID - 100) ) ; 
                __context__.SourceCodeLine = 503;
                MODULERX [ ID]  .UpdateValue ( DATA  ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Single exit point for every encoded frame. For the upstream bus the bytes leave on TX or
        /// BUSSOCKET according to GCONNECTIONTYPE; every frame, whichever bus it targets, is then
        /// passed to SATOR_CUSTOMTX, which writes only for module buses.
        /// </summary>
        private void SOLVEZO_TX ( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA ) 
            { 
            CrestronString TEMPDATA;
            TEMPDATA  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 515, this );
            
            
            __context__.SourceCodeLine = 512;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( LBUS . ID == BUS.ID ) )  ) 
                { 
                __context__.SourceCodeLine = 514;
                
                
                __context__.SourceCodeLine = 518;
                
                
                __context__.SourceCodeLine = 519;
                // GCONNECTIONTYPE can only hold 1 or 2, since it starts at 1 and SETCONNECTIONTYPE
                // refuses other values, so one of these two cases always applies to upstream
                // frames.
                switch ( GCONNECTIONTYPE )
                    {
                        case ( 1 ) : 
                        
                        {
                            __context__.SourceCodeLine = 521;
                            TX  .UpdateValue ( DATA  ) ; 
                            break ; 
                            } 
                        
                        case ( 2 ) : 
                        
                        {
                            __context__.SourceCodeLine = 524;
                            // Uses the client socket that CONNECTBUS opens in TCP mode.
                            Functions.SocketSend ( BUSSOCKET , (CrestronString)( DATA )) ; 
                            break ; 
                            } 
                        
                    }
                    
                
                } 
            
            __context__.SourceCodeLine = 530;
            
            
            __context__.SourceCodeLine = 536;
            
            
            __context__.SourceCodeLine = 554;
            __context__.SourceCodeLine = 555;
            SATOR_CUSTOMTX (  __context__ , LBUS, DATA) ; 
            
            }
            
        /// <summary>
        /// Control frames are a single byte from 250 to 253; the receiver recognises them because
        /// their top five bits are all set (byte AND 248 equals 248). HALLO is 250, sent upstream
        /// by every keep-alive tick.
        /// </summary>
        private void SOLVEZO_SENDHALLO ( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
            { 
            __context__.SourceCodeLine = 567;
            SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 250 )) ; 
            
            }
            
        /// <summary>
        /// Single byte 252, dispatched to SOLVEZO_ONCLEAR on the receiving side.
        /// </summary>
        private void SOLVEZO_SENDCLEAR ( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
            { 
            __context__.SourceCodeLine = 571;
            SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 252 )) ; 
            
            }
            
        /// <summary>
        /// Single byte 253, handled by SOLVEZO_ONSTATUSREQ on the receiving side; within this class
        /// it is sent upstream on connection and to modules during the status walk.
        /// </summary>
        private void SOLVEZO_SENDSTATUSREQ ( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
            { 
            __context__.SourceCodeLine = 575;
            SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 253 )) ; 
            
            }
            
        /// <summary>
        /// Single byte 251, handled by SOLVEZO_ONSTATUSRES on the receiving side.
        /// </summary>
        private void SOLVEZO_SENDSTATUSRES ( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
            { 
            __context__.SourceCodeLine = 579;
            SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 251 )) ; 
            
            }
            
        /// <summary>
        /// Encodes a digital in two bytes: the first is 128 plus the inverted value in bit 5 plus
        /// bits 7 to 11 of NUMBER, the second is NUMBER's low seven bits, so numbers up to 4095
        /// fit. Example: NUMBER 300, VALUE 1 gives 128 + 0 + 2 = 130, then 44. The leading bits 10
        /// set it apart from analog, serial and control headers.
        /// </summary>
        private void SOLVEZO_SENDDIGITAL ( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE ) 
            { 
            CrestronString TEMPDATA;
            TEMPDATA  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 2, this );
            
            
            __context__.SourceCodeLine = 584;
            TEMPDATA  .UpdateValue ( Functions.Chr( (int) ( (NUMBER >> 7) & 31 | (Functions.Not( VALUE ) << 5) & 32 | 128 ) )  + Functions.Chr( (int) ( NUMBER & 127 ) )  ) ; 
            __context__.SourceCodeLine = 585;
            SOLVEZO_TX (  __context__ , BUS, TEMPDATA) ; 
            
            }
            
        /// <summary>
        /// Encodes an analog in four bytes of which only the first has bit 7 set: byte 1 is 192
        /// plus VALUE bits 14-15 in its bits 4-5 plus NUMBER bits 7-9, byte 2 is NUMBER's low seven
        /// bits, bytes 3 and 4 carry VALUE bits 7-13 and 0-6. NUMBER thus spans 0 to 1023. Example:
        /// NUMBER 5, VALUE 65535 gives 240, 5, 127, 127; bit 3 of byte 1 stays clear, separating it
        /// from a serial header.
        /// </summary>
        private void SOLVEZO_SENDANALOG ( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE ) 
            { 
            CrestronString TEMPDATA;
            TEMPDATA  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 4, this );
            
            
            __context__.SourceCodeLine = 590;
            TEMPDATA  .UpdateValue ( Functions.Chr( (int) ( (VALUE >> 10) & 48 | (NUMBER >> 7) & 7 | 192 ) )  + Functions.Chr( (int) ( NUMBER & 127 ) )  + Functions.Chr( (int) ( (VALUE >> 7) & 127 ) )  + Functions.Chr( (int) ( VALUE & 127 ) )  ) ; 
            __context__.SourceCodeLine = 591;
            SOLVEZO_TX (  __context__ , BUS, TEMPDATA) ; 
            
            }
            
        /// <summary>
        /// Frames a string as header byte 200 plus NUMBER bits 7-9, then NUMBER's low seven bits,
        /// then the payload escaped by HELPER_SERIALESC, then a 255 terminator. Escaping keeps raw
        /// 254 and 255 out of the payload, so the terminator cannot appear early. Example: NUMBER
        /// 130 with payload Hi gives 201, 2, H, i, 255.
        /// </summary>
        private void SOLVEZO_SENDSERIAL ( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , CrestronString DATA ) 
            { 
            CrestronString TEMPDATA;
            TEMPDATA  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 515, this );
            
            
            __context__.SourceCodeLine = 596;
            TEMPDATA  .UpdateValue ( Functions.Chr( (int) ( (NUMBER >> 7) & 7 | 200 ) )  + Functions.Chr( (int) ( NUMBER & 127 ) )  + HELPER_SERIALESC (  __context__ , DATA) + Functions.Chr( 255 )  ) ; 
            __context__.SourceCodeLine = 597;
            SOLVEZO_TX (  __context__ , BUS, TEMPDATA) ; 
            
            }
            
        /// <summary>
        /// Turns a module's SIGNALSPACE setting into a signal count: 257 to 262 map to fixed sizes
        /// 40, 32, 32, 16, 16 and 6, and any other value is taken as the count itself, so 10 means
        /// ten signals. FunctionMain treats 256 as the end of the module list and never passes it
        /// here.
        /// </summary>
        private ushort SPACEMAP ( SplusExecutionContext __context__, ushort SPACE ) 
            { 
            ushort RESULT = 0;
            
            
            __context__.SourceCodeLine = 607;
            switch ( SPACE )
                {
                    case ( 257 ) : 
                    
                    {
                        __context__.SourceCodeLine = 608;
                        RESULT = (ushort) ( 40 ) ; 
                        break ; 
                        } 
                    
                    case ( 258 ) : 
                    
                    {
                        __context__.SourceCodeLine = 609;
                        RESULT = (ushort) ( 32 ) ; 
                        break ; 
                        } 
                    
                    case ( 259 ) : 
                    
                    {
                        __context__.SourceCodeLine = 610;
                        RESULT = (ushort) ( 32 ) ; 
                        break ; 
                        } 
                    
                    case ( 260 ) : 
                    
                    {
                        __context__.SourceCodeLine = 611;
                        RESULT = (ushort) ( 16 ) ; 
                        break ; 
                        } 
                    
                    case ( 261 ) : 
                    
                    {
                        __context__.SourceCodeLine = 612;
                        RESULT = (ushort) ( 16 ) ; 
                        break ; 
                        } 
                    
                    case ( 262 ) : 
                    
                    {
                        __context__.SourceCodeLine = 613;
                        RESULT = (ushort) ( 6 ) ; 
                        break ; 
                        } 
                    
                    default : 
                    
                    {
                        __context__.SourceCodeLine = 614;
                        RESULT = (ushort) ( SPACE ) ; 
                        break ; 
                        } 
                    
                }
                
                __context__.SourceCodeLine = 616;
                return (ushort)( RESULT) ; 
                
            }
            
        /// <summary>
        /// Acts only on a HALLO from the upstream bus; one fed in by a module is ignored. While
        /// connecting (state 1) the first HALLO completes the link, raises CONNECTED and asks the
        /// upstream side for its status. Every upstream HALLO refills HALLOCOUNTER to 5, restarting
        /// the keep-alive countdown in KEEPCONNECTION.
        /// </summary>
        private void SOLVEZO_ONHALLO ( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
            { 
            __context__.SourceCodeLine = 622;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( BUS . ID == LBUS . ID ) )  ) 
                { 
                __context__.SourceCodeLine = 623;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( CONNECTIONSTATUS == 1 ) )  ) 
                    { 
                    __context__.SourceCodeLine = 624;
                    CONNECTIONSTATUS = (ushort) ( 2 ) ; 
                    __context__.SourceCodeLine = 625;
                    CONNECTED  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 626;
                    SOLVEZO_SENDSTATUSREQ (  __context__ , BUS) ; 
                    } 
                
                __context__.SourceCodeLine = 628;
                HALLOCOUNTER = (ushort) ( 5 ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Relays status answers along the chain. From upstream, one is sent to every module 1 to
        /// LASTMODULEINDEX. From module n it asks module n + 1 for status, or, when n is the last
        /// module, reports upstream. Example with three modules: request to 1; answer from 1 gives
        /// a request to 2; answer from 2 a request to 3; answer from 3 a status answer on BUS.
        /// </summary>
        private void SOLVEZO_ONSTATUSRES ( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
            { 
            ushort ID = 0;
            
            
            __context__.SourceCodeLine = 635;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( BUS . ID == LBUS . ID ) )  ) 
                { 
                __context__.SourceCodeLine = 637;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)LASTMODULEINDEX;
                int __FN_FORSTEP_VAL__1 = (int)1;
                for ( ID  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (ID  >= __FN_FORSTART_VAL__1) && (ID  <= __FN_FOREND_VAL__1) ) : ( (ID  <= __FN_FORSTART_VAL__1) && (ID  >= __FN_FOREND_VAL__1) ) ; ID  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 638;
                    SOLVEZO_SENDSTATUSRES (  __context__ , MODULEBUS [ ID]) ; 
                    __context__.SourceCodeLine = 637;
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 641;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( LBUS . ID > 100 ) )  ) 
                    { 
                    __context__.SourceCodeLine = 642;
                    ID = (ushort) ( (LBUS.ID - 100) ) ; 
                    __context__.SourceCodeLine = 643;
                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( !( ID == LASTMODULEINDEX ) ) )  ) 
                        { 
                        __context__.SourceCodeLine = 644;
                        SOLVEZO_SENDSTATUSREQ (  __context__ , MODULEBUS [ (ID + 1)]) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 646;
                        SOLVEZO_SENDSTATUSRES (  __context__ , BUS) ; 
                        } 
                    
                    } 
                
                }
            
            
            }
            
        /// <summary>
        /// An upstream status request completes a pending connection just as HALLO does, though
        /// without refilling HALLOCOUNTER, and then starts the module walk at MODULEBUS[1]; the
        /// status answer goes upstream only after the last module has replied through
        /// SOLVEZO_ONSTATUSRES.
        /// </summary>
        private void SOLVEZO_ONSTATUSREQ ( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
            { 
            __context__.SourceCodeLine = 653;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( BUS . ID == LBUS . ID ) )  ) 
                { 
                __context__.SourceCodeLine = 654;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( CONNECTIONSTATUS == 1 ) )  ) 
                    { 
                    __context__.SourceCodeLine = 655;
                    CONNECTIONSTATUS = (ushort) ( 2 ) ; 
                    __context__.SourceCodeLine = 656;
                    CONNECTED  .Value = (ushort) ( 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 658;
                SOLVEZO_SENDSTATUSREQ (  __context__ , MODULEBUS [ 1 ]) ; 
                } 
            
            
            }
            
        private void SOLVEZO_ONCLEAR ( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS ) 
            { 
            __context__.SourceCodeLine = 665;
            Functions.TestForTrue ( Functions.BoolToInt( BUS . ID == LBUS . ID ) )  ; 
            
            }
            
        /// <summary>
        /// Routes a decoded digital. From upstream, the signal is re-sent to the first module whose
        /// window contains it, with the local number NUMBER - GOFFSET[I]. From module n the local
        /// number is raised by GOFFSET[n] and sent upstream. Any other bus ID is ignored. Example
        /// with OFFSET 0 and spaces 40 and 16: upstream 45 misses module 1 (45 &gt; 40), fits
        /// module 2 (45 &lt;= 56) and arrives there as 5.
        /// </summary>
        private void SOLVEZO_ONDIGITAL ( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , ushort VALUE ) 
            { 
            ushort I = 0;
            
            ushort ID = 0;
            
            
            __context__.SourceCodeLine = 673;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( LBUS . ID == BUS.ID ) )  ) 
                { 
                __context__.SourceCodeLine = 676;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)LASTMODULEINDEX;
                int __FN_FORSTEP_VAL__1 = (int)1;
                // Stops at the first module whose window end, GOFFSET[I] +
                // SPACEMAP(SIGNALSPACE[I]), is at least NUMBER; windows are laid out in ascending
                // order, so this is the only module that can own the number.
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 677;
                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( NUMBER <= GOFFSET[I] + SPACEMAP( __context__ , (ushort)( SIGNALSPACE[I] .Value ))) )  ) 
                        { 
                        __context__.SourceCodeLine = 678;
                        break ; 
                        } 
                    
                    __context__.SourceCodeLine = 676;
                    } 
                
                __context__.SourceCodeLine = 682;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( I <= LASTMODULEINDEX ) ) && Functions.TestForTrue  ( Functions.BoolToInt ( NUMBER > GOFFSET[I] ) )) ) ) 
                    { 
                    __context__.SourceCodeLine = 683;
                    SOLVEZO_SENDDIGITAL (  __context__ , MODULEBUS [ I] , (ushort)( (NUMBER - GOFFSET[I]) ) , (ushort)( VALUE )) ; 
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 686;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( LBUS . ID > 100 ) )  ) 
                    { 
                    __context__.SourceCodeLine = 687;
                    ID = (ushort) ( (LBUS.ID - 100) ) ; 
                    __context__.SourceCodeLine = 688;
                    // ID is the module index recovered from LBUS.ID, and its local NUMBER is
                    // shifted into its upstream window. Example: module 2 with GOFFSET 40 sending
                    // 5 gives 45 upstream.
                    SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( (NUMBER + GOFFSET[ID]) ) , (ushort)( VALUE )) ; 
                    } 
                
                }
            
            
            }
            
        /// <summary>
        /// Same window search and offset shift as SOLVEZO_ONDIGITAL, re-encoded as an analog frame.
        /// The shifted number must stay within 0 to 1023, the range an analog header carries in
        /// SOLVEZO_SENDANALOG.
        /// </summary>
        private void SOLVEZO_ONANALOG ( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , ushort VALUE ) 
            { 
            ushort I = 0;
            
            ushort ID = 0;
            
            
            __context__.SourceCodeLine = 694;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( LBUS . ID == BUS.ID ) )  ) 
                { 
                __context__.SourceCodeLine = 697;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)LASTMODULEINDEX;
                int __FN_FORSTEP_VAL__1 = (int)1;
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 698;
                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( NUMBER <= GOFFSET[I] + SPACEMAP( __context__ , (ushort)( SIGNALSPACE[I] .Value ))) )  ) 
                        { 
                        __context__.SourceCodeLine = 699;
                        break ; 
                        } 
                    
                    __context__.SourceCodeLine = 697;
                    } 
                
                __context__.SourceCodeLine = 703;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( I <= LASTMODULEINDEX ) ) && Functions.TestForTrue  ( Functions.BoolToInt ( NUMBER > GOFFSET[I] ) )) ) ) 
                    { 
                    __context__.SourceCodeLine = 704;
                    SOLVEZO_SENDANALOG (  __context__ , MODULEBUS [ I] , (ushort)( (NUMBER - GOFFSET[I]) ) , (ushort)( VALUE )) ; 
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 707;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( LBUS . ID > 100 ) )  ) 
                    { 
                    __context__.SourceCodeLine = 708;
                    ID = (ushort) ( (LBUS.ID - 100) ) ; 
                    __context__.SourceCodeLine = 709;
                    SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( (NUMBER + GOFFSET[ID]) ) , (ushort)( VALUE )) ; 
                    } 
                
                }
            
            
            }
            
        /// <summary>
        /// Same window routing for serial data. DATA is the already unescaped RXBUFFERSTRING, and
        /// SOLVEZO_SENDSERIAL escapes it again for the outgoing frame. A long payload that
        /// SOLVEZO_RX splits into 255-byte chunks arrives here one chunk at a time, and each chunk
        /// is forwarded as a frame of its own.
        /// </summary>
        private void SOLVEZO_ONSERIAL ( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , CrestronString DATA ) 
            { 
            ushort I = 0;
            
            ushort ID = 0;
            
            
            __context__.SourceCodeLine = 716;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( LBUS . ID == BUS.ID ) )  ) 
                { 
                __context__.SourceCodeLine = 719;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)LASTMODULEINDEX;
                int __FN_FORSTEP_VAL__1 = (int)1;
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 720;
                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( NUMBER <= GOFFSET[I] + SPACEMAP( __context__ , (ushort)( SIGNALSPACE[I] .Value ))) )  ) 
                        { 
                        __context__.SourceCodeLine = 721;
                        break ; 
                        } 
                    
                    __context__.SourceCodeLine = 719;
                    } 
                
                __context__.SourceCodeLine = 725;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( I <= LASTMODULEINDEX ) ) && Functions.TestForTrue  ( Functions.BoolToInt ( NUMBER > GOFFSET[I] ) )) ) ) 
                    { 
                    __context__.SourceCodeLine = 726;
                    SOLVEZO_SENDSERIAL (  __context__ , MODULEBUS [ I] , (ushort)( (NUMBER - GOFFSET[I]) ) , DATA) ; 
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 729;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( LBUS . ID > 100 ) )  ) 
                    { 
                    __context__.SourceCodeLine = 730;
                    ID = (ushort) ( (LBUS.ID - 100) ) ; 
                    __context__.SourceCodeLine = 731;
                    SOLVEZO_SENDSERIAL (  __context__ , BUS, (ushort)( (NUMBER + GOFFSET[ID]) ) , DATA) ; 
                    } 
                
                } 
            
            
            }
            
        /// <summary>
        /// Decodes the two collected header bytes, reversing SOLVEZO_SENDDIGITAL. Example: RXBUFFER
        /// 130, 44 gives NUMBER (130 AND 31) shifted left 7, OR 44, which is 2 * 128 + 44 = 300,
        /// and VALUE Not(bit 5 of 130) = Not(0) = 1.
        /// </summary>
        private void SOLVEZO_FIREDIGITAL ( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
            { 
            ushort NUMBER = 0;
            
            ushort VALUE = 0;
            
            
            __context__.SourceCodeLine = 743;
            NUMBER = (ushort) ( ((BUS.RXBUFFER[ 1 ] & 31) << 7 | BUS.RXBUFFER[ 2 ]) ) ; 
            __context__.SourceCodeLine = 744;
            VALUE = (ushort) ( Functions.Not( (BUS.RXBUFFER[ 1 ] >> 5) & 1 ) ) ; 
            __context__.SourceCodeLine = 746;
            SOLVEZO_ONDIGITAL (  __context__ , BUS, (ushort)( NUMBER ), (ushort)( VALUE )) ; 
            
            }
            
        /// <summary>
        /// Rebuilds the 16-bit value from three parts: bits 4-5 of byte 1 shifted left 10 become
        /// bits 14-15, byte 3 gives bits 7-13 and byte 4 bits 0-6. Example: 240, 5, 127, 127 gives
        /// NUMBER 5 and VALUE 49152 + 16256 + 127 = 65535.
        /// </summary>
        private void SOLVEZO_FIREANALOG ( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
            { 
            ushort NUMBER = 0;
            
            ushort VALUE = 0;
            
            
            __context__.SourceCodeLine = 753;
            NUMBER = (ushort) ( ((BUS.RXBUFFER[ 1 ] & 7) << 7 | BUS.RXBUFFER[ 2 ]) ) ; 
            __context__.SourceCodeLine = 754;
            VALUE = (ushort) ( ((BUS.RXBUFFER[ 1 ] & 48) << 10) ) ; 
            __context__.SourceCodeLine = 755;
            VALUE = (ushort) ( (VALUE | BUS.RXBUFFER[ 3 ] << 7) ) ; 
            __context__.SourceCodeLine = 756;
            VALUE = (ushort) ( (VALUE | BUS.RXBUFFER[ 4 ]) ) ; 
            __context__.SourceCodeLine = 758;
            SOLVEZO_ONANALOG (  __context__ , BUS, (ushort)( NUMBER ), (ushort)( VALUE )) ; 
            
            }
            
        /// <summary>
        /// Takes the number from the header bytes kept in RXBUFFER[1] and RXBUFFER[2] and hands
        /// over the payload already collected and unescaped in RXBUFFERSTRING.
        /// </summary>
        private void SOLVEZO_FIRESERIAL ( SplusExecutionContext __context__, SOLVEZO_BUS_T BUS ) 
            { 
            ushort NUMBER = 0;
            
            
            __context__.SourceCodeLine = 765;
            NUMBER = (ushort) ( ((BUS.RXBUFFER[ 1 ] & 7) << 7 | BUS.RXBUFFER[ 2 ]) ) ; 
            __context__.SourceCodeLine = 767;
            SOLVEZO_ONSERIAL (  __context__ , BUS, (ushort)( NUMBER ), BUS.RXBUFFERSTRING) ; 
            
            }
            
        /// <summary>
        /// Feeds one chunk of raw bytes, byte by byte, into the parser of LBUS. The parser state
        /// sits in LBUS (CTX, POS, SIZE, TIMER and both buffers), so a frame may span calls. CTX 0
        /// waits for a header, 1 collects a fixed-size header, 2 collects serial payload and 3
        /// follows a 254 escape byte inside the payload.
        /// </summary>
        private void SOLVEZO_RX ( SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA ) 
            { 
            ushort RXBYTE = 0;
            
            ushort I = 0;
            
            ushort TIME = 0;
            ushort HANDLED = 0;
            
            
            __context__.SourceCodeLine = 776;
            // Guard against a half-received string: if a serial frame is open and more than 200
            // GetHSeconds ticks (hundredths of a second) passed since its last chunk, the partial
            // payload is discarded; otherwise the stamp is refreshed, so only a long gap between
            // chunks, not a long frame, causes the reset.
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( LBUS.CTX == 2 ) )  ) 
                { 
                __context__.SourceCodeLine = 777;
                TIME = (ushort) ( Functions.GetHSeconds() ) ; 
                __context__.SourceCodeLine = 778;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( (TIME - LBUS.TIMER) > 200 ) )  ) 
                    { 
                    __context__.SourceCodeLine = 779;
                    LBUS.CTX = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 780;
                    LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 782;
                    LBUS.TIMER = (ushort) ( TIME ) ; 
                    } 
                
                } 
            
            __context__.SourceCodeLine = 786;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)Functions.Length( DATA );
            int __FN_FORSTEP_VAL__1 = (int)1;
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 787;
                RXBYTE = (ushort) ( Byte( DATA , (int)( I ) ) ) ; 
                __context__.SourceCodeLine = 791;
                // A byte with bit 7 set starts a new frame and abandons any partial fixed header,
                // except while collecting serial payload (CTX 2), where bytes 128 to 253 count as
                // plain data and only 254 and 255 are special.
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( !( LBUS.CTX == 2 ) ) ) && Functions.TestForTrue  ( (RXBYTE & 128) ) ) ) ) 
                    { 
                    __context__.SourceCodeLine = 792;
                    // POS restarts at 0 so that the header byte, consumed by the state switch
                    // below, lands in RXBUFFER[1].
                    LBUS.POS = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 795;
                    // Bytes 248 to 255 end any pending frame; 250 to 253 are dispatched to their
                    // handlers and the rest of that range just leave the parser idle.
                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( (RXBYTE & 248) == 248 ) )  ) 
                        { 
                        __context__.SourceCodeLine = 796;
                        LBUS.CTX = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 797;
                        switch ( RXBYTE )
                            {
                                case ( 250 ) : 
                                
                                {
                                    __context__.SourceCodeLine = 799;
                                    SOLVEZO_ONHALLO (  __context__ , LBUS) ; 
                                    break ; 
                                    } 
                                
                                case ( 251 ) : 
                                
                                {
                                    __context__.SourceCodeLine = 802;
                                    SOLVEZO_ONSTATUSRES (  __context__ , LBUS) ; 
                                    break ; 
                                    } 
                                
                                case ( 252 ) : 
                                
                                {
                                    __context__.SourceCodeLine = 805;
                                    SOLVEZO_ONCLEAR (  __context__ , LBUS) ; 
                                    break ; 
                                    } 
                                
                                case ( 253 ) : 
                                
                                {
                                    __context__.SourceCodeLine = 808;
                                    SOLVEZO_ONSTATUSREQ (  __context__ , LBUS) ; 
                                    break ; 
                                    } 
                                
                            }
                            
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 814;
                        // Classifies a header by its top bits: 10xxxxxx is a two-byte digital,
                        // 11xx0xxx a four-byte analog, and 11001xxx a serial header whose two
                        // bytes come before the payload; any other high byte leaves the parser
                        // idle.
                        if ( Functions.TestForTrue  ( Functions.BoolToInt ( (RXBYTE & 192) == 128 ) )  ) 
                            { 
                            __context__.SourceCodeLine = 815;
                            LBUS.CTX = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 816;
                            LBUS.SIZE = (ushort) ( 2 ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 819;
                            if ( Functions.TestForTrue  ( Functions.BoolToInt ( (RXBYTE & 200) == 192 ) )  ) 
                                { 
                                __context__.SourceCodeLine = 820;
                                LBUS.CTX = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 821;
                                LBUS.SIZE = (ushort) ( 4 ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 824;
                                if ( Functions.TestForTrue  ( Functions.BoolToInt ( (RXBYTE & 248) == 200 ) )  ) 
                                    { 
                                    __context__.SourceCodeLine = 825;
                                    LBUS.CTX = (ushort) ( 1 ) ; 
                                    __context__.SourceCodeLine = 826;
                                    LBUS.SIZE = (ushort) ( 2 ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 828;
                                    LBUS.CTX = (ushort) ( 0 ) ; 
                                    } 
                                
                                }
                            
                            }
                        
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 833;
                // The same byte is then consumed according to the state just set, which is how the
                // header byte itself becomes RXBUFFER[1].
                switch ( LBUS.CTX )
                    {
                        // Collecting serial payload: 254 announces an escaped byte, 255 ends the
                        // frame, and anything else is appended.
                        case ( 2 ) : 
                        
                        {
                            __context__.SourceCodeLine = 837;
                            switch ( RXBYTE )
                                {
                                    case ( 254 ) : 
                                    
                                    {
                                        __context__.SourceCodeLine = 839;
                                        LBUS.CTX = (ushort) ( 3 ) ; 
                                        break ; 
                                        } 
                                    
                                    // Frame complete: the payload is delivered through
                                    // SOLVEZO_FIRESERIAL, then the parser returns to idle with an
                                    // empty string, ready for the next header.
                                    case ( 255 ) : 
                                    
                                    {
                                        __context__.SourceCodeLine = 843;
                                        HANDLED = (ushort) ( 0 ) ; 
                                        __context__.SourceCodeLine = 844;
                                        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( (LBUS.RXBUFFER[ 1 ] & 7) ) || Functions.TestForTrue  ( LBUS.RXBUFFER[ 2 ] )) ) ) 
                                            { 
                                            __context__.SourceCodeLine = 845;
                                            SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                            __context__.SourceCodeLine = 846;
                                            HANDLED = (ushort) ( 1 ) ; 
                                            } 
                                        
                                        __context__.SourceCodeLine = 848;
                                        __context__.SourceCodeLine = 854;
                                        __context__.SourceCodeLine = 860;
                                        if ( Functions.TestForTrue  ( Functions.Not( HANDLED ) )  ) 
                                            { 
                                            __context__.SourceCodeLine = 861;
                                            SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                            } 
                                        
                                        __context__.SourceCodeLine = 863;
                                        LBUS.CTX = (ushort) ( 0 ) ; 
                                        __context__.SourceCodeLine = 864;
                                        LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                        break ; 
                                        } 
                                    
                                    default : 
                                    
                                    {
                                        __context__.SourceCodeLine = 868;
                                        // POS counts header plus payload bytes and stands at 2
                                        // after the serial header, so POS - 2 is the number of
                                        // payload bytes held in RXBUFFERSTRING.
                                        LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                                        __context__.SourceCodeLine = 870;
                                        LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Functions.Chr( (int) ( RXBYTE ) )  ) ; 
                                        __context__.SourceCodeLine = 872;
                                        // Once 255 payload bytes are buffered (POS reaches 257)
                                        // they are delivered as one chunk and collection carries
                                        // on with POS back at 2 and an empty string, so a long
                                        // string reaches SOLVEZO_ONSERIAL in 255-byte pieces while
                                        // the frame stays open.
                                        if ( Functions.TestForTrue  ( Functions.BoolToInt ( (LBUS.POS - 2) >= 255 ) )  ) 
                                            { 
                                            __context__.SourceCodeLine = 874;
                                            HANDLED = (ushort) ( 0 ) ; 
                                            __context__.SourceCodeLine = 875;
                                            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( (LBUS.RXBUFFER[ 1 ] & 7) ) || Functions.TestForTrue  ( LBUS.RXBUFFER[ 2 ] )) ) ) 
                                                { 
                                                __context__.SourceCodeLine = 876;
                                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                                __context__.SourceCodeLine = 877;
                                                HANDLED = (ushort) ( 1 ) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 879;
                                            __context__.SourceCodeLine = 885;
                                            __context__.SourceCodeLine = 891;
                                            if ( Functions.TestForTrue  ( Functions.Not( HANDLED ) )  ) 
                                                { 
                                                __context__.SourceCodeLine = 892;
                                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 894;
                                            LBUS.POS = (ushort) ( 2 ) ; 
                                            __context__.SourceCodeLine = 895;
                                            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                            } 
                                        
                                        break ; 
                                        } 
                                    
                                }
                                
                            
                            break ; 
                            } 
                        
                        // After a 254: 0 restores a literal 254 and 1 a literal 255, each counted
                        // toward the 255-byte chunk limit like an ordinary byte; any other low
                        // byte is dropped and payload collection resumes in CTX 2.
                        case ( 3 ) : 
                        
                        {
                            __context__.SourceCodeLine = 902;
                            switch ( RXBYTE )
                                {
                                    case ( 0 ) : 
                                    
                                    {
                                        __context__.SourceCodeLine = 904;
                                        LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                                        __context__.SourceCodeLine = 906;
                                        LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Functions.Chr( 254 )  ) ; 
                                        __context__.SourceCodeLine = 907;
                                        LBUS.CTX = (ushort) ( 2 ) ; 
                                        __context__.SourceCodeLine = 909;
                                        if ( Functions.TestForTrue  ( Functions.BoolToInt ( (LBUS.POS - 2) >= 255 ) )  ) 
                                            { 
                                            __context__.SourceCodeLine = 911;
                                            HANDLED = (ushort) ( 0 ) ; 
                                            __context__.SourceCodeLine = 912;
                                            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( (LBUS.RXBUFFER[ 1 ] & 7) ) || Functions.TestForTrue  ( LBUS.RXBUFFER[ 2 ] )) ) ) 
                                                { 
                                                __context__.SourceCodeLine = 913;
                                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                                __context__.SourceCodeLine = 914;
                                                HANDLED = (ushort) ( 1 ) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 916;
                                            __context__.SourceCodeLine = 922;
                                            __context__.SourceCodeLine = 928;
                                            if ( Functions.TestForTrue  ( Functions.Not( HANDLED ) )  ) 
                                                { 
                                                __context__.SourceCodeLine = 929;
                                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 931;
                                            LBUS.POS = (ushort) ( 2 ) ; 
                                            __context__.SourceCodeLine = 932;
                                            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                            } 
                                        
                                        break ; 
                                        } 
                                    
                                    case ( 1 ) : 
                                    
                                    {
                                        __context__.SourceCodeLine = 937;
                                        LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                                        __context__.SourceCodeLine = 939;
                                        LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Functions.Chr( 255 )  ) ; 
                                        __context__.SourceCodeLine = 940;
                                        LBUS.CTX = (ushort) ( 2 ) ; 
                                        __context__.SourceCodeLine = 942;
                                        if ( Functions.TestForTrue  ( Functions.BoolToInt ( (LBUS.POS - 2) >= 255 ) )  ) 
                                            { 
                                            __context__.SourceCodeLine = 944;
                                            HANDLED = (ushort) ( 0 ) ; 
                                            __context__.SourceCodeLine = 945;
                                            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( (LBUS.RXBUFFER[ 1 ] & 7) ) || Functions.TestForTrue  ( LBUS.RXBUFFER[ 2 ] )) ) ) 
                                                { 
                                                __context__.SourceCodeLine = 946;
                                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                                __context__.SourceCodeLine = 947;
                                                HANDLED = (ushort) ( 1 ) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 949;
                                            __context__.SourceCodeLine = 955;
                                            __context__.SourceCodeLine = 961;
                                            if ( Functions.TestForTrue  ( Functions.Not( HANDLED ) )  ) 
                                                { 
                                                __context__.SourceCodeLine = 962;
                                                SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 964;
                                            LBUS.POS = (ushort) ( 2 ) ; 
                                            __context__.SourceCodeLine = 965;
                                            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                            } 
                                        
                                        break ; 
                                        } 
                                    
                                    case ( 255 ) : 
                                    
                                    {
                                        __context__.SourceCodeLine = 972;
                                        LBUS.CTX = (ushort) ( 0 ) ; 
                                        break ; 
                                        } 
                                    
                                    default : 
                                    
                                    {
                                        __context__.SourceCodeLine = 976;
                                        LBUS.CTX = (ushort) ( 2 ) ; 
                                        break ; 
                                        } 
                                    
                                }
                                
                            
                            break ; 
                            } 
                        
                        // Collecting a fixed header: bytes go into RXBUFFER at the 1-based POS,
                        // and once SIZE bytes are present (2 for digital and serial, 4 for analog)
                        // the first byte decides what happens.
                        case ( 1 ) : 
                        
                        {
                            __context__.SourceCodeLine = 984;
                            LBUS.POS = (ushort) ( (LBUS.POS + 1) ) ; 
                            __context__.SourceCodeLine = 985;
                            LBUS.RXBUFFER[ LBUS.POS ]  = (ushort) ( RXBYTE ) ; 
                            __context__.SourceCodeLine = 988;
                            if ( Functions.TestForTrue  ( Functions.BoolToInt ( LBUS.POS >= LBUS.SIZE ) )  ) 
                                { 
                                __context__.SourceCodeLine = 991;
                                if ( Functions.TestForTrue  ( Functions.BoolToInt ( (LBUS.RXBUFFER[ 1 ] & 192) == 128 ) )  ) 
                                    { 
                                    __context__.SourceCodeLine = 993;
                                    SOLVEZO_FIREDIGITAL (  __context__ , LBUS) ; 
                                    __context__.SourceCodeLine = 994;
                                    LBUS.CTX = (ushort) ( 0 ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 997;
                                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( (LBUS.RXBUFFER[ 1 ] & 200) == 192 ) )  ) 
                                        { 
                                        __context__.SourceCodeLine = 999;
                                        SOLVEZO_FIREANALOG (  __context__ , LBUS) ; 
                                        __context__.SourceCodeLine = 1000;
                                        LBUS.CTX = (ushort) ( 0 ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1003;
                                        // A serial header fires nothing yet: it switches to
                                        // payload collection, clears the string and stamps TIMER
                                        // so the 200-tick gap check at the top of the method can
                                        // expire an abandoned frame.
                                        if ( Functions.TestForTrue  ( Functions.BoolToInt ( (LBUS.RXBUFFER[ 1 ] & 248) == 200 ) )  ) 
                                            { 
                                            __context__.SourceCodeLine = 1004;
                                            LBUS.CTX = (ushort) ( 2 ) ; 
                                            __context__.SourceCodeLine = 1005;
                                            LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
                                            __context__.SourceCodeLine = 1008;
                                            LBUS.TIMER = (ushort) ( Functions.GetHSeconds() ) ; 
                                            } 
                                        
                                        else 
                                            { 
                                            __context__.SourceCodeLine = 1011;
                                            LBUS.CTX = (ushort) ( 0 ) ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                } 
                            
                            break ; 
                            } 
                        
                    }
                    
                
                
                __context__.SourceCodeLine = 786;
                } 
            
            
            }
            
        /// <summary>
        /// One keep-alive tick: sends HALLO upstream and reschedules itself through the KEEPWAIT
        /// wait, running until DISCONNECTBUS sets state 0. While connecting it repeats every 20
        /// wait units. Once connected each tick spends one HALLOCOUNTER credit, waiting credit *
        /// 100: after a HALLO refill the waits are 500, 400, 300, 200 and 100, and if no HALLO
        /// arrives meanwhile the next tick drops to state 1 and clears CONNECTED.
        /// </summary>
        private void KEEPCONNECTION ( SplusExecutionContext __context__ ) 
            { 
            ushort DELAY = 0;
            
            
            __context__.SourceCodeLine = 1036;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( !( CONNECTIONSTATUS == 0 ) ) )  ) 
                { 
                __context__.SourceCodeLine = 1037;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( CONNECTIONSTATUS == 1 ) )  ) 
                    { 
                    __context__.SourceCodeLine = 1038;
                    DELAY = (ushort) ( 20 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1040;
                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( HALLOCOUNTER > 0 ) )  ) 
                        { 
                        __context__.SourceCodeLine = 1041;
                        DELAY = (ushort) ( (HALLOCOUNTER * 100) ) ; 
                        __context__.SourceCodeLine = 1042;
                        HALLOCOUNTER = (ushort) ( (HALLOCOUNTER - 1) ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1044;
                        CONNECTIONSTATUS = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1045;
                        CONNECTED  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1046;
                        DELAY = (ushort) ( 20 ) ; 
                        } 
                    
                    }
                
                __context__.SourceCodeLine = 1049;
                SOLVEZO_SENDHALLO (  __context__ , BUS) ; 
                __context__.SourceCodeLine = 1050;
                // Schedules the next tick under the fixed name KEEPWAIT, the name DISCONNECTBUS
                // cancels; the callback takes the expired wait off the list before calling
                // KEEPCONNECTION, which then creates the next one.
                CreateWait ( "KEEPWAIT" , DELAY , KEEPWAIT_Callback ) ;
                } 
            
            
            }
            
        /// <summary>
        /// Runs when a KEEPWAIT wait expires: it sets up a SIMPL+ execution context for the timer
        /// thread, removes the wait from the module's wait list and runs the next keep-alive tick;
        /// exceptions go to the runtime's catch handler instead of escaping the timer thread.
        /// </summary>
        public void KEEPWAIT_CallbackFn( object stateInfo )
        {
        
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
            __context__.SourceCodeLine = 1051;
            KEEPCONNECTION ( __context__ ) ; 
        
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
        }
        
    /// <summary>
    /// Starts a connection only from state 0, so repeated CONNECT pushes do nothing while a link is
    /// active or pending. In TCP mode it opens BUSSOCKET to HOSTADDRESS and HOSTPORT first; in
    /// serial mode there is nothing to open. It then enters state 1 and runs the first keep-alive
    /// tick at once, which sends the first HALLO.
    /// </summary>
    private void CONNECTBUS ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 1058;
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( CONNECTIONSTATUS == 0 ) )  ) 
            { 
            __context__.SourceCodeLine = 1059;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( GCONNECTIONTYPE == 2 ) )  ) 
                { 
                __context__.SourceCodeLine = 1060;
                Functions.SocketConnectClient ( BUSSOCKET , HOSTADDRESS , (ushort)( HOSTPORT ) , (ushort)( 1 )) ; 
                } 
            
            __context__.SourceCodeLine = 1062;
            CONNECTIONSTATUS = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1063;
            KEEPCONNECTION (  __context__ ) ; 
            } 
        
        
        }
        
    /// <summary>
    /// Acts only when not already disconnected. Setting state 0 first means any later
    /// KEEPCONNECTION call returns without sending or rescheduling, on top of the cancelled
    /// KEEPWAIT. The socket is closed only while the transport is TCP.
    /// </summary>
    private void DISCONNECTBUS ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 1068;
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( !( CONNECTIONSTATUS == 0 ) ) )  ) 
            { 
            __context__.SourceCodeLine = 1069;
            CONNECTIONSTATUS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1070;
            CONNECTED  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1071;
            CancelWait ( "KEEPWAIT" ) ; 
            __context__.SourceCodeLine = 1072;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( GCONNECTIONTYPE == 2 ) )  ) 
                { 
                __context__.SourceCodeLine = 1073;
                Functions.SocketDisconnectClient ( BUSSOCKET ) ; 
                } 
            
            } 
        
        
        }
        
    /// <summary>
    /// Applies a new host address, reconnecting only if a link was active or pending and CONNECT is
    /// still high. Text after the first ':' is the port; with no ':' the port is 1001. Example:
    /// host:2000 finds ':' at 5, keeps the 4 characters host as HOSTADDRESS and reads 2000 from the
    /// 9 - 5 = 4 characters after it.
    /// </summary>
    private void SETADDRESS ( SplusExecutionContext __context__, CrestronString ADDRESS ) 
        { 
        ushort WASCONNECTED = 0;
        
        ushort PORTSTARTPOS = 0;
        
        
        __context__.SourceCodeLine = 1081;
        WASCONNECTED = (ushort) ( Functions.BoolToInt( !( CONNECTIONSTATUS == 0 ) ) ) ; 
        __context__.SourceCodeLine = 1082;
        if ( Functions.TestForTrue  ( WASCONNECTED )  ) 
            {
            __context__.SourceCodeLine = 1082;
            DISCONNECTBUS (  __context__ ) ; 
            }
        
        __context__.SourceCodeLine = 1084;
        PORTSTARTPOS = (ushort) ( Functions.Find( ":" , ADDRESS ) ) ; 
        __context__.SourceCodeLine = 1085;
        if ( Functions.TestForTrue  ( PORTSTARTPOS )  ) 
            { 
            __context__.SourceCodeLine = 1086;
            HOSTADDRESS  .UpdateValue ( Functions.Left( ADDRESS, (int)( (PORTSTARTPOS - 1) ))  ) ; 
            __context__.SourceCodeLine = 1087;
            HOSTPORT = (ushort) ( Functions.Atoi( Functions.Mid( ADDRESS, (int)( (PORTSTARTPOS + 1) ), (int)( (Functions.Length( ADDRESS ) - PORTSTARTPOS) )) ) ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1089;
            HOSTADDRESS  .UpdateValue ( ADDRESS  ) ; 
            __context__.SourceCodeLine = 1090;
            HOSTPORT = (ushort) ( 1001 ) ; 
            } 
        
        __context__.SourceCodeLine = 1093;
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( WASCONNECTED ) && Functions.TestForTrue  ( CONNECT  .Value )) ) ) 
            {
            __context__.SourceCodeLine = 1093;
            CONNECTBUS (  __context__ ) ; 
            }
        
        
        }
        
    /// <summary>
    /// Switches transport between 1 (TX/RX serial) and 2 (BUSSOCKET). Values other than 1 or 2
    /// leave GCONNECTIONTYPE unchanged, though a live link is still taken down and brought up
    /// again. Disconnecting before the change matters: DISCONNECTBUS closes the socket only while
    /// the old type is still 2.
    /// </summary>
    private void SETCONNECTIONTYPE ( SplusExecutionContext __context__, ushort CONNECTIONTYPE ) 
        { 
        ushort WASCONNECTED = 0;
        
        
        __context__.SourceCodeLine = 1099;
        WASCONNECTED = (ushort) ( Functions.BoolToInt( !( CONNECTIONSTATUS == 0 ) ) ) ; 
        __context__.SourceCodeLine = 1100;
        if ( Functions.TestForTrue  ( WASCONNECTED )  ) 
            {
            __context__.SourceCodeLine = 1100;
            DISCONNECTBUS (  __context__ ) ; 
            }
        
        __context__.SourceCodeLine = 1102;
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt( CONNECTIONTYPE == 1 ) ) || Functions.TestForTrue  ( Functions.BoolToInt( CONNECTIONTYPE == 2 ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 1103;
            GCONNECTIONTYPE = (ushort) ( CONNECTIONTYPE ) ; 
            } 
        
        __context__.SourceCodeLine = 1106;
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( WASCONNECTED ) && Functions.TestForTrue  ( CONNECT  .Value )) ) ) 
            {
            __context__.SourceCodeLine = 1106;
            CONNECTBUS (  __context__ ) ; 
            }
        
        
        }
        
    /// <summary>
    /// Start-up: lays out the module windows, assigns bus IDs, frees all semaphores and applies the
    /// default transport and address. CONNECTIONSTATUS is still 0 at this point, so
    /// SETCONNECTIONTYPE and SETADDRESS only store values; the link starts on the first CONNECT
    /// push.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        ushort I = 0;
        
        ushort CURRENTOFFSET = 0;
        
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 1112;
            LASTMODULEINDEX = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1113;
            CURRENTOFFSET = (ushort) ( OFFSET .Value) ; 
            __context__.SourceCodeLine = 1115;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)32;
            int __FN_FORSTEP_VAL__1 = (int)1;
            // Each module's window starts where the previous one ended, beginning at OFFSET. A
            // SIGNALSPACE of 256 ends the list before that module is counted. Example: OFFSET 0
            // with spaces 257, 16, 256 gives GOFFSET[1] 0, GOFFSET[2] 40, GOFFSET[3] 56 (written
            // before the break) and LASTMODULEINDEX 2.
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 1116;
                GOFFSET[I] = (ushort) ( CURRENTOFFSET ) ; 
                __context__.SourceCodeLine = 1117;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( SIGNALSPACE[I].Value == 256 ) )  ) 
                    {
                    __context__.SourceCodeLine = 1117;
                    break ; 
                    }
                
                __context__.SourceCodeLine = 1118;
                CURRENTOFFSET = (ushort) ( (CURRENTOFFSET + SPACEMAP( __context__ , (ushort)( SIGNALSPACE [ I]. Value ))) ) ; 
                __context__.SourceCodeLine = 1119;
                LASTMODULEINDEX = (ushort) ( I ) ; 
                __context__.SourceCodeLine = 1121;
                // IDs above 100 mark module buses; SATOR_CUSTOMTX and the SOLVEZO_ON* handlers
                // recover the module index as ID - 100.
                MODULEBUS[I] . ID = (ushort) ( (100 + I) ) ; 
                __context__.SourceCodeLine = 1115;
                } 
            
            __context__.SourceCodeLine = 1125;
            // ID 1 marks the upstream bus; module IDs begin at 101, so the two ranges never
            // overlap.
            BUS . ID = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1127;
            SEMAPHORE_INIT (  __context__ , ref RXSEMAPHORE) ; 
            __context__.SourceCodeLine = 1128;
            SEMAPHORE_INIT (  __context__ , ref SOCKETSEMAPHORE) ; 
            __context__.SourceCodeLine = 1129;
            SEMAPHOREARRAY_INITALL (  __context__ , ref MODULETXSEMAPHORE, (ushort)( 32 )) ; 
            __context__.SourceCodeLine = 1132;
            // A default outside 1 and 2 falls back to serial transport (1).
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt( DEFAULTCONNECTIONTYPE .Value == 1 ) ) || Functions.TestForTrue  ( Functions.BoolToInt( DEFAULTCONNECTIONTYPE .Value == 2 ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 1133;
                SETCONNECTIONTYPE (  __context__ , (ushort)( DEFAULTCONNECTIONTYPE .Value )) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1135;
                SETCONNECTIONTYPE (  __context__ , (ushort)( 1 )) ; 
                } 
            
            
            __context__.SourceCodeLine = 1137;
            SETADDRESS (  __context__ , DEFAULTADDRESS) ; 
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
        return __obj__;
        
        }
        
    /// <summary>
    /// A rising CONNECT starts the link through CONNECTBUS; SETADDRESS and SETCONNECTIONTYPE also
    /// read CONNECT to decide whether to reconnect after a change.
    /// </summary>
    object CONNECT_OnPush_0 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            
            __context__.SourceCodeLine = 1147;
            CONNECTBUS (  __context__ ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// A falling CONNECT takes the link down, clears CONNECTED and stops the keep-alive loop.
/// </summary>
object CONNECT_OnRelease_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            
            __context__.SourceCodeLine = 1151;
            DISCONNECTBUS (  __context__ ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// A new CONNECTIONTYPE value is applied at once, reconnecting a live link over the new transport.
/// </summary>
object CONNECTIONTYPE_OnChange_2 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            
            __context__.SourceCodeLine = 1155;
            SETCONNECTIONTYPE (  __context__ , (ushort)( CONNECTIONTYPE  .UshortValue )) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Runtime address changes go through the same parsing as DEFAULTADDRESS at start-up.
/// </summary>
object ADDRESS_OnChange_3 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            
            __context__.SourceCodeLine = 1159;
            SETADDRESS (  __context__ , ADDRESS) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Drains the RX buffer into the upstream parser in chunks of at most 256 bytes, the capacity of
/// TEMPSTRING, while holding RXSEMAPHORE so only one drain runs at a time. In TCP mode incoming
/// serial bytes are cleared instead of parsed. On an exception the semaphore is forced free and the
/// message is printed.
/// </summary>
object RX_OnChange_4 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            CrestronString TEMPSTRING;
            TEMPSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 256, this );
            
            ushort LENGTH = 0;
            
            
            __context__.SourceCodeLine = 1166;
            try 
                { 
                __context__.SourceCodeLine = 1167;
                // Mode 1: if another RX event is already draining, this one returns immediately.
                // Under the END and BEGIN state rules the body runs once per successful entry
                // before the loop ends.
                while ( Functions.TestForTrue  ( SEMAPHORE_BEGIN( __context__ , ref RXSEMAPHORE , (ushort)( 1 ))) ) 
                    { 
                    __context__.SourceCodeLine = 1168;
                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( GCONNECTIONTYPE == 1 ) )  ) 
                        { 
                        __context__.SourceCodeLine = 1169;
                        while ( Functions.TestForTrue  ( Functions.Length( RX )) ) 
                            { 
                            __context__.SourceCodeLine = 1170;
                            LENGTH = (ushort) ( Functions.Min( Functions.Length( RX ), 256 ) ) ; 
                            __context__.SourceCodeLine = 1171;
                            // Remove takes LENGTH bytes off the front of RX, so the inner loop
                            // stops only when the buffer is empty, including bytes that arrived
                            // during the drain.
                            TEMPSTRING  .UpdateValue ( Functions.Remove( (int)( LENGTH ), (CrestronString)( RX ))  ) ; 
                            __context__.SourceCodeLine = 1172;
                            SOLVEZO_RX (  __context__ , BUS, TEMPSTRING) ; 
                            __context__.SourceCodeLine = 1169;
                            } 
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1175;
                        Functions.ClearBuffer ( RX ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 1177;
                    SEMAPHORE_END( __context__ , ref RXSEMAPHORE ) ; 
                    __context__.SourceCodeLine = 1167;
                    } 
                
                } 
            
            catch (Exception __splus_exception__) { SimplPlusException __splus_exception_e__ = new SimplPlusException(__splus_exception__, this); 
            __context__.SourceCodeLine = 1180;
            // Frees RXSEMAPHORE in case the exception left it held, so later RX events are not
            // turned away.
            SEMAPHORE_INIT (  __context__ , ref RXSEMAPHORE) ; 
            __context__.SourceCodeLine = 1182;
            Print ( "Chain RX exception: {0}", Functions.GetExceptionMessage( __splus_exception_e__ ) ) ; 
            } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Mirror of RX_OnChange for the TCP transport: drains BUSSOCKET.SocketRxBuf in 256-byte chunks
/// into the same upstream BUS parser under SOCKETSEMAPHORE, and clears received data while serial
/// transport is selected, so only the selected transport ever feeds BUS.
/// </summary>
object BUSSOCKET_OnSocketReceive_5 ( Object __Info__ )

    { 
    SocketEventInfo __SocketInfo__ = (SocketEventInfo)__Info__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SocketInfo__);
        CrestronString TEMPSTRING;
        TEMPSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 256, this );
        
        ushort LENGTH = 0;
        
        
        __context__.SourceCodeLine = 1189;
        try 
            { 
            __context__.SourceCodeLine = 1190;
            while ( Functions.TestForTrue  ( SEMAPHORE_BEGIN( __context__ , ref SOCKETSEMAPHORE , (ushort)( 1 ))) ) 
                { 
                __context__.SourceCodeLine = 1191;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( GCONNECTIONTYPE == 2 ) )  ) 
                    { 
                    __context__.SourceCodeLine = 1192;
                    while ( Functions.TestForTrue  ( Functions.Length( BUSSOCKET.SocketRxBuf )) ) 
                        { 
                        __context__.SourceCodeLine = 1193;
                        LENGTH = (ushort) ( Functions.Min( Functions.Length( BUSSOCKET .SocketRxBuf ), 256 ) ) ; 
                        __context__.SourceCodeLine = 1194;
                        TEMPSTRING  .UpdateValue ( Functions.Remove( (int)( LENGTH ), (CrestronString)( BUSSOCKET .SocketRxBuf ))  ) ; 
                        __context__.SourceCodeLine = 1195;
                        SOLVEZO_RX (  __context__ , BUS, TEMPSTRING) ; 
                        __context__.SourceCodeLine = 1192;
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1199;
                    Functions.ClearBuffer ( BUSSOCKET.SocketRxBuf ) ; 
                    } 
                
                __context__.SourceCodeLine = 1201;
                SEMAPHORE_END( __context__ , ref SOCKETSEMAPHORE ) ; 
                __context__.SourceCodeLine = 1190;
                } 
            
            } 
        
        catch (Exception __splus_exception__) { SimplPlusException __splus_exception_e__ = new SimplPlusException(__splus_exception__, this); 
        __context__.SourceCodeLine = 1204;
        // Frees SOCKETSEMAPHORE in case the exception left it held, so later socket data is still
        // processed.
        SEMAPHORE_INIT (  __context__ , ref SOCKETSEMAPHORE) ; 
        __context__.SourceCodeLine = 1206;
        Print ( "Chain socket RX exception: {0}", Functions.GetExceptionMessage( __splus_exception_e__ ) ) ; 
        } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SocketInfo__ ); }
    return this;
    
}

/// <summary>
/// Handles input from downstream module ID, taken from the array index that changed. Bytes are
/// drained in chunks of up to 256 into MODULEBUS[ID], whose parser routes decoded signals upstream
/// with GOFFSET[ID] added. Each module has its own semaphore slot, so a busy module never turns
/// away another module's events, while two events for the same module are serialized.
/// </summary>
object MODULETX_OnChange_6 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            CrestronString TEMPSTRING;
            TEMPSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 256, this );
            
            ushort LENGTH = 0;
            
            ushort ID = 0;
            
            
            __context__.SourceCodeLine = 1213;
            ID = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 1214;
            try 
                { 
                __context__.SourceCodeLine = 1215;
                while ( Functions.TestForTrue  ( SEMAPHOREARRAY_BEGIN( __context__ , ref MODULETXSEMAPHORE , (ushort)( ID ) , (ushort)( 1 ))) ) 
                    { 
                    __context__.SourceCodeLine = 1218;
                        { 
                        __context__.SourceCodeLine = 1219;
                        while ( Functions.TestForTrue  ( Functions.Length( MODULETX[ ID ] )) ) 
                            { 
                            __context__.SourceCodeLine = 1220;
                            LENGTH = (ushort) ( Functions.Min( Functions.Length( MODULETX[ ID ] ), 256 ) ) ; 
                            __context__.SourceCodeLine = 1221;
                            // Remove takes LENGTH bytes off the front of this module's buffer, so
                            // the loop ends only when that buffer is empty.
                            TEMPSTRING  .UpdateValue ( Functions.Remove( (int)( LENGTH ), (CrestronString)( MODULETX[ ID ] ))  ) ; 
                            __context__.SourceCodeLine = 1222;
                            SOLVEZO_RX (  __context__ , MODULEBUS[ ID ], TEMPSTRING) ; 
                            __context__.SourceCodeLine = 1219;
                            } 
                        
                        } 
                    
                    
                    __context__.SourceCodeLine = 1228;
                    SEMAPHOREARRAY_END( __context__ , ref MODULETXSEMAPHORE , (ushort)( ID )) ; 
                    __context__.SourceCodeLine = 1215;
                    } 
                
                } 
            
            catch (Exception __splus_exception__) { SimplPlusException __splus_exception_e__ = new SimplPlusException(__splus_exception__, this); 
            __context__.SourceCodeLine = 1233;
            // Frees only this module's slot; every other module's slot keeps its state.
            SEMAPHOREARRAY_INIT (  __context__ , ref MODULETXSEMAPHORE, (ushort)( ID )) ; 
            __context__.SourceCodeLine = 1236;
            Print ( "Chain module[{0:d}] TX exception: {1}", (short)ID, Functions.GetExceptionMessage( __splus_exception_e__ ) ) ; 
            } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Creates every signal, parameter and bus object and attaches the event handlers. FunctionMain and
/// the handlers index GOFFSET, MODULEBUS, SIGNALSPACE and the semaphore array, so all of them must
/// be created here first.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    // 33 slots so modules can be indexed 1 to 32 directly; the module loops never read slot 0.
    GOFFSET  = new ushort[ 33 ];
    MODULETXSEMAPHORE  = new ushort[ 33 ];
    HOSTADDRESS  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
    BUS = new SOLVEZO_BUS_T( this, true );
    BUS.PopulateCustomAttributeList( false );
    
    // SplusTcpClient created with 256, matching the 256-byte chunks the socket receive handler
    // removes at a time.
    BUSSOCKET = new SplusTcpClient ( 256, this );
    MODULEBUS = new SOLVEZO_BUS_T[ 33 ];
    // MODULEBUS[0] is created as well, though module IDs and all routing start at index 1.
    for( uint i = 0; i < 33; i++ )
    {
        MODULEBUS [i] = new SOLVEZO_BUS_T( this, true );
        MODULEBUS [i].PopulateCustomAttributeList( false );
    }
    
    CONNECT = new Crestron.Logos.SplusObjects.DigitalInput( CONNECT__DigitalInput__, this );
    m_DigitalInputList.Add( CONNECT__DigitalInput__, CONNECT );
    
    CONNECTED = new Crestron.Logos.SplusObjects.DigitalOutput( CONNECTED__DigitalOutput__, this );
    m_DigitalOutputList.Add( CONNECTED__DigitalOutput__, CONNECTED );
    
    CONNECTIONTYPE = new Crestron.Logos.SplusObjects.AnalogInput( CONNECTIONTYPE__AnalogSerialInput__, this );
    m_AnalogInputList.Add( CONNECTIONTYPE__AnalogSerialInput__, CONNECTIONTYPE );
    
    ADDRESS = new Crestron.Logos.SplusObjects.StringInput( ADDRESS__AnalogSerialInput__, 100, this );
    m_StringInputList.Add( ADDRESS__AnalogSerialInput__, ADDRESS );
    
    TX = new Crestron.Logos.SplusObjects.StringOutput( TX__AnalogSerialOutput__, this );
    m_StringOutputList.Add( TX__AnalogSerialOutput__, TX );
    
    MODULERX = new InOutArray<StringOutput>( 32, this );
    for( uint i = 0; i < 32; i++ )
    {
        // InOutArray elements are 1-based while signal indices start at
        // MODULERX__AnalogSerialOutput__, so element i + 1 gets output index 1 + i.
        MODULERX[i+1] = new Crestron.Logos.SplusObjects.StringOutput( MODULERX__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( MODULERX__AnalogSerialOutput__ + i, MODULERX[i+1] );
    }
    
    // RX holds up to 4096 bytes before its handler drains it.
    RX = new Crestron.Logos.SplusObjects.BufferInput( RX__AnalogSerialInput__, 4096, this );
    m_StringInputList.Add( RX__AnalogSerialInput__, RX );
    
    MODULETX = new InOutArray<BufferInput>( 32, this );
    for( uint i = 0; i < 32; i++ )
    {
        // Each module input holds up to 256 bytes and gets input index 3 + i; element i + 1 keeps
        // the 1-based module numbering.
        MODULETX[i+1] = new Crestron.Logos.SplusObjects.BufferInput( MODULETX__AnalogSerialInput__ + i, MODULETX__AnalogSerialInput__, 256, this );
        m_StringInputList.Add( MODULETX__AnalogSerialInput__ + i, MODULETX[i+1] );
    }
    
    DEFAULTCONNECTIONTYPE = new Crestron.Logos.SplusObjects.UShortParameter( DEFAULTCONNECTIONTYPE__Parameter__, this );
    m_ParameterList.Add( DEFAULTCONNECTIONTYPE__Parameter__, DEFAULTCONNECTIONTYPE );
    
    OFFSET = new Crestron.Logos.SplusObjects.UShortParameter( OFFSET__Parameter__, this );
    m_ParameterList.Add( OFFSET__Parameter__, OFFSET );
    
    SIGNALSPACE = new InOutArray<UShortParameter>( 32, this );
    for( uint i = 0; i < 32; i++ )
    {
        // Element i + 1 is module i + 1's SIGNALSPACE, read at parameter index 13 + i.
        SIGNALSPACE[i+1] = new Crestron.Logos.SplusObjects.UShortParameter( SIGNALSPACE__Parameter__ + i, SIGNALSPACE__Parameter__, this );
        m_ParameterList.Add( SIGNALSPACE__Parameter__ + i, SIGNALSPACE[i+1] );
    }
    
    DEFAULTADDRESS = new Crestron.Logos.SplusObjects.StringParameter( DEFAULTADDRESS__Parameter__, this );
    m_ParameterList.Add( DEFAULTADDRESS__Parameter__, DEFAULTADDRESS );
    
    // Created once; every CreateWait named KEEPWAIT in KEEPCONNECTION reuses this delegate.
    KEEPWAIT_Callback = new WaitFunction( KEEPWAIT_CallbackFn );
    
    CONNECT.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( CONNECT_OnPush_0, false ) );
    CONNECT.OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( CONNECT_OnRelease_1, false ) );
    CONNECTIONTYPE.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( CONNECTIONTYPE_OnChange_2, false ) );
    ADDRESS.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( ADDRESS_OnChange_3, false ) );
    RX.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( RX_OnChange_4, false ) );
    BUSSOCKET.OnSocketReceive.Add( new Crestron.Logos.SplusObjects.SocketHandlerWrapper( BUSSOCKET_OnSocketReceive_5, false ) );
    // All 32 MODULETX elements share one handler, which tells them apart with
    // GetLastModifiedArrayIndex.
    for( uint i = 0; i < 32; i++ )
        MODULETX[i+1].OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( MODULETX_OnChange_6, false ) );
        
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Passes the instance name, reference ID and string encoding straight to the SplusObject base
/// constructor.
/// </summary>
public UserModuleClass_RHOMBUS_1_2_33_DIN_RCE_CHAIN ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

/// <summary>
/// Returns 1 for null and 0 otherwise, the integer truth form SIMPL+ code works with.
/// </summary>
public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }

/// <summary>
/// Declares no fields, so this module keeps no values in its NVRAM structure.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
};

}
}
