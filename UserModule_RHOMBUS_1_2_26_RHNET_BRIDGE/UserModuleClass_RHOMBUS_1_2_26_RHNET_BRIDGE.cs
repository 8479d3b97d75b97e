/*
 * Bridges a serial bus bridge to 32 device slots. Text on RX is fed one byte at a time through a
 * state machine that splits frames shaped {CMD,[field,...]}, where ';' separates records in list
 * replies. The machine stores decoded fields in ABUSBRIDGE and, on '}' or ';', dispatches to an
 * ABUSBRIDGE_ON* handler. Handlers map bus addresses to slots through ABUSADDRESS, learned by
 * matching reported serial numbers against the SERIALNUMBER parameters; they re-encode messages
 * onto the slot's RHNETDEVICERX output and send requests to TX. Raising CONNECT starts a resync in
 * which SYNCDEVICES0 walks the TOSYNC flags. FunctionMain must first load the status tables and
 * clear every address.
 */
namespace UserModule_RHOMBUS_1_2_26_RHNET_BRIDGE
{
    using Amib.Threading.Internal;
    using Crestron.Logos.SplusLibrary;
    using Crestron.Logos.SplusObjects;
    using Crestron.SimplSharp;
    using System;
    using System.Collections.Generic;
    using UserModule_RHOMBUS_1_2_26_RH_KPD_SPB16_R;

    /// <summary>
    /// Slot arrays have 33 elements and the slot loops use indexes 1 to 32, matching the 1-based
    /// InOutArrays of 32 joins; element 0 is left unused by those loops.
    /// </summary>
    public class UserModuleClass_RHOMBUS_1_2_26_RHNET_BRIDGE : SplusObject
    {
        private static CCriticalSection g_criticalSection = new CCriticalSection();
        const uint CONNECT__DigitalInput__ = 0;
        const uint ENABLELEARNING__DigitalInput__ = 1;
        const uint RHNETOK__DigitalOutput__ = 0;
        const uint SYNCING__DigitalOutput__ = 1;
        const uint RX__AnalogSerialInput__ = 0;
        const uint TX__AnalogSerialOutput__ = 0;
        const uint DIAGNOSTICS__AnalogSerialOutput__ = 1;
        /// <summary>
        /// RHNETDEVICETX occupies serial input joins 1 to 32 (base plus slot index minus one),
        /// directly after RX at join 0.
        /// </summary>
        const uint RHNETDEVICETX__AnalogSerialInput__ = 1;
        /// <summary>
        /// The 32 SERIALNUMBER parameters take parameter numbers 10 to 41, so slot n reads
        /// parameter 9 + n.
        /// </summary>
        const uint SERIALNUMBER__Parameter__ = 10;
        /// <summary>
        /// RHNETDEVICERX occupies serial output joins 2 to 33, after TX at 0 and DIAGNOSTICS at 1,
        /// so slot n is join n + 1.
        /// </summary>
        const uint RHNETDEVICERX__AnalogSerialOutput__ = 2;
        
        /// <summary>
        /// Lookup tables loaded by ABUSBRIDGE_CONSTINIT. A status value v is sent as the character
        /// at 1-based position v + 1, and a received character found at position p decodes to p -
        /// 1.
        /// </summary>
        CrestronString ABUSBRIDGE_LINK_STATUSES;
        CrestronString ABUSBRIDGE_HALLO_STATUSES;
        CrestronString ABUSBRIDGE_BUS_CONDITIONS;
        Crestron.Logos.SplusObjects.DigitalInput CONNECT;
        Crestron.Logos.SplusObjects.DigitalOutput RHNETOK;
        Crestron.Logos.SplusObjects.DigitalInput ENABLELEARNING;
        Crestron.Logos.SplusObjects.DigitalOutput SYNCING;
        /// <summary>
        /// Buffer input that accumulates raw bus text; RX_OnChange drains it in chunks of at most
        /// 2048 characters.
        /// </summary>
        Crestron.Logos.SplusObjects.BufferInput RX;
        Crestron.Logos.SplusObjects.StringOutput TX;
        Crestron.Logos.SplusObjects.StringOutput DIAGNOSTICS;
        InOutArray<StringInput> RHNETDEVICETX;
        InOutArray<StringParameter> SERIALNUMBER;
        InOutArray<StringOutput> RHNETDEVICERX;
        /// <summary>
        /// Parser state that persists between RX events. POS, UNIT, INDEX and RECORD track where
        /// the parser is in a frame. ADDR, CMDINDEX, the status fields, block and data hold the
        /// values decoded so far, which the handlers and ABUSBRIDGE_FORWARD read.
        /// </summary>
        private ABUSBRIDGE_T ABUSBRIDGE;
        /// <summary>
        /// Bus address assigned to each slot, with 255 meaning unassigned. FunctionMain sets all
        /// slots to 255, and SETDEVICEADDRESS keeps an address on one slot by clearing duplicates.
        /// </summary>
        private ushort[] ABUSADDRESS;
        /// <summary>
        /// Per-slot link status: 2 after a device-connected message, 1 after device-lost, otherwise
        /// the value decoded from a DS report. SYNCDEVICES0 tests its value-2 bit.
        /// </summary>
        private ushort[] ABUSDEVICESTATUS;
        /// <summary>
        /// Per-slot hallo status decoded from HS or DS reports. SYNCDEVICES0 branches on its
        /// value-2 bit and on equality with 1.
        /// </summary>
        private ushort[] ABUSHALLOSTATUS;
        /// <summary>
        /// Sync step per slot. 2 means a status query is still to be sent, 1 means waiting for
        /// status to drive init or connect, and 0 means done. While the value is nonzero,
        /// ABUSBRIDGE_ONDEVICESTATUS answers the slot with SYNCDEVICE instead of forwarding.
        /// </summary>
        private ushort[] TOSYNC;
        /// <summary>
        /// Counts init and connect attempts while TOSYNC is 1. SYNCDEVICES0 stops a slot after 10,
        /// which bounds its retry loop.
        /// </summary>
        private ushort[] SYNCTRIES;
        /// <summary>
        /// Set while a sync pass is scheduled or running, so SYNCDEVICES does not schedule a second
        /// one; it is cleared at the end of SYNCDEVICES0.
        /// </summary>
        private ushort SYNCINGDEVICE;
        /// <summary>
        /// Reentrancy flag for RX_OnChange. A second RX event that arrives while the drain loop
        /// runs returns at once, and the running loop still takes the new data because it re-checks
        /// the buffer length.
        /// </summary>
        private ushort RXLOCK;
        /// <summary>
        /// Callback for the wait created in SYNCDEVICES, bound in LogosSplusInitialize.
        /// </summary>
        private WaitFunction __SPLS_TMPVAR__WAITLABEL_0___Callback;
        private SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Runs when CONNECT goes high: asks the bridge for its bus condition, then starts a full
        /// resync of all slots.
        /// </summary>
        private object CONNECT_OnPush_0(Object __EventInfo__)
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1164;
                // Sent straight to TX rather than through TXDATA. A BC reply, handled by
                // ABUSBRIDGE_ONBUSCONDITION, is what raises RHNETOK.
                ABUSBRIDGE_SENDGETBUSCONDITION ( __context__, TX ) ; 
                __context__.SourceCodeLine = 1165;
                // RESYNCDEVICES also writes to TX, so the device-info list request goes out after
                // the bus-condition request.
                RESYNCDEVICES ( __context__  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Runs when CONNECT goes low. Every slot with a defined output is sent a device-lost message
    /// and RHNETOK is cleared. ABUSADDRESS is left as it was, so learned addresses are kept for the
    /// next connect.
    /// </summary>
    object CONNECT_OnRelease_1 ( Object __EventInfo__ )
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 1169;
            __context__.SourceCodeLine = 1172;
            DISCONNECTABUSDEVICES ( __context__ ) ; 
            __context__.SourceCodeLine = 1173;
            RHNETOK  .Value = (ushort) ( 0 ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Fires on both edges of ENABLELEARNING, so the bridge is told the new arbitration mode whether
/// learning was turned on or off.
/// </summary>
object ENABLELEARNING_OnChange_2 ( Object __EventInfo__ )
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 1178;
        SENDADDRESSARBITRATION (  __context__  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Drains the RX buffer into the parser. Parsing happens only while CONNECT is high; otherwise the
/// text stays in RX and is consumed by a later change event that finds CONNECT high.
/// </summary>
object RX_OnChange_3 ( Object __EventInfo__ )
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString FRAME;
            FRAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2048, this );
            
            ushort LENGTH = 0;
        __context__.SourceCodeLine = 1184;
        // Both conditions are needed: CONNECT gates all bus traffic, and RXLOCK keeps one drain
        // loop running at a time.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue( CONNECT.Value ) && Functions.TestForTrue( Functions.Not( RXLOCK ) ) ) ) )
            { 
            __context__.SourceCodeLine = 1185;
            RXLOCK = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1186;
            __context__.SourceCodeLine = 1193;
            try 
                { 
                __context__.SourceCodeLine = 1194;
                // The length is re-checked after each chunk, so text appended while ABUSBRIDGE_RX
                // runs is handled by this same loop instead of by a second event.
                while ( Functions.TestForTrue  ( ( Functions.Length( RX ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1195;
                    // Example: 5000 buffered characters are parsed as chunks of 2048, 2048 and
                    // 904. FRAME was created with the same 2048 capacity.
                    LENGTH = (ushort) ( Functions.Min( Functions.Length( RX ), 2048 ) ) ; 
                    __context__.SourceCodeLine = 1196;
                    FRAME  .UpdateValue ( Functions.Remove ( (int)( LENGTH ) , RX )  ) ; 
                    __context__.SourceCodeLine = 1197;
                    // ABUSBRIDGE keeps POS, UNIT and INDEX between calls, so a frame split across
                    // two chunks or two RX events is still parsed as one frame.
                    ABUSBRIDGE_RX ( __context__ , ABUSBRIDGE, FRAME ) ; 
                    __context__.SourceCodeLine = 1194;
                    } 
                
                } 
            catch (System.Exception ex)
                { 
                // The exception is reported but not rethrown, so execution continues below and
                // RXLOCK is cleared. Without this, a failure would leave RXLOCK set and block
                // every later RX event.
                new SimplPlusException(ex, this);
                }
                
            __context__.SourceCodeLine = 1201;
            // Released only after the buffer is empty, so the next RX event starts a fresh drain
            // loop.
            RXLOCK = (ushort) ( 0 ) ; 
            } 
        
            
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Passes a slot's outgoing text straight to TX without parsing or adding framing, and drops it
/// while CONNECT is low.
/// </summary>
object RHNETDEVICETX_OnChange_4 ( Object __EventInfo__ )
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort DEVICE = 0;
        __context__.SourceCodeLine = 1218;
        // 1-based slot number of the RHNETDEVICETX element that changed, for example 3 for the
        // third input.
        DEVICE = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1220;
        if ( Functions.TestForTrue ( CONNECT.Value ) )
            { 
            __context__.SourceCodeLine = 1221;
            TX . UpdateValue ( RHNETDEVICETX [ DEVICE ]  ) ; 
            } 
        
            
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Startup: loads the status lookup tables, clears the RX lock and marks slots 1 to 32 unassigned.
/// Handlers that encode or decode statuses depend on the tables being loaded here.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
        {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        ushort I = 0;
        __context__.SourceCodeLine = 1234;
        ABUSBRIDGE_INIT ( __context__ ) ; 
        __context__.SourceCodeLine = 1235;
        RXLOCK = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1237;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)32;
        int __FN_FORSTEP_VAL__1 = (int)1;
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1238;
            // 255 is the unassigned marker tested by GETDEVICEBYADDRESS, SETDEVICEINIT and
            // SYNCDEVICES0.
            ABUSADDRESS [ I ]  = (ushort) ( 255 ) ; 
            __context__.SourceCodeLine = 1237;
            } 
        
        
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        return __obj__;
        }
        
    /// <summary>
    /// Runs when the wait scheduled by SYNCDEVICES expires, and performs the sync pass itself.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_0___CallbackFn ( Object stateInfo )
{
    try
    {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        // Removes the expired wait from the module's list before the sync work, which can run for
        // a while because SYNCDEVICES0 pauses between steps.
        __LocalWait__.RemoveFromList();
        __context__.SourceCodeLine = 622;
        SYNCDEVICES0 (  __context__  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( ); }
    
}

/// <summary>
/// Creates all signals and state and wires the input events. InOutArray elements are 1-based, so
/// element i + 1 gets join base + i.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    // Size 33 so that slots can be indexed 1 to 32 directly.
    ABUSADDRESS  = new ushort[ 33 ];
    ABUSDEVICESTATUS  = new ushort[ 33 ];
    ABUSHALLOSTATUS  = new ushort[ 33 ];
    TOSYNC  = new ushort[ 33 ];
    SYNCTRIES  = new ushort[ 33 ];
    // Capacities match the table lengths written in ABUSBRIDGE_CONSTINIT: four, four and three
    // characters.
    ABUSBRIDGE_LINK_STATUSES  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 4, this );
    ABUSBRIDGE_HALLO_STATUSES  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 4, this );
    ABUSBRIDGE_BUS_CONDITIONS  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 3, this );
    
    ABUSBRIDGE  = new ABUSBRIDGE_T( this, true );
    ABUSBRIDGE .PopulateCustomAttributeList ( false ) ;
    
    CONNECT = new Crestron.Logos.SplusObjects.DigitalInput( CONNECT__DigitalInput__, this );
    m_DigitalInputList.Add( CONNECT__DigitalInput__, CONNECT );
    
    ENABLELEARNING = new Crestron.Logos.SplusObjects.DigitalInput( ENABLELEARNING__DigitalInput__, this );
    m_DigitalInputList.Add( ENABLELEARNING__DigitalInput__, ENABLELEARNING );
    
    RHNETOK = new Crestron.Logos.SplusObjects.DigitalOutput( RHNETOK__DigitalOutput__, this );
    m_DigitalOutputList.Add( RHNETOK__DigitalOutput__, RHNETOK );
    
    SYNCING = new Crestron.Logos.SplusObjects.DigitalOutput( SYNCING__DigitalOutput__, this );
    m_DigitalOutputList.Add( SYNCING__DigitalOutput__, SYNCING );
    
    RHNETDEVICETX = new InOutArray<StringInput>( 32, this );
    for( uint i = 0; i < 32; i++ )
    {
        // Each input holds up to 64 characters, which limits the pass-through strings that
        // RHNETDEVICETX_OnChange sends to TX.
        RHNETDEVICETX[i+1] = new Crestron.Logos.SplusObjects.StringInput( RHNETDEVICETX__AnalogSerialInput__ + i, RHNETDEVICETX__AnalogSerialInput__, 64, this );
        m_StringInputList.Add( RHNETDEVICETX__AnalogSerialInput__ + i, RHNETDEVICETX[i+1] );
    }
    
    TX = new Crestron.Logos.SplusObjects.StringOutput( TX__AnalogSerialOutput__, this );
    m_StringOutputList.Add( TX__AnalogSerialOutput__, TX );
    
    DIAGNOSTICS = new Crestron.Logos.SplusObjects.StringOutput( DIAGNOSTICS__AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIAGNOSTICS__AnalogSerialOutput__, DIAGNOSTICS );
    
    RHNETDEVICERX = new InOutArray<StringOutput>( 32, this );
    for( uint i = 0; i < 32; i++ )
    {
        RHNETDEVICERX[i+1] = new Crestron.Logos.SplusObjects.StringOutput( RHNETDEVICERX__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( RHNETDEVICERX__AnalogSerialOutput__ + i, RHNETDEVICERX[i+1] );
    }
    
    // 2048-character buffer; RX_OnChange reads it in chunks of the same size.
    RX = new Crestron.Logos.SplusObjects.BufferInput( RX__AnalogSerialInput__, 2048, this );
    m_StringInputList.Add( RX__AnalogSerialInput__, RX );
    
    SERIALNUMBER = new InOutArray<StringParameter>( 32, this );
    for( uint i = 0; i < 32; i++ )
    {
        SERIALNUMBER[i+1] = new Crestron.Logos.SplusObjects.StringParameter( SERIALNUMBER__Parameter__ + i, SERIALNUMBER__Parameter__, this );
        m_ParameterList.Add( SERIALNUMBER__Parameter__ + i, SERIALNUMBER[i+1] );
    }
    
    __SPLS_TMPVAR__WAITLABEL_0___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_0___CallbackFn );
    
    // Push and release of CONNECT have separate handlers, and ENABLELEARNING reacts to any change.
    // All 32 RHNETDEVICETX inputs share one handler, which finds the slot from the event.
    CONNECT.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONNECT_OnPush_0, false ) );
    CONNECT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( CONNECT_OnRelease_1, false ) );
    ENABLELEARNING.OnDigitalChange.Add( new InputChangeHandlerWrapper( ENABLELEARNING_OnChange_2, false ) );
    RX.OnSerialChange.Add( new InputChangeHandlerWrapper( RX_OnChange_3, false ) );
    for( uint i = 0; i < 32; i++ )
        RHNETDEVICETX[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( RHNETDEVICETX_OnChange_4, false ) );
        
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
}

