/*
 * Declares the data structures that S+ code fills and passes around: a 28-word data block with a
 * length, a record of six numeric status fields plus a 12-character serial number, a combined type
 * that carries both of these together with position and command fields, and a two-field context
 * holding a start and a size. Each class derives from SplusStructureBase and passes the calling S+
 * object and its volatility flag to the base constructor. No logic runs here beyond allocating
 * arrays and strings, so all sequencing lives in the code that uses these types.
 */
namespace UserModule_RHOMBUS_1_2_26_RH_KPD_SPB16_R
{
    /// <summary>
    /// The class attribute carries -1, while its fields are numbered 0, 1, 2 and so on in
    /// declaration order; ABUSBRIDGE_RECORD_T and ABUSBRIDGE_T follow the same pattern, so a new
    /// field would continue that sequence.
    /// </summary>
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class ABUSBRIDGE_DATA_T : Crestron.Logos.SplusObjects.SplusStructureBase
    {

        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort LENGTH = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public ushort[] DATA;
        
        public ABUSBRIDGE_DATA_T( Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile ) : base(__caller__, bIsStructureVolatile)
        {
            // The array is always 28 entries, valid indexes 0 to 27, zeroed on creation, and each
            // instance gets its own buffer.
            DATA = new ushort[ 28 ];
            
            
        }
        
    }
    
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class ABUSBRIDGE_RECORD_T : Crestron.Logos.SplusObjects.SplusStructureBase
    {

        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort ADDR = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public ushort BLOCKID = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(2, false, false)]
        public ushort FROM = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(3, false, false)]
        public ushort HALLOSTATUS = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(4, false, false)]
        public ushort DEVICESTATUS = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(5, false, false)]
        public ushort BUSCONDITION = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(6, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SERIALNUMBER;
        
        public ABUSBRIDGE_RECORD_T( Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile ) : base(__caller__, bIsStructureVolatile)
        {
            // Built in the constructor because a field initializer cannot read the inherited
            // Owner; ASCII encoding and a capacity of 12 characters.
            SERIALNUMBER = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, Owner );
            
            
        }
        
    }
    
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class ABUSBRIDGE_T : Crestron.Logos.SplusObjects.SplusStructureBase
    {

        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort POS = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public ushort INDEX = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(2, false, false)]
        public ushort UNIT = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(3, false, false)]
        public ushort RECORD = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(4, false, false)]
        public ushort CMDINDEX = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(5, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString CMD;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(6, false, false)]
        public ushort ADDR = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(7, false, false)]
        public ushort BLOCKID = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(8, false, false)]
        public ushort FROM = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(9, false, false)]
        public ushort HALLOSTATUS = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(10, false, false)]
        public ushort DEVICESTATUS = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(11, false, false)]
        public ushort BUSCONDITION = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(12, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SERIALNUMBER;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(13, false, false)]
        public ushort DATALENGTH = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(14, false, false)]
        public ushort[] DATA;
        
        public ABUSBRIDGE_T( Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile ) : base(__caller__, bIsStructureVolatile)
        {
            DATA = new ushort[ 28 ];
            // CMD holds at most 4 ASCII characters, while SERIALNUMBER gets the same 12-character
            // ASCII capacity as in the record type.
            CMD = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 4, Owner );
            SERIALNUMBER = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, Owner );
            
            
        }
        
    }
    
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class LAZYWRITECTX_T : Crestron.Logos.SplusObjects.SplusStructureBase
    {

        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort FROM = 0;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public ushort SIZE = 0;
        
        
        /// <summary>
        /// The body stays empty because both fields are already zeroed by their initializers.
        /// </summary>
        public LAZYWRITECTX_T( Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile ) : base(__caller__, bIsStructureVolatile)
        {
            
            
        }
        
    }
    
}
