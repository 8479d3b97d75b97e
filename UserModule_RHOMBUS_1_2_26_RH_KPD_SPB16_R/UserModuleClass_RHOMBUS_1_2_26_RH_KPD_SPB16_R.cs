/*
 * Drives one bus device through a bridge that speaks a bracketed text protocol, where frames such
 * as {CMD,[field,field,]} go out on TX and come back on RX. Incoming text is cut into frames at
 * each closing brace and fed one character at a time to a parser whose state lives in the shared
 * ABUSBRIDGE record. Each completed frame goes to an ABUSBRIDGE_ON* handler, which updates
 * ADDRESS, HALLO, CONNECTED, DIN and the temperature outputs. A reported hallo status of 1 makes
 * the module send an SHS frame with status 3. A later status with bit 2 set pushes the full DOUT
 * and LED state through SYNCDEVICE and then raises CONNECTED. DOUT changes are written at once,
 * while LED changes are batched into ranges of up to eight channels and flushed by a short wait.
 */
using System;
using System.Collections.Generic;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO; 
using SSMono = Crestron.SimplSharpHelperInterface.SSMono;

namespace UserModule_RHOMBUS_1_2_26_RH_KPD_SPB16_R
{
    /// <summary>
    /// Each instance owns its signals, one parser state record and the LED batching contexts.
    /// Handlers run from signal events and waits and share these fields. RXLOCK keeps frame parsing
    /// from being re-entered.
    /// </summary>
    public class UserModuleClass_RHOMBUS_1_2_26_RH_KPD_SPB16_R : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Code tables of single characters. A status number n is sent as the character at 1-based
        /// position n+1, and a received character maps back to its 0-based position.
        /// ABUSBRIDGE_CONSTINIT fills all three tables.
        /// </summary>
        CrestronString ABUSBRIDGE_LINK_STATUSES;
        /// <summary>
        /// Four hallo codes. HALLOSTATUS 1 maps to the second character, and 3 (the value SETACTIVE
        /// sends) maps to the fourth.
        /// </summary>
        CrestronString ABUSBRIDGE_HALLO_STATUSES;
        /// <summary>
        /// Three bus condition codes, decoded by ABUSBRIDGE_RXBUSCONDITION.
        /// </summary>
        CrestronString ABUSBRIDGE_BUS_CONDITIONS;
        /// <summary>
        /// Parser state shared by every received frame. POS tracks where the parser is: 1 before
        /// '[', 2 inside the brackets, 3 after ']'. UNIT counts comma-separated fields, INDEX
        /// counts characters within the current field and RECORD counts ';'-separated records.
        /// Decoded fields stay here until a later frame overwrites them, so a field that arrives
        /// empty keeps the earlier value.
        /// </summary>
        ABUSBRIDGE_T ABUSBRIDGE;
        /// <summary>
        /// Set while RX_OnChange_1 drains frames, so an RX event that arrives during that work
        /// returns at once. The loop that is already running then picks the newer data out of the
        /// same RX buffer.
        /// </summary>
        ushort RXLOCK = 0;
        Crestron.Logos.SplusObjects.DigitalInput IDENTIFY;
        const uint IDENTIFY__DigitalInput__ = 0;
        Crestron.Logos.SplusObjects.DigitalOutput CONNECTED;
        const uint CONNECTED__DigitalOutput__ = 0;
        /// <summary>
        /// Eight digital inputs, indexed from 1. Channel n is mirrored to block 3 of the device at
        /// byte offset (n-1)*2.
        /// </summary>
        InOutArray<DigitalInput> DOUT;
        /// <summary>
        /// Sixteen digital outputs fed from the even byte offsets of block 2: offset 2k sets
        /// DIN[k+1].
        /// </summary>
        InOutArray<DigitalOutput> DIN;
        const uint DOUT__DigitalInput__ = 1;
        const uint DIN__DigitalOutput__ = 1;
        Crestron.Logos.SplusObjects.BufferInput RX;
        const uint RX__AnalogSerialInput__ = 0;
        Crestron.Logos.SplusObjects.StringOutput TX;
        const uint TX__AnalogSerialOutput__ = 0;
        /// <summary>
        /// Bus address last reported by the bridge. The value 255 blocks SETACTIVE, SETIDENTIFY,
        /// SYNCDEVICE and both data handlers.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput ADDRESS;
        const uint ADDRESS__AnalogSerialOutput__ = 1;
        /// <summary>
        /// Last accepted hallo status, set to 1 at startup. DOUT and LED writes are gated on its
        /// bit 2 (value 2), so they wait until a status of 2 or 3 has been accepted.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput HALLO;
        const uint HALLO__AnalogSerialOutput__ = 2;
        Crestron.Logos.SplusObjects.AnalogOutput TEMPERATURE;
        const uint TEMPERATURE__AnalogSerialOutput__ = 3;
        Crestron.Logos.SplusObjects.AnalogOutput HUMIDITY;
        const uint HUMIDITY__AnalogSerialOutput__ = 4;
        Crestron.Logos.SplusObjects.AnalogOutput CO2;
        const uint CO2__AnalogSerialOutput__ = 5;
        /// <summary>
        /// Four raw 16-bit readings from block 6. Each one is updated only when the matching
        /// XTTEMPERATURESTATUS is 0.
        /// </summary>
        InOutArray<AnalogOutput> XTTEMPERATURE;
        const uint XTTEMPERATURE__AnalogSerialOutput__ = 6;
        /// <summary>
        /// Status byte for each of the four block 6 entries. FunctionMain starts them at 3.
        /// </summary>
        InOutArray<AnalogOutput> XTTEMPERATURESTATUS;
        const uint XTTEMPERATURESTATUS__AnalogSerialOutput__ = 10;
        /// <summary>
        /// Forty-eight analog inputs. Only the high byte of each value is sent to block 5, padded
        /// to two bytes per channel.
        /// </summary>
        InOutArray<AnalogInput> LED;
        const uint LED__AnalogSerialInput__ = 1;
        InOutArray<AnalogInput> ENDI;
        const uint ENDI__AnalogSerialInput__ = 49;
        InOutArray<AnalogOutput> ENDO;
        const uint ENDO__AnalogSerialOutput__ = 14;
        /// <summary>
        /// Pending LED write ranges, one per group of eight channels, used at indexes 1..6. SIZE 0
        /// means nothing is pending for that group.
        /// </summary>
        LAZYWRITECTX_T[] LAZYWRITELEDCTX;
        LAZYWRITECTX_T[] LAZYWRITEOUTCTX;
        /// <summary>
        /// Delegate for the LED flush wait. It is created once in LogosSplusInitialize and handed
        /// to every CreateWait call in WRITELEDLAZY.
        /// </summary>
        private WaitFunction __SPLS_TMPVAR__WAITLABEL_1___Callback;
        SplusNVRAM _SplusNVRAM = null;
        /// <summary>
        /// Forwards the new level of IDENTIFY (0 or 1) as an SI frame. SETIDENTIFY drops it while
        /// ADDRESS is 255.
        /// </summary>
        object IDENTIFY_OnChange_0(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__; 
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                    
                    __context__.SourceCodeLine = 1063;
                    SETIDENTIFY ( __context__ , (ushort)( IDENTIFY  .Value ) ) ; 
                    
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Drains complete frames from RX. Each Remove call takes everything up to and including the
    /// first '}', so a partial frame stays buffered until its closing brace arrives.
    /// </summary>
    object RX_OnChange_1(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__; 
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString TEMP;
                // Holds one frame at a time and is allocated with room for 64 characters.
                TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
                
                
                __context__.SourceCodeLine = 1068;
                // Re-entry guard. A second RX event that fires while this loop runs (for example
                // during the delays inside SYNCDEVICE) does nothing, because the active loop keeps
                // pulling from the same buffer.
                if ( Functions.TestForTrue  ( ( Functions.Not( RXLOCK ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1069;
                    RXLOCK = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 1070;
                    __context__.SourceCodeLine = 1077;
                    try 
                        { 
                        __context__.SourceCodeLine = 1078;
                        // Remove returns an empty string when no '}' is buffered. That ends the
                        // loop below without consuming a partial frame.
                        TEMP  .UpdateValue ( Functions.Remove ( "}" , RX )  ) ; 
                        __context__.SourceCodeLine = 1079;
                        while ( Functions.TestForTrue  ( ( Functions.Length( TEMP ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1080;
                            // The whole chunk, including any text before its '{', goes to the
                            // parser. Stray characters after a completed frame only advance INDEX,
                            // since POS is still 3, and the next '{' resets the state.
                            ABUSBRIDGE_RX (  __context__ , ABUSBRIDGE, TEMP) ; 
                            __context__.SourceCodeLine = 1081;
                            TEMP  .UpdateValue ( Functions.Remove ( "}" , RX )  ) ; 
                            __context__.SourceCodeLine = 1079;
                            } 
                        
                        } 
                    
                      
                    catch (Exception __splus_exception__)
                        {
                        SimplPlusException __splus_exception_caught__ = 
                            new SimplPlusException(__splus_exception__, this);
                        
                        }
                    
                    finally 
                        { 
                        } 
                    
                    __context__.SourceCodeLine = 1085;
                    // Released only once the buffer holds no further complete frame.
                    RXLOCK = (ushort) ( 0 ) ; 
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    object DOUT_OnChange_2(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__; 
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                
                __context__.SourceCodeLine = 1092;
                // 1-based position of the DOUT element that changed, for example 3 for the third
                // input.
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1093;
                // Sent immediately, unlike LED changes, which are batched.
                WRITEDOUT (  __context__ , (ushort)( INDEX )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    object LED_OnChange_3(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__; 
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                
                __context__.SourceCodeLine = 1099;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1100;
                // Queued rather than sent, so a burst of changes within one group of eight LEDs
                // becomes a single WD frame.
                WRITELEDLAZY (  __context__ , (ushort)( INDEX )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Fills the three code tables. It must run before any frame is built or parsed, because every
    /// status lookup reads these tables.
    /// </summary>
    private void ABUSBRIDGE_CONSTINIT(SplusExecutionContext __context__)
        {
        
            __context__.SourceCodeLine = 129;
        ABUSBRIDGE_LINK_STATUSES  .UpdateValue ( "NLGP"  ) ; 
        __context__.SourceCodeLine = 130;
        ABUSBRIDGE_HALLO_STATUSES  .UpdateValue ( "OIPA"  ) ; 
        __context__.SourceCodeLine = 131;
        ABUSBRIDGE_BUS_CONDITIONS  .UpdateValue ( "OFL"  ) ; 
        
        }
        
    /// <summary>
    /// Called once, from FunctionMain.
    /// </summary>
    private void ABUSBRIDGE_INIT(SplusExecutionContext __context__)
        {
        
        __context__.SourceCodeLine = 266;
        ABUSBRIDGE_CONSTINIT (  __context__  ) ; 
        
        }
        
    /// <summary>
    /// Converts one ASCII hex digit to its value and returns it. For example, 66 ('B') returns
    /// 66-55 = 11.
    /// </summary>
    private ushort ABUSBRIDGE_HEXHALFBYTEDECODE (  SplusExecutionContext __context__ , ushort VALUE )
        {
        ushort RESULT = 0;
        
        
        __context__.SourceCodeLine = 271;
        // Uppercase 'A'-'F' (65-70) map to 10-15 by subtracting 55, lowercase 'a'-'f' (97-102) by
        // subtracting 87, and '0'-'9' (48-57) by subtracting 48.
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (VALUE >= 65) ) && Functions.TestForTrue ( Functions.BoolToInt (VALUE <= 70) ) ) )  ) 
            {
            __context__.SourceCodeLine = 272;
            RESULT = (ushort) ( (VALUE - 55) ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 273;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (VALUE >= 97) ) && Functions.TestForTrue ( Functions.BoolToInt (VALUE <= 102) ) ) )  ) 
                {
                __context__.SourceCodeLine = 274;
                RESULT = (ushort) ( (VALUE - 87) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 275;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (VALUE >= 48) ) && Functions.TestForTrue ( Functions.BoolToInt (VALUE <= 57) ) ) )  ) 
                    {
                    __context__.SourceCodeLine = 276;
                    RESULT = (ushort) ( (VALUE - 48) ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 278;
                    // Any other character decodes as 0 without an error, so a malformed digit
                    // becomes a zero nibble.
                    RESULT = (ushort) ( 0 ) ; 
                    }
                
                }
            
            }
        
        __context__.SourceCodeLine = 280;
        return (ushort)( RESULT) ; 
        
        }
        
    /// <summary>
    /// Builds the fixed frame {GDIL,[]} into DEST. Like the other SEND helpers, it only fills the
    /// string; callers put it on TX.
    /// </summary>
    private void ABUSBRIDGE_SENDGETDEVICEINFOLIST (  SplusExecutionContext __context__, CrestronString DEST )
        {
        CrestronString BUFFER;
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 289;
        MakeString ( BUFFER , "{0}GDIL{1}{2}{3}{4}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
        __context__.SourceCodeLine = 290;
        DEST  .UpdateValue ( BUFFER  ) ; 
        
        }
        
    /// <summary>
    /// Builds {GDI,[AA,]}, with the address as two uppercase hex digits. For example, ADDR 10 gives
    /// {GDI,[0A,]}, and an address above 255 prints more than two digits.
    /// </summary>
    private void ABUSBRIDGE_SENDGETDEVICEINFO (  SplusExecutionContext __context__, CrestronString DEST, ushort ADDR )
        {
        CrestronString BUFFER;
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 295;
        MakeString ( BUFFER , "{0}GDI{1}{2}{3:X2}{4}{5}{6}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ADDR) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
        __context__.SourceCodeLine = 296;
        DEST  .UpdateValue ( BUFFER  ) ; 
        
        }
        
    /// <summary>
    /// Builds the fixed frame {GDSL,[]}.
    /// </summary>
    private void ABUSBRIDGE_SENDGETDEVICESTATUSLIST (  SplusExecutionContext __context__, CrestronString DEST )
        {
        CrestronString BUFFER;
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 301;
        MakeString ( BUFFER , "{0}GDSL{1}{2}{3}{4}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
        __context__.SourceCodeLine = 302;
        DEST  .UpdateValue ( BUFFER  ) ; 
        
        }
        
    /// <summary>
    /// Builds {GDS,[AA,]} for one address, hex-encoded as in ABUSBRIDGE_SENDGETDEVICEINFO.
    /// </summary>
    private void ABUSBRIDGE_SENDGETDEVICESTATUS (  SplusExecutionContext __context__, CrestronString DEST, ushort ADDR )
        {
        CrestronString BUFFER;
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 307;
        MakeString ( BUFFER , "{0}GDS{1}{2}{3:X2}{4}{5}{6}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ADDR) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
        __context__.SourceCodeLine = 308;
        DEST  .UpdateValue ( BUFFER  ) ; 
        
        }
        
    /// <summary>
    /// Builds {SI,[AA,n,]} with n in decimal. SETIDENTIFY passes the IDENTIFY level, so n is 0 or
    /// 1; address 5 switched on gives {SI,[05,1,]}.
    /// </summary>
    private void ABUSBRIDGE_SENDSETIDENTIFY (  SplusExecutionContext __context__, CrestronString DEST, ushort ADDR, ushort IDENTIFY )
        {
        CrestronString BUFFER;
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 313;
        // The short cast makes values above 32767 print as negative decimals. The same cast
        // appears wherever a decimal field is formatted.
        MakeString ( BUFFER , "{0}SI{1}{2}{3:X2}{4}{5:d}{6}{7}{8}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ADDR) , Functions.Chr ( 44 ) , (object)(short)(IDENTIFY) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
        __context__.SourceCodeLine = 314;
        DEST  .UpdateValue ( BUFFER  ) ; 
        
        }
        
    /// <summary>
    /// Builds {DC,[AA,c,]}, where c is the hallo code at position HALLOSTATUS+1 of
    /// ABUSBRIDGE_HALLO_STATUSES. This is the reverse of ABUSBRIDGE_RXHALLOSTATUS.
    /// </summary>
    private void ABUSBRIDGE_SENDDEVICECONNECTED (  SplusExecutionContext __context__, CrestronString DEST, ushort ADDR, ushort HALLOSTATUS )
        {
        CrestronString BUFFER;
        ushort B = 0;
        
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 321;
        // HALLOSTATUS 0..3 selects the first to fourth character; the +1 converts to the 1-based
        // index that Byte expects.
        B = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( (HALLOSTATUS + 1) ) ) ) ; 
        __context__.SourceCodeLine = 322;
        MakeString ( BUFFER , "{0}DC{1}{2}{3:X2}{4}{5}{6}{7}{8}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ADDR) , Functions.Chr ( 44 ) , Functions.Chr( B ) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
        __context__.SourceCodeLine = 323;
        DEST  .UpdateValue ( BUFFER  ) ; 
        
        }
        
    /// <summary>
    /// Builds {DL,[AA,]} for the given address.
    /// </summary>
    private void ABUSBRIDGE_SENDDEVICELOST (  SplusExecutionContext __context__, CrestronString DEST, ushort ADDR )
        {
        CrestronString BUFFER;
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 328;
        MakeString ( BUFFER , "{0}DL{1}{2}{3:X2}{4}{5}{6}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ADDR) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
        __context__.SourceCodeLine = 329;
        DEST  .UpdateValue ( BUFFER  ) ; 
        
        }
        
    /// <summary>
    /// Builds the fixed frame {GBC,[]}.
    /// </summary>
    private void ABUSBRIDGE_SENDGETBUSCONDITION (  SplusExecutionContext __context__, CrestronString DEST )
        {
        CrestronString BUFFER;
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 334;
        MakeString ( BUFFER , "{0}GBC{1}{2}{3}{4}", Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
        __context__.SourceCodeLine = 335;
        DEST  .UpdateValue ( BUFFER  ) ; 
        
        }
        
    /// <summary>
    /// Builds {SAA,[n,]}. This frame carries no address, only the decimal value.
    /// </summary>
    private void ABUSBRIDGE_SENDSETADDRESSARBITRATION (  SplusExecutionContext __context__, CrestronString DEST, ushort ADDRESSARBITRATION )
        {
        CrestronString BUFFER;
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 340;
        MakeString ( BUFFER , "{0}SAA{1}{2}{3:d}{4}{5}{6}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(short)(ADDRESSARBITRATION) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
        __context__.SourceCodeLine = 341;
        DEST  .UpdateValue ( BUFFER  ) ; 
        
        }
        
    /// <summary>
    /// Builds {SHS,[AA,c,]} with the same code lookup as ABUSBRIDGE_SENDDEVICECONNECTED. SETACTIVE
    /// calls it with HALLOSTATUS 3, which selects the fourth code.
    /// </summary>
    private void ABUSBRIDGE_SENDSETHALLOSTATUS (  SplusExecutionContext __context__, CrestronString DEST, ushort ADDR, ushort HALLOSTATUS )
        {
        CrestronString BUFFER;
        ushort B = 0;
        
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 349;
        B = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( (HALLOSTATUS + 1) ) ) ) ; 
        __context__.SourceCodeLine = 350;
        MakeString ( BUFFER , "{0}SHS{1}{2}{3:X2}{4}{5}{6}{7}{8}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ADDR) , Functions.Chr ( 44 ) , Functions.Chr( B ) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
        __context__.SourceCodeLine = 351;
        DEST  .UpdateValue ( BUFFER  ) ; 
        
        }
        
    /// <summary>
    /// Builds {HS,[AA,c,]}, the same layout as the SHS frame but under the HS mnemonic, which the
    /// parser accepts as command 26.
    /// </summary>
    private void ABUSBRIDGE_SENDHALLOSTATUS (  SplusExecutionContext __context__, CrestronString DEST, ushort ADDR, ushort HALLOSTATUS )
        {
        CrestronString BUFFER;
        ushort B = 0;
        
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 357;
        B = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( (HALLOSTATUS + 1) ) ) ) ; 
        __context__.SourceCodeLine = 358;
        MakeString ( BUFFER , "{0}HS{1}{2}{3:X2}{4}{5}{6}{7}{8}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ADDR) , Functions.Chr ( 44 ) , Functions.Chr( B ) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
        __context__.SourceCodeLine = 359;
        DEST  .UpdateValue ( BUFFER  ) ; 
        
        }
        
    /// <summary>
    /// Builds a read request {RD,[AA,block,from,length,]} with block, offset and length in decimal.
    /// For example, address 16, block 2, from 16 and length 16 give {RD,[10,2,16,16,]}.
    /// </summary>
    private void ABUSBRIDGE_SENDREADDATA (  SplusExecutionContext __context__, CrestronString DEST, ushort ADDR, ushort BLOCKID, ushort FROM, ushort LENGTH )
        {
        CrestronString BUFFER;
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 364;
        MakeString ( BUFFER , "{0}RD{1}{2}{3:X2}{4}{5:d}{6}{7:d}{8}{9:d}{10}{11}{12}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ADDR) , Functions.Chr ( 44 ) , (object)(short)(BLOCKID) , Functions.Chr ( 44 ) , (object)(short)(FROM) , Functions.Chr ( 44 ) , (object)(short)(LENGTH) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
        __context__.SourceCodeLine = 365;
        DEST  .UpdateValue ( BUFFER  ) ; 
        
        }
        
    /// <summary>
    /// Builds a write frame {WD,[AA,block,from,hexbytes,]}, where hexbytes joins
    /// DATA.DATA[1..LENGTH] as two hex digits each. For example, address 5, block 5, from 4 and
    /// bytes 0x80, 0x00 give {WD,[05,5,4,8000,]}.
    /// </summary>
    private void ABUSBRIDGE_SENDWRITEDATA (  SplusExecutionContext __context__, CrestronString DEST, ushort ADDR, ushort BLOCKID, ushort FROM, ABUSBRIDGE_DATA_T DATA )
        {
        ushort INDEX = 0;
        
        CrestronString BUFFER;
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 371;
        // The header is written first, ending in a comma, so the byte loop can append directly
        // after it.
        MakeString ( BUFFER , "{0}WD{1}{2}{3:X2}{4}{5:d}{6}{7:d}{8}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ADDR) , Functions.Chr ( 44 ) , (object)(short)(BLOCKID) , Functions.Chr ( 44 ) , (object)(short)(FROM) , Functions.Chr ( 44 ) ) ; 
        __context__.SourceCodeLine = 372;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)DATA.LENGTH; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        // DATA is indexed from 1. With LENGTH 0 the loop body never runs, and the frame carries an
        // empty byte field.
        for ( INDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__1) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORSTART_VAL__1) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 373;
            // {0} is BUFFER itself, so each pass appends two hex digits; for example, a byte of 1
            // appends 01.
            MakeString ( BUFFER , "{0}{1:X2}" , BUFFER , (object)( DATA.DATA[ INDEX ]) ) ; 
            __context__.SourceCodeLine = 372;
            } 
        
        __context__.SourceCodeLine = 375;
        // For the largest SYNCDEVICE chunk, the header {WD,[AA,5,72, is 13 characters, plus 48 hex
        // digits, plus these 3 closing characters, which makes exactly 64, the size BUFFER was
        // allocated with.
        MakeString ( BUFFER , "{0}{1}{2}{3}", BUFFER , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
        __context__.SourceCodeLine = 376;
        DEST  .UpdateValue ( BUFFER  ) ; 
        
        }
        
    /// <summary>
    /// Rebuilds a frame from the parsed fields in ABUSBRIDGE, not from the raw text, and writes it
    /// to DESTINATION. A command index without a case leaves BUFFER empty, and an empty result
    /// leaves DESTINATION untouched.
    /// </summary>
    private void ABUSBRIDGE_FORWARD (  SplusExecutionContext __context__, ABUSBRIDGE_T ABUSBRIDGE, CrestronString DESTINATION )
        {
        CrestronString BUFFER;
        ushort B = 0;
        ushort C = 0;
        ushort INDEX = 0;
        
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 385;
        BUFFER  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 386;
        // Cases exist for 21, 23, 24, 26, 27, 28 and 30. Any other index, including 0, produces
        // nothing.
        switch ((int)ABUSBRIDGE.CMDINDEX )
        
            {
            case ( 21 ) :
            
                {
                __context__.SourceCodeLine = 388;
                // Hallo code character for the parsed HALLOSTATUS, found the same way as in the
                // send helpers.
                C = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( (ABUSBRIDGE.HALLOSTATUS + 1) ) ) ) ; 
                __context__.SourceCodeLine = 389;
                MakeString ( BUFFER , "{0}DC{1}{2}{3:X2}{4}{5}{6}{7}{8}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ABUSBRIDGE.ADDR) , Functions.Chr ( 44 ) , Functions.Chr( C ) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
                break; 
                }
            
            case ( 23 ) :
            
                {
                __context__.SourceCodeLine = 392;
                MakeString ( BUFFER , "{0}DL{1}{2}{3:X2}{4}{5}{6}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ABUSBRIDGE.ADDR) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
                break; 
                }
            
            case ( 26 ) :
            
                {
                __context__.SourceCodeLine = 395;
                C = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( (ABUSBRIDGE.HALLOSTATUS + 1) ) ) ) ; 
                __context__.SourceCodeLine = 396;
                MakeString ( BUFFER , "{0}HS{1}{2}{3:X2}{4}{5}{6}{7}{8}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ABUSBRIDGE.ADDR) , Functions.Chr ( 44 ) , Functions.Chr( C ) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
                break; 
                }
            
            case ( 24 ) :
            
                {
                __context__.SourceCodeLine = 399;
                C = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( (ABUSBRIDGE.HALLOSTATUS + 1) ) ) ) ; 
                __context__.SourceCodeLine = 400;
                // DS frames carry the link code first, then the hallo code. For example,
                // DEVICESTATUS 2 and HALLOSTATUS 3 give {DS,[0A,G,A,]} for address 10.
                B = (ushort) ( Byte( ABUSBRIDGE_LINK_STATUSES , (int)( (ABUSBRIDGE.DEVICESTATUS + 1) ) ) ) ; 
                __context__.SourceCodeLine = 401;
                MakeString ( BUFFER , "{0}DS{1}{2}{3:X2}{4}{5}{6}{7}{8}{9}{10}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ABUSBRIDGE.ADDR) , Functions.Chr ( 44 ) , Functions.Chr( B ) , Functions.Chr ( 44 ) , Functions.Chr( C ) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
                break; 
                }
            
            // A DSL record is re-emitted as a single DS frame, not as a list.
            case ( 30 ) :
            
                {
                __context__.SourceCodeLine = 404;
                C = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( (ABUSBRIDGE.HALLOSTATUS + 1) ) ) ) ; 
                __context__.SourceCodeLine = 405;
                B = (ushort) ( Byte( ABUSBRIDGE_LINK_STATUSES , (int)( (ABUSBRIDGE.DEVICESTATUS + 1) ) ) ) ; 
                __context__.SourceCodeLine = 406;
                MakeString ( BUFFER , "{0}DS{1}{2}{3:X2}{4}{5}{6}{7}{8}{9}{10}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ABUSBRIDGE.ADDR) , Functions.Chr ( 44 ) , Functions.Chr( B ) , Functions.Chr ( 44 ) , Functions.Chr( C ) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
                break; 
                }
            
            case ( 27 ) :
            
                {
                __context__.SourceCodeLine = 409;
                // SD carries only DATA[1], as two hex digits after the decimal block id and
                // offset.
                MakeString ( BUFFER , "{0}SD{1}{2}{3:X2}{4}{5:d}{6}{7:d}{8}{9:X2}{10}{11}{12}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ABUSBRIDGE.ADDR) , Functions.Chr ( 44 ) , (object)(short)(ABUSBRIDGE.BLOCKID) , Functions.Chr ( 44 ) , (object)(short)(ABUSBRIDGE.FROM) , Functions.Chr ( 44 ) , (object)(ABUSBRIDGE.DATA[ 1 ]) , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
                break; 
                }
            
            case ( 28 ) :
            
                {
                __context__.SourceCodeLine = 420;
                // MD re-emits DATALENGTH bytes, so it reflects whatever the parser last stored in
                // DATA.
                MakeString ( BUFFER , "{0}MD{1}{2}{3:X2}{4}{5:d}{6}{7:d}{8}" , Functions.Chr ( 123 ) , Functions.Chr ( 44 ) , Functions.Chr ( 91 ) , (object)(ABUSBRIDGE.ADDR) , Functions.Chr ( 44 ) , (object)(short)(ABUSBRIDGE.BLOCKID) , Functions.Chr ( 44 ) , (object)(short)(ABUSBRIDGE.FROM) , Functions.Chr ( 44 ) ) ; 
                __context__.SourceCodeLine = 427;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)ABUSBRIDGE.DATALENGTH; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for ( INDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__1) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORSTART_VAL__1) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 428;
                    MakeString ( BUFFER , "{0}{1:X2}" , BUFFER , (object)( ABUSBRIDGE.DATA[ INDEX ]) ) ; 
                    __context__.SourceCodeLine = 427;
                    } 
                
                __context__.SourceCodeLine = 430;
                MakeString ( BUFFER , "{0}{1}{2}{3}", BUFFER , Functions.Chr ( 44 ) , Functions.Chr ( 93 ) , Functions.Chr ( 125 ) ) ; 
                break; 
                }
            
            
            }
        
        __context__.SourceCodeLine = 434;
        if ( Functions.TestForTrue  ( Functions.Length( BUFFER )  ) ) 
            {
            __context__.SourceCodeLine = 434;
            DESTINATION  .UpdateValue ( BUFFER  ) ; 
            }
        
        
        }
        
    /// <summary>
    /// Writes one DOUT channel to block 3 as a single byte at offset (INDEX-1)*2; for example,
    /// DOUT[4] high sends {WD,[AA,3,6,01,]}. Nothing is sent unless CONNECTED is high and HALLO has
    /// bit 2 set, so a change made before that is only picked up by the next SYNCDEVICE.
    /// </summary>
    private void WRITEDOUT (  SplusExecutionContext __context__, ushort INDEX )
        {
        ushort OFFSET = 0;
        
        ABUSBRIDGE_DATA_T VALUE;
        VALUE  = new ABUSBRIDGE_DATA_T( this, true );
        VALUE.PopulateCustomAttributeList( false );
        
        CrestronString BUFFER;
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 473;
        // Same gate as in WRITELED and WRITELEDMULTI. HALLO & 2 is non-zero for statuses 2 and 3.
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( CONNECTED  .Value ) && Functions.TestForTrue ( HALLO  .Value & 2 ) )  ) ) 
            { 
            __context__.SourceCodeLine = 474;
            // A digital value is 0 or 1, sent as 00 or 01.
            VALUE.DATA[ 1 ]  = (ushort) ( DOUT[ INDEX ].Value ) ; 
            __context__.SourceCodeLine = 475;
            VALUE.LENGTH = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 477;
            // Each channel takes two bytes in block 3, matching the 16-byte layout SYNCDEVICE
            // writes. Only the first byte of the pair is sent here.
            OFFSET = (ushort) ( ((INDEX - 1) * 2) ) ; 
            __context__.SourceCodeLine = 478;
            ABUSBRIDGE_SENDWRITEDATA (  __context__ , (CrestronString)BUFFER, (ushort)( ADDRESS  .Value ), (ushort)( 3 ), (ushort)( OFFSET ), (ABUSBRIDGE_DATA_T)VALUE ) ; 
            __context__.SourceCodeLine = 479;
            TX  .UpdateValue ( BUFFER  ) ; 
            } 
        
        
        }
        
    /// <summary>
    /// Sends one LED channel to block 5 as its high byte followed by 0. For example, LED[3] at
    /// 32768 (0x8000) becomes bytes 80 00 at offset 4. The connection gate is the same as in
    /// WRITEDOUT.
    /// </summary>
    private void WRITELED (  SplusExecutionContext __context__, ushort INDEX )
        {
        ushort OFFSET = 0;
        
        ABUSBRIDGE_DATA_T VALUE;
        VALUE  = new ABUSBRIDGE_DATA_T( this, true );
        VALUE.PopulateCustomAttributeList( false );
        
        CrestronString BUFFER;
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 487;
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( CONNECTED  .Value ) && Functions.TestForTrue ( HALLO  .Value & 2 ) )  ) ) 
            { 
            __context__.SourceCodeLine = 488;
            // Shifting right by 8 keeps the upper byte of the 16-bit analog value, so any value
            // below 256 sends 0.
            VALUE.DATA[ 1 ]  = (ushort) ( (LED[ INDEX ].UshortValue >> 8) ) ; 
            __context__.SourceCodeLine = 489;
            VALUE.DATA[ 2 ]  = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 490;
            VALUE.LENGTH = (ushort) ( 2 ) ; 
            __context__.SourceCodeLine = 491;
            // The offset counts bytes of block 5, two per LED; for example, LED[48] lands at
            // offset 94.
            OFFSET = (ushort) ( ((INDEX - 1) * 2) ) ; 
            __context__.SourceCodeLine = 492;
            ABUSBRIDGE_SENDWRITEDATA (  __context__ , (CrestronString)BUFFER, (ushort)( ADDRESS  .Value ), (ushort)( 5 ), (ushort)( OFFSET ), (ABUSBRIDGE_DATA_T)VALUE ) ; 
            __context__.SourceCodeLine = 493;
            TX  .UpdateValue ( BUFFER  ) ; 
            } 
        
        
        }
        
    /// <summary>
    /// Sends a contiguous LED range, from CTX.FROM through FROM+SIZE-1, as one WD frame to block 5.
    /// It uses two bytes per channel starting at offset (FROM-1)*2, then clears the SIZE of the
    /// context it received. When the connection gate is closed, nothing is sent and SIZE keeps its
    /// value.
    /// </summary>
    private void WRITELEDMULTI (  SplusExecutionContext __context__, LAZYWRITECTX_T CTX )
        {
        ushort INDEX = 0;
        
        ushort OFFSET = 0;
        
        ABUSBRIDGE_DATA_T VALUE;
        VALUE  = new ABUSBRIDGE_DATA_T( this, true );
        VALUE.PopulateCustomAttributeList( false );
        
        CrestronString BUFFER;
        BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
        
        
        __context__.SourceCodeLine = 503;
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( CONNECTED  .Value ) && Functions.TestForTrue ( HALLO  .Value & 2 ) )  ) ) 
            { 
            __context__.SourceCodeLine = 504;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)CTX.SIZE; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( INDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__1) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORSTART_VAL__1) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 505;
                // Channel FROM+INDEX-1 lands at DATA[2*INDEX-1]. For example, FROM 10 and SIZE 3
                // put LED[10..12] into DATA[1], DATA[3] and DATA[5], and the zero padding fills
                // DATA[2], DATA[4] and DATA[6].
                VALUE.DATA[ ((INDEX - 1) * 2 + 1) ]  = (ushort) ( (LED[ (CTX.FROM + (INDEX - 1)) ].UshortValue >> 8) ) ; 
                __context__.SourceCodeLine = 506;
                VALUE.DATA[ ((INDEX - 1) * 2 + 2) ]  = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 504;
                } 
            
            __context__.SourceCodeLine = 508;
            // WRITELEDLAZY keeps each range inside its group of eight, so SIZE is at most 8 and
            // LENGTH at most 16 bytes.
            VALUE.LENGTH = (ushort) ( (CTX.SIZE * 2) ) ; 
            __context__.SourceCodeLine = 509;
            // For example, FROM 10 gives byte offset 18.
            OFFSET = (ushort) ( ((CTX. FROM - 1) * 2) ) ; 
            __context__.SourceCodeLine = 510;
            ABUSBRIDGE_SENDWRITEDATA (  __context__ , (CrestronString)BUFFER, (ushort)( ADDRESS  .Value ), (ushort)( 5 ), (ushort)( OFFSET ), (ABUSBRIDGE_DATA_T)VALUE ) ; 
            __context__.SourceCodeLine = 511;
            TX  .UpdateValue ( BUFFER  ) ; 
            __context__.SourceCodeLine = 512;
            // Clearing SIZE marks the context empty, so the next WRITELEDLAZY starts a fresh
            // range.
            CTX .SIZE  =  (ushort) ( 0 ) ; 
            } 
        
        
        }
        
    /// <summary>
    /// Records an LED change in the pending range of its group and schedules the flush wait. The
    /// range only grows, so channels between two changed ones are resent with their current values.
    /// </summary>
    private void WRITELEDLAZY (  SplusExecutionContext __context__, ushort INDEX )
        {
        ushort CTX = 0;
        
        
        __context__.SourceCodeLine = 520;
        // Groups of eight: LEDs 1-8 use context 1, 9-16 use context 2, and so on up to 41-48 in
        // context 6.
        CTX = (ushort) ( (((INDEX - 1) / 8) + 1) ) ; 
        __context__.SourceCodeLine = 522;
        // Empty context: start a one-channel range at INDEX.
        if ( Functions.TestForTrue  ( Functions.Not( LAZYWRITELEDCTX[ CTX ] .SIZE )  ) ) 
            { 
            __context__.SourceCodeLine = 523;
            LAZYWRITELEDCTX [ CTX] . FROM  =  (ushort) ( INDEX ) ; 
            __context__.SourceCodeLine = 524;
            LAZYWRITELEDCTX [ CTX] . SIZE  =  (ushort) ( 1 ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 525;
            // Below the range, the range extends downward. For example, FROM 10 with SIZE 4 (LEDs
            // 10-13) and INDEX 9 gives SIZE 5 and FROM 9.
            if ( Functions.TestForTrue  ( Functions.BoolToInt (INDEX < LAZYWRITELEDCTX [ CTX ] .FROM)  ) ) 
                { 
                __context__.SourceCodeLine = 526;
                // SIZE must be updated before FROM, because the new SIZE is computed from the old
                // FROM.
                LAZYWRITELEDCTX [ CTX] . SIZE  =  (ushort) ( (LAZYWRITELEDCTX[ CTX ] .SIZE + (LAZYWRITELEDCTX[ CTX ] .FROM - INDEX)) ) ; 
                __context__.SourceCodeLine = 527;
                LAZYWRITELEDCTX [ CTX] . FROM  =  (ushort) ( INDEX ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 528;
                // Above the range, the range extends up to INDEX; for example, FROM 10 with SIZE 1
                // and INDEX 13 gives SIZE 4. An index already inside the range changes nothing.
                if ( Functions.TestForTrue  ( Functions.BoolToInt (INDEX >= (LAZYWRITELEDCTX[ CTX ] .FROM + LAZYWRITELEDCTX[ CTX ] .SIZE))  ) ) 
                    { 
                    __context__.SourceCodeLine = 529;
                    LAZYWRITELEDCTX [ CTX] . SIZE  =  (ushort) ( ((INDEX + 1) - LAZYWRITELEDCTX[ CTX ] .FROM) ) ; 
                    } 
                
                }
            
            }
        
        __context__.SourceCodeLine = 532;
        // Schedules the flush callback under a fixed name with a delay of 5. Changes that arrive
        // before it fires are sent together, because the callback reads the ranges as they stand
        // when it runs.
        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_1__" , 5 , __SPLS_TMPVAR__WAITLABEL_1___Callback ) ;
        
        }
        
    /// <summary>
    /// Flushes every pending LED context. A single-channel range goes out through WRITELED and its
    /// SIZE is cleared here. A longer range is passed to WRITELEDMULTI, which clears the SIZE of
    /// the context it receives after sending.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_1___CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
            ushort CTX = 0;
            
            
            __context__.SourceCodeLine = 534;
            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__2 = (ushort)6; 
            int __FN_FORSTEP_VAL__2 = (int)1; 
            // Scans contexts 1..6 in ascending order, so lower channel groups are sent first.
            for ( CTX  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (CTX  >= __FN_FORSTART_VAL__2) && (CTX  <= __FN_FOREND_VAL__2) ) : ( (CTX  <= __FN_FORSTART_VAL__2) && (CTX  >= __FN_FOREND_VAL__2) ) ; CTX  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 535;
                if ( Functions.TestForTrue  ( LAZYWRITELEDCTX[ CTX ] .SIZE )  ) 
                    { 
                    __context__.SourceCodeLine = 536;
                    if ( Functions.TestForTrue  ( Functions.BoolToInt (LAZYWRITELEDCTX[ CTX ] .SIZE == 1)  ) ) 
                        { 
                        __context__.SourceCodeLine = 537;
                        WRITELED (  __context__ , (ushort)( LAZYWRITELEDCTX[ CTX ] .FROM )) ; 
                        __context__.SourceCodeLine = 538;
                        // Cleared even when the connection gate in WRITELED blocked the send, so a
                        // single-channel change made while disconnected is not retried. SYNCDEVICE
                        // resends all LEDs once the device syncs.
                        LAZYWRITELEDCTX [ CTX] . SIZE  =  (ushort) ( 0 ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 539;
                        WRITELEDMULTI (  __context__ , (LAZYWRITECTX_T)LAZYWRITELEDCTX[ CTX ]) ; 
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 534;
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
    }
    
/// <summary>
/// Full state exchange once the device is ready. It requests blocks 2 and 6 back from the device,
/// writes all eight DOUT values and all 48 LED values, then raises CONNECTED. It does nothing while
/// ADDRESS is 255.
/// </summary>
private void SYNCDEVICE (  SplusExecutionContext __context__ )
    {
    ushort INDEX = 0;
    
    ushort CTX = 0;
    
    ushort CHANNEL = 0;
    
    ushort OFFSET = 0;
    
    ABUSBRIDGE_DATA_T VALUE;
    VALUE  = new ABUSBRIDGE_DATA_T( this, true );
    VALUE.PopulateCustomAttributeList( false );
    
    CrestronString BUFFER;
    BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
    
    
    __context__.SourceCodeLine = 552;
    if ( Functions.TestForTrue  ( Functions.BoolToInt ( !(ADDRESS  .Value == 255) )  ) ) 
        { 
        __context__.SourceCodeLine = 555;
        // Two 16-byte reads of block 2, at offsets 0 and 16, cover the 32 bytes whose even offsets
        // feed DIN[1..16] in ABUSBRIDGE_ONMULTIDATA.
        ABUSBRIDGE_SENDREADDATA (  __context__ , (CrestronString)BUFFER, (ushort)( ADDRESS  .Value ), (ushort)( 2 ), (ushort)( 0 ), (ushort)( 16 )) ; 
        __context__.SourceCodeLine = 556;
        TX  .UpdateValue ( BUFFER  ) ; 
        __context__.SourceCodeLine = 557;
        // ProcessLogic lets the TX change propagate, and Delay spaces the frames, before BUFFER is
        // rebuilt and TX overwritten by the next frame. Other events can run during the delay,
        // which is why RX_OnChange_1 guards itself with RXLOCK.
        Functions.ProcessLogic ( ) ; 
        __context__.SourceCodeLine = 558;
        Functions.Delay (  (int) ( 10 ) ) ; 
        __context__.SourceCodeLine = 559;
        ABUSBRIDGE_SENDREADDATA (  __context__ , (CrestronString)BUFFER, (ushort)( ADDRESS  .Value ), (ushort)( 2 ), (ushort)( 16 ), (ushort)( 16 )) ; 
        __context__.SourceCodeLine = 560;
        TX  .UpdateValue ( BUFFER  ) ; 
        __context__.SourceCodeLine = 561;
        Functions.ProcessLogic ( ) ; 
        __context__.SourceCodeLine = 562;
        Functions.Delay (  (int) ( 10 ) ) ; 
        __context__.SourceCodeLine = 565;
        // Block 6 from offset 0, 12 bytes long: four 3-byte temperature entries, decoded in
        // ABUSBRIDGE_ONMULTIDATA.
        ABUSBRIDGE_SENDREADDATA (  __context__ , (CrestronString)BUFFER, (ushort)( ADDRESS  .Value ), (ushort)( 6 ), (ushort)( 0 ), (ushort)( 12 )) ; 
        __context__.SourceCodeLine = 566;
        TX  .UpdateValue ( BUFFER  ) ; 
        __context__.SourceCodeLine = 567;
        Functions.ProcessLogic ( ) ; 
        __context__.SourceCodeLine = 568;
        Functions.Delay (  (int) ( 10 ) ) ; 
        __context__.SourceCodeLine = 571;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)8; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( INDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__1) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORSTART_VAL__1) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 572;
            // Value and zero pairs at odd DATA positions: DOUT[1] goes to DATA[1], DOUT[2] to
            // DATA[3], through DOUT[8] at DATA[15].
            OFFSET = (ushort) ( (((INDEX - 1) * 2) + 1) ) ; 
            __context__.SourceCodeLine = 573;
            CHANNEL = (ushort) ( INDEX ) ; 
            __context__.SourceCodeLine = 574;
            VALUE.DATA[ OFFSET ]  = (ushort) ( DOUT[ CHANNEL ].Value ) ; 
            __context__.SourceCodeLine = 575;
            VALUE.DATA[ (OFFSET + 1) ]  = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 571;
            } 
        
        __context__.SourceCodeLine = 577;
        VALUE.LENGTH = (ushort) ( 16 ) ; 
        __context__.SourceCodeLine = 578;
        // One 16-byte frame at block 3, offset 0, in the same layout that WRITEDOUT updates one
        // channel at a time.
        ABUSBRIDGE_SENDWRITEDATA (  __context__ , (CrestronString)BUFFER, (ushort)( ADDRESS  .Value ), (ushort)( 3 ), (ushort)( 0 ), (ABUSBRIDGE_DATA_T)VALUE ) ; 
        __context__.SourceCodeLine = 579;
        TX  .UpdateValue ( BUFFER  ) ; 
        __context__.SourceCodeLine = 580;
        Functions.ProcessLogic ( ) ; 
        __context__.SourceCodeLine = 581;
        Functions.Delay (  (int) ( 10 ) ) ; 
        __context__.SourceCodeLine = 586;
        ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__2 = (ushort)4; 
        int __FN_FORSTEP_VAL__2 = (int)1; 
        // Four chunks of 12 LEDs. Chunk CTX covers LED[(CTX-1)*12+1 .. CTX*12] and is written at
        // byte offset (CTX-1)*24; for example, chunk 3 sends LED[25..36] at offset 48.
        for ( CTX  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (CTX  >= __FN_FORSTART_VAL__2) && (CTX  <= __FN_FOREND_VAL__2) ) : ( (CTX  <= __FN_FORSTART_VAL__2) && (CTX  >= __FN_FOREND_VAL__2) ) ; CTX  += (ushort)__FN_FORSTEP_VAL__2) 
            { 
            __context__.SourceCodeLine = 587;
            ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__3 = (ushort)12; 
            int __FN_FORSTEP_VAL__3 = (int)1; 
            for ( INDEX  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__3) && (INDEX  <= __FN_FOREND_VAL__3) ) : ( (INDEX  <= __FN_FORSTART_VAL__3) && (INDEX  >= __FN_FOREND_VAL__3) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__3) 
                { 
                __context__.SourceCodeLine = 588;
                // For example, CTX 2 and INDEX 1 give LED[13], stored at DATA[1].
                CHANNEL = (ushort) ( (((CTX - 1) * 12) + INDEX) ) ; 
                __context__.SourceCodeLine = 589;
                OFFSET = (ushort) ( ((INDEX - 1) * 2 + 1) ) ; 
                __context__.SourceCodeLine = 590;
                VALUE.DATA[ OFFSET ]  = (ushort) ( (LED[ CHANNEL ].UshortValue >> 8) ) ; 
                __context__.SourceCodeLine = 591;
                VALUE.DATA[ (OFFSET + 1) ]  = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 587;
                } 
            
            __context__.SourceCodeLine = 593;
            // Twelve channels times two bytes each.
            VALUE.LENGTH = (ushort) ( 24 ) ; 
            __context__.SourceCodeLine = 594;
            // Offsets 0, 24, 48 and 72 lay the chunks end to end, covering the 96 bytes of the 48
            // LEDs.
            ABUSBRIDGE_SENDWRITEDATA (  __context__ , (CrestronString)BUFFER, (ushort)( ADDRESS  .Value ), (ushort)( 5 ), (ushort)( ((CTX - 1) * 24) ), (ABUSBRIDGE_DATA_T)VALUE ) ; 
            __context__.SourceCodeLine = 595;
            TX  .UpdateValue ( BUFFER  ) ; 
            __context__.SourceCodeLine = 596;
            Functions.ProcessLogic ( ) ; 
            __context__.SourceCodeLine = 597;
            Functions.Delay (  (int) ( 10 ) ) ; 
            __context__.SourceCodeLine = 586;
            } 
        
        __context__.SourceCodeLine = 599;
        // Raised only after the whole push. Together with HALLO bit 2, it opens the gate for
        // WRITEDOUT and the LED writers.
        CONNECTED  .Value = (ushort) ( 1 ) ; 
        } 
    
    
    }
    