public UserModuleClass_RHOMBUS_1_2_26_RHNET_BRIDGE ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}


/// <summary>
/// NVRAM structure with no members, created so the module has an NVRAM object to register.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{
    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
}

/// <summary>
/// Wrappers that return 1 or 0 instead of bool, matching the integer-style truth values used
/// elsewhere in the class.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() : base() {}
    public new void Close() { base.Close(); }
    public new int Reset() { return base.Reset() ? 1 : 0; }
    public new int Set() { return base.Set() ? 1 : 0; }
    public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
}
public class __CMutex__ : CMutex
{
    public __CMutex__() : base() {}
    public new void Close() { base.Close(); }
    public new void ReleaseMutex() { base.ReleaseMutex(); }
    public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}
 /// <summary>
 /// Returns 1 when obj is null and 0 otherwise.
 /// </summary>
 public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
 
#pragma warning disable 162
/// <summary>
/// Loads the three lookup tables. Table position p stands for status value p - 1, so, for example,
/// the second character of ABUSBRIDGE_HALLO_STATUSES is status 1.
/// </summary>
private void ABUSBRIDGE_CONSTINIT ( SplusExecutionContext __context__ )
{
    __context__.SourceCodeLine = 151;
    ABUSBRIDGE_LINK_STATUSES  .UpdateValue ( "NLGP"  ) ; 
    __context__.SourceCodeLine = 152;
    ABUSBRIDGE_HALLO_STATUSES  .UpdateValue ( "OIPA"  ) ; 
    __context__.SourceCodeLine = 153;
    ABUSBRIDGE_BUS_CONDITIONS  .UpdateValue ( "OFL"  ) ; 
    
    
}
#pragma warning restore 162

/// <summary>
/// Loads the constant tables; FunctionMain calls it before any frame is parsed.
/// </summary>
private void ABUSBRIDGE_INIT ( SplusExecutionContext __context__ )
{
    __context__.SourceCodeLine = 262;
    ABUSBRIDGE_CONSTINIT ( __context__ ) ; 
    
}

/// <summary>
/// Converts one hex digit character to a value from 0 to 15, accepting both letter cases. Example:
/// 'C' (67) - 55 = 12, 'c' (99) - 87 = 12, and '7' (55) - 48 = 7.
/// </summary>
private ushort ABUSBRIDGE_HEXHALFBYTEDECODE ( SplusExecutionContext __context__, ushort VALUE )
{
    ushort RESULT = 0;

    __context__.SourceCodeLine = 267;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (VALUE >= 'A') && (VALUE <= 'F') ))  ) ) 
        { 
        __context__.SourceCodeLine = 268;
        RESULT = (ushort) ( (VALUE - 55) ) ; 
        } 
    
    else 
        {
        __context__.SourceCodeLine = 269;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (VALUE >= 'a') && (VALUE <= 'f') ))  ) ) 
            { 
            __context__.SourceCodeLine = 270;
            RESULT = (ushort) ( (VALUE - 87) ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 271;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (VALUE >= '0') && (VALUE <= '9') ))  ) ) 
                { 
                __context__.SourceCodeLine = 272;
                RESULT = (ushort) ( (VALUE - 48) ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 274;
                // Any other character decodes as 0, so a stray character inside a hex field reads
                // as a zero digit instead of failing.
                RESULT = (ushort) ( 0 ) ; 
                }
            
            }
        
        }
    
    __context__.SourceCodeLine = 276;
    return (ushort)( RESULT ) ;
    
}

