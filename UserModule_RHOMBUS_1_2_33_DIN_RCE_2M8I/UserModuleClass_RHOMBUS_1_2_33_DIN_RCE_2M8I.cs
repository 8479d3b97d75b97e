/*
 * Connects four relay inputs and eight feedback outputs to a byte-oriented bus, over the TX/RX
 * serial pair (connection type 1) or a TCP client socket (type 2). Relay changes are encoded by
 * the SOLVEZO_SEND methods and leave through SOLVEZO_TX. Incoming bytes go through the SOLVEZO_RX
 * state machine, and each completed message passes through a FIRE decoder into an ON handler. The
 * ON handlers drive DIN/DINA, answer hallo and status bytes, or shift channels above 8 onto a
 * slave bus. A configuration stream is tunnelled as serial channel 0 of the main bus, carrying
 * CONFIG_TX out and CONFIG_RX back. FunctionMain sets the bus IDs, semaphores and defaults; the
 * link and its hallo keepalive start only when CONNECT is pushed.
 */
using System;
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
using Crestron.SimplSharp.CrestronSockets;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;


namespace UserModule_RHOMBUS_1_2_33_DIN_RCE_2M8I
{
    /// <summary>
    /// Holds all per-instance state: signals, the four bus decoders, the semaphores and the
    /// connection fields. LogosSplusInitialize must have built the signal, bus and socket objects
    /// before FunctionMain or any event handler touches them.
    /// </summary>
    public class UserModuleClass_RHOMBUS_1_2_33_DIN_RCE_2M8I : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        //class local, non-static semaphore object. Typically used to guard individual instances
        //when processing on them.
        public  class __CEvent__ : CEvent
        {
            public __CEvent__() : base() {}
            public new void Close()
            { 
                base.Close();
            }
            
              
                public new int Reset () 
            { 
                if(!base.Reset())
                {
                    return 0;
                }
                return 1; 
            }
            public new int Set () 
            { 
                if(!base.Set())
                {
                    return 0;
                }
                return 1; 
            }
            /// <summary>
            /// Returns 0 whenever the base Wait reports false within timeOutInMs, for example when
            /// the event was not signalled in time, and 1 otherwise.
            /// </summary>
            public new int Wait (int timeOutInMs) 
            { 
                if(!base.Wait(timeOutInMs))
                {
                    return 0;
                }
                return 1; 
            }
            
            
        }
        
        /// <summary>
        /// Wrapper over CMutex that turns WaitForMutex's boolean into 1 or 0, matching the
        /// integer-flag style used elsewhere in this class.
        /// </summary>
        public  class __CMutex__ : CMutex
        {
            public __CMutex__() : base() {}
            public new void Close()
            { 
                base.Close();
            }
            
              
                public new void ReleaseMutex ()
            { 
                base.ReleaseMutex();
                
            }
            
                public new int WaitForMutex ()
            { 
                if(!base.WaitForMutex())
                {
                    return 0;
                }
                return 1; 
            }
        }
        
        
        
        
        
		/// <summary>
		/// Each signal kind is numbered from 0 in its own list, and arrays take consecutive numbers
		/// from their base. So RELAY uses digital inputs 1–4 and DIN digital outputs 1–8. Analog
		/// and serial inputs share one list: CONNECTIONTYPE 0, ADDRESS 1, RX 2, CONFIG_TX 3, RELAYA
		/// 4–7. Outputs are TX 0, CONFIG_RX 1 and DINA 2–9; the two parameters are 10 and 11.
		/// </summary>
		private const uint CONNECT__DigitalInput__ = 0;
		private const uint CONNECTED__DigitalOutput__ = 0;
		private const uint RELAY__DigitalInput__ = 1;
		private const uint DIN__DigitalOutput__ = 1;
		private const uint CONNECTIONTYPE__AnalogSerialInput__ = 0;
		private const uint DEFAULTCONNECTIONTYPE__Parameter__ = 10;
		private const uint ADDRESS__AnalogSerialInput__ = 1;
		private const uint DEFAULTADDRESS__Parameter__ = 11;
		private const uint RX__AnalogSerialInput__ = 2;
		private const uint TX__AnalogSerialOutput__ = 0;
		private const uint CONFIG_TX__AnalogSerialInput__ = 3;
		private const uint CONFIG_RX__AnalogSerialOutput__ = 1;
		private const uint RELAYA__AnalogSerialInput__ = 4;
		private const uint DINA__AnalogSerialOutput__ = 2;
		private Crestron.Logos.SplusObjects.DigitalInput CONNECT;
		private Crestron.Logos.SplusObjects.DigitalOutput CONNECTED;
		private InOutArray<DigitalInput> RELAY;
		private InOutArray<DigitalOutput> DIN;
		private Crestron.Logos.SplusObjects.AnalogInput CONNECTIONTYPE;
		private Crestron.Logos.SplusObjects.UShortParameter DEFAULTCONNECTIONTYPE;
		private Crestron.Logos.SplusObjects.StringInput ADDRESS;
		private Crestron.Logos.SplusObjects.StringParameter DEFAULTADDRESS;
		private Crestron.Logos.SplusObjects.BufferInput RX;
		private Crestron.Logos.SplusObjects.StringOutput TX;
		private Crestron.Logos.SplusObjects.BufferInput CONFIG_TX;
		private Crestron.Logos.SplusObjects.StringOutput CONFIG_RX;
		private InOutArray<AnalogInput> RELAYA;
		private InOutArray<AnalogOutput> DINA;
		private Crestron.Logos.SplusObjects.SplusTcpClient BUSSOCKET;
		/// <summary>
		/// Link state: 0 means disconnected with no keepalive running, 1 means hallo bytes are
		/// being sent every 0.2 s while waiting for a reply, and 2 means a hallo reply has arrived
		/// and CONNECTED is high.
		/// </summary>
		private ushort CONNECTIONSTATUS = 0;
		/// <summary>
		/// Reloaded to 5 by every received hallo and decremented by each keepalive pass while the
		/// link is in state 2; it also sets the next keepalive delay, and reaching 0 drops the link
		/// back to state 1.
		/// </summary>
		private ushort HALLOCOUNTER = 0;
		/// <summary>
		/// Only 1 (serial through TX/RX) or 2 (TCP through BUSSOCKET) is ever stored here; until
		/// SETCONNECTIONTYPE stores one, SOLVEZO_TX sends nothing and both receive handlers discard
		/// their input.
		/// </summary>
		private ushort GCONNECTIONTYPE = 0;
		/// <summary>
		/// Host and port parsed by SETADDRESS and used only when the socket connection is opened.
		/// </summary>
		private CrestronString HOSTADDRESS;
		private ushort HOSTPORT = 0;
		/// <summary>
		/// Last value sent for each relay, indexed 1–4 (the array has 5 slots so the 1-based
		/// numbers fit directly; slot 0 is not used). ONSTATUSRES replays these values.
		/// </summary>
		private ushort[] LRELAY;
		/// <summary>
		/// Per-relay encoding of the cached value: 1 sends it as a digital message and 2 as an
		/// analog message. FunctionMain presets all four to 1.
		/// </summary>
		private ushort[] LRELAYTYPE;
		/// <summary>
		/// Main link, given ID 1 in FunctionMain. Each bus object carries its own receive state
		/// (CTX, POS, SIZE, RXBUFFER, RXBUFFERSTRING, TIMER), so a nested stream decodes without
		/// disturbing the outer one.
		/// </summary>
		private SOLVEZO_BUS_T BUS;
		/// <summary>
		/// Destination for traffic on main-bus channels above 8, which are renumbered down by 8 on
		/// the way in and up by 8 on the way back.
		/// </summary>
		private SOLVEZO_BUS_T SLAVEBUS;
		/// <summary>
		/// Configuration bus, given ID 3 in FunctionMain. SOLVEZO_TX wraps its output as serial
		/// channel 0 of BUS, and SOLVEZO_RX feeds serial channel 0 payloads from BUS back into it.
		/// </summary>
		private SOLVEZO_BUS_T CONFIGBUS;
		/// <summary>
		/// Receives configuration-bus serial channels above 1, renumbered down by 1; its own
		/// traffic goes back to the configuration bus renumbered up by 1.
		/// </summary>
		private SOLVEZO_BUS_T SLAVECONFIGBUS;
		/// <summary>
		/// One flag per receive or transmit handler, driven by SEMAPHORE_BEGIN and SEMAPHORE_END so
		/// that only one run drains a given buffer at a time.
		/// </summary>
		private ushort RXSEMAPHORE = 0;
		private ushort SOCKETSEMAPHORE = 0;
		private ushort SLAVESEMAPHORE = 0;
		private ushort CONFIGSEMAPHORE = 0;
		private WaitFunction KEEPWAIT_Callback;
		private SplusNVRAM _SplusNVRAM = null;
		
		
		