/// <summary>
/// Sends an SHS frame with hallo status 3 to the device at ADDRESS. It is called whenever a status
/// of 1 is reported.
/// </summary>
private void SETACTIVE (  SplusExecutionContext __context__ )
    {
    CrestronString BUFFER;
    BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
    
    
    __context__.SourceCodeLine = 606;
    if ( Functions.TestForTrue  ( Functions.BoolToInt ( !(ADDRESS  .Value == 255) )  ) ) 
        { 
        __context__.SourceCodeLine = 607;
        // 3 selects the fourth code in ABUSBRIDGE_HALLO_STATUSES.
        ABUSBRIDGE_SENDSETHALLOSTATUS (  __context__ , (CrestronString)BUFFER, (ushort)( ADDRESS  .Value ), (ushort)( 3 )) ; 
        __context__.SourceCodeLine = 608;
        TX  .UpdateValue ( BUFFER  ) ; 
        } 
    
    
    }
    
/// <summary>
/// Sends an SI frame for the current address, with PIDENTIFY in decimal; the frame is skipped while
/// ADDRESS is 255.
/// </summary>
private void SETIDENTIFY (  SplusExecutionContext __context__, ushort PIDENTIFY )
    {
    CrestronString BUFFER;
    BUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
    
    
    __context__.SourceCodeLine = 615;
    if ( Functions.TestForTrue  ( Functions.BoolToInt ( !(ADDRESS  .Value == 255) )  ) ) 
        { 
        __context__.SourceCodeLine = 616;
        ABUSBRIDGE_SENDSETIDENTIFY (  __context__ , (CrestronString)BUFFER, (ushort)( ADDRESS  .Value ), (ushort)( PIDENTIFY )) ; 
        __context__.SourceCodeLine = 617;
        TX  .UpdateValue ( BUFFER  ) ; 
        } 
    
    
    }
    
