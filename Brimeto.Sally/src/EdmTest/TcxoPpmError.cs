namespace Brimeto.Sally.EdmTest {
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// <summary>
    /// A ppm error of TCXO oscillator. Calibrated in produktion.
    /// </summary>
    [Variable()]
    [Description("A ppm error of TCXO oscillator. Calibrated in produktion.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TcxoPpmError : Brimeto.Types.Devices.VariableType {
        
        /// <summary>
        /// This Variable Id
        /// </summary>
        public const ushort VariableId = 5403;
        
        /// <summary>
        /// PPM error
        /// </summary>
        private TD64 ppm;
        
        /// <summary>
        /// default contructor for TcxoPpmError
        /// </summary>
        public TcxoPpmError() {
            // Starts explicitly at 0 ppm, so a record not yet read from the device claims no
            // oscillator error. As a scale, 1.5 ppm corresponds to 1.5 mm over 1000 m.
            this.ppm = new TD64(0);
        }
        
        /// <summary>
        /// Complete Constructor for TcxoPpmError
        /// </summary>
        public TcxoPpmError(TD64 ppm) {
            // The value is stored as given; there is no range check.
            this.ppm = ppm;
        }
        
        /// <summary>
        /// PPM error.
        /// </summary>
        [Description("PPM error.")]
        public TD64 Ppm {
            get {
                return this.ppm;
            }
            set {
                this.ppm = value;
            }
        }
        
        /// <summary>
        /// Variable Id of this Class
        /// </summary>
        public override ushort Variable_Id {
            get {
                // Must match the VariableId constant 5403; the literal is repeated, so both change
                // together.
                return 5403;
            }
        }
        
        /// <summary>
        /// This variable Category
        /// </summary>
        public override ushort Category {
            get {
                // Category 1, as for the noise-level and fiber records.
                return 1;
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
            // A constant hash keeps hashing consistent with value equality while Ppm stays
            // settable.
            return 0;
        }
        
        /// <summary>
        /// Compare two instance of TcxoPpmError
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
            // Only an exact TcxoPpmError compares by value; other types fall through to the base
            // Equals.
            if ((obj.GetType() == typeof(TcxoPpmError))) {
                TcxoPpmError objTcxoPpmError = ((TcxoPpmError)(obj));
                if ((this.ppm.Equals(objTcxoPpmError.ppm) == false)) {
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
        public static bool operator ==(TcxoPpmError a, TcxoPpmError b) {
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
        public static bool operator !=(TcxoPpmError a, TcxoPpmError b) {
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
                // The record on the wire is this single TD64.
                this.ppm.ToBinaryStream(writer);
            }
            catch (System.Exception _ex) {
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
                Globals.UnPack(reader, out this.ppm);
                // Set only once the ppm value has been read.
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