		/// <summary>
		/// Spins while the flag is nonzero, writing 3 to mark a waiter and calling Delay(1) each
		/// pass. After 100 passes it stops waiting, and in every case it finishes by claiming the
		/// flag with 1.
		/// </summary>
		private void SEMAPHORE_WAIT0 (  SplusExecutionContext __context__, ref ushort SEMAPHORE )
		    {
		    ushort I = 0;
		    
		    
		    __context__.SourceCodeLine = 66;
		    I = (ushort) ( 0 ) ; 
		    __context__.SourceCodeLine = 67;
		    while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( SEMAPHORE != 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( I < 100 ) ) ) ) ) ) 
			{
			__context__.SourceCodeLine = 68;
			SEMAPHORE = (ushort) ( 3 ) ; 
			__context__.SourceCodeLine = 69;
			Functions.Delay (  (int) ( 1 ) ) ; 
			__context__.SourceCodeLine = 70;
			I = (ushort) ( I + 1 ) ; 
			__context__.SourceCodeLine = 67;
			} 
		    
		    __context__.SourceCodeLine = 72;
		    SEMAPHORE = (ushort) ( 1 ) ; 
		    
		    
		    
		    }
		    
		/// <summary>
		/// Resets the flag to 0 (free). It is used at startup and after an exception so a failed
		/// run cannot leave its handler locked out.
		/// </summary>
		private void SEMAPHORE_INIT (  SplusExecutionContext __context__, ref ushort SEMAPHORE )
		    {
		    
		    
		    __context__.SourceCodeLine = 76;
		    SEMAPHORE = (ushort) ( 0 ) ; 
		    
		    
		    
		    }
		    
		/// <summary>
		/// Decides whether the caller may run, from the flag and MODE. State 0 claims the flag (set
		/// to 1) and returns 1. When the flag is busy, MODE 1 refuses, MODE 2 marks a rerun request
		/// (2) and refuses, and MODE 3 waits through SEMAPHORE_WAIT0. State 3 also waits. Any other
		/// state, such as the 4 left by SEMAPHORE_END, is reset to 0 and refused. The handlers loop
		/// on this with MODE 1, so a normal run traces 0→1 (run), END 1→4, BEGIN 4→0 (loop exits).
		/// </summary>
		private ushort SEMAPHORE_BEGIN (  SplusExecutionContext __context__, ref ushort SEMAPHORE , ushort MODE )
		    {
		    ushort MAYRUN = 0;
		    
		    
		    __context__.SourceCodeLine = 82;
		    switch ( SEMAPHORE )
			{ 
			case ( 0 ) :
				{
				__context__.SourceCodeLine = 84;
				SEMAPHORE = (ushort) ( 1 ) ; 
				__context__.SourceCodeLine = 85;
				MAYRUN = (ushort) ( 1 ) ; 
				break ; 
				}
			case ( 1 ) :
				{
				__context__.SourceCodeLine = 88;
				switch ( MODE )
				    { 
				    case ( 1 ) :
					    {
					    __context__.SourceCodeLine = 90;
					    MAYRUN = (ushort) ( 0 ) ; 
					    break ; 
					    }
				    case ( 2 ) :
					    {
					    __context__.SourceCodeLine = 93;
					    SEMAPHORE = (ushort) ( 2 ) ; 
					    __context__.SourceCodeLine = 94;
					    MAYRUN = (ushort) ( 0 ) ; 
					    break ; 
					    }
				    case ( 3 ) :
					    {
					    __context__.SourceCodeLine = 97;
					    SEMAPHORE_WAIT0 (  __context__ , ref SEMAPHORE ) ; 
					    __context__.SourceCodeLine = 98;
					    MAYRUN = (ushort) ( 1 ) ; 
					    break ; 
					    }
				    
				    } 
				
				break ; 
				}
			case ( 2 ) :
				{
				__context__.SourceCodeLine = 103;
				MAYRUN = (ushort) ( 0 ) ; 
				break ; 
				}
			case ( 3 ) :
				{
				__context__.SourceCodeLine = 106;
				SEMAPHORE_WAIT0 (  __context__ , ref SEMAPHORE ) ; 
				__context__.SourceCodeLine = 107;
				MAYRUN = (ushort) ( 1 ) ; 
				break ; 
				}
			default :
				{
				__context__.SourceCodeLine = 110;
				SEMAPHORE = (ushort) ( 0 ) ; 
				__context__.SourceCodeLine = 111;
				MAYRUN = (ushort) ( 0 ) ; 
				break ; 
				}
			} 
		    
		    __context__.SourceCodeLine = 114;
		    return (ushort)( MAYRUN) ; 
		    
		    }
		    
		/// <summary>
		/// Ends a run. A pending rerun request (2) becomes 0, so the caller's next BEGIN claims the
		/// flag again and runs once more. Any other state becomes 4, so the next BEGIN frees the
		/// flag and stops the loop.
		/// </summary>
		private void SEMAPHORE_END (  SplusExecutionContext __context__, ref ushort SEMAPHORE )
		    {
		    
		    
		    __context__.SourceCodeLine = 118;
		    switch ( SEMAPHORE )
			{ 
			case ( 2 ) :
				{
				__context__.SourceCodeLine = 120;
				SEMAPHORE = (ushort) ( 0 ) ; 
				break ; 
				}
			default :
				{
				__context__.SourceCodeLine = 123;
				SEMAPHORE = (ushort) ( 4 ) ; 
				break ; 
				}
			} 
		    
		    
		    
		    }
		    
		/// <summary>
		/// Lets a running body check for a rerun request without ending. If the flag is 2 it is
		/// cleared to 0 and 1 is returned; otherwise the flag is left alone and 0 is returned.
		/// </summary>
		private ushort SEMAPHORE_CONTINUE (  SplusExecutionContext __context__, ref ushort SEMAPHORE )
		    {
		    ushort CONTINUE = 0;
		    
		    
		    __context__.SourceCodeLine = 133;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SEMAPHORE == 2 ))  ) ) 
			{
			__context__.SourceCodeLine = 134;
			SEMAPHORE = (ushort) ( 0 ) ; 
			__context__.SourceCodeLine = 135;
			CONTINUE = (ushort) ( 1 ) ; 
			}
		    
		    else 
			{
			__context__.SourceCodeLine = 137;
			CONTINUE = (ushort) ( 0 ) ; 
			}
		    
		    __context__.SourceCodeLine = 140;
		    return (ushort)( CONTINUE) ; 
		    
		    }
		    
		/// <summary>
		/// Same waiting rule as SEMAPHORE_WAIT0, applied to one element of a flag array: at most
		/// 100 Delay(1) passes, then the element is claimed with 1.
		/// </summary>
		private void SEMAPHOREARRAY_WAIT0 (  SplusExecutionContext __context__, ref ushort[] SEMAPHORE , ushort INDEX )
		    {
		    ushort I = 0;
		    
		    
		    __context__.SourceCodeLine = 147;
		    I = (ushort) ( 0 ) ; 
		    __context__.SourceCodeLine = 148;
		    while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( SEMAPHORE[ INDEX ] != 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( I < 100 ) ) ) ) ) ) 
			{
			__context__.SourceCodeLine = 149;
			SEMAPHORE [ INDEX ]  = (ushort) ( 3 ) ; 
			__context__.SourceCodeLine = 150;
			Functions.Delay (  (int) ( 1 ) ) ; 
			__context__.SourceCodeLine = 151;
			I = (ushort) ( I + 1 ) ; 
			__context__.SourceCodeLine = 148;
			} 
		    
		    __context__.SourceCodeLine = 153;
		    SEMAPHORE [ INDEX ]  = (ushort) ( 1 ) ; 
		    
		    
		    
		    }
		    
		private void SEMAPHOREARRAY_INIT (  SplusExecutionContext __context__, ref ushort[] SEMAPHORE , ushort INDEX )
		    {
		    
		    
		    __context__.SourceCodeLine = 157;
		    SEMAPHORE [ INDEX ]  = (ushort) ( 0 ) ; 
		    
		    
		    
		    }
		    
		/// <summary>
		/// Clears elements 1 to SIZE; element 0 is left untouched because the array is treated as
		/// 1-based.
		/// </summary>
		private void SEMAPHOREARRAY_INITALL (  SplusExecutionContext __context__, ref ushort[] SEMAPHORE , ushort SIZE )
		    {
		    ushort I = 0;
		    
		    
		    __context__.SourceCodeLine = 162;
		    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
		    ushort __FN_FOREND_VAL__1 = (ushort)SIZE; 
		    int __FN_FORSTEP_VAL__1 = (int)1; 
		    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
			{
			__context__.SourceCodeLine = 163;
			SEMAPHORE [ I ]  = (ushort) ( 0 ) ; 
			__context__.SourceCodeLine = 162;
			}
		    
		    
		    
		    }
		    
		/// <summary>
		/// Per-element version of SEMAPHORE_BEGIN with the same state table, so each index of the
		/// array acts as an independent flag.
		/// </summary>
		private ushort SEMAPHOREARRAY_BEGIN (  SplusExecutionContext __context__, ref ushort[] SEMAPHORE , ushort INDEX , ushort MODE )
		    {
		    ushort MAYRUN = 0;
		    
		    
		    __context__.SourceCodeLine = 170;
		    switch ( SEMAPHORE[ INDEX ] )
			{ 
			case ( 0 ) :
				{
				__context__.SourceCodeLine = 172;
				SEMAPHORE [ INDEX ]  = (ushort) ( 1 ) ; 
				__context__.SourceCodeLine = 173;
				MAYRUN = (ushort) ( 1 ) ; 
				break ; 
				}
			case ( 1 ) :
				{
				__context__.SourceCodeLine = 176;
				switch ( MODE )
				    { 
				    case ( 1 ) :
					    {
					    __context__.SourceCodeLine = 178;
					    MAYRUN = (ushort) ( 0 ) ; 
					    break ; 
					    }
				    case ( 2 ) :
					    {
					    __context__.SourceCodeLine = 181;
					    SEMAPHORE [ INDEX ]  = (ushort) ( 2 ) ; 
					    __context__.SourceCodeLine = 182;
					    MAYRUN = (ushort) ( 0 ) ; 
					    break ; 
					    }
				    case ( 3 ) :
					    {
					    __context__.SourceCodeLine = 185;
					    SEMAPHOREARRAY_WAIT0 (  __context__ , ref SEMAPHORE, INDEX ) ; 
					    __context__.SourceCodeLine = 186;
					    MAYRUN = (ushort) ( 1 ) ; 
					    break ; 
					    }
				    
				    } 
				
				break ; 
				}
			case ( 2 ) :
				{
				__context__.SourceCodeLine = 191;
				MAYRUN = (ushort) ( 0 ) ; 
				break ; 
				}
			case ( 3 ) :
				{
				__context__.SourceCodeLine = 194;
				SEMAPHOREARRAY_WAIT0 (  __context__ , ref SEMAPHORE, INDEX ) ; 
				__context__.SourceCodeLine = 195;
				MAYRUN = (ushort) ( 1 ) ; 
				break ; 
				}
			default :
				{
				__context__.SourceCodeLine = 198;
				SEMAPHORE [ INDEX ]  = (ushort) ( 0 ) ; 
				__context__.SourceCodeLine = 199;
				MAYRUN = (ushort) ( 0 ) ; 
				break ; 
				}
			} 
		    
		    __context__.SourceCodeLine = 202;
		    return (ushort)( MAYRUN) ; 
		    
		    }
		    
		/// <summary>
		/// Per-element version of SEMAPHORE_END: 2 becomes 0 so a rerun follows, and anything else
		/// becomes 4.
		/// </summary>
		private void SEMAPHOREARRAY_END (  SplusExecutionContext __context__, ref ushort[] SEMAPHORE , ushort INDEX )
		    {
		    
		    
		    __context__.SourceCodeLine = 206;
		    switch ( SEMAPHORE[ INDEX ] )
			{ 
			case ( 2 ) :
				{
				__context__.SourceCodeLine = 208;
				SEMAPHORE [ INDEX ]  = (ushort) ( 0 ) ; 
				break ; 
				}
			default :
				{
				__context__.SourceCodeLine = 211;
				SEMAPHORE [ INDEX ]  = (ushort) ( 4 ) ; 
				break ; 
				}
			} 
		    
		    
		    
		    }
		    
		/// <summary>
		/// Per-element version of SEMAPHORE_CONTINUE: it consumes a pending rerun request (2) and
		/// returns 1, and otherwise returns 0.
		/// </summary>
		private ushort SEMAPHOREARRAY_CONTINUE (  SplusExecutionContext __context__, ref ushort[] SEMAPHORE , ushort INDEX )
		    {
		    ushort CONTINUE = 0;
		    
		    
		    __context__.SourceCodeLine = 221;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SEMAPHORE[ INDEX ] == 2 ))  ) ) 
			{
			__context__.SourceCodeLine = 222;
			SEMAPHORE [ INDEX ]  = (ushort) ( 0 ) ; 
			__context__.SourceCodeLine = 223;
			CONTINUE = (ushort) ( 1 ) ; 
			}
		    
		    else 
			{
			__context__.SourceCodeLine = 225;
			CONTINUE = (ushort) ( 0 ) ; 
			}
		    
		    __context__.SourceCodeLine = 228;
		    return (ushort)( CONTINUE) ; 
		    
		    }
		    
		private void HELPER_DATATRACE (  SplusExecutionContext __context__, CrestronString NAME , CrestronString DATA )
		    {
		    CrestronString TRACE;
		    TRACE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
		    CrestronString HEXBYTE;
		    HEXBYTE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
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
			MakeString ( HEXBYTE , "{0:x2}", Byte( DATA , (int)( I ) ) ) ; 
			__context__.SourceCodeLine = 452;
			TRACE  .UpdateValue ( TRACE + HEXBYTE  ) ; 
			__context__.SourceCodeLine = 450;
			}
		    
		    __context__.SourceCodeLine = 454;
		    
		    
		    }
		    
		/// <summary>
		/// Escapes the two reserved bytes so the payload can sit between a serial header and the
		/// 255 terminator. Each 254 becomes 254,0 and each 255 becomes 254,1; all other bytes are
		/// copied unchanged. Example: 'A',255,'B' becomes 'A',254,1,'B'. The 515-byte result fits
		/// 256 input bytes that all need escaping (512 bytes), plus a header pair and a terminator.
		/// </summary>
		private CrestronString HELPER_SERIALESC (  SplusExecutionContext __context__, CrestronString DATA )
		    {
		    ushort START = 0;
		    ushort POSITION = 0;
		    ushort POSESC = 0;
		    ushort POSEND = 0;
		    ushort T = 0;
		    CrestronString ESCDATA;
		    ESCDATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 515, this );
		    
		    
		    __context__.SourceCodeLine = 461;
		    START = (ushort) ( 1 ) ; 
		    __context__.SourceCodeLine = 462;
		    // Find is 1-based and returns 0 when the byte is absent, so POSITION below becomes the
		    // earlier of the two reserved bytes, or 0 when neither remains.
		    POSESC = (ushort) ( Functions.Find( Functions.Chr( 254 ) , DATA ) ) ; 
		    __context__.SourceCodeLine = 463;
		    POSEND = (ushort) ( Functions.Find( Functions.Chr( 255 ) , DATA ) ) ; 
		    __context__.SourceCodeLine = 464;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( POSESC ) && Functions.TestForTrue ( POSEND ) ) )  ) ) 
			{
			__context__.SourceCodeLine = 465;
			POSITION = (ushort) ( Functions.Min( POSESC, POSEND ) ) ; 
			}
		    
		    else 
			{
			__context__.SourceCodeLine = 466;
			if ( Functions.TestForTrue  ( ( POSESC )  ) ) 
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
		    ESCDATA  .UpdateValue ( ""  ) ; 
		    __context__.SourceCodeLine = 472;
		    while ( Functions.TestForTrue  ( ( POSITION)  ) ) 
			{
			__context__.SourceCodeLine = 473;
			// Copies the plain bytes between the previous reserved byte and this one; the length
			// is 0 when two reserved bytes are adjacent.
			ESCDATA  .UpdateValue ( ESCDATA + Functions.Mid( DATA ,  (int) ( START ) ,  (int) ( POSITION - START ) )  ) ; 
			__context__.SourceCodeLine = 474;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (POSITION == POSESC ))  ) ) 
			    {
			    __context__.SourceCodeLine = 475;
			    ESCDATA  .UpdateValue ( ESCDATA + Functions.Chr( 254 ) + Functions.Chr( 0 )  ) ; 
			    }
			
			else 
			    {
			    __context__.SourceCodeLine = 477;
			    ESCDATA  .UpdateValue ( ESCDATA + Functions.Chr( 254 ) + Functions.Chr( 1 )  ) ; 
			    }
			
			__context__.SourceCodeLine = 479;
			START = (ushort) ( POSITION + 1 ) ; 
			__context__.SourceCodeLine = 480;
			POSESC = (ushort) ( Functions.Find( Functions.Chr( 254 ) , DATA , (int)( START ) ) ) ; 
			__context__.SourceCodeLine = 481;
			POSEND = (ushort) ( Functions.Find( Functions.Chr( 255 ) , DATA , (int)( START ) ) ) ; 
			__context__.SourceCodeLine = 482;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( POSESC ) && Functions.TestForTrue ( POSEND )))  ) ) 
			    {
			    __context__.SourceCodeLine = 483;
			    POSITION = (ushort) ( Functions.Min( POSESC, POSEND ) ) ; 
			    }
			
			else 
			    {
			    __context__.SourceCodeLine = 484;
			    if ( Functions.TestForTrue  ( ( POSESC )  ) ) 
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
		    // Appends whatever follows the last reserved byte. With 'A',255,'B' the loop ends with
		    // START=3, so T=3+1-3=1 and Right gives 'B'. With no reserved bytes at all, START
		    // stays 1 and the whole input is copied.
		    T = (ushort) ( Functions.Length( DATA ) + 1 - START ) ; 
		    __context__.SourceCodeLine = 491;
		    ESCDATA  .UpdateValue ( ESCDATA + Functions.Right ( DATA ,  (int) ( T ) )  ) ; 
		    __context__.SourceCodeLine = 492;
		    return ( ESCDATA ) ; 
		    
		    }
		    
		/// <summary>
		/// Sends one encoded message. For BUS, the message goes out the TX string when the
		/// connection type is 1 and through the socket when it is 2; any other type sends nothing.
		/// For CONFIGBUS, the message is escaped, wrapped as serial channel 0 and sent on BUS
		/// through a recursive call. Buses with any other ID send nothing.
		/// </summary>
		private void SOLVEZO_TX (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA )
		    {
		    CrestronString ESCDATA;
		    ESCDATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 515, this );
		    
		    
		    __context__.SourceCodeLine = 503;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == BUS.ID ))  ) ) 
			{
			__context__.SourceCodeLine = 505;
			
			__context__.SourceCodeLine = 509;
			
			__context__.SourceCodeLine = 510;
			switch ( GCONNECTIONTYPE )
			    { 
			    case ( 1 ) :
				    {
				    __context__.SourceCodeLine = 512;
				    TX  .UpdateValue ( DATA  ) ; 
				    break ; 
				    }
			    case ( 2 ) :
				    {
				    __context__.SourceCodeLine = 515;
				    Functions.SocketSend ( BUSSOCKET , DATA ) ; 
				    break ; 
				    }
			    
			    } 
			
			}
		    
		    __context__.SourceCodeLine = 521;
		    
		    __context__.SourceCodeLine = 527;
		    
		    __context__.SourceCodeLine = 528;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == CONFIGBUS.ID ))  ) ) 
			{
			__context__.SourceCodeLine = 531;
			// Example: CONFIG_TX "abc" is first framed by SOLVEZO_SENDSERIAL as
			// 200,1,'a','b','c',255. Here that frame is escaped and wrapped into
			// 200,0,200,1,'a','b','c',254,1,255, so its inner 255 cannot end the outer frame
			// early.
			ESCDATA  .UpdateValue ( Functions.Chr( 200 ) + Functions.Chr( 0 ) + HELPER_SERIALESC (  __context__ , DATA ) + Functions.Chr( 255 )  ) ; 
			__context__.SourceCodeLine = 532;
			SOLVEZO_TX (  __context__ , BUS, ESCDATA) ; 
			}
		    
		    __context__.SourceCodeLine = 535;
		    
		    __context__.SourceCodeLine = 545;
		    
		    
		    }
		    
		/// <summary>
		/// The single bytes 250 (hallo), 252 (clear), 253 (status request) and 251 (status
		/// response) fall in the 248–255 control range. SOLVEZO_RX dispatches them without any
		/// further bytes.
		/// </summary>
		private void SOLVEZO_SENDHALLO (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS )
		    {
		    
		    
		    __context__.SourceCodeLine = 558;
		    SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 250 )) ; 
		    
		    
		    
		    }
		    
		private void SOLVEZO_SENDCLEAR (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS )
		    {
		    
		    
		    __context__.SourceCodeLine = 562;
		    SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 252 )) ; 
		    
		    
		    
		    }
		    
		private void SOLVEZO_SENDSTATUSREQ (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS )
		    {
		    
		    
		    __context__.SourceCodeLine = 566;
		    SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 253 )) ; 
		    
		    
		    
		    }
		    
		private void SOLVEZO_SENDSTATUSRES (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS )
		    {
		    
		    
		    __context__.SourceCodeLine = 570;
		    SOLVEZO_TX (  __context__ , BUS, Functions.Chr( 251 )) ; 
		    
		    
		    
		    }
		    
		/// <summary>
		/// Two-byte digital message. The first byte has its top bit set, bit 5 set when the value
		/// is off, and bits 0–4 holding channel bits 7–11. The second byte holds channel bits 0–6,
		/// so channels up to 4095 fit. Example: channel 3 on gives 128,3, and channel 3 off gives
		/// 160,3.
		/// </summary>
		private void SOLVEZO_SENDDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE )
		    {
		    CrestronString CMD;
		    CMD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
		    
		    
		    __context__.SourceCodeLine = 575;
		    CMD  .UpdateValue ( Functions.Chr( ( (NUMBER >> 7) & 31 ) | ( (Functions.Not( VALUE ) << 5) & 32 ) | 128 ) + Functions.Chr( ( NUMBER & 127 ) )  ) ; 
		    __context__.SourceCodeLine = 576;
		    SOLVEZO_TX (  __context__ , BUS, CMD) ; 
		    
		    
		    
		    }
		    
		/// <summary>
		/// Four-byte analog message. The first byte has bits 6 and 7 set, value bits 14–15 in bits
		/// 4–5, and channel bits 7–9 in bits 0–2, with bit 3 clear so it cannot be mistaken for a
		/// serial header. The next three bytes hold channel bits 0–6, value bits 7–13 and value
		/// bits 0–6. Example: channel 2, value 1000 gives 192,2,7,104.
		/// </summary>
		private void SOLVEZO_SENDANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , ushort VALUE )
		    {
		    CrestronString CMD;
		    CMD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 4, this );
		    
		    
		    __context__.SourceCodeLine = 581;
		    CMD  .UpdateValue ( Functions.Chr( ( (VALUE >> 10) & 48 ) | ( (NUMBER >> 7) & 7 ) | 192 ) + Functions.Chr( ( NUMBER & 127 ) )
		     + Functions.Chr( ( (VALUE >> 7) & 127 ) ) + Functions.Chr( ( VALUE & 127 ) )  ) ; 
		    __context__.SourceCodeLine = 582;
		    SOLVEZO_TX (  __context__ , BUS, CMD) ; 
		    
		    
		    
		    }
		    
		/// <summary>
		/// Serial message: a header byte of 200 plus channel bits 7–9, a second byte with channel
		/// bits 0–6, the escaped payload, then 255. Only 255 ends a frame on receipt, because
		/// escaping removes every raw 255 from the payload.
		/// </summary>
		private void SOLVEZO_SENDSERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS , ushort NUMBER , CrestronString DATA )
		    {
		    CrestronString CMD;
		    CMD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 515, this );
		    
		    
		    __context__.SourceCodeLine = 587;
		    CMD  .UpdateValue ( Functions.Chr( ( (NUMBER >> 7) & 7 ) | 200 ) + Functions.Chr( ( NUMBER & 127 ) ) + HELPER_SERIALESC (  __context__ , DATA
		     ) + Functions.Chr( 255 )  ) ; 
		    __context__.SourceCodeLine = 588;
		    SOLVEZO_TX (  __context__ , BUS, CMD) ; 
		    
		    
		    
		    }
		    
		/// <summary>
		/// A hallo on the main bus refills the keepalive counter. If the link was still waiting
		/// (state 1), it also moves to state 2 and raises CONNECTED, which is how a connection
		/// counts as confirmed.
		/// </summary>
		private void SOLVEZO_ONHALLO (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS )
		    {
		    
		    
		    __context__.SourceCodeLine = 599;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BUS.ID == LBUS.ID ))  ) ) 
			{
			__context__.SourceCodeLine = 600;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONNECTIONSTATUS == 1 ))  ) ) 
			    {
			    __context__.SourceCodeLine = 601;
			    CONNECTIONSTATUS = (ushort) ( 2 ) ; 
			    __context__.SourceCodeLine = 602;
			    CONNECTED  .Value = (ushort) ( 1 ) ; 
			    }
			
			__context__.SourceCodeLine = 604;
			HALLOCOUNTER = (ushort) ( 5 ) ; 
			}
		    
		    
		    
		    }
		    
		/// <summary>
		/// Replays the cached value of relays 1–4 on the main bus, each in the encoding stored in
		/// LRELAYTYPE. This runs both when a status response arrives and before this side answers a
		/// status request, so the far end ends up holding the current relay states.
		/// </summary>
		private void SOLVEZO_ONSTATUSRES (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS )
		    {
		    ushort I = 0;
		    
		    
		    __context__.SourceCodeLine = 611;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BUS.ID == LBUS.ID ))  ) ) 
			{
			__context__.SourceCodeLine = 613;
			ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
			ushort __FN_FOREND_VAL__1 = (ushort)4; 
			int __FN_FORSTEP_VAL__1 = (int)1; 
			for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
			    {
			    __context__.SourceCodeLine = 614;
			    switch ( LRELAYTYPE[ I ] )
				{ 
				case ( 1 ) :
					{
					__context__.SourceCodeLine = 616;
					SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( I ), (ushort)( LRELAY[ I ] )) ; 
					break ; 
					}
				case ( 2 ) :
					{
					__context__.SourceCodeLine = 619;
					SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( I ), (ushort)( LRELAY[ I ] )) ; 
					break ; 
					}
				
				} 
			    
			    __context__.SourceCodeLine = 613;
			    }
			
			__context__.SourceCodeLine = 624;
			
			__context__.SourceCodeLine = 637;
			
			__context__.SourceCodeLine = 643;
			
			}
		    
		    
		    
		    }
		    
		/// <summary>
		/// Answers a status request on the main bus: first the relay values are replayed, then a
		/// 251 status response byte is sent.
		/// </summary>
		private void SOLVEZO_ONSTATUSREQ (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS )
		    {
		    
		    
		    __context__.SourceCodeLine = 654;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BUS.ID == LBUS.ID ))  ) ) 
			{
			__context__.SourceCodeLine = 655;
			SOLVEZO_ONSTATUSRES (  __context__ , LBUS) ; 
			__context__.SourceCodeLine = 656;
			SOLVEZO_SENDSTATUSRES (  __context__ , LBUS) ; 
			}
		    
		    
		    
		    }
		    
		private void SOLVEZO_ONCLEAR (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS )
		    {
		    
		    
		    __context__.SourceCodeLine = 663;
		    Functions.TestForTrue  ( ( Functions.BoolToInt (BUS.ID == LBUS.ID ))  ) ; 
		    
		    
		    
		    }
		    
		/// <summary>
		/// Main-bus channels 1–8 set the matching DINA and DIN outputs. Channels above 8 go to the
		/// slave bus renumbered down by 8 (channel 11 becomes slave channel 3). Slave-bus channels
		/// come back up by 8. Channel 0 is ignored in both directions.
		/// </summary>
		private void SOLVEZO_ONDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , ushort VALUE )
		    {
		    ushort TRUENUMBER = 0;
		    
		    
		    __context__.SourceCodeLine = 687;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == BUS.ID ))  ) ) 
			{
			__context__.SourceCodeLine = 688;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( NUMBER > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( NUMBER <= 8 ) ) ) )  ) ) 
			    {
			    __context__.SourceCodeLine = 689;
			    TRUENUMBER = (ushort) ( NUMBER ) ; 
			    __context__.SourceCodeLine = 690;
			    DINA[ TRUENUMBER ]. Value = (ushort) ( VALUE ) ; 
			    __context__.SourceCodeLine = 691;
			    DIN[ TRUENUMBER ]. Value = (ushort) ( VALUE ) ; 
			    }
			
			else 
			    {
			    __context__.SourceCodeLine = 692;
			    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 8 ))  ) ) 
				{
				__context__.SourceCodeLine = 693;
				SOLVEZO_SENDDIGITAL (  __context__ , SLAVEBUS, (ushort)( (ushort)( NUMBER - 8 ) ), (ushort)( VALUE )) ; 
				}
			    
			    }
			
			}
		    
		    else 
			{
			__context__.SourceCodeLine = 695;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == SLAVEBUS.ID ))  ) ) 
			    {
			    __context__.SourceCodeLine = 696;
			    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 0 ))  ) ) 
				{
				__context__.SourceCodeLine = 697;
				SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( (ushort)( NUMBER + 8 ) ), (ushort)( VALUE )) ; 
				}
			    
			    }
			
			}
		    
		    
		    
		    }
		    
		/// <summary>
		/// Same routing as SOLVEZO_ONDIGITAL for analog values. Main-bus channels 1–8 write the
		/// value to both DINA and DIN of that number, and channels above 8 are shifted onto the
		/// slave bus and back.
		/// </summary>
		private void SOLVEZO_ONANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , ushort VALUE )
		    {
		    ushort TRUENUMBER = 0;
		    
		    
		    __context__.SourceCodeLine = 705;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == BUS.ID ))  ) ) 
			{
			__context__.SourceCodeLine = 706;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( NUMBER > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( NUMBER <= 8 ) ) ) )  ) ) 
			    {
			    __context__.SourceCodeLine = 707;
			    TRUENUMBER = (ushort) ( NUMBER ) ; 
			    __context__.SourceCodeLine = 708;
			    DINA[ TRUENUMBER ]. Value = (ushort) ( VALUE ) ; 
			    __context__.SourceCodeLine = 709;
			    DIN[ TRUENUMBER ]. Value = (ushort) ( VALUE ) ; 
			    }
			
			else 
			    {
			    __context__.SourceCodeLine = 711;
			    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 8 ))  ) ) 
				{
				__context__.SourceCodeLine = 712;
				SOLVEZO_SENDANALOG (  __context__ , SLAVEBUS, (ushort)( (ushort)( NUMBER - 8 ) ), (ushort)( VALUE )) ; 
				}
			    
			    }
			
			
			__context__.SourceCodeLine = 716;
			
			}
		    
		    
		    __context__.SourceCodeLine = 724;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == SLAVEBUS.ID ))  ) ) 
			{
			__context__.SourceCodeLine = 725;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 0 ))  ) ) 
			    {
			    __context__.SourceCodeLine = 726;
			    SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( (ushort)( NUMBER + 8 ) ), (ushort)( VALUE )) ; 
			    }
			
			}
		    
		    
		    
		    }
		    
		/// <summary>
		/// Serial payloads on main-bus channels 1–8 are not output; only channels above 8 are
		/// shifted to the slave bus. On the configuration bus, channel 1 is written to CONFIG_RX,
		/// and higher channels go to the slave configuration bus renumbered down by 1. Traffic from
		/// the two slave buses is renumbered back up (+8 and +1).
		/// </summary>
		private void SOLVEZO_ONSERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , ushort NUMBER , CrestronString DATA )
		    {
		    
		    
		    __context__.SourceCodeLine = 734;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == BUS.ID ))  ) ) 
			{
			__context__.SourceCodeLine = 735;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER != 0 ))  ) ) 
			    {
			    __context__.SourceCodeLine = 738;
			    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 8 ))  ) ) 
				{
				__context__.SourceCodeLine = 739;
				SOLVEZO_SENDSERIAL (  __context__ , SLAVEBUS, (ushort)( (ushort)( NUMBER - 8 ) ), DATA) ; 
				}
			    
			    }
			
			__context__.SourceCodeLine = 743;
			
			}
		    
		    
		    __context__.SourceCodeLine = 751;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == SLAVEBUS.ID ))  ) ) 
			{
			__context__.SourceCodeLine = 752;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER > 0 ))  ) ) 
			    {
			    __context__.SourceCodeLine = 753;
			    SOLVEZO_SENDSERIAL (  __context__ , BUS, (ushort)( (ushort)( NUMBER + 8 ) ), DATA) ; 
			    }
			
			}
		    
		    else 
			{
			__context__.SourceCodeLine = 755;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == CONFIGBUS.ID ))  ) ) 
			    {
			    __context__.SourceCodeLine = 756;
			    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NUMBER == 1 ))  ) ) 
				{
				__context__.SourceCodeLine = 757;
				CONFIG_RX  .UpdateValue ( DATA  ) ; 
				}
			    
			    else 
				{
				__context__.SourceCodeLine = 758;
				if ( Functions.TestForTrue  ( ( NUMBER )  ) ) 
				    {
				    __context__.SourceCodeLine = 759;
				    SOLVEZO_SENDSERIAL (  __context__ , SLAVECONFIGBUS, (ushort)( (ushort)( NUMBER - 1 ) ), DATA) ; 
				    }
				
				}
			    
			    }
			
			else 
			    {
			    __context__.SourceCodeLine = 761;
			    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.ID == SLAVECONFIGBUS.ID ))  ) ) 
				{
				__context__.SourceCodeLine = 762;
				if ( Functions.TestForTrue  ( ( NUMBER )  ) ) 
				    {
				    __context__.SourceCodeLine = 763;
				    SOLVEZO_SENDSERIAL (  __context__ , CONFIGBUS, (ushort)( (ushort)( NUMBER + 1 ) ), DATA) ; 
				    }
				
				}
			    
			    }
			
			}
		    
		    
		    
		    }
		    
		/// <summary>
		/// RXBUFFER[1] is the lead byte and RXBUFFER[2] the second byte, as stored by SOLVEZO_RX.
		/// Example: 160,3 gives NUMBER=(0&lt;&lt;7)|3=3, and bit 5 of 160 is 1, so VALUE=Not(1)=0
		/// (off).
		/// </summary>
		private void SOLVEZO_FIREDIGITAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS )
		    {
		    ushort NUMBER = 0;
		    ushort VALUE = 0;
		    
		    
		    __context__.SourceCodeLine = 777;
		    NUMBER = (ushort) ( ( ( BUS.RXBUFFER[ 1 ] & 31 ) << 7 ) | BUS.RXBUFFER[ 2 ] ) ; 
		    __context__.SourceCodeLine = 778;
		    VALUE = (ushort) ( Functions.Not( (BUS.RXBUFFER[ 1 ] >> 5) & 1 ) ) ; 
		    __context__.SourceCodeLine = 780;
		    SOLVEZO_ONDIGITAL (  __context__ , BUS, (ushort)( NUMBER ), (ushort)( VALUE )) ; 
		    
		    
		    
		    }
		    
		/// <summary>
		/// Reverses SOLVEZO_SENDANALOG. Example: 192,2,7,104 gives NUMBER=2 and
		/// VALUE=0|(7&lt;&lt;7)|104=896+104=1000. Bits 4–5 of the lead byte shifted left by 10
		/// restore value bits 14–15.
		/// </summary>
		private void SOLVEZO_FIREANALOG (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS )
		    {
		    ushort NUMBER = 0;
		    ushort VALUE = 0;
		    
		    
		    __context__.SourceCodeLine = 787;
		    NUMBER = (ushort) ( ( ( BUS.RXBUFFER[ 1 ] & 7 ) << 7 ) | BUS.RXBUFFER[ 2 ] ) ; 
		    __context__.SourceCodeLine = 788;
		    VALUE = (ushort) ( ( BUS.RXBUFFER[ 1 ] & 48 ) << 10 ) ; 
		    __context__.SourceCodeLine = 789;
		    VALUE = (ushort) ( VALUE | ( BUS.RXBUFFER[ 3 ] << 7 ) ) ; 
		    __context__.SourceCodeLine = 790;
		    VALUE = (ushort) ( VALUE | BUS.RXBUFFER[ 4 ] ) ; 
		    __context__.SourceCodeLine = 792;
		    
			SOLVEZO_ONANALOG ( __context__, BUS, (ushort)( NUMBER ), (ushort)( VALUE ));
		    
		    
		    }
		    
		/// <summary>
		/// The channel number comes from the header bytes, and the data is the unescaped payload
		/// collected so far in RXBUFFERSTRING. For a long frame, that payload is one 255-byte piece
		/// of it.
		/// </summary>
		private void SOLVEZO_FIRESERIAL (  SplusExecutionContext __context__, SOLVEZO_BUS_T BUS )
		    {
		    ushort NUMBER = 0;
		    
		    
		    __context__.SourceCodeLine = 799;
		    NUMBER = (ushort) ( ( ( BUS.RXBUFFER[ 1 ] & 7 ) << 7 ) | BUS.RXBUFFER[ 2 ] ) ; 
		    __context__.SourceCodeLine = 801;
		    SOLVEZO_ONSERIAL (  __context__ , BUS, (ushort)( NUMBER ), BUS.RXBUFFERSTRING) ; 
		    
		    
		    
		    }
		    
		/// <summary>
		/// Byte-by-byte decoder, with its state kept in the bus object so input can arrive in any
		/// chunking. CTX 0 is idle. CTX 1 collects SIZE header bytes into RXBUFFER. CTX 2 collects
		/// an escaped serial payload. CTX 3 has just seen the escape byte 254. Completed messages
		/// are sent on to the FIRE and ON methods.
		/// </summary>
		private void SOLVEZO_RX (  SplusExecutionContext __context__, SOLVEZO_BUS_T LBUS , CrestronString DATA )
		    {
		    ushort RXBYTE = 0;
		    ushort I = 0;
		    ushort TIME = 0;
		    ushort HANDLED = 0;
		    
		    
		    __context__.SourceCodeLine = 810;
		    // A serial payload that is still open when a new chunk arrives is discarded if more
		    // than 200 hundredths of a second (2 s) have passed since its last activity. Otherwise
		    // its timer is refreshed, so a stalled frame cannot swallow later messages.
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.CTX == 2 ))  ) ) 
			{
			__context__.SourceCodeLine = 811;
			TIME = (ushort) ( Functions.GetHSeconds() ) ; 
			__context__.SourceCodeLine = 812;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TIME - LBUS.TIMER > 200 ))  ) ) 
			    {
			    __context__.SourceCodeLine = 813;
			    LBUS.CTX = (ushort) ( 0 ) ; 
			    __context__.SourceCodeLine = 814;
			    LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
			    }
			
			else 
			    {
			    __context__.SourceCodeLine = 816;
			    LBUS.TIMER = (ushort) ( TIME ) ; 
			    }
			
			}
		    
		    __context__.SourceCodeLine = 820;
		    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
		    ushort __FN_FOREND_VAL__1 = (ushort)Functions.Length( DATA ); 
		    int __FN_FORSTEP_VAL__1 = (int)1; 
		    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
			{
			__context__.SourceCodeLine = 821;
			RXBYTE = (ushort) ( Byte( DATA , (int)( I ) ) ) ; 
			__context__.SourceCodeLine = 825;
			// Outside a serial payload, any byte with the top bit set starts a new message and
			// resets POS. Payload and data bytes have the top bit clear, except inside an escaped
			// payload (CTX 2), where 254 and 255 carry meaning instead.
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (LBUS.CTX != 2 ) ) && Functions.TestForTrue ( RXBYTE & 128 ) ) )  ) ) 
			    {
			    __context__.SourceCodeLine = 826;
			    LBUS.POS = (ushort) ( 0 ) ; 
			    __context__.SourceCodeLine = 829;
			    // Bytes 248–255 are one-byte control messages handled at once; unrecognised ones
			    // in that range are dropped.
			    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((RXBYTE & 248) == 248 ))  ) ) 
				{
				__context__.SourceCodeLine = 830;
				LBUS.CTX = (ushort) ( 0 ) ; 
				__context__.SourceCodeLine = 831;
				switch ( RXBYTE )
				    { 
				    case ( 250 ) :
					    {
					    __context__.SourceCodeLine = 833;
					    SOLVEZO_ONHALLO (  __context__ , LBUS) ; 
					    break ; 
					    }
				    case ( 251 ) :
					    {
					    __context__.SourceCodeLine = 836;
					    SOLVEZO_ONSTATUSRES (  __context__ , LBUS) ; 
					    break ; 
					    }
				    case ( 252 ) :
					    {
					    __context__.SourceCodeLine = 839;
					    SOLVEZO_ONCLEAR (  __context__ , LBUS) ; 
					    break ; 
					    }
				    case ( 253 ) :
					    {
					    __context__.SourceCodeLine = 842;
					    SOLVEZO_ONSTATUSREQ (  __context__ , LBUS) ; 
					    break ; 
					    }
				    
				    } 
				
				}
			    
			    else 
				{
				__context__.SourceCodeLine = 848;
				// 128–191 is a digital lead byte (top bits 10), so one more byte completes it.
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((RXBYTE & 192) == 128 ))  ) ) 
				    {
				    __context__.SourceCodeLine = 849;
				    LBUS.CTX = (ushort) ( 1 ) ; 
				    __context__.SourceCodeLine = 850;
				    LBUS.SIZE = (ushort) ( 2 ) ; 
				    }
				
				else 
				    {
				    __context__.SourceCodeLine = 853;
				    // Top bits 11 with bit 3 clear mark an analog lead byte, so three more bytes
				    // complete it.
				    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((RXBYTE & 200) == 192 ))  ) ) 
					{
					__context__.SourceCodeLine = 854;
					LBUS.CTX = (ushort) ( 1 ) ; 
					__context__.SourceCodeLine = 855;
					LBUS.SIZE = (ushort) ( 4 ) ; 
					}
				    
				    else 
					{
					__context__.SourceCodeLine = 858;
					// 200–207 is a serial header, so one more byte completes the header and the
					// payload follows.
					if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((RXBYTE & 248) == 200 ))  ) ) 
					    {
					    __context__.SourceCodeLine = 859;
					    LBUS.CTX = (ushort) ( 1 ) ; 
					    __context__.SourceCodeLine = 860;
					    LBUS.SIZE = (ushort) ( 2 ) ; 
					    }
					
					else 
					    {
					    // Other lead bytes with the top bits 11 and bit 3 set outside 200–207, for
					    // example 216, match no message type and are ignored.
					    __context__.SourceCodeLine = 862;
					    LBUS.CTX = (ushort) ( 0 ) ; 
					    }
					
					}
				    
				    }
				
				}
			    
			    }
			
			__context__.SourceCodeLine = 867;
			switch ( LBUS.CTX )
			    { 
			    case ( 2 ) :
				    {
				    __context__.SourceCodeLine = 871;
				    switch ( RXBYTE )
					{ 
					case ( 254 ) :
						{
						__context__.SourceCodeLine = 873;
						LBUS.CTX = (ushort) ( 3 ) ; 
						break ; 
						}
					case ( 255 ) :
						{
						__context__.SourceCodeLine = 877;
						HANDLED = (ushort) ( 0 ) ; 
						__context__.SourceCodeLine = 878;
						// A nonzero channel in the header bytes (lead bits 0–2 or the second byte)
						// is a normal serial channel and is dispatched directly.
						if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( LBUS.RXBUFFER[ 1 ] & 7 ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] )))  ) ) 
						    {
						    __context__.SourceCodeLine = 879;
						    SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
						    __context__.SourceCodeLine = 880;
						    HANDLED = (ushort) ( 1 ) ; 
						    }
						
						__context__.SourceCodeLine = 882;
						
						__context__.SourceCodeLine = 883;
						// Serial channel 0 on the main bus carries the configuration stream, so
						// its payload is decoded again as raw bytes of CONFIGBUS, which may in
						// turn produce CONFIG_RX output.
						if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt (LBUS.ID == BUS.ID ))))  ) ) 
						    {
						    __context__.SourceCodeLine = 884;
						    SOLVEZO_RX (  __context__ , CONFIGBUS, LBUS.RXBUFFERSTRING) ; 
						    __context__.SourceCodeLine = 885;
						    HANDLED = (ushort) ( 1 ) ; 
						    }
						
						__context__.SourceCodeLine = 888;
						
						__context__.SourceCodeLine = 894;
						// Channel 0 on any other bus is not tunnelled and is passed on like any
						// other serial channel.
						if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
						    {
						    __context__.SourceCodeLine = 895;
						    SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
						    }
						
						__context__.SourceCodeLine = 897;
						// The frame is complete, so the decoder returns to idle and the payload
						// buffer is emptied for the next message.
						LBUS.CTX = (ushort) ( 0 ) ; 
						__context__.SourceCodeLine = 898;
						LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
						break ; 
						}
					default :
						{
						__context__.SourceCodeLine = 902;
						LBUS.POS = (ushort) ( LBUS.POS + 1 ) ; 
						__context__.SourceCodeLine = 904;
						LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Functions.Chr( RXBYTE )  ) ; 
						__context__.SourceCodeLine = 906;
						// POS counts the two header bytes plus the payload, so this fires after
						// 255 payload bytes. That piece is delivered as its own message, then POS
						// returns to 2 and collection continues. Long payloads therefore arrive in
						// 255-byte pieces.
						if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.POS - 2 >= 255 ))  ) ) 
						    {
						    __context__.SourceCodeLine = 908;
						    HANDLED = (ushort) ( 0 ) ; 
						    __context__.SourceCodeLine = 909;
						    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( LBUS.RXBUFFER[ 1 ] & 7 ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] )))  ) ) 
							{
							__context__.SourceCodeLine = 910;
							SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
							__context__.SourceCodeLine = 911;
							HANDLED = (ushort) ( 1 ) ; 
							}
						    
						    __context__.SourceCodeLine = 913;
						    
						    __context__.SourceCodeLine = 914;
						    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt (LBUS.ID == BUS.ID ))))  ) ) 
							{
							__context__.SourceCodeLine = 915;
							SOLVEZO_RX (  __context__ , CONFIGBUS, LBUS.RXBUFFERSTRING) ; 
							__context__.SourceCodeLine = 916;
							HANDLED = (ushort) ( 1 ) ; 
							}
						    
						    __context__.SourceCodeLine = 919;
						    
						    __context__.SourceCodeLine = 925;
						    if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
							{
							__context__.SourceCodeLine = 926;
							SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
							}
						    
						    __context__.SourceCodeLine = 928;
						    LBUS.POS = (ushort) ( 2 ) ; 
						    __context__.SourceCodeLine = 929;
						    LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
						    }
						
						break ; 
						}
					
					} 
					
				break ; 
				}
			    case ( 3 ) :
				    {
				    __context__.SourceCodeLine = 936;
				    switch ( RXBYTE )
					{ 
					// 254,0 stands for a literal 254 in the payload, and it counts toward the
					// 255-byte piece limit like any other byte.
					case ( 0 ) :
						{
						__context__.SourceCodeLine = 938;
						LBUS.POS = (ushort) ( LBUS.POS + 1 ) ; 
						__context__.SourceCodeLine = 940;
						LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Functions.Chr( 254 )  ) ; 
						__context__.SourceCodeLine = 941;
						LBUS.CTX = (ushort) ( 2 ) ; 
						__context__.SourceCodeLine = 943;
						if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.POS - 2 >= 255 ))  ) ) 
						    {
						    __context__.SourceCodeLine = 945;
						    HANDLED = (ushort) ( 0 ) ; 
						    __context__.SourceCodeLine = 946;
						    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( LBUS.RXBUFFER[ 1 ] & 7 ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] )))  ) ) 
							{
							__context__.SourceCodeLine = 947;
							SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
							__context__.SourceCodeLine = 948;
							HANDLED = (ushort) ( 1 ) ; 
							}
						    
						    __context__.SourceCodeLine = 950;
						    
						    __context__.SourceCodeLine = 951;
						    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt (LBUS.ID == BUS.ID ))))  ) ) 
							{
							__context__.SourceCodeLine = 952;
							SOLVEZO_RX (  __context__ , CONFIGBUS, LBUS.RXBUFFERSTRING) ; 
							__context__.SourceCodeLine = 953;
							HANDLED = (ushort) ( 1 ) ; 
							}
						    
						    __context__.SourceCodeLine = 956;
						    
						    __context__.SourceCodeLine = 962;
						    if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
							{
							__context__.SourceCodeLine = 963;
							SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
							}
						    
						    __context__.SourceCodeLine = 965;
						    LBUS.POS = (ushort) ( 2 ) ; 
						    __context__.SourceCodeLine = 966;
						    LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
						    }
						
						break ; 
						}
					// 254,1 stands for a literal 255, so a data byte equal to the terminator
					// survives the frame.
					case ( 1 ) :
						{
						__context__.SourceCodeLine = 971;
						LBUS.POS = (ushort) ( LBUS.POS + 1 ) ; 
						__context__.SourceCodeLine = 973;
						LBUS.RXBUFFERSTRING  .UpdateValue ( LBUS.RXBUFFERSTRING + Functions.Chr( 255 )  ) ; 
						__context__.SourceCodeLine = 974;
						LBUS.CTX = (ushort) ( 2 ) ; 
						__context__.SourceCodeLine = 976;
						if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.POS - 2 >= 255 ))  ) ) 
						    {
						    __context__.SourceCodeLine = 978;
						    HANDLED = (ushort) ( 0 ) ; 
						    __context__.SourceCodeLine = 979;
						    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( LBUS.RXBUFFER[ 1 ] & 7 ) || Functions.TestForTrue ( LBUS.RXBUFFER[ 2 ] )))  ) ) 
							{
							__context__.SourceCodeLine = 980;
							SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
							__context__.SourceCodeLine = 981;
							HANDLED = (ushort) ( 1 ) ; 
							}
						    
						    __context__.SourceCodeLine = 983;
						    
						    __context__.SourceCodeLine = 984;
						    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.Not( HANDLED ) ) && Functions.TestForTrue ( Functions.BoolToInt (LBUS.ID == BUS.ID ))))  ) ) 
							{
							__context__.SourceCodeLine = 985;
							SOLVEZO_RX (  __context__ , CONFIGBUS, LBUS.RXBUFFERSTRING) ; 
							__context__.SourceCodeLine = 986;
							HANDLED = (ushort) ( 1 ) ; 
							}
						    
						    __context__.SourceCodeLine = 989;
						    
						    __context__.SourceCodeLine = 995;
						    if ( Functions.TestForTrue  ( ( Functions.Not( HANDLED ))  ) ) 
							{
							__context__.SourceCodeLine = 996;
							SOLVEZO_FIRESERIAL (  __context__ , LBUS) ; 
							}
						    
						    __context__.SourceCodeLine = 998;
						    LBUS.POS = (ushort) ( 2 ) ; 
						    __context__.SourceCodeLine = 999;
						    LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
						    }
						
						break ; 
						}
					case ( 255 ) :
						{
						__context__.SourceCodeLine = 1006;
						LBUS.CTX = (ushort) ( 0 ) ; 
						break ; 
						}
					default :
						{
						__context__.SourceCodeLine = 1010;
						// Any other byte after an escape is dropped, and collection resumes in the
						// payload state.
						LBUS.CTX = (ushort) ( 2 ) ; 
						break ; 
						}
					
					} 
					
				break ; 
				}
			    case ( 1 ) :
				    {
				    __context__.SourceCodeLine = 1018;
				    LBUS.POS = (ushort) ( LBUS.POS + 1 ) ; 
				    __context__.SourceCodeLine = 1019;
				    // The first byte stored after the lead byte resets POS to 0 is the lead byte
				    // itself, so RXBUFFER[1] always holds the lead byte and later bytes follow in
				    // order.
				    LBUS.RXBUFFER [ LBUS.POS ]  = (ushort) ( RXBYTE ) ; 
				    __context__.SourceCodeLine = 1022;
				    // Once SIZE bytes are held, the lead byte is tested again to pick the decoder.
				    // A digital or analog message is fired and the decoder goes idle.
				    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LBUS.POS >= LBUS.SIZE ))  ) ) 
					{
					__context__.SourceCodeLine = 1025;
					if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((LBUS.RXBUFFER[ 1 ] & 192) == 128 ))  ) ) 
					    {
					    __context__.SourceCodeLine = 1027;
					    
						SOLVEZO_FIREDIGITAL ( __context__, LBUS);
					    
					    __context__.SourceCodeLine = 1028;
					    LBUS.CTX = (ushort) ( 0 ) ; 
					    }
					
					else 
					    {
					    __context__.SourceCodeLine = 1031;
					    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((LBUS.RXBUFFER[ 1 ] & 200) == 192 ))  ) ) 
						{
						__context__.SourceCodeLine = 1033;
						
						    SOLVEZO_FIREANALOG ( __context__, LBUS);
						
						
						__context__.SourceCodeLine = 1034;
						LBUS.CTX = (ushort) ( 0 ) ; 
						}
					    
					    else 
						{
						__context__.SourceCodeLine = 1037;
						if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((LBUS.RXBUFFER[ 1 ] & 248) == 200 ))  ) ) 
						    {
						    __context__.SourceCodeLine = 1038;
						    // A serial header is complete, so payload collection starts with an
						    // empty buffer and a fresh timer for the 2 s timeout check.
						    LBUS.CTX = (ushort) ( 2 ) ; 
						    __context__.SourceCodeLine = 1039;
						    LBUS.RXBUFFERSTRING  .UpdateValue ( ""  ) ; 
						    __context__.SourceCodeLine = 1042;
						    LBUS.TIMER = (ushort) ( Functions.GetHSeconds() ) ; 
						    }
						
						else 
						    {
						    __context__.SourceCodeLine = 1045;
						    LBUS.CTX = (ushort) ( 0 ) ; 
						    }
						
						}
					    
					    }
					
					}
				    
				    break ; 
				    }
			    
			    } 
			
			__context__.SourceCodeLine = 820;
			}
		    
		    
		    
		    }
		    
		/// <summary>
		/// Sends one hallo and schedules the next pass through KEEPWAIT while the link is not 0. In
		/// state 1, passes repeat every 20 hundredths (0.2 s). In state 2, the delay is
		/// HALLOCOUNTER×100. After a hallo reply (counter 5), silence gives delays of 500, 400,
		/// 300, 200 and 100, about 15 s in all. The next pass then drops CONNECTED, returns to
		/// state 1 and goes back to fast retries.
		/// </summary>
		private void KEEPCONNECTION (  SplusExecutionContext __context__ )
		    {
		    ushort TIME = 0;
		    
		    
		    __context__.SourceCodeLine = 1077;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONNECTIONSTATUS != 0 ))  ) ) 
			{
			__context__.SourceCodeLine = 1078;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONNECTIONSTATUS == 1 ))  ) ) 
			    {
			    __context__.SourceCodeLine = 1079;
			    TIME = (ushort) ( 20 ) ; 
			    }
			
			else 
			    {
			    __context__.SourceCodeLine = 1081;
			    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (HALLOCOUNTER > 0 ))  ) ) 
				{
				__context__.SourceCodeLine = 1082;
				TIME = (ushort) ( HALLOCOUNTER * 100 ) ; 
				__context__.SourceCodeLine = 1083;
				HALLOCOUNTER = (ushort) ( HALLOCOUNTER - 1 ) ; 
				}
			    
			    else 
				{
				__context__.SourceCodeLine = 1085;
				CONNECTIONSTATUS = (ushort) ( 1 ) ; 
				__context__.SourceCodeLine = 1086;
				CONNECTED  .Value = (ushort) ( 0 ) ; 
				__context__.SourceCodeLine = 1087;
				TIME = (ushort) ( 20 ) ; 
				}
			    
			    }
			
			__context__.SourceCodeLine = 1090;
			SOLVEZO_SENDHALLO (  __context__ , BUS) ; 
			__context__.SourceCodeLine = 1091;
			CreateWait ( "KEEPWAIT" , TIME , KEEPWAIT_Callback ) ;
			}
		    
		    
		    
		    }
		    
	/// <summary>
	/// Runs when the KEEPWAIT timer expires. The expired wait is removed from the list before
	/// KEEPCONNECTION creates the next wait under the same name.
	/// </summary>
	public void KEEPWAIT_CallbackFn( object stateInfo )
	{
	
		try
		{
			Wait __LocalWait__ = (Wait)stateInfo;
			SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
			__LocalWait__.RemoveFromList();
			
			__context__.SourceCodeLine = 1092;
			KEEPCONNECTION (  __context__  ) ; 
			
		
		}
		catch(Exception e)
		{
		    ObjectCatchHandler(e);
		}
		finally
		{
		    ObjectFinallyHandler();
		}
	    
	}
	
		/// <summary>
		/// Works only from state 0, so repeated CONNECT pushes do not stack keepalives. For TCP it
		/// opens the socket with the reconnect flag set. It then enters state 1 and calls
		/// KEEPCONNECTION at once, so the first hallo goes out immediately.
		/// </summary>
		private void CONNECTBUS (  SplusExecutionContext __context__ )
		    {
		    
		    
		    __context__.SourceCodeLine = 1099;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONNECTIONSTATUS == 0 ))  ) ) 
			{
			__context__.SourceCodeLine = 1100;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (GCONNECTIONTYPE == 2 ))  ) ) 
			    {
			    __context__.SourceCodeLine = 1101;
			    Functions.SocketConnectClient ( BUSSOCKET ,  HOSTADDRESS ,  (ushort) ( HOSTPORT ) ,  (ushort) ( 1 ) ) ; 
			    }
			
			__context__.SourceCodeLine = 1103;
			CONNECTIONSTATUS = (ushort) ( 1 ) ; 
			__context__.SourceCodeLine = 1104;
			
				KEEPCONNECTION ( __context__); 
			
			}
		    
		    
		    
		    }
		    
		/// <summary>
		/// Returns to state 0 and cancels the pending KEEPWAIT; a pass already running would also
		/// stop, because KEEPCONNECTION does nothing in state 0. The socket is closed only for TCP.
		/// </summary>
		private void DISCONNECTBUS (  SplusExecutionContext __context__ )
		    {
		    
		    
		    __context__.SourceCodeLine = 1109;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONNECTIONSTATUS != 0 ))  ) ) 
			{
			__context__.SourceCodeLine = 1110;
			CONNECTIONSTATUS = (ushort) ( 0 ) ; 
			__context__.SourceCodeLine = 1111;
			CONNECTED  .Value = (ushort) ( 0 ) ; 
			__context__.SourceCodeLine = 1112;
			CancelWait ( "KEEPWAIT") ; 
			__context__.SourceCodeLine = 1113;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (GCONNECTIONTYPE == 2 ))  ) ) 
			    {
			    __context__.SourceCodeLine = 1114;
			    Functions.SocketDisconnectClient ( BUSSOCKET ) ; 
			    }
			
			}
		    
		    
		    
		    }
		    
		/// <summary>
		/// Takes the link down if it was up, then parses "host:port". Example: "myhost:4001" finds
		/// ':' at 7, giving host Left(…,6)="myhost" and port Atoi of the 4 characters after it,
		/// 4001. Without a colon the whole string is the host and the port is 1001. The link is
		/// reopened only if it was up and CONNECT is still high.
		/// </summary>
		private void SETADDRESS (  SplusExecutionContext __context__, CrestronString ADDRESS )
		    {
		    ushort WASCONNECTED = 0;
		    ushort POS = 0;
		    
		    
		    __context__.SourceCodeLine = 1122;
		    WASCONNECTED = (ushort) ( Functions.BoolToInt( CONNECTIONSTATUS != 0 ) ) ; 
		    __context__.SourceCodeLine = 1123;
		    if ( Functions.TestForTrue  ( ( WASCONNECTED )  ) ) 
			{
			__context__.SourceCodeLine = 1123;
			
			    DISCONNECTBUS ( __context__); 
			
			}
		    
		    __context__.SourceCodeLine = 1125;
		    POS = (ushort) ( Functions.Find( ":" , ADDRESS ) ) ; 
		    __context__.SourceCodeLine = 1126;
		    if ( Functions.TestForTrue  ( ( POS )  ) ) 
			{
			__context__.SourceCodeLine = 1127;
			HOSTADDRESS  .UpdateValue ( Functions.Left ( ADDRESS ,  (int) ( POS - 1 ) )  ) ; 
			__context__.SourceCodeLine = 1128;
			HOSTPORT = (ushort) ( Functions.Atoi( Functions.Mid ( ADDRESS ,  (int) ( POS + 1 ) ,  (int) ( Functions.Length( ADDRESS ) - POS ) ) )) ; 
			}
		    
		    else 
			{
			__context__.SourceCodeLine = 1130;
			HOSTADDRESS  .UpdateValue ( ADDRESS  ) ; 
			__context__.SourceCodeLine = 1131;
			HOSTPORT = (ushort) ( 1001 ) ; 
			}
		    
		    __context__.SourceCodeLine = 1134;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( WASCONNECTED ) && Functions.TestForTrue ( CONNECT  .Value ) ) )  ) ) 
			{
			__context__.SourceCodeLine = 1134;
			
			    CONNECTBUS ( __context__); 
			
			}
		    
		    
		    
		    }
		    
		/// <summary>
		/// Values other than 1 and 2 are ignored and the current type is kept. The link is still
		/// cycled down and, if CONNECT is high, back up, so a type change never leaves a socket or
		/// keepalive on the old transport.
		/// </summary>
		private void SETCONNECTIONTYPE (  SplusExecutionContext __context__, ushort CONNECTIONTYPE )
		    {
		    ushort WASCONNECTED = 0;
		    
		    
		    __context__.SourceCodeLine = 1140;
		    WASCONNECTED = (ushort) ( Functions.BoolToInt( CONNECTIONSTATUS != 0 ) ) ; 
		    __context__.SourceCodeLine = 1141;
		    if ( Functions.TestForTrue  ( ( WASCONNECTED )  ) ) 
			{
			__context__.SourceCodeLine = 1141;
			
			    DISCONNECTBUS ( __context__); 
			
			}
		    
		    __context__.SourceCodeLine = 1143;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( CONNECTIONTYPE == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt ( CONNECTIONTYPE == 2 ) ) ) )  ) ) 
			{
			__context__.SourceCodeLine = 1144;
			GCONNECTIONTYPE = (ushort) ( CONNECTIONTYPE ) ; 
			}
		    
		    __context__.SourceCodeLine = 1147;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( WASCONNECTED ) && Functions.TestForTrue ( CONNECT  .Value ) ) )  ) ) 
			{
			__context__.SourceCodeLine = 1147;
			
			    CONNECTBUS ( __context__); 
			
			}
		    
		    
		    
		    }
		    
		/// <summary>
		/// Sends a relay change on the main bus, as analog when TYPE is 2 and as digital otherwise,
		/// with the relay number as the channel. The value and type are then cached so status
		/// exchanges can replay them. NUMBER must be 1–4 to fit the 5-slot cache arrays.
		/// </summary>
		private void ONRELAY (  SplusExecutionContext __context__, ushort NUMBER , ushort VALUE , ushort TYPE )
		    {
		    ushort TRUENUMBER = 0;
		    
		    
		    __context__.SourceCodeLine = 1152;
		    TRUENUMBER = (ushort) ( NUMBER ) ; 
		    __context__.SourceCodeLine = 1153;
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TYPE == 2 ))  ) ) 
			{
			__context__.SourceCodeLine = 1153;
			SOLVEZO_SENDANALOG (  __context__ , BUS, (ushort)( TRUENUMBER ), (ushort)( VALUE )) ; 
			}
		    
		    else 
			{
			__context__.SourceCodeLine = 1153;
			SOLVEZO_SENDDIGITAL (  __context__ , BUS, (ushort)( TRUENUMBER ), (ushort)( VALUE )) ; 
			}
		    __context__.SourceCodeLine = 1154;
		    LRELAY [ NUMBER ]  = (ushort) ( VALUE ) ; 
		    __context__.SourceCodeLine = 1155;
		    LRELAYTYPE [ NUMBER ]  = (ushort) ( TYPE ) ; 
		    
		    
		    
		    }
		    
	object CONNECT_OnPush_0 ( Object __EventInfo__ )
	
		{
		SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
		try
		{
			SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
			
			__context__.SourceCodeLine = 1194;
			CONNECTBUS (  __context__  ) ; 
			
		
		}
		catch(Exception e)
		{
		    ObjectCatchHandler(e);
		}
		finally
		{
		    ObjectFinallyHandler(__SignalEventArg__);
		}
	    return this;
	    
	}
	
        object CONNECT_OnRelease_1 ( Object __EventInfo__ )
	
		{
		SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
		try
		{
			SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
			
			__context__.SourceCodeLine = 1198;
			DISCONNECTBUS (  __context__  ) ; 
			
		
		}
		catch(Exception e)
		{
		    ObjectCatchHandler(e);
		}
		finally
		{
		    ObjectFinallyHandler(__SignalEventArg__);
		}
	    return this;
	    
	}
	
        /// <summary>
        /// GetLastModifiedArrayIndex gives the 1-based index (1–4) of the RELAY input that changed,
        /// which becomes the channel number sent.
        /// </summary>
        object RELAY_OnChange_2 ( Object __EventInfo__ )
	
		{
		SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
		try
		{
			SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
			ushort NUMBER = 0;
			
			
			__context__.SourceCodeLine = 1203;
			NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
			__context__.SourceCodeLine = 1204;
			
				ONRELAY ( __context__, NUMBER , (ushort)( RELAY [ NUMBER ]  .Value ) , (ushort)( 1 )); 
			
			
		
		}
		catch(Exception e)
		{
		    ObjectCatchHandler(e);
		}
		finally
		{
		    ObjectFinallyHandler(__SignalEventArg__);
		}
	    return this;
	    
	}
	
        /// <summary>
        /// Analog relay inputs share channel numbers 1–4 with the digital ones. Whichever input
        /// changed last sets the cached value and encoding for that relay.
        /// </summary>
        object RELAYA_OnChange_3 ( Object __EventInfo__ )
	
		{
		SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
		try
		{
			SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
			ushort NUMBER = 0;
			
			
			__context__.SourceCodeLine = 1209;
			NUMBER = (ushort) ( GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
			__context__.SourceCodeLine = 1210;
			
				ONRELAY ( __context__, NUMBER , (ushort)( RELAYA [ NUMBER ]  .UshortValue ) , (ushort)( 2 )); 
			
			
		
		}
		catch(Exception e)
		{
		    ObjectCatchHandler(e);
		}
		finally
		{
		    ObjectFinallyHandler(__SignalEventArg__);
		}
	    return this;
	    
	}
	
        object CONNECTIONTYPE_OnChange_4 ( Object __EventInfo__ )
	
		{
		SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
		try
		{
			SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
			
			__context__.SourceCodeLine = 1245;
			SETCONNECTIONTYPE (  __context__ , (ushort)( CONNECTIONTYPE  .UshortValue )) ; 
			
		
		}
		catch(Exception e)
		{
		    ObjectCatchHandler(e);
		}
		finally
		{
		    ObjectFinallyHandler(__SignalEventArg__);
		}
	    return this;
	    
	}
	
        object ADDRESS_OnChange_5 ( Object __EventInfo__ )
	
		{
		SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
		try
		{
			SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
			
			__context__.SourceCodeLine = 1249;
			SETADDRESS (  __context__ , ADDRESS ) ; 
			
		
		}
		catch(Exception e)
		{
		    ObjectCatchHandler(e);
		}
		finally
		{
		    ObjectFinallyHandler(__SignalEventArg__);
		}
	    return this;
	    
	}
	
        /// <summary>
        /// The semaphore loop lets only one run drain RX. A second change event that arrives during
        /// a run refuses to start, because the running loop keeps removing data until RX is empty.
        /// Data is fed to the decoder in pieces of at most 256 bytes. When the type is not serial,
        /// incoming bytes are discarded so the buffer cannot fill.
        /// </summary>
        object RX_OnChange_6 ( Object __EventInfo__ )
	
		{
		SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
		try
		{
			SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
			CrestronString BUFFER;
			BUFFER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
			ushort LEN = 0;
			
			
			__context__.SourceCodeLine = 1255;
			try 
			    { 
			    __context__.SourceCodeLine = 1256;
			    while ( Functions.TestForTrue  ( ( SEMAPHORE_BEGIN( __context__ , ref RXSEMAPHORE, (ushort)( 1 )))  ) ) 
				{
				__context__.SourceCodeLine = 1257;
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt (GCONNECTIONTYPE == 1 ))  ) ) 
				    {
				    __context__.SourceCodeLine = 1258;
				    while ( Functions.TestForTrue  ( ( Functions.Length( RX ))  ) ) 
					{
					__context__.SourceCodeLine = 1259;
					LEN = (ushort) ( Functions.Min( Functions.Length( RX ), 256 ) ) ; 
					__context__.SourceCodeLine = 1260;
					BUFFER  .UpdateValue ( Functions.Remove ( (int)LEN , RX )  ) ; 
					__context__.SourceCodeLine = 1261;
					SOLVEZO_RX (  __context__ , BUS, BUFFER) ; 
					__context__.SourceCodeLine = 1258;
					}
				    
				    }
				
				else 
				    {
				    __context__.SourceCodeLine = 1264;
				    Functions.ClearBuffer ( RX ) ; 
				    }
				
				__context__.SourceCodeLine = 1266;
				SEMAPHORE_END (  __context__ , ref RXSEMAPHORE ) ; 
				__context__.SourceCodeLine = 1256;
				}
			    
			    } 
			    
			    catch ( Exception e )
			    
			    { 
			    // After a failure the semaphore is reset so later RX events can run again; the
			    // partial decoder state in BUS is left as it is.
			    SimplPlusException __SPexception__ = new SimplPlusException ( e, this );
			    __context__.SourceCodeLine = 1269;
			    
				SEMAPHORE_INIT ( __context__, ref RXSEMAPHORE ); 
			    
			    __context__.SourceCodeLine = 1270;
			    Print( "NORSANOR RX exception: {0}", Functions.GetExceptionMessage (  __SPexception__ ) ) ; 
			    } 
			    
			
		
		}
		catch(Exception e)
		{
		    ObjectCatchHandler(e);
		}
		finally
		{
		    ObjectFinallyHandler(__SignalEventArg__);
		}
	    return this;
	    
	}
	
        /// <summary>
        /// Mirrors the RX handler for the socket's receive buffer: one draining run at a time,
        /// pieces of at most 256 bytes, and data discarded when the connection type is not TCP.
        /// </summary>
        object BUSSOCKET_OnSocketReceive_7 ( Object __Info__ )
	
		{
		SocketEventInfo __SocketInfo__ = (SocketEventInfo)__Info__;
		try
		{
			SplusExecutionContext __context__ = SplusThreadStartCode(__SocketInfo__);
			CrestronString BUFFER;
			BUFFER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
			ushort LEN = 0;
			
			
			__context__.SourceCodeLine = 1277;
			try 
			    { 
			    __context__.SourceCodeLine = 1278;
			    while ( Functions.TestForTrue  ( ( SEMAPHORE_BEGIN( __context__ , ref SOCKETSEMAPHORE, (ushort)( 1 )))  ) ) 
				{
				__context__.SourceCodeLine = 1279;
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt (GCONNECTIONTYPE == 2 ))  ) ) 
				    {
				    __context__.SourceCodeLine = 1280;
				    while ( Functions.TestForTrue  ( ( Functions.Length( BUSSOCKET.SocketRxBuf ))  ) ) 
					{
					__context__.SourceCodeLine = 1281;
					LEN = (ushort) ( Functions.Min( Functions.Length( BUSSOCKET.SocketRxBuf ), 256 ) ) ; 
					__context__.SourceCodeLine = 1282;
					BUFFER  .UpdateValue ( Functions.Remove ( (int)LEN , BUSSOCKET.SocketRxBuf )  ) ; 
					__context__.SourceCodeLine = 1283;
					SOLVEZO_RX (  __context__ , BUS, BUFFER) ; 
					__context__.SourceCodeLine = 1280;
					}
				    
				    }
				
				else 
				    {
				    __context__.SourceCodeLine = 1287;
				    Functions.ClearBuffer ( BUSSOCKET.SocketRxBuf ) ; 
				    }
				
				__context__.SourceCodeLine = 1289;
				SEMAPHORE_END (  __context__ , ref SOCKETSEMAPHORE ) ; 
				__context__.SourceCodeLine = 1278;
				}
			    
			    } 
			    
			    catch ( Exception e )
			    
			    { 
			    SimplPlusException __SPexception__ = new SimplPlusException ( e, this );
			    __context__.SourceCodeLine = 1292;
			    
				SEMAPHORE_INIT ( __context__, ref SOCKETSEMAPHORE ); 
			    
			    __context__.SourceCodeLine = 1293;
			    Print( "NORSANOR socket RX exception: {0}", Functions.GetExceptionMessage (  __SPexception__ ) ) ; 
			    } 
			    
			
		
		}
		catch(Exception e)
		{
		    ObjectCatchHandler(e);
		}
		finally
		{
		    ObjectFinallyHandler(__SocketInfo__);
		}
	    return this;
	    
	}
	
        /// <summary>
        /// Takes outgoing configuration data from CONFIG_TX in pieces of at most 256 bytes. Each
        /// piece is sent as serial channel 1 of CONFIGBUS, which SOLVEZO_TX tunnels inside main-bus
        /// channel 0. Nothing goes out unless a connection type is set.
        /// </summary>
        object CONFIG_TX_OnChange_8 ( Object __EventInfo__ )
	
		{
		SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
		try
		{
			SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
			CrestronString BUFFER;
			BUFFER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
			ushort LEN = 0;
			
			
			__context__.SourceCodeLine = 1321;
			try 
			    { 
			    __context__.SourceCodeLine = 1322;
			    while ( Functions.TestForTrue  ( ( SEMAPHORE_BEGIN( __context__ , ref CONFIGSEMAPHORE, (ushort)( 1 )))  ) ) 
				{
				__context__.SourceCodeLine = 1323;
				while ( Functions.TestForTrue  ( ( Functions.Length( CONFIG_TX ))  ) ) 
				    {
				    __context__.SourceCodeLine = 1324;
				    LEN = (ushort) ( Functions.Min( Functions.Length( CONFIG_TX ), 256 ) ) ; 
				    __context__.SourceCodeLine = 1325;
				    BUFFER  .UpdateValue ( Functions.Remove ( (int)LEN , CONFIG_TX )  ) ; 
				    __context__.SourceCodeLine = 1327;
				    SOLVEZO_SENDSERIAL (  __context__ , CONFIGBUS, (ushort)( 1 ), BUFFER) ; 
				    __context__.SourceCodeLine = 1323;
				    }
				
				__context__.SourceCodeLine = 1329;
				SEMAPHORE_END (  __context__ , ref CONFIGSEMAPHORE ) ; 
				__context__.SourceCodeLine = 1322;
				}
			    
			    } 
			    
			    catch ( Exception e )
			    
			    { 
			    SimplPlusException __SPexception__ = new SimplPlusException ( e, this );
			    __context__.SourceCodeLine = 1332;
			    
				SEMAPHORE_INIT ( __context__, ref CONFIGSEMAPHORE ); 
			    
			    __context__.SourceCodeLine = 1333;
			    Print( "NORSANOR config TX exception: {0}", Functions.GetExceptionMessage (  __SPexception__ ) ) ; 
			    } 
			    
			
		
		}
		catch(Exception e)
		{
		    ObjectCatchHandler(e);
		}
		finally
		{
		    ObjectFinallyHandler(__SignalEventArg__);
		}
	    return this;
	    
	}
	
    
    /// <summary>
    /// Sets the bus IDs that every routing test compares against, clears the semaphores and presets
    /// the relays to digital encoding. It then applies the default connection type, falling back to
    /// serial (1) when the parameter is neither 1 nor 2, and stores the default address. The link
    /// stays in state 0 here, so no traffic flows until CONNECT is pushed.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 1366;
            BUS . ID = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1367;
            
            
            __context__.SourceCodeLine = 1371;
            CONFIGBUS . ID = (ushort) ( 3 ) ; 
            __context__.SourceCodeLine = 1373;
            
                SEMAPHORE_INIT ( __context__, ref RXSEMAPHORE ); 
            
            __context__.SourceCodeLine = 1374;
            
                SEMAPHORE_INIT ( __context__, ref SOCKETSEMAPHORE ); 
            
            __context__.SourceCodeLine = 1375;
            
            
            __context__.SourceCodeLine = 1378;
            
                SEMAPHORE_INIT ( __context__, ref CONFIGSEMAPHORE ); 
            
            __context__.SourceCodeLine = 1380;
            
            
            __context__.SourceCodeLine = 1385;
            
            __context__.SourceCodeLine = 1386;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)4; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 1386;
                LRELAYTYPE [ I ]  = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1386;
                } 
            
            __context__.SourceCodeLine = 1389;
            
            
            __context__.SourceCodeLine = 1393;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( DEFAULTCONNECTIONTYPE  .Value == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt ( DEFAULTCONNECTIONTYPE  .Value == 2 ) ) ) )  ) ) 
                {
                __context__.SourceCodeLine = 1394;
                
                    SETCONNECTIONTYPE ( __context__, (ushort)( DEFAULTCONNECTIONTYPE  .Value )); 
                
                }
            
            else 
                {
                __context__.SourceCodeLine = 1396;
                
                    SETCONNECTIONTYPE ( __context__, (ushort)( 1 )); 
                
                }
            
            __context__.SourceCodeLine = 1398;
            
            	SETADDRESS ( __context__, DEFAULTADDRESS); 
            
            
        }
        catch(Exception e)
        {
	     ObjectCatchHandler(e);
	}
	finally
	{
	     ObjectFinallyHandler();
	}
    return __obj__;
    }
    
    