/// <summary>
/// Handles a DC frame. Status 1 clears CONNECTED and sends SHS, and a status with bit 2 set that
/// arrives while HALLO is still 1 runs SYNCDEVICE. Other combinations, such as a repeated status 3
/// after a sync, leave the outputs unchanged.
/// </summary>
private void ABUSBRIDGE_ONDEVICECONNECTED (  SplusExecutionContext __context__, ushort ADDR, ushort HALLOSTATUS )
    {
    
    __context__.SourceCodeLine = 627;
    // ADDRESS takes the reported value, including 255, before any check.
    ADDRESS  .Value = (ushort) ( ADDR ) ; 
    __context__.SourceCodeLine = 628;
    if ( Functions.TestForTrue  ( Functions.BoolToInt ( !(ADDRESS  .Value == 255) )  ) ) 
        { 
        __context__.SourceCodeLine = 629;
        // Setting HALLO back to 1 re-arms the sync branch below for the next status with bit 2.
        if ( Functions.TestForTrue  ( Functions.BoolToInt (HALLOSTATUS == 1)  ) ) 
            { 
            __context__.SourceCodeLine = 630;
            CONNECTED  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 631;
            HALLO  .Value = (ushort) ( HALLOSTATUS ) ; 
            __context__.SourceCodeLine = 632;
            SETACTIVE (  __context__  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 633;
            // Statuses 2 and 3 both have bit 2 set. Requiring HALLO == 1 means SYNCDEVICE runs
            // once per activation cycle: 1 followed by 3 syncs, and a second 3 does not.
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue( HALLOSTATUS & 2 ) && Functions.TestForTrue( Functions.BoolToInt( HALLO  .Value == 1 ) ) )  ) ) 
                { 
                __context__.SourceCodeLine = 634;
                // HALLO is updated before SYNCDEVICE so that WRITEDOUT and the LED writers see bit
                // 2 set once CONNECTED goes high at the end of the sync.
                HALLO  .Value = (ushort) ( HALLOSTATUS ) ; 
                __context__.SourceCodeLine = 635;
                SYNCDEVICE (  __context__  ) ; 
                } 
            
            }
        
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 638;
        // Address 255 drops the connection.
        CONNECTED  .Value = (ushort) ( 0 ) ; 
        } 
    
    
    }
    