/// <summary>
/// Builds the list request {GDIL,[]} from ASCII codes 123 '{', 44 ',', 91 '[', 93 ']' and 125 '}',
/// and copies it into DEST. RESYNCDEVICES passes TX, so the assignment sends it.
/// </summary>
private void ABUSBRIDGE_SENDGETDEVICEINFOLIST ( SplusExecutionContext __context__, CrestronString DEST )
{
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 285;
    MakeString ( TEMP , "{0}GDIL{1}{2}{3}{4}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
    __context__.SourceCodeLine = 286;
    DEST  .UpdateValue ( TEMP  ) ; 
    
    
}

/// <summary>
/// Builds a single-address request. {3:X2} writes the address as two uppercase hex digits, so ADDR
/// 10 gives {GDI,[0A,]}. Every field, including the last, is followed by a comma.
/// </summary>
private void ABUSBRIDGE_SENDGETDEVICEINFO ( SplusExecutionContext __context__, CrestronString DEST, ushort ADDR )
{
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 291;
    MakeString ( TEMP , "{0}GDI{1}{2}{3:X2}{4}{5}{6}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
        , ADDR , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
    __context__.SourceCodeLine = 292;
    DEST  .UpdateValue ( TEMP  ) ; 
    
    
}

/// <summary>
/// List form of the status request, {GDSL,[]}.
/// </summary>
private void ABUSBRIDGE_SENDGETDEVICESTATUSLIST ( SplusExecutionContext __context__, CrestronString DEST )
{
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 297;
    MakeString ( TEMP , "{0}GDSL{1}{2}{3}{4}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
    __context__.SourceCodeLine = 298;
    DEST  .UpdateValue ( TEMP  ) ; 
    
    
}

/// <summary>
/// Status request for one address; for example, ADDR 31 gives {GDS,[1F,]}. CHECKSTATUS sends it
/// during sync.
/// </summary>
private void ABUSBRIDGE_SENDGETDEVICESTATUS ( SplusExecutionContext __context__, CrestronString DEST, ushort ADDR )
{
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 303;
    MakeString ( TEMP , "{0}GDS{1}{2}{3:X2}{4}{5}{6}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
        , ADDR , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
    __context__.SourceCodeLine = 304;
    DEST  .UpdateValue ( TEMP  ) ; 
    
    
}

/// <summary>
/// Identify command with a decimal flag after the hex address; for example, ADDR 10 and IDENTIFY 1
/// give {SI,[0A,1,]}.
/// </summary>
private void ABUSBRIDGE_SENDSETIDENTIFY ( SplusExecutionContext __context__, CrestronString DEST, ushort ADDR, ushort IDENTIFY )
{
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 309;
    MakeString ( TEMP , "{0}SI{1}{2}{3:X2}{4}{5:d}{6}{7}{8}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
        , ADDR , Functions.Chr ( 44 ) , (short)( IDENTIFY) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
    __context__.SourceCodeLine = 310;
    DEST  .UpdateValue ( TEMP  ) ; 
    
    
}

/// <summary>
/// Device-connected message for a slot output, with the numeric hallo status encoded as one
/// character from ABUSBRIDGE_HALLO_STATUSES.
/// </summary>
private void ABUSBRIDGE_SENDDEVICECONNECTED ( SplusExecutionContext __context__, CrestronString DEST, ushort ADDR, ushort HALLOSTATUS )
{
    CrestronString TEMP;
    ushort STATUS = 0;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 317;
    // Byte is 1-based, hence the + 1: status 0 takes the first table character and status 1 the
    // second.
    STATUS = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( (HALLOSTATUS + 1) ) ) ) ; 
    __context__.SourceCodeLine = 318;
    MakeString ( TEMP , "{0}DC{1}{2}{3:X2}{4}{5}{6}{7}{8}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
        , ADDR , Functions.Chr ( 44 ) , Functions.Chr ( STATUS ) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
    __context__.SourceCodeLine = 319;
    DEST  .UpdateValue ( TEMP  ) ; 
    
    
}

/// <summary>
/// Device-lost message {DL,[xx,]}. SETDEVICEADDRESS and DISCONNECTABUSDEVICES send it to slot
/// outputs, so a slot holding 255 reports address FF.
/// </summary>
private void ABUSBRIDGE_SENDDEVICELOST ( SplusExecutionContext __context__, CrestronString DEST, ushort ADDR )
{
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 324;
    MakeString ( TEMP , "{0}DL{1}{2}{3:X2}{4}{5}{6}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
        , ADDR , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
    __context__.SourceCodeLine = 325;
    DEST  .UpdateValue ( TEMP  ) ; 
    
    
}

/// <summary>
/// Bus-condition request {GBC,[]}, sent when CONNECT goes high.
/// </summary>
private void ABUSBRIDGE_SENDGETBUSCONDITION ( SplusExecutionContext __context__, CrestronString DEST )
{
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 330;
    MakeString ( TEMP , "{0}GBC{1}{2}{3}{4}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
    __context__.SourceCodeLine = 331;
    DEST  .UpdateValue ( TEMP  ) ; 
    
    
}

/// <summary>
/// Sets address arbitration to a decimal mode value; for example, 2 gives {SAA,[2,]}.
/// SENDADDRESSARBITRATION chooses 2 or 0 from ENABLELEARNING.
/// </summary>
private void ABUSBRIDGE_SENDSETADDRESSARBITRATION ( SplusExecutionContext __context__, CrestronString DEST, ushort ADDRESSARBITRATION )
{
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 336;
    MakeString ( TEMP , "{0}SAA{1}{2}{3:d}{4}{5}{6}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
        , (short)( ADDRESSARBITRATION) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
    __context__.SourceCodeLine = 337;
    DEST  .UpdateValue ( TEMP  ) ; 
    
    
}

/// <summary>
/// Set-hallo-status command for the bridge. SETDEVICEINIT uses it with status 1, which is encoded
/// as the second character of the hallo table.
/// </summary>
private void ABUSBRIDGE_SENDSETHALLOSTATUS ( SplusExecutionContext __context__, CrestronString DEST, ushort ADDR, ushort HALLOSTATUS )
{
    CrestronString TEMP;
    ushort STATUS = 0;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 345;
    STATUS = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( (HALLOSTATUS + 1) ) ) ) ; 
    __context__.SourceCodeLine = 346;
    MakeString ( TEMP , "{0}SHS{1}{2}{3:X2}{4}{5}{6}{7}{8}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
        , ADDR , Functions.Chr ( 44 ) , Functions.Chr ( STATUS ) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
    __context__.SourceCodeLine = 347;
    DEST  .UpdateValue ( TEMP  ) ; 
    
    
}

/// <summary>
/// Same layout as the SHS command but with the HS code, which is also the form ABUSBRIDGE_FORWARD
/// produces for a hallo-status report.
/// </summary>
private void ABUSBRIDGE_SENDHALLOSTATUS ( SplusExecutionContext __context__, CrestronString DEST, ushort ADDR, ushort HALLOSTATUS )
{
    CrestronString TEMP;
    ushort STATUS = 0;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 353;
    STATUS = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( (HALLOSTATUS + 1) ) ) ) ; 
    __context__.SourceCodeLine = 354;
    MakeString ( TEMP , "{0}HS{1}{2}{3:X2}{4}{5}{6}{7}{8}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
        , ADDR , Functions.Chr ( 44 ) , Functions.Chr ( STATUS ) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
    __context__.SourceCodeLine = 355;
    DEST  .UpdateValue ( TEMP  ) ; 
    
    
}

/// <summary>
/// Read request with the address in hex and block, start and length in decimal. For example, ADDR
/// 10, block 3, from 0 and length 4 give {RD,[0A,3,0,4,]}.
/// </summary>
private void ABUSBRIDGE_SENDREADDATA ( SplusExecutionContext __context__, CrestronString DEST, ushort ADDR, ushort BLOCKID, ushort FROM, ushort LENGTH )
{
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 360;
    MakeString ( TEMP , "{0}RD{1}{2}{3:X2}{4}{5:d}{6}{7:d}{8}{9:d}{10}{11}{12}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
        , ADDR , Functions.Chr ( 44 ) , (short)( BLOCKID) , Functions.Chr ( 44 ) , (short)( FROM) , Functions.Chr ( 44 ) , (short)( LENGTH) , Functions.Chr ( 44 ) , Functions.Chr ( 93 )
        , Functions.Chr ( 125 )) ; 
    __context__.SourceCodeLine = 361;
    DEST  .UpdateValue ( TEMP  ) ; 
    
    
}

/// <summary>
/// Write command: a header with the hex address and the decimal block and start, then
/// DATA.DATA[1..DATA.LENGTH] as one run of two-digit hex bytes, then ,]}. Example: bytes 0x1F and
/// 0x20 at block 3 from 0 give {WD,[0A,3,0,1F20,]}.
/// </summary>
private void ABUSBRIDGE_SENDWRITEDATA ( SplusExecutionContext __context__, CrestronString DEST, ushort ADDR, ushort BLOCKID, ushort FROM, ABUSBRIDGE_DATA_T DATA )
{
    ushort I = 0;
    ushort __FN_FORSTART_VAL__1 = 0;
    ushort __FN_FOREND_VAL__1 = 0;
    int __FN_FORSTEP_VAL__1 = 0;
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 367;
    MakeString ( TEMP , "{0}WD{1}{2}{3:X2}{4}{5:d}{6}{7:d}{8}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
        , ADDR , Functions.Chr ( 44 ) , (short)( BLOCKID) , Functions.Chr ( 44 ) , (short)( FROM) , Functions.Chr ( 44 )) ; 
    __context__.SourceCodeLine = 368;
    __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    __FN_FOREND_VAL__1 = (ushort)DATA . LENGTH;
    __FN_FORSTEP_VAL__1 = (int)1;
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 369;
        // Each pass reformats TEMP with itself as the first argument, appending two hex digits. A
        // LENGTH of 0 leaves the data field empty.
        MakeString ( TEMP , "{0}{1:X2}", TEMP, DATA.DATA[ I ] ) ; 
        __context__.SourceCodeLine = 368;
        } 
    
    __context__.SourceCodeLine = 371;
    MakeString ( TEMP , "{0}{1}{2}{3}", TEMP, Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
    __context__.SourceCodeLine = 372;
    DEST  .UpdateValue ( TEMP  ) ; 
    
    
}

/// <summary>
/// Re-encodes the last decoded frame from the fields in ABUSBRIDGE into text for a slot output.
/// Callers pass a fresh TEMP and copy it to RHNETDEVICERX, so the slot receives a rebuilt frame
/// rather than the raw bus text.
/// </summary>
private void ABUSBRIDGE_FORWARD ( SplusExecutionContext __context__, ABUSBRIDGE_T ABUSBRIDGE , CrestronString DESTINATION )
{
    CrestronString CMD;
    ushort STATUS = 0;
    ushort LINKSTATUS = 0;
    ushort I = 0;
    CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 381;
    // Command codes with no case below leave CMD empty, and the check at the end then leaves
    // DESTINATION untouched.
    CMD  .UpdateValue ( ""  ) ; 
    __context__.SourceCodeLine = 382;
    switch ((int)ABUSBRIDGE . CMDINDEX)
    
        { 
        case 21:
            
            {
            __context__.SourceCodeLine = 384;
            // Numeric statuses are turned back into characters with the same tables the receive
            // side decoded them from, so a character that was found in the table is forwarded
            // unchanged.
            STATUS = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( (ABUSBRIDGE.HALLOSTATUS + 1) ) ) ) ; 
            __context__.SourceCodeLine = 385;
            MakeString ( CMD , "{0}DC{1}{2}{3:X2}{4}{5}{6}{7}{8}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
                , ABUSBRIDGE.ADDR , Functions.Chr ( 44 ) , Functions.Chr ( STATUS ) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
            break ; 
            }
            
        case 23:
            
            {
            __context__.SourceCodeLine = 388;
            MakeString ( CMD , "{0}DL{1}{2}{3:X2}{4}{5}{6}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
                , ABUSBRIDGE.ADDR , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
            break ; 
            }
            
        case 26:
            
            {
            __context__.SourceCodeLine = 391;
            STATUS = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( (ABUSBRIDGE.HALLOSTATUS + 1) ) ) ) ; 
            __context__.SourceCodeLine = 392;
            MakeString ( CMD , "{0}HS{1}{2}{3:X2}{4}{5}{6}{7}{8}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
                , ABUSBRIDGE.ADDR , Functions.Chr ( 44 ) , Functions.Chr ( STATUS ) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
            break ; 
            }
            
        // Device-status report: the link status, then the hallo status, each as one table
        // character, in the form {DS,[0A,l,h,]}.
        case 24:
            
            {
            __context__.SourceCodeLine = 395;
            STATUS = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( (ABUSBRIDGE.HALLOSTATUS + 1) ) ) ) ; 
            __context__.SourceCodeLine = 396;
            LINKSTATUS = (ushort) ( Byte( ABUSBRIDGE_LINK_STATUSES , (int)( (ABUSBRIDGE.DEVICESTATUS + 1) ) ) ) ; 
            __context__.SourceCodeLine = 397;
            MakeString ( CMD , "{0}DS{1}{2}{3:X2}{4}{5}{6}{7}{8}{9}{10}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
                , ABUSBRIDGE.ADDR , Functions.Chr ( 44 ) , Functions.Chr ( LINKSTATUS ) , Functions.Chr ( 44 ) , Functions.Chr ( STATUS ) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
            break ; 
            }
            
        // A record from a status list (code 30) is forwarded in the same single-record DS form as
        // code 24, so slots receive one format for both.
        case 30:
            
            {
            __context__.SourceCodeLine = 400;
            STATUS = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( (ABUSBRIDGE.HALLOSTATUS + 1) ) ) ) ; 
            __context__.SourceCodeLine = 401;
            LINKSTATUS = (ushort) ( Byte( ABUSBRIDGE_LINK_STATUSES , (int)( (ABUSBRIDGE.DEVICESTATUS + 1) ) ) ) ; 
            __context__.SourceCodeLine = 402;
            MakeString ( CMD , "{0}DS{1}{2}{3:X2}{4}{5}{6}{7}{8}{9}{10}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
                , ABUSBRIDGE.ADDR , Functions.Chr ( 44 ) , Functions.Chr ( LINKSTATUS ) , Functions.Chr ( 44 ) , Functions.Chr ( STATUS ) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
            break ; 
            }
            
        // Single data value: only DATA[1] is written, as two hex digits, after the decimal block
        // and start fields.
        case 27:
            
            {
            __context__.SourceCodeLine = 405;
            MakeString ( CMD , "{0}SD{1}{2}{3:X2}{4}{5:d}{6}{7:d}{8}{9:X2}{10}{11}{12}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
                , ABUSBRIDGE.ADDR , Functions.Chr ( 44 ) , (short)( ABUSBRIDGE.BLOCKID) , Functions.Chr ( 44 ) , (short)( ABUSBRIDGE.FROM) , Functions.Chr ( 44 ) , ABUSBRIDGE.DATA[ 1 ] , Functions.Chr ( 44 ) , Functions.Chr ( 93 )
                , Functions.Chr ( 125 )) ; 
            break ; 
            }
            
        // Multi-byte data: all DATALENGTH bytes decoded by ABUSBRIDGE_RXDATA are written back as
        // one hex run.
        case 28:
            
            {
            __context__.SourceCodeLine = 416;
            MakeString ( CMD , "{0}MD{1}{2}{3:X2}{4}{5:d}{6}{7:d}{8}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 )
                , ABUSBRIDGE.ADDR , Functions.Chr ( 44 ) , (short)( ABUSBRIDGE.BLOCKID) , Functions.Chr ( 44 ) , (short)( ABUSBRIDGE.FROM) , Functions.Chr ( 44 )) ; 
            __context__.SourceCodeLine = 423;
            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__2 = (ushort)ABUSBRIDGE . DATALENGTH;
            int __FN_FORSTEP_VAL__2 = (int)1;
            for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 424;
                MakeString ( CMD , "{0}{1:X2}", CMD, ABUSBRIDGE.DATA[ I ] ) ; 
                __context__.SourceCodeLine = 423;
                } 
            
            __context__.SourceCodeLine = 426;
            MakeString ( CMD , "{0}{1}{2}{3}", CMD, Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 )) ; 
            break ; 
            }
            
        
        } 
    
    __context__.SourceCodeLine = 430;
    // An empty CMD means the command code had no case, so nothing is written.
    if ( Functions.TestForTrue  ( ( Functions.Length( CMD ))  ) ) 
        { 
        __context__.SourceCodeLine = 430;
        DESTINATION  .UpdateValue ( CMD  ) ; 
        } 
    
    
}

