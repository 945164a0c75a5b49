namespace Brimeto.Sally.EdmTest {
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Holds backup FAT variables in nonvolatile mem
    /// </summary>
    [Variable()]
    [Description(null)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MofaSettingsSerialNumber : Brimeto.Types.Devices.VariableType {
        
        /// <summary>
        /// This Variable Id
        /// </summary>
        public const ushort VariableId = 5399;
        
        /// <summary>
        /// The serial number on MOFA that the backup variables where set for.
        /// </summary>
        private TS32 serialNumber;
        
        /// <summary>
        /// default contructor for MofaSettingsSerialNumber
        /// </summary>
        public MofaSettingsSerialNumber() {
            // A default record holds its own fresh TS32, not one shared with another record.
            this.serialNumber = new TS32();
        }
        
        /// <summary>
        /// Complete Constructor for MofaSettingsSerialNumber
        /// </summary>
        public MofaSettingsSerialNumber(TS32 serialNumber) {
            // The value is stored as given; nothing checks it against the device's actual serial
            // number.
            this.serialNumber = serialNumber;
        }
        
        /// <summary>
        /// Which serial number on MOFA the backup variables are stored for.
        /// </summary>
        [Description("Which serial number on MOFA the backup variables are stored for.")]
        public TS32 SerialNumber {
            get {
                return this.serialNumber;
            }
            set {
                this.serialNumber = value;
            }
        }
        
        /// <summary>
        /// Variable Id of this Class
        /// </summary>
        public override ushort Variable_Id {
            get {
                // Must match the VariableId constant 5399. The literal is repeated rather than
                // referring to the constant, so both must be changed together.
                return 5399;
            }
        }
        
        /// <summary>
        /// This variable Category
        /// </summary>
        public override ushort Category {
            get {
                // Category 64 is shared only with BackupPulseAndBias, the other backup record.
                return 64;
            }
        }
        
        /// <summary>
        /// The Interface Id
        /// </summary>
        public override byte Func_InterfaceId {
            get {
                return 21;
            }
        }
        
        /// <summary>
        /// get hash code
        /// </summary>
        /// <returns>
        /// returns 0.
        ///  </returns>
        public override int GetHashCode() {
            // A constant hash keeps hashing consistent with value equality while SerialNumber
            // stays settable.
            return 0;
        }
        
        /// <summary>
        /// Compare two instance of MofaSettingsSerialNumber
        /// </summary>
        /// <param name="obj">
        ///    Reference to the object to compare with
        ///  </param>
        /// <returns>
        ///    true if references are identical or if the variables values are the same.
        ///  </returns>
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // Only an exact MofaSettingsSerialNumber compares by value; any other type falls
            // through to the base Equals.
            if ((obj.GetType() == typeof(MofaSettingsSerialNumber))) {
                MofaSettingsSerialNumber objMofaSettingsSerialNumber = ((MofaSettingsSerialNumber)(obj));
                if ((this.serialNumber.Equals(objMofaSettingsSerialNumber.serialNumber) == false)) {
                    return false;
                }
                return true;
            }
            else {
                return base.Equals(obj);
            }
        }
        
        /// <summary>
        /// Check equality between the object references or the variables values.
        /// </summary>
        /// <param name="a">
        ///    Reference to the object in the left side
        ///  </param>
        /// <param name="b">
        ///    Reference to the object in the right side.
        ///  </param>
        /// <returns>
        ///    True if the references are equal or if the variables values are equal to each other.
        ///  </returns>
        public static bool operator ==(MofaSettingsSerialNumber a, MofaSettingsSerialNumber b) {
            // Two nulls compare equal. A null left side against an instance does not.
            if (((object)(a) == null) && ((object)(b) == null)) {
                return true;
            }
            if (((object)(a) == null)) {
                return false;
            }
            return a.Equals(b);
        }
        
        /// <summary>
        /// Check Unequality between the object references or the variables values.
        /// </summary>
        /// <param name="a">
        ///    Reference to the object in the left side.
        ///  </param>
        /// <param name="b">
        ///    Reference to the object in the right side.
        ///  </param>
        /// <returns>
        ///    True if the references aren't equal to each other or if the variables values aren't equal to each other.
        ///  </returns>
        public static bool operator !=(MofaSettingsSerialNumber a, MofaSettingsSerialNumber b) {
            // Negation of ==, so the null rules above hold here too.
            return (a == b) == false;
        }
        
        /// <summary>
        /// Writes the variable to stream.
        /// </summary>
        /// <param name="writer">
        ///   This is the writer that write the variable data into
        ///  its stream.
        ///  </param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // The whole record on the wire is this one value, in the form TS32 writes it.
                this.serialNumber.ToBinaryStream(writer);
            }
            catch (System.Exception _ex) {
                // Rethrows unchanged; anything the TS32 wrote before failing stays in the stream.
                throw;
            }
        }
        
        /// <summary>
        /// Parses the contents of a binary stream into our member properties.
        /// </summary>
        /// <param name="reader">
        ///   This is the binary reader, that read the binary 
        ///   stream into instances.
        ///  </param>
        /// <param name="count">
        ///   The count
        ///  </param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out this.serialNumber);
                // Set only once the serial number has been read.
                base.Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception _exception) {
                // The failure is recorded on the instance as well as thrown.
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
