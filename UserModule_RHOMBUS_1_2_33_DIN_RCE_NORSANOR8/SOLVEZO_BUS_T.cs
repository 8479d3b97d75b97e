/*
 * A structure of seven fields, numbered 0 to 6, holding four ushort values, a five-entry ushort
 * array, an ASCII string and a timer value.
 */
using Crestron.Logos.SplusObjects;


namespace UserModule_RHOMBUS_1_2_33_DIN_RCE_NORSANOR8
{
    [SplusStructAttribute(-1, true, false)]
    public class SOLVEZO_BUS_T : SplusStructureBase
    {

        /// <summary>
        /// The array and string are created here rather than at declaration, because the string
        /// needs the structure's Owner.
        /// </summary>
        public SOLVEZO_BUS_T( SplusObject __caller__ , bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile )
        {
            // Valid indexes are 0 to 4.
            RXBUFFER  = new ushort[ 5 ];
            // Holds at most 255 ASCII characters.
            RXBUFFERSTRING = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, Owner );
            
            
        }
        
        [SplusStructAttribute(0, false, false)]
        public ushort ID = 0;
        [SplusStructAttribute(1, false, false)]
        public ushort CTX = 0;
        [SplusStructAttribute(2, false, false)]
        public ushort SIZE = 0;
        [SplusStructAttribute(3, false, false)]
        public ushort POS = 0;
        [SplusStructAttribute(4, false, false)]
        public ushort[] RXBUFFER;
        [SplusStructAttribute(5, false, false)]
        public CrestronString RXBUFFERSTRING;
        [SplusStructAttribute(6, false, false)]
        public ushort TIMER = 0;
        
        
    }
    
}