/// <summary>
/// Sends a frame to the bridge only while CONNECT is high; frames built while disconnected are
/// dropped, not queued.
/// </summary>
private void TXDATA ( SplusExecutionContext __context__, ref CrestronString FRAME )
{
    
    __context__.SourceCodeLine = 463;
    if ( Functions.TestForTrue ( CONNECT.Value ) )
        { 
        __context__.SourceCodeLine = 464;
        TX . UpdateValue ( FRAME  ) ; 
        } 
    
    
}

/// <summary>
/// Finds the first slot from 1 to 32 whose assigned address equals ADDR, or returns -1 if there is
/// none. Callers test DEVICE &gt;= 0, so -1 is what marks an address as unknown.
/// </summary>
private short GETDEVICEBYADDRESS ( SplusExecutionContext __context__, ushort ADDR )
{
    short RESULT = 0;
    short I = 0;
    short __FN_FORSTART_VAL__1 = 0;
    short __FN_FOREND_VAL__1 = 0;
    int __FN_FORSTEP_VAL__1 = 0;

    
    __context__.SourceCodeLine = 471;
    RESULT = (short) ( Functions.ToSignedInteger( -( 1 ) ) ) ; 
    __context__.SourceCodeLine = 473;
    // 255 is the unassigned marker, so it must not match the empty slots that hold it. Without
    // this check, address 255 would resolve to the first unassigned slot.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ADDR == 255 ))  ) ) 
        { 
        __context__.SourceCodeLine = 473;
        return (short) ( RESULT ) ; 
        } 
    
    __context__.SourceCodeLine = 475;
    __FN_FORSTART_VAL__1 = (short) ( 1 ) ;
    __FN_FOREND_VAL__1 = (short)32;
    __FN_FORSTEP_VAL__1 = (int)1;
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (short)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 476;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ABUSADDRESS[ I ] == ADDR ))  ) ) 
            { 
            __context__.SourceCodeLine = 477;
            RESULT = (short) ( I ) ; 
            __context__.SourceCodeLine = 478;
            break ; 
            } 
        
        __context__.SourceCodeLine = 475;
        } 
    
    __context__.SourceCodeLine = 481;
    return (short)( RESULT ) ;
    
    
}

/// <summary>
/// Assigns ADDR to slot DEVICE after taking it from any slot that already had it. Example: slot 3
/// holds 0x0A and slot 5 learns 0x0A; slot 3 becomes 255 and its output gets {DL,[0A,]}, and then
/// slot 5 gets 0x0A.
/// </summary>
private void SETDEVICEADDRESS ( SplusExecutionContext __context__, ushort DEVICE, ushort ADDR )
{
    ushort I = 0;
    ushort __FN_FORSTART_VAL__1 = 0;
    ushort __FN_FOREND_VAL__1 = 0;
    int __FN_FORSTEP_VAL__1 = 0;
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 489;
    __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    __FN_FOREND_VAL__1 = (ushort)32;
    __FN_FORSTEP_VAL__1 = (int)1;
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 490;
        // DEVICE itself is included, so re-learning the same address on the same slot also emits a
        // device-lost message before the address is set again.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ABUSADDRESS[ I ] == ADDR ))  ) ) 
            { 
            __context__.SourceCodeLine = 491;
            ABUSADDRESS[ I ]  = (ushort) ( 255 ) ; 
            __context__.SourceCodeLine = 492;
            ABUSBRIDGE_SENDDEVICELOST ( __context__, TEMP, (ushort)( ADDR )) ; 
            __context__.SourceCodeLine = 493;
            RHNETDEVICERX [ I ]  .UpdateValue ( TEMP  ) ; 
            } 
        
        __context__.SourceCodeLine = 489;
        } 
    
    __context__.SourceCodeLine = 496;
    __context__.SourceCodeLine = 499;
        __context__.SourceCodeLine = 503;
        // The slot's previous address, if different, is overwritten without a lost message.
        ABUSADDRESS[ DEVICE ]  = (ushort) ( ADDR ) ; 
    
    
}

/// <summary>
/// Sends a device-lost message with each slot's current address to every slot that has a defined
/// output; unassigned slots report address FF. Addresses are kept, so a later resync can reuse
/// them.
/// </summary>
private void DISCONNECTABUSDEVICES ( SplusExecutionContext __context__ )
{
    ushort I = 0;
    ushort __FN_FORSTART_VAL__1 = 0;
    ushort __FN_FOREND_VAL__1 = 0;
    int __FN_FORSTEP_VAL__1 = 0;
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 509;
    __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    __FN_FOREND_VAL__1 = (ushort)32;
    __FN_FORSTEP_VAL__1 = (int)1;
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 510;
        __context__.SourceCodeLine = 516;
            __context__.SourceCodeLine = 517;
            // IsSignalDefined skips slots whose output join is not connected in the program; the
            // sync and learning loops use the same test.
            if ( Functions.TestForTrue  ( ( IsSignalDefined( RHNETDEVICERX[ I ] ))  ) ) 
                { 
                __context__.SourceCodeLine = 518;
                ABUSBRIDGE_SENDDEVICELOST ( __context__, TEMP, (ushort)( ABUSADDRESS[ I ] )) ; 
                __context__.SourceCodeLine = 519;
                RHNETDEVICERX [ I ]  .UpdateValue ( TEMP  ) ; 
                } 
            
        __context__.SourceCodeLine = 509;
        } 
    
    
    }
    
/// <summary>
/// Sends the bridge a set-hallo-status command with status 1 for the slot's address, through
/// TXDATA. Slots without an address are skipped.
/// </summary>
private void SETDEVICEINIT ( SplusExecutionContext __context__, ushort DEVICE )
{
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 527;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ABUSADDRESS[ DEVICE ] != 255 ))  ) ) 
        { 
        __context__.SourceCodeLine = 528;
        ABUSBRIDGE_SENDSETHALLOSTATUS ( __context__, TEMP, (ushort)( ABUSADDRESS[ DEVICE ] ), (ushort)( 1 )) ; 
        __context__.SourceCodeLine = 530;
        TXDATA ( __context__, ref TEMP ) ; 
        } 
    
    
}

/// <summary>
/// Tells the slot output that its device is connected with hallo status 1; nothing is sent to the
/// bridge. The slot's current address is used, so an unassigned slot is told FF.
/// </summary>
private void SYNCDEVICE ( SplusExecutionContext __context__, ushort DEVICE )
{
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 537;
        ABUSBRIDGE_SENDDEVICECONNECTED ( __context__, TEMP, (ushort)( ABUSADDRESS[ DEVICE ] ), (ushort)( 1 )) ; 
        __context__.SourceCodeLine = 538;
    __context__.SourceCodeLine = 541;
    __context__.SourceCodeLine = 542;
        RHNETDEVICERX [ DEVICE ]  .UpdateValue ( TEMP  ) ; 
        }
    
/// <summary>
/// Asks the bridge for the slot's device status. A DS reply received on RX is handled by
/// ABUSBRIDGE_ONDEVICESTATUS, which updates the status arrays that SYNCDEVICES0 reads.
/// </summary>
private void CHECKSTATUS ( SplusExecutionContext __context__, ushort DEVICE )
{
    CrestronString TEMP;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 548;
    ABUSBRIDGE_SENDGETDEVICESTATUS ( __context__, TEMP, (ushort)( ABUSADDRESS[ DEVICE ] )) ; 
    __context__.SourceCodeLine = 550;
    TXDATA ( __context__, ref TEMP ) ; 
    
    
}

