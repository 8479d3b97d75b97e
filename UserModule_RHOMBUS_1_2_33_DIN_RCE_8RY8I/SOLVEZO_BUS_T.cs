/*
 * Holds the state of one bus as an S+ structure: two identifiers, a size, a position, a timer
 * value, and two receive buffers. The constructor gives the buffers fixed capacities that match
 * the declared sizes in the trailing comments.
 */
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;

namespace UserModule_RHOMBUS_1_2_33_DIN_RCE_8RY8I
{
    [SplusStructAttribute(-1, true, false)]
    public class SOLVEZO_BUS_T : SplusStructureBase
    {
        [SplusStructAttribute(0, false, false)]
        public ushort ID;  // UINT Id;
        [SplusStructAttribute(1, false, false)]
        public ushort CTX;  // UINT Ctx;
        [SplusStructAttribute(2, false, false)]
        public ushort SIZE;  // UINT Size;
        [SplusStructAttribute(3, false, false)]
        public ushort POS;  // UINT Pos;
        [SplusStructAttribute(4, false, false)]
        public ushort[] RXBUFFER;  // UINT RxBuffer[5];
        [SplusStructAttribute(5, false, false)]
        public CrestronString RXBUFFERSTRING;  // STRING RxBufferString[255];
        [SplusStructAttribute(6, false, false)]
        public ushort TIMER;  // UINT Timer;

        public SOLVEZO_BUS_T(SplusObject __caller__, bool bIsStructureVolatile) : base(__caller__, bIsStructureVolatile)
        {
            // The array is allocated with exactly five elements.
            RXBUFFER = new ushort[5];
            // The ASCII string holds at most 255 characters and is created with the base class's
            // Owner.
            RXBUFFERSTRING = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, Owner);
        }
    }
}
