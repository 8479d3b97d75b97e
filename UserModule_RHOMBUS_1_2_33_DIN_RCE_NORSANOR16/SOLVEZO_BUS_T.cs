/*
 * Holds one bus record for the S+ runtime: four ushort values, a five-slot numeric receive buffer,
 * an ASCII receive string and a timer value, with both buffers allocated when the record is built.
 */
namespace UserModule_RHOMBUS_1_2_33_DIN_RCE_NORSANOR16
{
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class SOLVEZO_BUS_T : Crestron.Logos.SplusObjects.SplusStructureBase
    {
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort ID;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public ushort CTX;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(2, false, false)]
        public ushort SIZE;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(3, false, false)]
        public ushort POS;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(4, false, false)]
        public ushort[] RXBUFFER;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(5, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString RXBUFFERSTRING;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(6, false, false)]
        public ushort TIMER;

        public SOLVEZO_BUS_T(Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile) : base(__caller__, bIsStructureVolatile)
        {
            // The buffer is fixed at five elements, so only indexes 0 to 4 are valid.
            RXBUFFER = new ushort[5];
            // The ASCII string is capped at 255 characters and bound to the base class's Owner.
            RXBUFFERSTRING = new Crestron.Logos.SplusObjects.CrestronString(Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, Owner);
        }
    }
}