/// <summary>
/// Sync pass run from the wait callback. It repeats full sweeps of slots 1 to 32 while any sweep
/// did work, moving each online, addressed slot along TOSYNC. At 2 it sends a status query and
/// moves to 1. At 1, with the link-status value-2 bit set, it sends init or connect depending on
/// the hallo status, up to 10 tries. Any other state ends the slot at 0. Pauses between steps give
/// replies time to arrive and update the status arrays.
/// </summary>
private void SYNCDEVICES0 ( SplusExecutionContext __context__ )
{
    ushort I = 0;
    ushort RETRY = 0;
    ushort ISONLINE = 0;
    ushort __FN_FORSTART_VAL__1 = 0;
    ushort __FN_FOREND_VAL__1 = 0;
    int __FN_FORSTEP_VAL__1 = 0;
    __context__.SourceCodeLine = 560;
    RETRY = (ushort) ( 1 ) ; 
    __context__.SourceCodeLine = 561;
    // RETRY is cleared at the start of each sweep and set by any branch that sent something, so a
    // sweep in which every slot is done, offline or out of tries ends the loop.
    while ( Functions.TestForTrue  ( ( RETRY )  ) ) 
        { 
        __context__.SourceCodeLine = 562;
        RETRY = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 563;
        __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        __FN_FOREND_VAL__1 = (ushort)32;
        __FN_FORSTEP_VAL__1 = (int)1;
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 566;
            __context__.SourceCodeLine = 569;
                __context__.SourceCodeLine = 570;
                ISONLINE = (ushort) ( IsSignalDefined( RHNETDEVICERX[ I ] ) ) ; 
                __context__.SourceCodeLine = 573;
                // Slots without a defined output or address, and every slot while CONNECT is low,
                // keep their TOSYNC value and add no retry, so dropping CONNECT mid-pass lets the
                // loop finish.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( ISONLINE ) && Functions.TestForTrue( Functions.BoolToInt( ABUSADDRESS[ I ] != 255 ) ) && Functions.TestForTrue( CONNECT.Value ) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 576;
                    // First visit after RESYNCDEVICES or ABUSBRIDGE_ONDEVICEINFO. SYNCTRIES is
                    // reset so that each sync starts with a full 10 attempts.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TOSYNC[ I ] == 2 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 577;
                        TOSYNC [ I ]  = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 577;
                        SYNCTRIES [ I ]  = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 578;
                        RETRY = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 579;
                        CHECKSTATUS ( __context__, (ushort)( I )) ; 
                        __context__.SourceCodeLine = 580;
                        // Delay takes hundredths of a second, so this gives 0.1 s for the status
                        // reply to come back before the next slot is checked.
                        Functions.Delay ( (int)( 10 ) ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 583;
                        // Example: link status 2 or 3 sets the value-2 bit, so with TOSYNC 1 and 4
                        // tries used, the slot gets its fifth attempt. Link status 0 or 1, or all
                        // 10 tries used, falls to the else branch and ends the slot.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( ( ABUSDEVICESTATUS[ I ] & 2) ) && Functions.TestForTrue( Functions.BoolToInt( TOSYNC[ I ] == 1 ) ) && Functions.TestForTrue( Functions.BoolToInt( SYNCTRIES[ I ] < 10 ) ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 583;
                            SYNCTRIES [ I ]  = (ushort) ( SYNCTRIES[ I ] + 1 ) ; 
                            __context__.SourceCodeLine = 586;
                            // A hallo status with the value-2 bit set (2 or 3) leads to
                            // SETDEVICEINIT, which sends set-hallo-status 1, and the loop retries
                            // to see the result.
                            if ( Functions.TestForTrue  ( ( ABUSHALLOSTATUS[ I ] & 2 )  ) ) 
                                { 
                                __context__.SourceCodeLine = 587;
                                RETRY = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 588;
                                SETDEVICEINIT ( __context__, (ushort)( I )) ; 
                                __context__.SourceCodeLine = 589;
                                Functions.Delay ( (int)( 10 ) ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 592;
                                // A hallo status of exactly 1 leads to the slot output being told
                                // the device is connected, followed by a longer 1 s pause.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ABUSHALLOSTATUS[ I ] == 1 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 593;
                                    RETRY = (ushort) ( 1 ) ; 
                                    __context__.SourceCodeLine = 594;
                                    SYNCDEVICE ( __context__, (ushort)( I )) ; 
                                    __context__.SourceCodeLine = 595;
                                    Functions.Delay ( (int)( 100 ) ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 599;
                                    // Hallo status 0, or any value not handled above, ends the
                                    // slot's sync.
                                    TOSYNC [ I ]  = (ushort) ( 0 ) ; 
                                    }
                                
                                }
                            
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 604;
                            // Link-status bit clear, TOSYNC not 1, or tries exhausted: the slot is
                            // marked done.
                            TOSYNC [ I ]  = (ushort) ( 0 ) ; 
                            }
                        
                        }
                    
                    }
                
            __context__.SourceCodeLine = 563;
            }
        
        __context__.SourceCodeLine = 561;
        } 
    
    // Clearing the guard here lets the next SYNCDEVICES call schedule a new pass.
    __context__.SourceCodeLine = 612;
    SYNCINGDEVICE = (ushort) ( 0 ) ; 
    __context__.SourceCodeLine = 613;
    SYNCING  .Value = (ushort) ( 0 ) ; 
    
    
    }
    
/// <summary>
/// Starts a sync pass unless one is already scheduled or running, with SYNCING high for the whole
/// pass. The work runs from a wait callback rather than inline, so the caller returns at once.
/// </summary>
private void SYNCDEVICES ( SplusExecutionContext __context__ )
{
    
    __context__.SourceCodeLine = 617;
    if ( Functions.TestForTrue  ( ( Functions.Not( SYNCINGDEVICE ))  ) ) 
        { 
        __context__.SourceCodeLine = 618;
        SYNCINGDEVICE = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 619;
        SYNCING  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 621;
        // CreateWait uses hundredths of a second, so the pass starts 0.1 s later.
        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_0__" , 10 , __SPLS_TMPVAR__WAITLABEL_0___Callback ) ; 
        } 
    
    
    }
    
/// <summary>
/// Full resync: requests the device-info list from the bridge, flags every slot for a status query,
/// then starts a pass. If a pass is already scheduled, SYNCDEVICES schedules nothing, and that pass
/// reads the new flags.
/// </summary>
private void RESYNCDEVICES ( SplusExecutionContext __context__ )
{
    ushort I = 0;
    ushort __FN_FORSTART_VAL__1 = 0;
    ushort __FN_FOREND_VAL__1 = 0;
    int __FN_FORSTEP_VAL__1 = 0;
    __context__.SourceCodeLine = 630;
    // Sent directly to TX. Any DIL records received are handled by ABUSBRIDGE_ONDEVICEINFO, which
    // assigns addresses by serial number.
    ABUSBRIDGE_SENDGETDEVICEINFOLIST ( __context__, TX ) ; 
    __context__.SourceCodeLine = 631;
    __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    __FN_FOREND_VAL__1 = (ushort)32;
    __FN_FORSTEP_VAL__1 = (int)1;
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 632;
        TOSYNC [ I ]  = (ushort) ( 2 ) ; 
        __context__.SourceCodeLine = 631;
        } 
    
    __context__.SourceCodeLine = 634;
    SYNCDEVICES ( __context__  ) ; 
    
    
    }
    
/// <summary>
/// Handles DC from the bus. A known address gets link status 2, which later satisfies the bit test
/// in SYNCDEVICES0. In every case a device-info request follows, so an unknown address can be
/// matched to a slot by serial number. HALLOSTATUS is not used here.
/// </summary>
private void ABUSBRIDGE_ONDEVICECONNECTED ( SplusExecutionContext __context__, ushort ADDR, ushort HALLOSTATUS )
{
    CrestronString TEMP;
    short DEVICE = 0;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 642;
    DEVICE = (short) ( GETDEVICEBYADDRESS( __context__ , (ushort)( ADDR ) ) ) ; 
    __context__.SourceCodeLine = 643;
    // DEVICE is -1 for an unknown address, so this test amounts to whether the address was found.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( DEVICE >= 0 ) ) && Functions.TestForTrue( Functions.BoolToInt( DEVICE <= 32 ) ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 644;
        ABUSDEVICESTATUS [ DEVICE ]  = (ushort) ( 2 ) ; 
        } 
    
    __context__.SourceCodeLine = 648;
    ABUSBRIDGE_SENDGETDEVICEINFO ( __context__, TEMP, (ushort)( ADDR )) ; 
    __context__.SourceCodeLine = 651;
    TXDATA ( __context__, ref TEMP ) ; 
    
    
}

/// <summary>
/// Handles DL. For a known address it sets link status 1 and forwards the lost message to that
/// slot's output; unknown addresses are ignored.
/// </summary>
private void ABUSBRIDGE_ONDEVICELOST ( SplusExecutionContext __context__, ushort ADDR )
{
    CrestronString TEMP;
    short DEVICE = 0;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 657;
    DEVICE = (short) ( GETDEVICEBYADDRESS( __context__ , (ushort)( ADDR ) ) ) ; 
    __context__.SourceCodeLine = 658;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( DEVICE >= 0 ) ) && Functions.TestForTrue( Functions.BoolToInt( DEVICE <= 32 ) ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 659;
        ABUSDEVICESTATUS [ DEVICE ]  = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 660;
        // ABUSBRIDGE_FORWARD reads ADDR and CMDINDEX from ABUSBRIDGE rather than from this
        // method's parameters, which hold the same frame's values.
        ABUSBRIDGE_FORWARD ( __context__ , ABUSBRIDGE, TEMP) ; 
        __context__.SourceCodeLine = 661;
        __context__.SourceCodeLine = 664;
            __context__.SourceCodeLine = 665;
            RHNETDEVICERX [ DEVICE ]  .UpdateValue ( TEMP  ) ; 
        } 
    
        
    }
    
/// <summary>
/// Handles HS. For a known slot it stores the status; status 1 triggers a device-info request,
/// while any other status is forwarded to the slot and ends its sync by setting TOSYNC to 0. An
/// unknown address also gets a device-info request, which can let ABUSBRIDGE_ONDEVICEINFO learn it.
/// </summary>
private void ABUSBRIDGE_ONHALLOSTATUS ( SplusExecutionContext __context__, ushort ADDR, ushort HALLOSTATUS )
{
    CrestronString TEMP;
    short DEVICE = 0;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 674;
    DEVICE = (short) ( GETDEVICEBYADDRESS( __context__ , (ushort)( ADDR ) ) ) ; 
    __context__.SourceCodeLine = 675;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( DEVICE >= 0 ) ) && Functions.TestForTrue( Functions.BoolToInt( DEVICE <= 32 ) ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 676;
        ABUSHALLOSTATUS [ DEVICE ]  = (ushort) ( HALLOSTATUS ) ; 
        __context__.SourceCodeLine = 677;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( HALLOSTATUS == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 683;
            ABUSBRIDGE_SENDGETDEVICEINFO ( __context__, TEMP, (ushort)( ADDR )) ; 
            __context__.SourceCodeLine = 684;
            TXDATA ( __context__, ref TEMP ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 687;
            ABUSBRIDGE_FORWARD ( __context__ , ABUSBRIDGE, TEMP) ; 
            __context__.SourceCodeLine = 688;
            __context__.SourceCodeLine = 691;
                __context__.SourceCodeLine = 692;
                RHNETDEVICERX [ DEVICE ]  .UpdateValue ( TEMP  ) ; 
            __context__.SourceCodeLine = 694;
            TOSYNC [ DEVICE ]  = (ushort) ( 0 ) ; 
            }
        
        } 
    
    else 
        {
        __context__.SourceCodeLine = 699;
        ABUSBRIDGE_SENDGETDEVICEINFO ( __context__, TEMP, (ushort)( ADDR )) ; 
        __context__.SourceCodeLine = 700;
        TXDATA ( __context__, ref TEMP ) ; 
        }
    
        
    }
    
/// <summary>
/// Handles SD by forwarding the single data value to the slot that owns ADDR. BLOCKID, FROM and
/// DATA are not read here, because ABUSBRIDGE_FORWARD takes them from ABUSBRIDGE.
/// </summary>
private void ABUSBRIDGE_ONSIMPLEDATA ( SplusExecutionContext __context__, ushort ADDR, ushort BLOCKID, ushort FROM, ushort DATA )
{
    CrestronString TEMP;
    short DEVICE = 0;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 707;
    DEVICE = (short) ( GETDEVICEBYADDRESS( __context__ , (ushort)( ADDR ) ) ) ; 
    __context__.SourceCodeLine = 708;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( DEVICE >= 0 ) ) && Functions.TestForTrue( Functions.BoolToInt( DEVICE <= 32 ) ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 709;
        ABUSBRIDGE_FORWARD ( __context__ , ABUSBRIDGE, TEMP) ; 
        __context__.SourceCodeLine = 710;
        __context__.SourceCodeLine = 713;
            __context__.SourceCodeLine = 714;
            RHNETDEVICERX [ DEVICE ]  .UpdateValue ( TEMP  ) ; 
        } 
    
        
    }
    