/// <summary>
/// Handles a DL frame: it records the address and clears CONNECTED. HALLO is left as it was, so the
/// sync branch re-arms only after a later status of 1.
/// </summary>
private void ABUSBRIDGE_ONDEVICELOST (  SplusExecutionContext __context__, ushort ADDR )
    {
    
    __context__.SourceCodeLine = 642;
    ADDRESS  .Value = (ushort) ( ADDR ) ; 
    __context__.SourceCodeLine = 643;
    CONNECTED  .Value = (ushort) ( 0 ) ; 
    
    }
    
/// <summary>
/// Handles an HS frame with the same activation and sync rules as ABUSBRIDGE_ONDEVICECONNECTED,
/// plus one more case: status 0 clears CONNECTED.
/// </summary>
private void ABUSBRIDGE_ONHALLOSTATUS (  SplusExecutionContext __context__, ushort ADDR, ushort HALLOSTATUS )
    {
    
    __context__.SourceCodeLine = 648;
    ADDRESS  .Value = (ushort) ( ADDR ) ; 
    __context__.SourceCodeLine = 649;
    if ( Functions.TestForTrue  ( Functions.BoolToInt ( !(ADDRESS  .Value == 255) )  ) ) 
        { 
        __context__.SourceCodeLine = 650;
        if ( Functions.TestForTrue  ( Functions.BoolToInt (HALLOSTATUS == 1)  ) ) 
            { 
            __context__.SourceCodeLine = 651;
            CONNECTED  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 652;
            HALLO  .Value = (ushort) ( HALLOSTATUS ) ; 
            __context__.SourceCodeLine = 653;
            SETACTIVE (  __context__  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 654;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue( HALLOSTATUS & 2 ) && Functions.TestForTrue( Functions.BoolToInt( HALLO  .Value == 1 ) ) )  ) ) 
                { 
                __context__.SourceCodeLine = 655;
                HALLO  .Value = (ushort) ( HALLOSTATUS ) ; 
                __context__.SourceCodeLine = 656;
                SYNCDEVICE (  __context__  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 657;
                // Status 0 clears CONNECTED but, unlike status 1, keeps HALLO and sends nothing.
                if ( Functions.TestForTrue  ( Functions.BoolToInt (HALLOSTATUS == 0)  ) ) 
                    { 
                    __context__.SourceCodeLine = 658;
                    CONNECTED  .Value = (ushort) ( 0 ) ; 
                    } 
                
                }
            
            }
        
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 661;
        CONNECTED  .Value = (ushort) ( 0 ) ; 
        } 
    
    
    }
    
