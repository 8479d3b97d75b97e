/*
 * Holds one bus's state as a seven-field structure: four ushort values, a five-slot ushort buffer,
 * a 255-character ASCII string and a TIMER value.
 */
using Crestron.Logos.SplusObjects;

namespace UserModule_RHOMBUS_1_2_33_DIN_RCE_CHAIN
{
    [SplusStructAttribute(-1, true, false)]
    public class SOLVEZO_BUS_T : SplusStructureBase
    {
    
        /// <summary>
        /// The number in each field's attribute sets its position in the structure, running from 0
        /// to 6 here.
        /// </summary>
        [SplusStructAttribute(0, false, false)]
        public ushort ID;
        
        [SplusStructAttribute(1, false, false)]
        public ushort CTX;
        
        [SplusStructAttribute(2, false, false)]
        public ushort SIZE;
        
        [SplusStructAttribute(3, false, false)]
        public ushort POS;
        
        /// <summary>
        /// The constructor sizes this at five elements, so indexes 0 to 4 are valid.
        /// </summary>
        [SplusStructAttribute(4, false, false)]
        public ushort[] RXBUFFER;
        
        [SplusStructAttribute(5, false, false)]
        public CrestronString RXBUFFERSTRING;
        
        [SplusStructAttribute(6, false, false)]
        public ushort TIMER;
        
        
        public SOLVEZO_BUS_T( SplusObject __caller__, bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile )
        {
            RXBUFFER = new ushort[ 5 ];
            // Fixed at 255 characters with ASCII encoding, and tied to the Owner set up by the
            // base constructor from __caller__.
            RXBUFFERSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, Owner );
        }
    }
}