/// <summary>
/// Handles MD the same way as simple data, with ABUSBRIDGE_FORWARD writing all DATALENGTH bytes.
/// </summary>
private void ABUSBRIDGE_ONMULTIDATA ( SplusExecutionContext __context__, ushort ADDR, ushort BLOCKID, ushort FROM, ushort [] DATA, ushort LENGTH )
{
    CrestronString TEMP;
    short DEVICE = 0;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 722;
    DEVICE = (short) ( GETDEVICEBYADDRESS( __context__ , (ushort)( ADDR ) ) ) ; 
    __context__.SourceCodeLine = 723;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( DEVICE >= 0 ) ) && Functions.TestForTrue( Functions.BoolToInt( DEVICE <= 32 ) ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 724;
        ABUSBRIDGE_FORWARD ( __context__ , ABUSBRIDGE, TEMP) ; 
        __context__.SourceCodeLine = 725;
        __context__.SourceCodeLine = 728;
            __context__.SourceCodeLine = 729;
            RHNETDEVICERX [ DEVICE ]  .UpdateValue ( TEMP  ) ; 
        } 
    
        
    }
    
/// <summary>
/// Handles DS and each DSL record. For a known slot, both statuses are stored first so that
/// SYNCDEVICES0 sees them on its next check. A slot that is not being synced gets the status
/// forwarded, while a slot with TOSYNC set is told it is connected instead.
/// </summary>
private void ABUSBRIDGE_ONDEVICESTATUS ( SplusExecutionContext __context__, ushort ADDR, ushort DEVICESTATUS, ushort HALLOSTATUS )
{
    CrestronString TEMP;
    short DEVICE = 0;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 737;
    DEVICE = (short) ( GETDEVICEBYADDRESS( __context__ , (ushort)( ADDR ) ) ) ; 
    __context__.SourceCodeLine = 738;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( DEVICE >= 0 ) ) && Functions.TestForTrue( Functions.BoolToInt( DEVICE <= 32 ) ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 739;
        ABUSHALLOSTATUS [ DEVICE ]  = (ushort) ( HALLOSTATUS ) ; 
        __context__.SourceCodeLine = 740;
        ABUSDEVICESTATUS [ DEVICE ]  = (ushort) ( DEVICESTATUS ) ; 
        __context__.SourceCodeLine = 741;
        // TOSYNC 0 means the slot is not being synced, so the report goes straight to the slot.
        if ( Functions.TestForTrue  ( ( Functions.Not( TOSYNC[ DEVICE ] ))  ) ) 
            { 
            __context__.SourceCodeLine = 742;
            ABUSBRIDGE_FORWARD ( __context__ , ABUSBRIDGE, TEMP) ; 
            __context__.SourceCodeLine = 743;
            __context__.SourceCodeLine = 746;
                __context__.SourceCodeLine = 747;
                RHNETDEVICERX [ DEVICE ]  .UpdateValue ( TEMP  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 751;
            // During sync, the slot output is told "connected" with status 1 rather than receiving
            // the raw status.
            SYNCDEVICE ( __context__, (ushort)( DEVICE )) ; 
            }
        
        } 
    
        
    }
    
/// <summary>
/// Handles DI and each DIL record by looking for the first slot with a defined output whose
/// SERIALNUMBER parameter equals the reported serial. On a match it assigns ADDR to that slot,
/// flags it for a status query and tells the slot it is connected. DIAGNOSTICS shows the serial
/// with the slot number, or the bare serial when no slot matches.
/// </summary>
private void ABUSBRIDGE_ONDEVICEINFO ( SplusExecutionContext __context__, ushort ADDR, CrestronString PSERIALNUMBER )
{
    ushort FOUND = 0;
    ushort I = 0;
    ushort __FN_FORSTART_VAL__1 = 0;
    ushort __FN_FOREND_VAL__1 = 0;
    int __FN_FORSTEP_VAL__1 = 0;
    __context__.SourceCodeLine = 760;
    FOUND = (ushort) ( 0 ) ; 
    __context__.SourceCodeLine = 761;
    __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    __FN_FOREND_VAL__1 = (ushort)32;
    __FN_FORSTEP_VAL__1 = (int)1;
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 763;
        __context__.SourceCodeLine = 769;
            __context__.SourceCodeLine = 770;
            // The comparison is an exact string match, and the loop stops at the first hit, so a
            // serial entered in several parameters resolves to the lowest slot.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( IsSignalDefined( RHNETDEVICERX[ I ] ) ) && Functions.TestForTrue( Functions.BoolToInt( (CrestronString)SERIALNUMBER[ I ] == PSERIALNUMBER ) ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 771;
                FOUND = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 772;
                break ; 
                } 
            
        __context__.SourceCodeLine = 761;
        } 
    
    __context__.SourceCodeLine = 777;
    if ( Functions.TestForTrue  ( ( FOUND)  ) ) 
        { 
        __context__.SourceCodeLine = 780;
        SETDEVICEADDRESS ( __context__, (ushort)( I ), (ushort)( ADDR )) ; 
        __context__.SourceCodeLine = 783;
        // This only sets the flag; a sync pass that reads TOSYNC afterwards sends the status
        // query.
        TOSYNC [ I ]  = (ushort) ( 2 ) ; 
        __context__.SourceCodeLine = 786;
        SYNCDEVICE ( __context__, (ushort)( I )) ; 
        __context__.SourceCodeLine = 788;
        // Example: serial text S matched to slot 4 gives S->[4].
        DIAGNOSTICS  .UpdateValue ( PSERIALNUMBER + "->[" + Functions.ItoA( (int)( I ) ) + "]"  ) ; 
        } 
    
    else 
        {
        __context__.SourceCodeLine = 790;
        DIAGNOSTICS  .UpdateValue ( PSERIALNUMBER  ) ; 
        }
    
    
    }
    
/// <summary>
/// Sets RHNETOK high only when the decoded condition is 0, the first character of the bus-condition
/// table. Any other value, including 4 for an unrecognized character, sets it low.
/// </summary>
private void ABUSBRIDGE_ONBUSCONDITION ( SplusExecutionContext __context__, ushort CONDITION )
{
    ushort STATUS = 0;
    __context__.SourceCodeLine = 797;
    STATUS = (ushort) ( Functions.BoolToInt( CONDITION == 0 ) ) ; 
    __context__.SourceCodeLine = 799;
    __context__.SourceCodeLine = 804;
        __context__.SourceCodeLine = 805;
        // Writes only on change, which avoids repeated output events for the same condition.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( !( RHNETOK  .Value  == STATUS ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 806;
            RHNETOK  .Value = (ushort) ( STATUS ) ; 
            } 
    
    
    }
    
/// <summary>
/// Sends arbitration mode 2 while ENABLELEARNING is high and 0 otherwise, through TXDATA, so
/// nothing goes out while disconnected.
/// </summary>
private void SENDADDRESSARBITRATION ( SplusExecutionContext __context__ )
{
    CrestronString TEMP;
    ushort ARBITRATION = 0;
    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );

    
    __context__.SourceCodeLine = 819;
    if ( Functions.TestForTrue  ( ( ENABLELEARNING  .Value)  ) ) 
        { 
        __context__.SourceCodeLine = 820;
        ARBITRATION = (ushort) ( 2 ) ; 
        } 
    
    else 
        {
        __context__.SourceCodeLine = 822;
        ARBITRATION = (ushort) ( 0 ) ; 
        }
    
    __context__.SourceCodeLine = 824;
    ABUSBRIDGE_SENDSETADDRESSARBITRATION ( __context__, TEMP, (ushort)( ARBITRATION )) ; 
    __context__.SourceCodeLine = 826;
    TXDATA ( __context__, ref TEMP ) ; 
    
    
}

/// <summary>
/// Maps a command word to the code used by the parser and ABUSBRIDGE_FORWARD: DC 21, DP 22, DL 23,
/// DS 24, DI 25, HS 26, SD 27, MD 28, DIL 29, DSL 30 and BC 31. Anything else gives 0, which no
/// dispatch case handles.
/// </summary>
private ushort ABUSBRIDGE_READCOMMAND ( SplusExecutionContext __context__, CrestronString CMD )
{
    ushort RESULT = 0;

    
    __context__.SourceCodeLine = 838;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CMD == "DC" ))  ) ) 
        { 
        __context__.SourceCodeLine = 839;
        RESULT = (ushort) ( 21 ) ; 
        } 
    
    else 
        {
        __context__.SourceCodeLine = 840;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CMD == "DP" ))  ) ) 
            { 
            __context__.SourceCodeLine = 841;
            RESULT = (ushort) ( 22 ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 842;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CMD == "DL" ))  ) ) 
                { 
                __context__.SourceCodeLine = 843;
                RESULT = (ushort) ( 23 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 844;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CMD == "DS" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 845;
                    RESULT = (ushort) ( 24 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 846;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CMD == "DI" ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 847;
                        RESULT = (ushort) ( 25 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 848;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CMD == "HS" ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 849;
                            RESULT = (ushort) ( 26 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 850;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CMD == "SD" ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 851;
                                RESULT = (ushort) ( 27 ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 852;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CMD == "MD" ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 853;
                                    RESULT = (ushort) ( 28 ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 854;
                                    // The two list codes are out of sequence: DSL maps to 30 and
                                    // DIL to 29, matching the cases tested in the ';' and field
                                    // branches of the parser.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CMD == "DSL" ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 855;
                                        RESULT = (ushort) ( 30 ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 856;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CMD == "DIL" ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 857;
                                            RESULT = (ushort) ( 29 ) ; 
                                            } 
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 858;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CMD == "BC" ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 859;
                                                RESULT = (ushort) ( 31 ) ; 
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 861;
                                                RESULT = (ushort) ( 0 ) ; 
                                                }
                                            
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
        
        }
    
    
    __context__.SourceCodeLine = 863;
    return (ushort)( RESULT ) ;
    
}

/// <summary>
/// Finds character C in ABUSBRIDGE_LINK_STATUSES and returns its position minus one, a value from 0
/// to 3; an unknown character returns 4. Example: the third table character decodes to 2.
/// </summary>
private ushort ABUSBRIDGE_RXDEVICESTATUS ( SplusExecutionContext __context__, ushort C )
{
    ushort RESULT = 0;
    ushort I = 0;
    ushort S = 0;
    ushort __FN_FORSTART_VAL__1 = 0;
    ushort __FN_FOREND_VAL__1 = 0;
    int __FN_FORSTEP_VAL__1 = 0;

    
    __context__.SourceCodeLine = 868;
    RESULT = (ushort) ( 4 ) ; 
    __context__.SourceCodeLine = 869;
    __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    __FN_FOREND_VAL__1 = (ushort)4;
    __FN_FORSTEP_VAL__1 = (int)1;
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 870;
        S = (ushort) ( Byte( ABUSBRIDGE_LINK_STATUSES , (int)( I ) ) ) ; 
        __context__.SourceCodeLine = 871;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == C ))  ) ) 
            { 
            __context__.SourceCodeLine = 872;
            RESULT = (ushort) ( (I - 1) ) ; 
            __context__.SourceCodeLine = 873;
            break ; 
            } 
        
        __context__.SourceCodeLine = 869;
        } 
    
    __context__.SourceCodeLine = 876;
    return (ushort)( RESULT ) ;
    
}