/// <summary>
/// Applies a one-byte SD update. Only block 2 is handled: an even offset FROM sets DIN[FROM/2+1] to
/// the byte, so FROM 6 updates DIN[4]. Odd offsets, the second byte of each pair, are ignored. ADDR
/// is not compared with ADDRESS.
/// </summary>
private void ABUSBRIDGE_ONSIMPLEDATA (  SplusExecutionContext __context__, ushort ADDR, ushort BLOCKID, ushort FROM, ushort DATA )
    {
    
    __context__.SourceCodeLine = 666;
    if ( Functions.TestForTrue  ( Functions.BoolToInt ( !(ADDRESS  .Value == 255) )  ) ) 
        { 
        __context__.SourceCodeLine = 667;
        switch ((int)BLOCKID )
        
            { 
            case ( 2 ) :
                
                { 
                __context__.SourceCodeLine = 672;
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Mod( (int)( FROM ), (int)( 2 ) ) == 0 )  ) ) 
                    { 
                    __context__.SourceCodeLine = 673;
                    DIN[ (FROM / 2) + 1].Value = (ushort) ( DATA ); 
                    } 
                
                break ; 
                } 
            
            
            }
        
        } 
    
    
    }
    
/// <summary>
/// Applies an MD update of LENGTH bytes starting at byte offset FROM. Block 2 feeds DIN, block 6
/// feeds the temperature outputs, and other blocks are ignored.
/// </summary>
private void ABUSBRIDGE_ONMULTIDATA (  SplusExecutionContext __context__, ushort ADDR, ushort BLOCKID, ushort FROM, ushort[] DATA, ushort LENGTH )
    {
    ushort INDEX = 0;
    
    ushort TEMPINDEX = 0;
    
    
    __context__.SourceCodeLine = 683;
    // Only the 255 address is rejected; ADDR is not compared with ADDRESS.
    if ( Functions.TestForTrue  ( Functions.BoolToInt ( !(ADDRESS  .Value == 255) )  ) ) 
        {
        __context__.SourceCodeLine = 685;
        switch ((int)BLOCKID )
        
            { 
            case ( 2 ) :
                
                { 
                __context__.SourceCodeLine = 687;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)LENGTH; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for ( INDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__1) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORSTART_VAL__1) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 688;
                    // Byte INDEX sits at absolute offset FROM+INDEX-1, and only even offsets carry
                    // a DIN value. For example, FROM 16 with 16 bytes updates DIN[9..16] from
                    // DATA[1], DATA[3] through DATA[15].
                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( Mod( (int)( (FROM + (INDEX - 1)) ), (int)( 2 ) ) == 0 )  ) ) 
                        { 
                        __context__.SourceCodeLine = 689;
                        DIN[ ((FROM + (INDEX - 1)) / 2) + 1].Value = (ushort) ( DATA[ INDEX ] ); 
                        } 
                    
                    __context__.SourceCodeLine = 687;
                    } 
                
                break ; 
                } 
            
            case ( 6 ) :
                
                { 
                __context__.SourceCodeLine = 694;
                // Block 6 holds 3-byte entries, so an update must start on an entry boundary or it
                // is dropped entirely. A trailing partial entry is skipped by the integer division
                // below.
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Mod( (int)( FROM ), (int)( 3 ) ) == 0 )  ) ) 
                    { 
                    __context__.SourceCodeLine = 695;
                    ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
                    // Entry count: 12 bytes give 4 entries, and 7 bytes give 2.
                    ushort __FN_FOREND_VAL__2 = (ushort)(LENGTH / 3); 
                    int __FN_FORSTEP_VAL__2 = (int)1; 
                    for ( INDEX  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__2) && (INDEX  <= __FN_FOREND_VAL__2) ) : ( (INDEX  <= __FN_FORSTART_VAL__2) && (INDEX  >= __FN_FOREND_VAL__2) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__2) 
                        { 
                        __context__.SourceCodeLine = 696;
                        // Entry number: FROM 0 with 12 bytes gives entries 1..4, and FROM 3 with 3
                        // bytes updates entry 2.
                        TEMPINDEX = (ushort) ( (INDEX + (FROM / 3)) ) ; 
                        __context__.SourceCodeLine = 697;
                        // The third byte of each entry is its status, published even when it is
                        // non-zero.
                        XTTEMPERATURESTATUS[ TEMPINDEX].Value = (ushort) ( DATA[ ((INDEX - 1) * 3 + 3) ] ); 
                        __context__.SourceCodeLine = 698;
                        // The reading is taken only when the status is 0, so a non-zero status
                        // keeps the last accepted value.
                        if ( Functions.TestForTrue  ( Functions.Not( XTTEMPERATURESTATUS[ TEMPINDEX].Value )  ) ) 
                            { 
                            __context__.SourceCodeLine = 699;
                            // Little-endian 16-bit value, with the second byte high and the first
                            // byte low. For example, bytes E8 03 00 give 3*256+232 = 1000.
                            XTTEMPERATURE[ TEMPINDEX].Value = (ushort) ( ((DATA[ ((INDEX - 1) * 3 + 2) ] * 256) + DATA[ ((INDEX - 1) * 3 + 1) ]) ); 
                            } 
                        
                        __context__.SourceCodeLine = 695;
                        } 
                    
                    } 
                
                break ; 
                } 
            
            
            }
        
        } 
    
    
    }
    
/// <summary>
/// Handles a DS frame and each DSL record delivered at ';'. CONNECTED first follows bit 1 of
/// DEVICESTATUS, which is set for link positions 2 and 3. The hallo status is then handled as in
/// ABUSBRIDGE_ONDEVICECONNECTED.
/// </summary>
private void ABUSBRIDGE_ONDEVICESTATUS (  SplusExecutionContext __context__, ushort ADDR, ushort DEVICESTATUS, ushort HALLOSTATUS )
    {
    
    __context__.SourceCodeLine = 709;
    ADDRESS  .Value = (ushort) ( ADDR ) ; 
    __context__.SourceCodeLine = 710;
    if ( Functions.TestForTrue  ( Functions.BoolToInt ( !(ADDRESS  .Value == 255) )  ) ) 
        { 
        __context__.SourceCodeLine = 712;
        // An unrecognised link code decodes to 4, and 4 & 2 is 0, so it reads as not connected.
        CONNECTED  .Value = (ushort) ( Functions.BoolToInt( (DEVICESTATUS & 2) != 0 ) ) ; 
        __context__.SourceCodeLine = 713;
        if ( Functions.TestForTrue  ( Functions.BoolToInt (HALLOSTATUS == 1)  ) ) 
            { 
            __context__.SourceCodeLine = 714;
            HALLO  .Value = (ushort) ( HALLOSTATUS ) ; 
            __context__.SourceCodeLine = 715;
            SETACTIVE (  __context__  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 716;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue( HALLOSTATUS & 2 ) && Functions.TestForTrue( Functions.BoolToInt( HALLO  .Value == 1 ) ) )  ) ) 
                { 
                __context__.SourceCodeLine = 717;
                HALLO  .Value = (ushort) ( HALLOSTATUS ) ; 
                __context__.SourceCodeLine = 718;
                SYNCDEVICE (  __context__  ) ; 
                } 
            
            }
        
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 721;
        CONNECTED  .Value = (ushort) ( 0 ) ; 
        } 
    
    
    }
    
/// <summary>
/// Receives the address and serial number of a DI frame or DIL record. The body is empty, so these
/// values are parsed but not published.
/// </summary>
private void ABUSBRIDGE_ONDEVICEINFO (  SplusExecutionContext __context__, ushort ADDR, CrestronString PSERIALNUMBER )
    {
    
    
    }
    
/// <summary>
/// Receives the decoded bus condition of a BC frame. The body is empty.
/// </summary>
private void ABUSBRIDGE_ONBUSCONDITION (  SplusExecutionContext __context__, ushort CONDITION )
    {
    
    
    }
    
