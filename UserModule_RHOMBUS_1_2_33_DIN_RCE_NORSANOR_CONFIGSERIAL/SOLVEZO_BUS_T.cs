/*
 * Declares a SIMPL+ structure of five ushort fields, a five-element ushort array and an ASCII
 * string, each tagged with an ordinal from 0 to 6 in declaration order; the string stays null
 * until the constructor runs.
 */
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Crestron.SimplSharpPro;
using Crestron.SimplSharpPro.CrestronThread;
using Crestron.SimplSharpPro.Diagnostics;
using Crestron.SimplSharpPro.DeviceSupport;
using Crestron.SimplSharpPro.GeneralIO;

namespace UserModule_RHOMBUS_1_2_33_DIN_RCE_NORSANOR_CONFIGSERIAL
{
    [SplusStructAttribute(-1, true, false)]
    public class SOLVEZO_BUS_T : SplusStructureBase
    {

        [SplusStructAttribute(0, false, false)]
        public ushort ID = 0;

        [SplusStructAttribute(1, false, false)]
        public ushort CTX = 0;

        [SplusStructAttribute(2, false, false)]
        public ushort SIZE = 0;

        [SplusStructAttribute(3, false, false)]
        public ushort POS = 0;

        /// <summary>
        /// Fixed at five elements, so valid indexes are 0 to 4.
        /// </summary>
        [SplusStructAttribute(4, false, false)]
        public ushort[] RXBUFFER = new ushort[ 5 ];
        
        [SplusStructAttribute(5, false, false)]
        public CrestronString RXBUFFERSTRING;
        
        [SplusStructAttribute(6, false, false)]
        public ushort TIMER = 0;
        
        
        public SOLVEZO_BUS_T( SplusObject __caller__, bool bIsStructureVolatile ) : base ( __caller__, bIsStructureVolatile )
        {
            // Built here because a field initializer cannot reference the instance member Owner;
            // capacity is 255 ASCII characters.
            RXBUFFERSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, Owner );
            
            
        }
        
    }
}