/// <summary>
/// Same lookup against ABUSBRIDGE_HALLO_STATUSES. The second character gives 1, the value that
/// SYNCDEVICES0 and ABUSBRIDGE_ONHALLOSTATUS treat specially.
/// </summary>
private ushort ABUSBRIDGE_RXHALLOSTATUS ( SplusExecutionContext __context__, ushort C )
{
    ushort RESULT = 0;
    ushort I = 0;
    ushort S = 0;
    ushort __FN_FORSTART_VAL__1 = 0;
    ushort __FN_FOREND_VAL__1 = 0;
    int __FN_FORSTEP_VAL__1 = 0;

    
    __context__.SourceCodeLine = 882;
    RESULT = (ushort) ( 4 ) ; 
    __context__.SourceCodeLine = 883;
    __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    __FN_FOREND_VAL__1 = (ushort)4;
    __FN_FORSTEP_VAL__1 = (int)1;
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 884;
        S = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( I ) ) ) ; 
        __context__.SourceCodeLine = 885;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == C ))  ) ) 
            { 
            __context__.SourceCodeLine = 886;
            RESULT = (ushort) ( (I - 1) ) ; 
            __context__.SourceCodeLine = 887;
            break ; 
            } 
        
        __context__.SourceCodeLine = 883;
        } 
    
    __context__.SourceCodeLine = 890;
    return (ushort)( RESULT ) ;
    
}

/// <summary>
/// Same lookup against the bus-condition table. Unknown characters return 4, which
/// ABUSBRIDGE_ONBUSCONDITION treats as not OK.
/// </summary>
private ushort ABUSBRIDGE_RXBUSCONDITION ( SplusExecutionContext __context__, ushort C )
{
    ushort RESULT = 0;
    ushort I = 0;
    ushort S = 0;
    ushort __FN_FORSTART_VAL__1 = 0;
    ushort __FN_FOREND_VAL__1 = 0;
    int __FN_FORSTEP_VAL__1 = 0;

    
    __context__.SourceCodeLine = 895;
    RESULT = (ushort) ( 4 ) ; 
    __context__.SourceCodeLine = 896;
    __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    __FN_FOREND_VAL__1 = (ushort)4;
    __FN_FORSTEP_VAL__1 = (int)1;
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 897;
        S = (ushort) ( Byte( ABUSBRIDGE_BUS_CONDITIONS , (int)( I ) ) ) ; 
        __context__.SourceCodeLine = 898;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == C ))  ) ) 
            { 
            __context__.SourceCodeLine = 899;
            RESULT = (ushort) ( (I - 1) ) ; 
            __context__.SourceCodeLine = 900;
            break ; 
            } 
        
        __context__.SourceCodeLine = 896;
        } 
    
    __context__.SourceCodeLine = 903;
    return (ushort)( RESULT ) ;
    
}

/// <summary>
/// Builds a byte from two hex digits across two calls. At INDEX 0 the digit is shifted into the
/// high nibble; at a later index the digit is ORed into the low bits. Example: '0' then 'A' gives
/// 0, then 0 | 10 = 10.
/// </summary>
private ushort ABUSBRIDGE_RXBYTE ( SplusExecutionContext __context__, ushort B, ushort C, ushort INDEX )
{
    ushort RESULT = 0;

    
    __context__.SourceCodeLine = 910;
    if ( Functions.TestForTrue  ( ( Functions.Not( INDEX ))  ) ) 
        { 
        __context__.SourceCodeLine = 911;
        RESULT = (ushort) ( (ABUSBRIDGE_HEXHALFBYTEDECODE( __context__ , (ushort)( C )) << 4) ) ; 
        } 
    
    else 
        {
        __context__.SourceCodeLine = 913;
        RESULT = (ushort) ( (B | ABUSBRIDGE_HEXHALFBYTEDECODE( __context__ , (ushort)( C ))) ) ; 
        }
    
    __context__.SourceCodeLine = 915;
    return (ushort)( RESULT ) ;
    
}

/// <summary>
/// Accumulates a decimal field one digit at a time. INDEX 0 starts from 0; each later digit first
/// multiplies the running value by 10. Example: '1' then '2' gives 1, then 10 + 2 = 12.
/// </summary>
private ushort ABUSBRIDGE_RXUINT16 ( SplusExecutionContext __context__, ushort I , ushort C, ushort INDEX )
{
    ushort RESULT = 0;

    
    __context__.SourceCodeLine = 920;
    if ( Functions.TestForTrue  ( ( Functions.Not( INDEX ))  ) ) 
        { 
        __context__.SourceCodeLine = 921;
        RESULT = (ushort) ( 0 ) ; 
        } 
    
    else 
        {
        __context__.SourceCodeLine = 923;
        RESULT = (ushort) ( (I * 10) ) ; 
        }
    
    __context__.SourceCodeLine = 925;
    RESULT = (ushort) ( (RESULT + (C - 48)) ) ; 
    __context__.SourceCodeLine = 926;
    return (ushort)( RESULT ) ;
    
}