/// <summary>
/// Builds the arrays, socket, bus decoders and signal objects and registers each under its join
/// number. The input arrays are filled at 1-based indexes 1–4 and the output arrays at 1–8,
/// matching the channel numbers the handlers use. Each input is then bound to its handler.
/// </summary>
public override void LogosSplusInitialize()
{
	_SplusNVRAM = new SplusNVRAM( this );
	
	LRELAY  = new ushort[ 5 ];
	LRELAYTYPE  = new ushort[ 5 ];
	HOSTADDRESS  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
	BUSSOCKET = new Crestron.Logos.SplusObjects.SplusTcpClient( 256, this );
	
	BUS  = new SOLVEZO_BUS_T( this, true );
	BUS.PopulateCustomAttributeList( false );
	SLAVEBUS  = new SOLVEZO_BUS_T( this, true );
	SLAVEBUS.PopulateCustomAttributeList( false );
	CONFIGBUS  = new SOLVEZO_BUS_T( this, true );
	CONFIGBUS.PopulateCustomAttributeList( false );
	SLAVECONFIGBUS  = new SOLVEZO_BUS_T( this, true );
	SLAVECONFIGBUS.PopulateCustomAttributeList( false );
	
	CONNECT = new Crestron.Logos.SplusObjects.DigitalInput( CONNECT__DigitalInput__, this );
	m_DigitalInputList.Add( CONNECT__DigitalInput__, CONNECT );
	
	RELAY = new InOutArray<DigitalInput>( 4, this );
	for( uint i = 0; i < 4; i++ )
	{
	    RELAY[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( RELAY__DigitalInput__ + i, RELAY__DigitalInput__, this );
	    m_DigitalInputList.Add( RELAY__DigitalInput__ + i, RELAY[i+1] );
	}
	
	CONNECTED = new Crestron.Logos.SplusObjects.DigitalOutput( CONNECTED__DigitalOutput__, this );
	m_DigitalOutputList.Add( CONNECTED__DigitalOutput__, CONNECTED );
	
	DIN = new InOutArray<DigitalOutput>( 8, this );
	for( uint i = 0; i < 8; i++ )
	{
	    DIN[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DIN__DigitalOutput__ + i, this );
	    m_DigitalOutputList.Add( DIN__DigitalOutput__ + i, DIN[i+1] );
	}
	
	CONNECTIONTYPE = new Crestron.Logos.SplusObjects.AnalogInput( CONNECTIONTYPE__AnalogSerialInput__, this );
	m_AnalogInputList.Add( CONNECTIONTYPE__AnalogSerialInput__, CONNECTIONTYPE );
	
	RELAYA = new InOutArray<AnalogInput>( 4, this );
	for( uint i = 0; i < 4; i++ )
	{
	    RELAYA[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( RELAYA__AnalogSerialInput__ + i, RELAYA__AnalogSerialInput__, this );
	    m_AnalogInputList.Add( RELAYA__AnalogSerialInput__ + i, RELAYA[i+1] );
	}
	
	DINA = new InOutArray<AnalogOutput>( 8, this );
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
	
	// RX buffers up to 4096 bytes between handler runs, and CONFIG_TX up to 1024. The handlers
	// drain both in 256-byte pieces.
	RX = new Crestron.Logos.SplusObjects.BufferInput( RX__AnalogSerialInput__, 4096, this );
	m_StringInputList.Add( RX__AnalogSerialInput__, RX );
	
	CONFIG_TX = new Crestron.Logos.SplusObjects.BufferInput( CONFIG_TX__AnalogSerialInput__, 1024, this );
	m_StringInputList.Add( CONFIG_TX__AnalogSerialInput__, CONFIG_TX );
	
	
	DEFAULTCONNECTIONTYPE = new Crestron.Logos.SplusObjects.UShortParameter( DEFAULTCONNECTIONTYPE__Parameter__, this );
	m_ParameterList.Add( DEFAULTCONNECTIONTYPE__Parameter__, DEFAULTCONNECTIONTYPE );
	
	DEFAULTADDRESS = new Crestron.Logos.SplusObjects.StringParameter( DEFAULTADDRESS__Parameter__, this );
	m_ParameterList.Add( DEFAULTADDRESS__Parameter__, DEFAULTADDRESS );
	
	
	KEEPWAIT_Callback = new WaitFunction( KEEPWAIT_CallbackFn );
	CONNECT.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONNECT_OnPush_0, false ) );
	CONNECT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( CONNECT_OnRelease_1, false ) );
	for( uint i = 0; i < 4; i++ )
	    RELAY[i+1].OnDigitalChange.Add( new InputChangeHandlerWrapper( RELAY_OnChange_2, false ) );
	    
	for( uint i = 0; i < 4; i++ )
	    RELAYA[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( RELAYA_OnChange_3, false ) );
	    
	CONNECTIONTYPE.OnAnalogChange.Add( new InputChangeHandlerWrapper( CONNECTIONTYPE_OnChange_4, false ) );
	ADDRESS.OnSerialChange.Add( new InputChangeHandlerWrapper( ADDRESS_OnChange_5, false ) );
	RX.OnSerialChange.Add( new InputChangeHandlerWrapper( RX_OnChange_6, false ) );
	BUSSOCKET.OnSocketReceive.Add( new SocketHandlerWrapper( BUSSOCKET_OnSocketReceive_7, false ) );
	CONFIG_TX.OnSerialChange.Add( new InputChangeHandlerWrapper( CONFIG_TX_OnChange_8, false ) );
	_SplusNVRAM.PopulateCustomAttributeList( true );
	
	NVRAM = _SplusNVRAM;
	
}

public override void LogosSimplSharpInitialize()
{
	
	
}

public UserModuleClass_RHOMBUS_1_2_33_DIN_RCE_2M8I ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}


 /// <summary>
 /// Returns 1 for a null reference and 0 otherwise, in the integer style the rest of the class uses
 /// for flags.
 /// </summary>
 public int IsNull (  object obj ) { if (obj == null ) return 1; return 0; }

[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
}

}

}