/// <summary>
/// Maps a command mnemonic to the index the parser and dispatchers switch on: DC 21, DP 22, DL 23,
/// DS 24, DI 25, HS 26, SD 27, MD 28, DIL 29, DSL 30, BC 31.
/// </summary>
private ushort ABUSBRIDGE_READCOMMAND (  SplusExecutionContext __context__, CrestronString CMD )
    {
    ushort CMDINDEX = 0;
    
    
    __context__.SourceCodeLine = 740;
    // The chain tests each mnemonic in turn, and the first equal one wins.
    if ( Functions.TestForTrue  ( Functions.BoolToInt (CMD == "DC")  ) ) 
        { 
        __context__.SourceCodeLine = 741;
        CMDINDEX = (ushort) ( 21 ) ; 
        } 
    
    else 
        {
        __context__.SourceCodeLine = 742;
        if ( Functions.TestForTrue  ( Functions.BoolToInt (CMD == "DP")  ) ) 
            { 
            __context__.SourceCodeLine = 743;
            CMDINDEX = (ushort) ( 22 ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 744;
            if ( Functions.TestForTrue  ( Functions.BoolToInt (CMD == "DL")  ) ) 
                { 
                __context__.SourceCodeLine = 745;
                CMDINDEX = (ushort) ( 23 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 746;
                if ( Functions.TestForTrue  ( Functions.BoolToInt (CMD == "DS")  ) ) 
                    { 
                    __context__.SourceCodeLine = 747;
                    CMDINDEX = (ushort) ( 24 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 748;
                    if ( Functions.TestForTrue  ( Functions.BoolToInt (CMD == "DI")  ) ) 
                        { 
                        __context__.SourceCodeLine = 749;
                        CMDINDEX = (ushort) ( 25 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 750;
                        if ( Functions.TestForTrue  ( Functions.BoolToInt (CMD == "HS")  ) ) 
                            { 
                            __context__.SourceCodeLine = 751;
                            CMDINDEX = (ushort) ( 26 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 752;
                            if ( Functions.TestForTrue  ( Functions.BoolToInt (CMD == "SD")  ) ) 
                                { 
                                __context__.SourceCodeLine = 753;
                                CMDINDEX = (ushort) ( 27 ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 754;
                                if ( Functions.TestForTrue  ( Functions.BoolToInt (CMD == "MD")  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 755;
                                    CMDINDEX = (ushort) ( 28 ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 756;
                                    if ( Functions.TestForTrue  ( Functions.BoolToInt (CMD == "DSL")  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 757;
                                        CMDINDEX = (ushort) ( 30 ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 758;
                                        if ( Functions.TestForTrue  ( Functions.BoolToInt (CMD == "DIL")  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 759;
                                            CMDINDEX = (ushort) ( 29 ) ; 
                                            } 
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 760;
                                            if ( Functions.TestForTrue  ( Functions.BoolToInt (CMD == "BC")  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 761;
                                                CMDINDEX = (ushort) ( 31 ) ; 
                                                } 
                                            
                                            else 
                                                { 
                                                __context__.SourceCodeLine = 763;
                                                // Any other mnemonic gets 0. The field parser has no
                                                // branch for 0, so the frame's fields are only
                                                // counted and nothing is dispatched.
                                                CMDINDEX = (ushort) ( 0 ) ; 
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
    
    __context__.SourceCodeLine = 765;
    return (ushort)( CMDINDEX) ; 
    
    }
    
/// <summary>
/// Reverse lookup in ABUSBRIDGE_LINK_STATUSES. It returns the 0-based position of C, so 'G' gives
/// 2, or 4 when C matches none of the four codes.
/// </summary>
private ushort ABUSBRIDGE_RXDEVICESTATUS (  SplusExecutionContext __context__, ushort C )
    {
    ushort INDEX = 0;
    
    ushort R = 0;
    
    ushort S = 0;
    
    
    __context__.SourceCodeLine = 770;
    // 4 is the not-found result, one past the last 0-based position.
    INDEX = (ushort) ( 4 ) ; 
    __context__.SourceCodeLine = 771;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort)4; 
    int __FN_FORSTEP_VAL__1 = (int)1; 
    for ( R  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (R  >= __FN_FORSTART_VAL__1) && (R  <= __FN_FOREND_VAL__1) ) : ( (R  <= __FN_FORSTART_VAL__1) && (R  >= __FN_FOREND_VAL__1) ) ; R  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 772;
        S = (ushort) ( Byte( ABUSBRIDGE_LINK_STATUSES , (int)( R ) ) ) ; 
        __context__.SourceCodeLine = 773;
        if ( Functions.TestForTrue  ( Functions.BoolToInt (S == C)  ) ) 
            { 
            __context__.SourceCodeLine = 774;
            INDEX = (ushort) ( (R - 1) ) ; 
            __context__.SourceCodeLine = 775;
            break ; 
            } 
        
        __context__.SourceCodeLine = 771;
        } 
    
    __context__.SourceCodeLine = 778;
    return (ushort)( INDEX) ; 
    
    }
    
/// <summary>
/// Same reverse lookup over ABUSBRIDGE_HALLO_STATUSES: 'I' gives 1, 'A' gives 3 and an unknown code
/// gives 4.
/// </summary>
private ushort ABUSBRIDGE_RXHALLOSTATUS (  SplusExecutionContext __context__, ushort C )
    {
    ushort INDEX = 0;
    
    ushort R = 0;
    
    ushort S = 0;
    
    
    __context__.SourceCodeLine = 784;
    INDEX = (ushort) ( 4 ) ; 
    __context__.SourceCodeLine = 785;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort)4; 
    int __FN_FORSTEP_VAL__1 = (int)1; 
    for ( R  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (R  >= __FN_FORSTART_VAL__1) && (R  <= __FN_FOREND_VAL__1) ) : ( (R  <= __FN_FORSTART_VAL__1) && (R  >= __FN_FOREND_VAL__1) ) ; R  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 786;
        S = (ushort) ( Byte( ABUSBRIDGE_HALLO_STATUSES , (int)( R ) ) ) ; 
        __context__.SourceCodeLine = 787;
        if ( Functions.TestForTrue  ( Functions.BoolToInt (S == C)  ) ) 
            { 
            __context__.SourceCodeLine = 788;
            INDEX = (ushort) ( (R - 1) ) ; 
            __context__.SourceCodeLine = 789;
            break ; 
            } 
        
        __context__.SourceCodeLine = 785;
        } 
    
    __context__.SourceCodeLine = 792;
    return (ushort)( INDEX) ; 
    
    }
    
/// <summary>
/// Same reverse lookup over ABUSBRIDGE_BUS_CONDITIONS: 'F' gives 1, and no match gives 4.
/// </summary>
private ushort ABUSBRIDGE_RXBUSCONDITION (  SplusExecutionContext __context__, ushort C )
    {
    ushort INDEX = 0;
    
    ushort R = 0;
    
    ushort S = 0;
    
    
    __context__.SourceCodeLine = 797;
    INDEX = (ushort) ( 4 ) ; 
    __context__.SourceCodeLine = 798;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort)4; 
    int __FN_FORSTEP_VAL__1 = (int)1; 
    for ( R  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (R  >= __FN_FORSTART_VAL__1) && (R  <= __FN_FOREND_VAL__1) ) : ( (R  <= __FN_FORSTART_VAL__1) && (R  >= __FN_FOREND_VAL__1) ) ; R  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 799;
        S = (ushort) ( Byte( ABUSBRIDGE_BUS_CONDITIONS , (int)( R ) ) ) ; 
        __context__.SourceCodeLine = 800;
        if ( Functions.TestForTrue  ( Functions.BoolToInt (S == C)  ) ) 
            { 
            __context__.SourceCodeLine = 801;
            INDEX = (ushort) ( (R - 1) ) ; 
            __context__.SourceCodeLine = 802;
            break ; 
            } 
        
        __context__.SourceCodeLine = 798;
        } 
    
    __context__.SourceCodeLine = 805;
    return (ushort)( INDEX) ; 
    
    }
    
/// <summary>
/// Accumulates a hex field one character at a time. For example, '1' then 'F' gives 0x10, then 0x1F
/// = 31.
/// </summary>
private ushort ABUSBRIDGE_RXBYTE (  SplusExecutionContext __context__, ushort B, ushort C, ushort INDEX )
    {
    
    __context__.SourceCodeLine = 812;
    if ( Functions.TestForTrue  ( Functions.Not( INDEX )  ) ) 
        { 
        __context__.SourceCodeLine = 813;
        // At INDEX 0 the digit becomes the high nibble and the previous value is discarded; for
        // example, 'F' gives 15 << 4 = 240.
        return (ushort)( (ABUSBRIDGE_HEXHALFBYTEDECODE( __context__ , (ushort)( C ) ) << 4) ) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 815;
        // Later characters are ORed into the running value B, so a third hex digit merges into the
        // low nibble instead of shifting.
        return (ushort)( (B | ABUSBRIDGE_HEXHALFBYTEDECODE( __context__ , (ushort)( C ) )) ) ; 
        } 
    
    }
    
/// <summary>
/// Accumulates a decimal field. At INDEX 0 the value restarts, and each digit then adds its value
/// to ten times the old value; for example, '2' then '4' gives 2, then 24. The ushort cast wraps
/// results at 65536.
/// </summary>
private ushort ABUSBRIDGE_RXUINT16 (  SplusExecutionContext __context__, ushort I, ushort C, ushort INDEX )
    {
    ushort R = 0;
    
    
    __context__.SourceCodeLine = 822;
    if ( Functions.TestForTrue  ( Functions.Not( INDEX )  ) ) 
        { 
        __context__.SourceCodeLine = 823;
        R = (ushort) ( 0 ) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 825;
        R = (ushort) ( (I * 10) ) ; 
        } 
    
    __context__.SourceCodeLine = 827;
    // C - 48 turns an ASCII digit into its value; for example, '7' (55) gives 7.
    R = (ushort) ( (R + (C - 48)) ) ; 
    __context__.SourceCodeLine = 828;
    return (ushort)( R) ; 
    
    }
    
/// <summary>
/// Stores hex text into DATA as bytes, and returns the byte count so far, DATAINDEX+1. Characters
/// 2k and 2k+1 of the field form DATA[k+1], high nibble first, so "A5" sets DATA[1] to 0xA5. The
/// caller computes DATALENGTH from INDEX itself.
/// </summary>
private ushort ABUSBRIDGE_RXDATA (  SplusExecutionContext __context__, ushort[] DATA, ushort DATALENGTH, ushort C, ushort INDEX )
    {
    ushort DATAINDEX = 0;
    
    ushort RESULT = 0;
    
    
    __context__.SourceCodeLine = 834;
    // Two characters per byte: INDEX 0 and 1 fill DATA[1], and INDEX 2 and 3 fill DATA[2].
    DATAINDEX = (ushort) ( (INDEX / 2) ) ; 
    __context__.SourceCodeLine = 835;
    // Only DATAINDEX 0..26 are stored, which is up to DATA[27]. Characters at INDEX 54 and beyond
    // are not stored.
    if ( Functions.TestForTrue  ( Functions.BoolToInt (DATAINDEX < 27)  ) ) 
        { 
        __context__.SourceCodeLine = 836;
        // An even index starts a new byte and overwrites the old contents, so leftovers from an
        // earlier frame do not reach the high nibble.
        if ( Functions.TestForTrue  ( Functions.Not( Mod( (int)( INDEX ), (int)( 2 ) ) )  ) ) 
            { 
            __context__.SourceCodeLine = 837;
            DATA[ (DATAINDEX + 1) ]  = (ushort) ( (ABUSBRIDGE_HEXHALFBYTEDECODE( __context__ , (ushort)( C ) ) << 4) ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 839;
            DATA[ (DATAINDEX + 1) ]  = (ushort) ( (DATA[ (DATAINDEX + 1) ] | ABUSBRIDGE_HEXHALFBYTEDECODE( __context__ , (ushort)( C ) )) ) ; 
            } 
        
        } 
    
    __context__.SourceCodeLine = 842;
    RESULT = (ushort) ( (DATAINDEX + 1) ) ; 
    __context__.SourceCodeLine = 844;
    return (ushort)( RESULT) ; 
    
    }
    
/// <summary>
/// Appends C to DATA, clearing DATA first when INDEX is 0 so that each frame's field replaces the
/// old text.
/// </summary>
private void ABUSBRIDGE_RXSTRING (  SplusExecutionContext __context__, CrestronString DATA, ushort C, ushort INDEX )
    {
    
    __context__.SourceCodeLine = 848;
    if ( Functions.TestForTrue  ( Functions.Not( INDEX )  ) ) 
        { 
        __context__.SourceCodeLine = 849;
        DATA  .UpdateValue ( ""  ) ; 
        } 
    
    __context__.SourceCodeLine = 851;
    DATA  .UpdateValue ( DATA + Functions.Chr( (int) ( C ) )  ) ; 
    
    }
    
/// <summary>
/// Advances the frame parser by one character. The structural characters '{', '[', ']', '}', ','
/// and ';' move POS, UNIT and RECORD. Any other character is routed by POS, UNIT and CMDINDEX into
/// the matching field decoder. A frame is dispatched at '}' only when POS has reached 3.
/// </summary>
private void ABUSBRIDGE_RXDATABYTE (  SplusExecutionContext __context__, ABUSBRIDGE_T ABUSBRIDGE, ushort C )
    {
    
    __context__.SourceCodeLine = 859;
    switch ((int)C )
    
        { 
        // '{' starts a frame and discards any half-parsed state. POS 1 means the mnemonic part.
        case ( 123 ) :
            
            { 
            __context__.SourceCodeLine = 862;
            // CMD is not cleared here. It is cleared when the first mnemonic character arrives
            // with INDEX 0.
            ABUSBRIDGE.INDEX = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 863;
            ABUSBRIDGE.UNIT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 864;
            ABUSBRIDGE.RECORD = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 865;
            ABUSBRIDGE.POS = (ushort) ( 1 ) ; 
            break ; 
            } 
        
        // '[' opens the field list. UNIT is reset because the comma after the mnemonic already
        // advanced it to 1, which makes the first bracketed field UNIT 0.
        case ( 91 ) :
            
            { 
            __context__.SourceCodeLine = 869;
            ABUSBRIDGE.INDEX = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 870;
            ABUSBRIDGE.UNIT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 871;
            ABUSBRIDGE.RECORD = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 872;
            // POS moves to 2 only from 1, so a '[' without a preceding '{' does not start field
            // parsing.
            if ( Functions.TestForTrue  ( Functions.BoolToInt (ABUSBRIDGE.POS == 1)  ) ) 
                {
                __context__.SourceCodeLine = 872;
                ABUSBRIDGE.POS = (ushort) ( 2 ) ; 
                }
            
            break ; 
            } 
        
        case ( 93 ) :
            
            { 
            __context__.SourceCodeLine = 875;
            // ']' ends the field list; only after it is a closing '}' accepted.
            if ( Functions.TestForTrue  ( Functions.BoolToInt (ABUSBRIDGE.POS == 2)  ) ) 
                {
                __context__.SourceCodeLine = 875;
                ABUSBRIDGE.POS = (ushort) ( 3 ) ; 
                }
            
            break ; 
            } 
        
        case ( 125 ) :
            
            { 
            __context__.SourceCodeLine = 879;
            // Dispatch by command index. The list commands 29 and 30 have no case here, because
            // their records are delivered one by one at ';'. DP (22) has no case either.
            if ( Functions.TestForTrue  ( Functions.BoolToInt (ABUSBRIDGE.POS == 3)  ) ) 
                {
                __context__.SourceCodeLine = 880;
                switch ((int)ABUSBRIDGE.CMDINDEX )
                
                    { 
                    case ( 21 ) :
                        
                        {
                        __context__.SourceCodeLine = 883;
                        ABUSBRIDGE_ONDEVICECONNECTED (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( ABUSBRIDGE.HALLOSTATUS )) ; 
                        break ;
                        }
                    
                    case ( 23 ) :
                        
                        {
                        __context__.SourceCodeLine = 886;
                        ABUSBRIDGE_ONDEVICELOST (  __context__ , (ushort)( ABUSBRIDGE.ADDR )) ; 
                        break ;
                        }
                    
                    case ( 26 ) :
                        
                        {
                        __context__.SourceCodeLine = 889;
                        ABUSBRIDGE_ONHALLOSTATUS (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( ABUSBRIDGE.HALLOSTATUS )) ; 
                        break ;
                        }
                    
                    case ( 27 ) :
                        
                        {
                        __context__.SourceCodeLine = 892;
                        ABUSBRIDGE_ONSIMPLEDATA (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( ABUSBRIDGE.BLOCKID ), (ushort)( ABUSBRIDGE.FROM ), (ushort)( ABUSBRIDGE.DATA[ 1 ] )) ; 
                        break ;
                        }
                    
                    case ( 28 ) :
                        
                        {
                        __context__.SourceCodeLine = 895;
                        // The whole DATA array is passed, together with DATALENGTH, the byte count
                        // parsed from this frame's data field.
                        ABUSBRIDGE_ONMULTIDATA (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( ABUSBRIDGE.BLOCKID ), (ushort)( ABUSBRIDGE.FROM ), (ushort[])ABUSBRIDGE.DATA, (ushort)( ABUSBRIDGE.DATALENGTH )) ; 
                        break ;
                        }
                    
                    case ( 24 ) :
                        
                        {
                        __context__.SourceCodeLine = 898;
                        ABUSBRIDGE_ONDEVICESTATUS (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( ABUSBRIDGE.DEVICESTATUS ), (ushort)( ABUSBRIDGE.HALLOSTATUS )) ; 
                        break ;
                        }
                    
                    case ( 25 ) :
                        
                        {
                        __context__.SourceCodeLine = 901;
                        ABUSBRIDGE_ONDEVICEINFO (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), (CrestronString)ABUSBRIDGE.SERIALNUMBER) ; 
                        break ;
                        }
                    
                    case ( 31 ) :
                        
                        {
                        __context__.SourceCodeLine = 904;
                        ABUSBRIDGE_ONBUSCONDITION (  __context__ , (ushort)( ABUSBRIDGE.BUSCONDITION )) ; 
                        break ;
                        }
                    
                    
                    } 
                
                }
            
            break ; 
            } 
        
        // ',' ends a field. After the mnemonic (POS 1, UNIT 0) it turns CMD into CMDINDEX before
        // the fields that depend on it arrive.
        case ( 44 ) :
            
            {
            __context__.SourceCodeLine = 909;
            switch ((int)ABUSBRIDGE.POS )
            
                { 
                case ( 1 ) :
                    
                    {
                    __context__.SourceCodeLine = 912;
                    switch ((int)ABUSBRIDGE.UNIT )
                    
                        { 
                        case ( 0 ) :
                            
                            {
                            __context__.SourceCodeLine = 915;
                            // CMD holds the mnemonic text collected in the default branch below.
                            ABUSBRIDGE.CMDINDEX = (ushort) ( ABUSBRIDGE_READCOMMAND( __context__ , (CrestronString)ABUSBRIDGE.CMD ) ) ; 
                            break ;
                            }
                        
                        
                        } 
                    
                    break ;
                    }
                
                case ( 2 ) :
                    
                    { 
                    break ;
                    }
                
                
                } 
            
            __context__.SourceCodeLine = 921;
            ABUSBRIDGE.INDEX = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 922;
            // Moves on to the next field. INDEX restarts, so the decoders see the first character
            // at 0 again.
            ABUSBRIDGE.UNIT = (ushort) ( (ABUSBRIDGE.UNIT + 1) ) ; 
            break ; 
            } 
        
        // ';' separates records in list replies. At POS 2, a DSL or DIL record is delivered at
        // once with the fields parsed so far, then the field counter restarts for the next record.
        case ( 59 ) :
            
            {
            __context__.SourceCodeLine = 926;
            switch ((int)ABUSBRIDGE.POS )
            
                { 
                case ( 2 ) :
                    
                    {
                    __context__.SourceCodeLine = 929;
                    switch ((int)ABUSBRIDGE.CMDINDEX )
                    
                        { 
                        case ( 30 ) :
                            
                            {
                            __context__.SourceCodeLine = 932;
                            // Each DSL record goes through the same status handler as a DS frame.
                            ABUSBRIDGE_ONDEVICESTATUS (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( ABUSBRIDGE.DEVICESTATUS ), (ushort)( ABUSBRIDGE.HALLOSTATUS )) ; 
                            break ;
                            }
                        
                        case ( 29 ) :
                            
                            {
                            __context__.SourceCodeLine = 935;
                            ABUSBRIDGE_ONDEVICEINFO (  __context__ , (ushort)( ABUSBRIDGE.ADDR ), (CrestronString)ABUSBRIDGE.SERIALNUMBER) ; 
                            break ;
                            }
                        
                        
                        } 
                    
                    break ;
                    }
                
                case ( 1 ) :
                    
                    { 
                    break ;
                    }
                
                
                } 
            
            __context__.SourceCodeLine = 940;
            ABUSBRIDGE.INDEX = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 941;
            ABUSBRIDGE.UNIT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 942;
            // RECORD is counted here but not passed to any handler.
            ABUSBRIDGE.RECORD = (ushort) ( (ABUSBRIDGE.RECORD + 1) ) ; 
            break ; 
            } 
        
        // A data character, routed by POS. At POS 1 it builds the mnemonic, at POS 2 it goes to
        // field UNIT of the current command, and at other positions it is only counted.
        default :
            
            {
            __context__.SourceCodeLine = 947;
            switch ((int)ABUSBRIDGE.POS )
            
                { 
                case ( 1 ) :
                    
                    {
                    __context__.SourceCodeLine = 950;
                    switch ((int)ABUSBRIDGE.UNIT )
                    
                        { 
                        case ( 0 ) :
                            
                            {
                            __context__.SourceCodeLine = 954;
                            if ( Functions.TestForTrue  ( Functions.Not( ABUSBRIDGE.INDEX )  ) ) 
                                {
                                __context__.SourceCodeLine = 955;
                                ABUSBRIDGE.CMD  .UpdateValue ( ""  ) ; 
                                }
                            
                            __context__.SourceCodeLine = 957;
                            // Caps the mnemonic at five characters (INDEX 0..4). Every known
                            // mnemonic is shorter, so a longer name maps to 0.
                            if ( Functions.TestForTrue  ( Functions.BoolToInt (ABUSBRIDGE.INDEX <= 4)  ) ) 
                                { 
                                __context__.SourceCodeLine = 959;
                                ABUSBRIDGE.CMD  .UpdateValue ( ABUSBRIDGE.CMD + Functions.Chr( (int) ( C ) )  ) ; 
                                } 
                            
                            break ;
                            }
                        
                        
                        } 
                    
                    break ;
                    }
                
                case ( 2 ) :
                    
                    {
                    __context__.SourceCodeLine = 966;
                    // DC, DL and HS frames: field 0 is the hex address and field 1 the hallo code.
                    // DL only uses the address, though a field 1 would still be decoded into
                    // HALLOSTATUS.
                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE.CMDINDEX == 21 ) ) || Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE.CMDINDEX == 23 ) ) ) ) || Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE.CMDINDEX == 26 ) ) )  ) ) 
                        { 
                        __context__.SourceCodeLine = 968;
                        switch ((int)ABUSBRIDGE.UNIT )
                        
                            { 
                            case ( 0 ) :
                                
                                {
                                __context__.SourceCodeLine = 972;
                                ABUSBRIDGE.ADDR = (ushort) ( ABUSBRIDGE_RXBYTE( __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX )) ) ; 
                                break ;
                                }
                            
                            case ( 1 ) :
                                
                                {
                                __context__.SourceCodeLine = 976;
                                // Each character of this field is decoded in turn, so the last one
                                // determines HALLOSTATUS.
                                ABUSBRIDGE.HALLOSTATUS = (ushort) ( ABUSBRIDGE_RXHALLOSTATUS( __context__ , (ushort)( C ) ) ) ; 
                                break ;
                                }
                            
                            
                            } 
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 983;
                        // SD and MD frames: field 0 is the hex address, field 1 the decimal block
                        // id, field 2 the decimal byte offset and field 3 the hex data bytes.
                        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE.CMDINDEX == 27 ) ) || Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE.CMDINDEX == 28 ) ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 985;
                            switch ((int)ABUSBRIDGE.UNIT )
                            
                                { 
                                case ( 0 ) :
                                    
                                    {
                                    __context__.SourceCodeLine = 989;
                                    ABUSBRIDGE.ADDR = (ushort) ( ABUSBRIDGE_RXBYTE( __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX )) ) ; 
                                    break ;
                                    }
                                
                                case ( 1 ) :
                                    
                                    {
                                    __context__.SourceCodeLine = 993;
                                    ABUSBRIDGE.BLOCKID = (ushort) ( ABUSBRIDGE_RXUINT16( __context__ , (ushort)( ABUSBRIDGE.BLOCKID ), (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX )) ) ; 
                                    break ;
                                    }
                                
                                case ( 2 ) :
                                    
                                    {
                                    __context__.SourceCodeLine = 998;
                                    ABUSBRIDGE.FROM = (ushort) ( ABUSBRIDGE_RXUINT16( __context__ , (ushort)( ABUSBRIDGE.FROM ), (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX )) ) ; 
                                    break ;
                                    }
                                
                                case ( 3 ) :
                                    
                                    {
                                    __context__.SourceCodeLine = 1003;
                                    ABUSBRIDGE_RXDATA( __context__ , (ushort[])ABUSBRIDGE.DATA, (ushort)( ABUSBRIDGE.DATALENGTH ), (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX ) ) ; 
                                    __context__.SourceCodeLine = 1004;
                                    // Byte count so far: after the fourth hex digit (INDEX 3) it
                                    // is 3/2+1 = 2, and a two-digit SD field gives 1. An empty
                                    // data field leaves the previous frame's DATALENGTH.
                                    ABUSBRIDGE.DATALENGTH = (ushort) ( ((ABUSBRIDGE.INDEX / 2) + 1) ) ; 
                                    break ;
                                    }
                                
                                }
                            
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1008;
                            // DS and DSL: field 0 is the address, field 1 the link code and field
                            // 2 the hallo code.
                            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE.CMDINDEX == 24 ) ) || Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE.CMDINDEX == 30 ) ) )  ) ) 
                                { 
                                __context__.SourceCodeLine = 1012;
                                switch ((int)ABUSBRIDGE.UNIT )
                                
                                    { 
                                    case ( 0 ) :
                                        
                                        {
                                        __context__.SourceCodeLine = 1016;
                                        ABUSBRIDGE.ADDR = (ushort) ( ABUSBRIDGE_RXBYTE( __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX )) ) ; 
                                        break ;
                                        }
                                    
                                    case ( 1 ) :
                                        
                                        {
                                        __context__.SourceCodeLine = 1020;
                                        ABUSBRIDGE.DEVICESTATUS = (ushort) ( ABUSBRIDGE_RXDEVICESTATUS( __context__ , (ushort)( C ) ) ) ; 
                                        break ;
                                        }
                                    
                                    case ( 2 ) :
                                        
                                        {
                                        __context__.SourceCodeLine = 1024;
                                        ABUSBRIDGE.HALLOSTATUS = (ushort) ( ABUSBRIDGE_RXHALLOSTATUS( __context__ , (ushort)( C ) ) ) ; 
                                        break ;
                                        }
                                    
                                    
                                    } 
                                
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1028;
                                // DI and DIL: the address is in field 0 and the serial number in
                                // field 6, and fields 1-5 are skipped.
                                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE.CMDINDEX == 25 ) ) || Functions.TestForTrue( Functions.BoolToInt( ABUSBRIDGE.CMDINDEX == 29 ) )  ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1032;
                                    switch ((int)ABUSBRIDGE.UNIT )
                                    
                                        { 
                                        case ( 0 ) :
                                            
                                            {
                                            __context__.SourceCodeLine = 1036;
                                            ABUSBRIDGE.ADDR = (ushort) ( ABUSBRIDGE_RXBYTE( __context__ , (ushort)( ABUSBRIDGE.ADDR ), (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX )) ) ; 
                                            break ;
                                            }
                                        
                                        case ( 6 ) :
                                            
                                            {
                                            __context__.SourceCodeLine = 1040;
                                            // The serial number text is rebuilt from scratch at
                                            // its first character.
                                            ABUSBRIDGE_RXSTRING( __context__ , (CrestronString)ABUSBRIDGE.SERIALNUMBER, (ushort)( C ), (ushort)( ABUSBRIDGE.INDEX ) ) ; 
                                            break ;
                                            }
                                        
                                        
                                        } 
                                    
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 1046;
                                    // BC: a single bus condition code in field 0, with no address.
                                    if ( Functions.TestForTrue  ( Functions.BoolToInt (ABUSBRIDGE.CMDINDEX == 31)  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1049;
                                        switch ((int)ABUSBRIDGE.UNIT )
                                        
                                            { 
                                            case ( 0 ) :
                                                
                                                {
                                                __context__.SourceCodeLine = 1053;
                                                ABUSBRIDGE.BUSCONDITION = (ushort) ( ABUSBRIDGE_RXBUSCONDITION( __context__ , (ushort)( C ) ) ) ; 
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
            
            __context__.SourceCodeLine = 1057;
            // Counts characters within the current field. The decoders above use the value from
            // before this increment, so the first character sees 0.
            ABUSBRIDGE.INDEX = (ushort) ( (ABUSBRIDGE.INDEX + 1) ) ; 
            break ; 
            } 
        
        
        }
        
    
    }
    
/// <summary>
/// Passes each character of the frame string to ABUSBRIDGE_RXDATABYTE, from first to last using
/// 1-based Byte indexes. An empty string does nothing.
/// </summary>
private void ABUSBRIDGE_RX (  SplusExecutionContext __context__, ABUSBRIDGE_T ABUSBRIDGE, CrestronString DATA )
    {
    ushort I = 0;
    
    ushort C = 0;
    
    
    __context__.SourceCodeLine = 1045;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort)Functions.Length( DATA ); 
    int __FN_FORSTEP_VAL__1 = (int)1; 
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 1046;
        C = (ushort) ( Byte( DATA , (int)( I ) ) ) ; 
        __context__.SourceCodeLine = 1047;
        ABUSBRIDGE_RXDATABYTE (  __context__ , ABUSBRIDGE, (ushort)( C )) ; 
        __context__.SourceCodeLine = 1045;
        } 
    
    
    }
    