/// <summary>
/// Stores hex text into DATA at two digits per byte. Character INDEX goes to byte INDEX / 2 + 1,
/// with even indexes setting the high nibble and odd ones ORing in the low nibble. Example: '1',
/// 'F', '2', '0' give DATA[1] = 0x1F and DATA[2] = 0x20.
/// </summary>
private ushort ABUSBRIDGE_RXDATA ( SplusExecutionContext __context__, ushort [] DATA, ushort DATALENGTH, ushort C, ushort INDEX )
{
    ushort P = 0;
    ushort RESULT = 0;

    
    __context__.SourceCodeLine = 932;
    P = (ushort) ( (INDEX / 2) ) ; 
    __context__.SourceCodeLine = 933;
    // Bytes past the 27th, that is characters from index 54 on, are not stored.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( P < 27 ))  ) ) 
        { 
        __context__.SourceCodeLine = 934;
        if ( Functions.TestForTrue  ( ( Functions.Not( Mod( INDEX , 2 ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 935;
            DATA[ (P + 1) ]  = (ushort) ( (ABUSBRIDGE_HEXHALFBYTEDECODE( __context__ , (ushort)( C )) << 4) ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 937;
            DATA[ (P + 1) ]  = (ushort) ( (DATA[ (P + 1) ] | ABUSBRIDGE_HEXHALFBYTEDECODE( __context__ , (ushort)( C ))) ) ; 
            }
        
        }
    
    __context__.SourceCodeLine = 940;
    // The return value is the 1-based byte position just written; the caller computes DATALENGTH
    // itself and does not use it.
    RESULT = (ushort) ( (P + 1) ) ; 
    __context__.SourceCodeLine = 942;
    return (ushort)( RESULT ) ;
    
}

/// <summary>
/// Builds a text field character by character, restarting the string on the field's first
/// character.
/// </summary>
private void ABUSBRIDGE_RXSTRING ( SplusExecutionContext __context__, CrestronString DATA , ushort C, ushort INDEX )
{

    
    __context__.SourceCodeLine = 946;
    if ( Functions.TestForTrue  ( ( Functions.Not( INDEX ))  ) ) 
        { 
        __context__.SourceCodeLine = 947;
        DATA  .UpdateValue ( ""  ) ; 
        } 
    
    __context__.SourceCodeLine = 949;
    DATA  .UpdateValue ( DATA + Functions.Chr (  (int) ( C ) )  ) ; 
    
    
}

/// <summary>
/// Parser state machine fed one character at a time. POS is 1 in the command part after '{', 2
/// inside the brackets and 3 after ']'; UNIT counts fields and INDEX counts characters within a
/// field. Example for {HS,[0A,x,]}: 'H' and 'S' build CMD, ',' decodes it to 26, '[' moves to POS
/// 2, '0' and 'A' build ADDR 10, ',' moves to UNIT 1, x sets HALLOSTATUS, ']' sets POS 3, and '}'
/// calls ABUSBRIDGE_ONHALLOSTATUS.
/// </summary>
private void ABUSBRIDGE_RXDATABYTE ( SplusExecutionContext __context__, ABUSBRIDGE_T ABUSBRIDGE , ushort C )
{

    
    __context__.SourceCodeLine = 957;
    switch ((int)C)
    
        { 
        // A '{' always starts a new frame, discarding any partial one.
        case 123:
            
            {
            __context__.SourceCodeLine = 959;
            ABUSBRIDGE . INDEX = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 960;
            ABUSBRIDGE . UNIT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 961;
            ABUSBRIDGE . RECORD = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 962;
            ABUSBRIDGE . POS = (ushort) ( 1 ) ; 
            break ; 
            }
            
        // '[' resets the field counters for the bracket part. POS advances only from 1, so a '['
        // at another stage does not change the stage.
        case 91:
            
            {
            __context__.SourceCodeLine = 965;
            ABUSBRIDGE . INDEX = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 966;
            ABUSBRIDGE . UNIT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 967;
            ABUSBRIDGE . RECORD = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 968;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ABUSBRIDGE . POS == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 968;
                ABUSBRIDGE . POS = (ushort) ( 2 ) ; 
                } 
            
            break ; 
            }
            
        // ']' closes the field part, and '}' dispatches only after it.
        case 93:
            
            {
            __context__.SourceCodeLine = 971;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ABUSBRIDGE . POS == 2 ))  ) ) 
                { 
                __context__.SourceCodeLine = 971;
                ABUSBRIDGE . POS = (ushort) ( 3 ) ; 
                } 
            
            break ; 
            }
            
        // List codes 29 and 30 have no case here; their records are dispatched at each ';'.
        case 125:
            
            {
            __context__.SourceCodeLine = 975;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ABUSBRIDGE . POS == 3 ))  ) ) 
                { 
                __context__.SourceCodeLine = 976;
                switch ((int)ABUSBRIDGE . CMDINDEX)
                
                    { 
                    case 21:
                        
                        {
                        __context__.SourceCodeLine = 978;
                        ABUSBRIDGE_ONDEVICECONNECTED (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( ABUSBRIDGE.HALLOSTATUS )) ; 
                        break ; 
                        }
                        
                    case 23:
                        
                        {
                        __context__.SourceCodeLine = 981;
                        ABUSBRIDGE_ONDEVICELOST (  __context__ , (ushort)( ABUSBRIDGE.ADDR )) ; 
                        break ; 
                        }
                        
                    case 26:
                        
                        {
                        __context__.SourceCodeLine = 984;
                        ABUSBRIDGE_ONHALLOSTATUS (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( ABUSBRIDGE.HALLOSTATUS )) ; 
                        break ; 
                        }
                        
                    case 27:
                        
                        {
                        __context__.SourceCodeLine = 987;
                        ABUSBRIDGE_ONSIMPLEDATA (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( ABUSBRIDGE.BLOCKID ), (ushort)( ABUSBRIDGE.FROM ), (ushort)( ABUSBRIDGE.DATA[ 1 ] )) ; 
                        break ; 
                        }
                        
                    case 28:
                        
                        {
                        __context__.SourceCodeLine = 990;
                        ABUSBRIDGE_ONMULTIDATA (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( ABUSBRIDGE.BLOCKID ), (ushort)( ABUSBRIDGE.FROM ), ABUSBRIDGE.DATA ,(ushort)( ABUSBRIDGE.DATALENGTH )) ; 
                        break ; 
                        }
                        
                    case 24:
                        
                        {
                        __context__.SourceCodeLine = 993;
                        ABUSBRIDGE_ONDEVICESTATUS (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( ABUSBRIDGE.DEVICESTATUS ), (ushort)( ABUSBRIDGE.HALLOSTATUS )) ; 
                        break ; 
                        }
                        
                    case 25:
                        
                        {
                        __context__.SourceCodeLine = 996;
                        ABUSBRIDGE_ONDEVICEINFO (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), ABUSBRIDGE.SERIALNUMBER) ; 
                        break ; 
                        }
                        
                    case 31:
                        
                        {
                        __context__.SourceCodeLine = 999;
                        ABUSBRIDGE_ONBUSCONDITION (  __context__ , (ushort)( ABUSBRIDGE.BUSCONDITION )) ; 
                        break ; 
                        }
                        
                    
                    } 
                
                } 
            
            break ; 
            }
            
        // ',' ends a field. In the command part, the first comma turns the collected CMD into
        // CMDINDEX. In every position, the next field then starts at INDEX 0.
        case 44:
            
            {
            __context__.SourceCodeLine = 1005;
            switch ((int)ABUSBRIDGE . POS)
            
                { 
                case 1:
                    
                    {
                    __context__.SourceCodeLine = 1007;
                    switch ((int)ABUSBRIDGE . UNIT)
                    
                        { 
                        case 0:
                            
                            {
                            __context__.SourceCodeLine = 1009;
                            ABUSBRIDGE . CMDINDEX = (ushort) ( ABUSBRIDGE_READCOMMAND( __context__ , ABUSBRIDGE.CMD) ) ; 
                            break ; 
                            }
                            
                        
                        } 
                    
                    break ; 
                    }
                    
                case 2:
                    
                    {
                    break ; 
                    }
                    
                
                } 
            
            __context__.SourceCodeLine = 1016;
            ABUSBRIDGE . INDEX = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1017;
            ABUSBRIDGE . UNIT = (ushort) ( (ABUSBRIDGE . UNIT + 1) ) ; 
            break ; 
            }
            
        // ';' ends one record of a list reply. The record is dispatched with the fields decoded so
        // far, then UNIT and INDEX restart, so the next record overwrites ADDR and the status
        // fields.
        case 59:
            
            {
            __context__.SourceCodeLine = 1020;
            switch ((int)ABUSBRIDGE . POS)
            
                { 
                case 2:
                    
                    {
                    __context__.SourceCodeLine = 1022;
                    switch ((int)ABUSBRIDGE . CMDINDEX)
                    
                        { 
                        case 30:
                            
                            {
                            __context__.SourceCodeLine = 1024;
                            ABUSBRIDGE_ONDEVICESTATUS (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( ABUSBRIDGE.DEVICESTATUS ), (ushort)( ABUSBRIDGE.HALLOSTATUS )) ; 
                            break ; 
                            }
                            
                        case 29:
                            
                            {
                            __context__.SourceCodeLine = 1027;
                            ABUSBRIDGE_ONDEVICEINFO (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), ABUSBRIDGE.SERIALNUMBER) ; 
                            break ; 
                            }
                            
                        
                        } 
                    
                    break ; 
                    }
                    
                
                } 
            
            __context__.SourceCodeLine = 1032;
            ABUSBRIDGE . INDEX = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1033;
            ABUSBRIDGE . UNIT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1034;
            ABUSBRIDGE . RECORD = (ushort) ( (ABUSBRIDGE . RECORD + 1) ) ; 
            break ; 
            }
            
        // Any other character belongs to the current field and is routed by POS, CMDINDEX and
        // UNIT. INDEX is advanced afterwards so that the field decoders know which character they
        // are handling.
        default:
            
            {
            __context__.SourceCodeLine = 1038;
            switch ((int)ABUSBRIDGE . POS)
            
                { 
                case 1:
                    
                    {
                    __context__.SourceCodeLine = 1040;
                    switch ((int)ABUSBRIDGE . UNIT)
                    
                        { 
                        case 0:
                            
                            {
                            __context__.SourceCodeLine = 1042;
                            // On the field's first character CMD is cleared. Characters are
                            // appended while INDEX is at most 4, so up to five characters are
                            // kept.
                            if ( Functions.TestForTrue  ( ( Functions.Not( ABUSBRIDGE . INDEX ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1043;
                                ABUSBRIDGE . CMD  .UpdateValue ( ""  ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 1045;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ABUSBRIDGE . INDEX <= 4 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1047;
                                ABUSBRIDGE . CMD  .UpdateValue ( ABUSBRIDGE . CMD + Functions.Chr (  (int) ( C ) )  ) ; 
                                } 
                            
                            break ; 
                            }
                            
                        
                        } 
                    
                    break ; 
                    }
                    
                case 2:
                    
                    {
                    __context__.SourceCodeLine = 1054;
                    // DC, DL and HS: field 0 is the hex address and field 1 the hallo status
                    // character.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE . CMDINDEX == 21 ) ) || Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE . CMDINDEX == 23 ) ) ) ) || Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE . CMDINDEX == 26 ) ) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1060;
                        switch ((int)ABUSBRIDGE . UNIT)
                        
                            { 
                            case 0:
                                
                                {
                                __context__.SourceCodeLine = 1062;
                                ABUSBRIDGE . ADDR = (ushort) ( ABUSBRIDGE_RXBYTE( __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX ) ) ) ; 
                                break ; 
                                }
                                
                            case 1:
                                
                                {
                                __context__.SourceCodeLine = 1065;
                                // Each character of this field is looked up and overwrites the
                                // previous result, so only the final character counts.
                                ABUSBRIDGE . HALLOSTATUS = (ushort) ( ABUSBRIDGE_RXHALLOSTATUS( __context__ , (ushort)( C )) ) ; 
                                break ; 
                                }
                                
                            
                            } 
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 1069;
                        // SD and MD: hex address, decimal block ID, decimal start, then hex data.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE . CMDINDEX == 27 ) ) || Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE . CMDINDEX == 28 ) ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1074;
                            switch ((int)ABUSBRIDGE . UNIT)
                            
                                { 
                                case 0:
                                    
                                    {
                                    __context__.SourceCodeLine = 1076;
                                    ABUSBRIDGE . ADDR = (ushort) ( ABUSBRIDGE_RXBYTE( __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX ) ) ) ; 
                                    break ; 
                                    }
                                    
                                case 1:
                                    
                                    {
                                    __context__.SourceCodeLine = 1079;
                                    ABUSBRIDGE . BLOCKID = (ushort) ( ABUSBRIDGE_RXUINT16( __context__ , (ushort)( ABUSBRIDGE.BLOCKID ), (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX ) ) ) ; 
                                    break ; 
                                    }
                                    
                                case 2:
                                    
                                    {
                                    __context__.SourceCodeLine = 1082;
                                    ABUSBRIDGE . FROM = (ushort) ( ABUSBRIDGE_RXUINT16( __context__ , (ushort)( ABUSBRIDGE.FROM ), (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX ) ) ) ; 
                                    break ; 
                                    }
                                    
                                case 3:
                                    
                                    {
                                    __context__.SourceCodeLine = 1085;
                                    ABUSBRIDGE_RXDATA ( __context__ , ABUSBRIDGE.DATA, (ushort)( ABUSBRIDGE.DATALENGTH ), (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX )) ; 
                                    __context__.SourceCodeLine = 1086;
                                    // DATALENGTH follows the characters seen. After 4 data
                                    // characters INDEX is 3, and DATALENGTH is 3 / 2 + 1 = 2.
                                    ABUSBRIDGE . DATALENGTH = (ushort) ( ((ABUSBRIDGE . INDEX / 2) + 1) ) ; 
                                    break ; 
                                    }
                                    
                                
                                } 
                            
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1090;
                            // DS and DSL records: hex address, link status character, hallo status
                            // character.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE . CMDINDEX == 24 ) ) || Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE . CMDINDEX == 30 ) ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1094;
                                switch ((int)ABUSBRIDGE . UNIT)
                                
                                    { 
                                    case 0:
                                        
                                        {
                                        __context__.SourceCodeLine = 1096;
                                        ABUSBRIDGE . ADDR = (ushort) ( ABUSBRIDGE_RXBYTE( __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX ) ) ) ; 
                                        break ; 
                                        }
                                        
                                    case 1:
                                        
                                        {
                                        __context__.SourceCodeLine = 1099;
                                        ABUSBRIDGE . DEVICESTATUS = (ushort) ( ABUSBRIDGE_RXDEVICESTATUS( __context__ , (ushort)( C )) ) ; 
                                        break ; 
                                        }
                                        
                                    case 2:
                                        
                                        {
                                        __context__.SourceCodeLine = 1102;
                                        ABUSBRIDGE . HALLOSTATUS = (ushort) ( ABUSBRIDGE_RXHALLOSTATUS( __context__ , (ushort)( C )) ) ; 
                                        break ; 
                                        }
                                        
                                    
                                    } 
                                
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1106;
                                // DI and DIL records: field 0 is the hex address and field 6 the
                                // serial number; fields 1 to 5 are skipped.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE . CMDINDEX == 25 ) ) || Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE . CMDINDEX == 29 ) ) ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1110;
                                    switch ((int)ABUSBRIDGE . UNIT)
                                    
                                        { 
                                        case 0:
                                            
                                            {
                                            __context__.SourceCodeLine = 1112;
                                            ABUSBRIDGE . ADDR = (ushort) ( ABUSBRIDGE_RXBYTE( __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX ) ) ) ; 
                                            break ; 
                                            }
                                            
                                        case 6:
                                            
                                            {
                                            __context__.SourceCodeLine = 1115;
                                            ABUSBRIDGE_RXSTRING ( __context__ , ABUSBRIDGE.SERIALNUMBER, (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX )) ; 
                                            break ; 
                                            }
                                            
                                        
                                        } 
                                    
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 1121;
                                    // BC: the only field is the bus-condition character.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ABUSBRIDGE . CMDINDEX == 31 ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1124;
                                        switch ((int)ABUSBRIDGE . UNIT)
                                        
                                            { 
                                            case 0:
                                                
                                                {
                                                __context__.SourceCodeLine = 1126;
                                                ABUSBRIDGE . BUSCONDITION = (ushort) ( ABUSBRIDGE_RXBUSCONDITION( __context__ , (ushort)( C )) ) ; 
                                                break ; 
                                                }
                                                
                                            
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    break ; 
                    }
                    
                
                } 
            
            __context__.SourceCodeLine = 1132;
            // Incremented even for ignored characters, so positions stay aligned with the field's
            // text.
            ABUSBRIDGE . INDEX = (ushort) ( (ABUSBRIDGE . INDEX + 1) ) ; 
            break ; 
            }
            
        
        } 
    
    
}

/// <summary>
/// Feeds each character of DATA, from position 1 to its length, to ABUSBRIDGE_RXDATABYTE in order.
/// An empty string does nothing.
/// </summary>
private void ABUSBRIDGE_RX ( SplusExecutionContext __context__, ABUSBRIDGE_T ABUSBRIDGE , CrestronString DATA )
{
    ushort I = 0;
    ushort B = 0;
    ushort __FN_FORSTART_VAL__1 = 0;
    ushort __FN_FOREND_VAL__1 = 0;
    int __FN_FORSTEP_VAL__1 = 0;

    
    __context__.SourceCodeLine = 1143;
    __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    __FN_FOREND_VAL__1 = (ushort)Functions.Length( DATA );
    __FN_FORSTEP_VAL__1 = (int)1;
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 1144;
        B = (ushort) ( Byte( DATA , (int)( I ) ) ) ; 
        __context__.SourceCodeLine = 1145;
        ABUSBRIDGE_RXDATABYTE ( __context__ , ABUSBRIDGE, (ushort)( B )) ; 
        __context__.SourceCodeLine = 1143;
        } 
    
    
}

}

}