/// <summary>
/// Startup: fills the code tables, clears CONNECTED and RXLOCK, and sets HALLO to 1. The first
/// reported status with bit 2 can then trigger SYNCDEVICE without a prior status of 1.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    ushort INDEX = 0;
    
    
    try
        {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 1111;
        // The code tables must be filled before any RX frame is parsed.
        ABUSBRIDGE_INIT (  __context__  ) ; 
        __context__.SourceCodeLine = 1112;
        CONNECTED  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1113;
        RXLOCK = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1114;
        HALLO  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 1115;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)4; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( INDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__1) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORSTART_VAL__1) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1116;
            // Each temperature status starts at 3 and keeps that value until block 6 data arrive.
            XTTEMPERATURESTATUS[ INDEX].Value = (ushort) ( 3 ); 
            __context__.SourceCodeLine = 1115;
            } 
        
        __context__.SourceCodeLine = 1119;
        ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__2 = (ushort)6; 
        int __FN_FORSTEP_VAL__2 = (int)1; 
        for ( INDEX  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__2) && (INDEX  <= __FN_FOREND_VAL__2) ) : ( (INDEX  <= __FN_FORSTART_VAL__2) && (INDEX  >= __FN_FOREND_VAL__2) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__2) 
            { 
            __context__.SourceCodeLine = 1120;
            // No LED range is pending at startup. SIZE 0 is the empty marker that WRITELEDLAZY and
            // the flush callback check.
            LAZYWRITELEDCTX[ INDEX] . SIZE  =  (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1119;
            } 
        
        __context__.SourceCodeLine = 1122;
        ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__3 = (ushort)2; 
        int __FN_FORSTEP_VAL__3 = (int)1; 
        for ( INDEX  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__3) && (INDEX  <= __FN_FOREND_VAL__3) ) : ( (INDEX  <= __FN_FORSTART_VAL__3) && (INDEX  >= __FN_FOREND_VAL__3) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__3) 
            { 
            __context__.SourceCodeLine = 1123;
            LAZYWRITEOUTCTX[ INDEX] . SIZE  =  (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1122;
            } 
        
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
/// <summary>
/// Creates every signal and binds it to its join number, allocates the parser state and LED
/// contexts, and attaches the change handlers once all signals exist.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    ABUSBRIDGE_LINK_STATUSES  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 4, this );
    ABUSBRIDGE_HALLO_STATUSES  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 4, this );
    ABUSBRIDGE_BUS_CONDITIONS  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 3, this );
    ABUSBRIDGE  = new ABUSBRIDGE_T( this, true );
    ABUSBRIDGE .PopulateCustomAttributeList( false );
    
    // Seven slots, so indexes 1..6 can be used directly. LAZYWRITEOUTCTX likewise has three slots
    // for indexes 1..2.
    LAZYWRITELEDCTX = new LAZYWRITECTX_T[ 7 ];
    for( uint i = 0; i < 7; i++ )
    {
        LAZYWRITELEDCTX [i] = new LAZYWRITECTX_T( this, true );
        LAZYWRITELEDCTX [i] .PopulateCustomAttributeList( false );
    }
    
    LAZYWRITEOUTCTX = new LAZYWRITECTX_T[ 3 ];
    for( uint i = 0; i < 3; i++ )
    {
        LAZYWRITEOUTCTX [i] = new LAZYWRITECTX_T( this, true );
        LAZYWRITEOUTCTX [i] .PopulateCustomAttributeList( false );
    }
    
    
    IDENTIFY = new Crestron.Logos.SplusObjects.DigitalInput( IDENTIFY__DigitalInput__, this );
    m_DigitalInputList.Add( IDENTIFY__DigitalInput__, IDENTIFY );
    
    DOUT = new InOutArray<DigitalInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        // InOutArray is addressed from 1, and join numbers start at DOUT__DigitalInput__, so
        // DOUT[1] is digital input 1 and DOUT[8] is input 8.
        DOUT[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DOUT__DigitalInput__ + i, DOUT__DigitalInput__, this );
        m_DigitalInputList.Add( DOUT__DigitalInput__ + i, DOUT[i+1] );
    }
    
    CONNECTED = new Crestron.Logos.SplusObjects.DigitalOutput( CONNECTED__DigitalOutput__, this );
    m_DigitalOutputList.Add( CONNECTED__DigitalOutput__, CONNECTED );
    
    DIN = new InOutArray<DigitalOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        DIN[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DIN__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( DIN__DigitalOutput__ + i, DIN[i+1] );
    }
    
    LED = new InOutArray<AnalogInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        // Analog and serial inputs share one numbering: RX is 0, LED[n] is n, and ENDI[1] is 49.
        LED[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( LED__AnalogSerialInput__ + i, LED__AnalogSerialInput__, this );
        m_AnalogInputList.Add( LED__AnalogSerialInput__ + i, LED[i+1] );
    }
    
    ENDI = new InOutArray<AnalogInput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        ENDI[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( ENDI__AnalogSerialInput__ + i, ENDI__AnalogSerialInput__, this );
        m_AnalogInputList.Add( ENDI__AnalogSerialInput__ + i, ENDI[i+1] );
    }
    
    // Analog and serial outputs share one numbering too: TX 0, ADDRESS 1, HALLO 2, TEMPERATURE 3,
    // HUMIDITY 4, CO2 5, XTTEMPERATURE 6-9, XTTEMPERATURESTATUS 10-13 and ENDO 14.
    ADDRESS = new Crestron.Logos.SplusObjects.AnalogOutput( ADDRESS__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( ADDRESS__AnalogSerialOutput__, ADDRESS );
    
    HALLO = new Crestron.Logos.SplusObjects.AnalogOutput( HALLO__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( HALLO__AnalogSerialOutput__, HALLO );
    
    TEMPERATURE = new Crestron.Logos.SplusObjects.AnalogOutput( TEMPERATURE__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( TEMPERATURE__AnalogSerialOutput__, TEMPERATURE );
    
    HUMIDITY = new Crestron.Logos.SplusObjects.AnalogOutput( HUMIDITY__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( HUMIDITY__AnalogSerialOutput__, HUMIDITY );
    
    CO2 = new Crestron.Logos.SplusObjects.AnalogOutput( CO2__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( CO2__AnalogSerialOutput__, CO2 );
    
    XTTEMPERATURE = new InOutArray<AnalogOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        XTTEMPERATURE[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( XTTEMPERATURE__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( XTTEMPERATURE__AnalogSerialOutput__ + i, XTTEMPERATURE[i+1] );
    }
    
    XTTEMPERATURESTATUS = new InOutArray<AnalogOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        XTTEMPERATURESTATUS[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( XTTEMPERATURESTATUS__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( XTTEMPERATURESTATUS__AnalogSerialOutput__ + i, XTTEMPERATURESTATUS[i+1] );
    }
    
    ENDO = new InOutArray<AnalogOutput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        ENDO[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( ENDO__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( ENDO__AnalogSerialOutput__ + i, ENDO[i+1] );
    }
    
    TX = new Crestron.Logos.SplusObjects.StringOutput( TX__AnalogSerialOutput__, this );
    m_StringOutputList.Add( TX__AnalogSerialOutput__, TX );
    
    // RX buffers up to 1024 characters. RX_OnChange_1 removes complete frames from it.
    RX = new Crestron.Logos.SplusObjects.BufferInput( RX__AnalogSerialInput__, 1024, this );
    m_StringInputList.Add( RX__AnalogSerialInput__, RX );
    
    
    // Bound once here, and passed to every CreateWait call in WRITELEDLAZY.
    __SPLS_TMPVAR__WAITLABEL_1___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_1___CallbackFn );
    
    
    // One handler serves all eight DOUT inputs and finds the channel with
    // GetLastModifiedArrayIndex. LED_OnChange_3 does the same for the 48 LED inputs.
    for( uint i = 0; i < 8; i++ )
        DOUT[i+1].OnDigitalChange.Add( new InputChangeHandlerWrapper( DOUT_OnChange_2, false ) );
        
    for( uint i = 0; i < 48; i++ )
        LED[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( LED_OnChange_3, false ) );
        
    IDENTIFY.OnDigitalChange.Add( new InputChangeHandlerWrapper( IDENTIFY_OnChange_0, false ) );
    
    RX.OnSerialChange.Add( new InputChangeHandlerWrapper( RX_OnChange_1, false ) );
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Passes the instance name, reference id and string encoding to SplusObject. Signal setup happens
/// in LogosSplusInitialize.
/// </summary>
public UserModuleClass_RHOMBUS_1_2_26_RH_KPD_SPB16_R ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




/// <summary>
/// Returns 1 for null and 0 otherwise, the integer form of a boolean used throughout this module.
/// </summary>
public int IsNull ( object obj ){ return (obj == null) ? 1 : 0; }

/// <summary>
/// Declares no fields of its own, so this module stores no values in it.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
}

/// <summary>
/// Returns the CEvent results as 1 or 0 integers instead of bool.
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
/// Same integer-result wrapper, for CMutex.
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
