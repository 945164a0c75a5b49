namespace Brimeto.Sally.EdmTest {
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// <summary>
    /// A set of 2nd degree coefficients for distance compensation of sender fiber temperature.
    /// The function shall return a measure error in mm for a given temperature in celsius degrees.
    /// Negative values if the EDM measure to short.
    /// </summary>
    [Variable()]
    [Description("A set of 2nd degree coefficients for distance compensation of sender fiber temperature.\nThe function shall return a measure error in mm for a given temperature in celsius degrees.\nNegative values if the EDM measure to short.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FiberTemperatureCompensation : Brimeto.Types.Devices.VariableType {
        
        /// <summary>
        /// This Variable Id
        /// </summary>
        public const ushort VariableId = 5402;
        
        /// <summary>
        /// The second degree variable
        /// </summary>
        private TD64 x2;
        
        /// <summary>
        /// The first degree variable
        /// </summary>
        private TD64 x;
        
        /// <summary>
        /// The constant variable
        /// </summary>
        private TD64 c;
        
        /// <summary>
        /// default contructor for FiberTemperatureCompensation
        /// </summary>
        public FiberTemperatureCompensation() {
            // No explicit value is given, unlike TcxoPpmError. Each coefficient holds whatever a
            // default TD64 holds.
            this.x2 = new TD64();
            this.x = new TD64();
            this.c = new TD64();
        }
        
        /// <summary>
        /// Complete Constructor for FiberTemperatureCompensation
        /// </summary>
        public FiberTemperatureCompensation(TD64 x2, TD64 x, TD64 c) {
            // Coefficients of error(T) = X2·T² + X·T + C in mm, with T in °C. For example, X2 =
            // 0.001, X = -0.05, C = 0.2 at T = 20 gives 0.4 - 1.0 + 0.2 = -0.4 mm, meaning the EDM
            // measures 0.4 mm short.
            this.x2 = x2;
            this.x = x;
            this.c = c;
        }
        
        /// <summary>
        /// The second degree variable
        /// </summary>
        [Description(null)]
        public TD64 X2 {
            get {
                return this.x2;
            }
            set {
                this.x2 = value;
            }
        }
        
        /// <summary>
        /// The first degree variable
        /// </summary>
        [Description(null)]
        public TD64 X {
            get {
                return this.x;
            }
            set {
                this.x = value;
            }
        }
        
        /// <summary>
        /// The constant variable
        /// </summary>
        [Description(null)]
        public TD64 C {
            get {
                return this.c;
            }
            set {
                this.c = value;
            }
        }
        
        /// <summary>
        /// Variable Id of this Class
        /// </summary>
        public override ushort Variable_Id {
            get {
                // Must match the VariableId constant 5402; the literal is repeated, so both change
                // together.
                return 5402;
            }
        }
        
        /// <summary>
        /// This variable Category
        /// </summary>
        public override ushort Category {
            get {
                // Category 1, as for the noise-level and oscillator records.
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
            // A constant hash keeps hashing consistent with value equality while the coefficients
            // stay settable.
            return 0;
        }
        
        /// <summary>
        /// Compare two instance of FiberTemperatureCompensation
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
            // Only an exact type match compares by value; all three coefficients must match.
            if ((obj.GetType() == typeof(FiberTemperatureCompensation))) {
                FiberTemperatureCompensation objFiberTemperatureCompensation = ((FiberTemperatureCompensation)(obj));
                if ((this.x2.Equals(objFiberTemperatureCompensation.x2) == false)) {
                    return false;
                }
                if ((this.x.Equals(objFiberTemperatureCompensation.x) == false)) {
                    return false;
                }
                if ((this.c.Equals(objFiberTemperatureCompensation.c) == false)) {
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
        public static bool operator ==(FiberTemperatureCompensation a, FiberTemperatureCompensation b) {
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
        public static bool operator !=(FiberTemperatureCompensation a, FiberTemperatureCompensation b) {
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
                // Highest degree first: X2, then X, then C. All three are TD64, so a changed order
                // here or in ParseBinaryStream would not fail; it would assign coefficients to the
                // wrong powers of T.
                this.x2.ToBinaryStream(writer);
                this.x.ToBinaryStream(writer);
                this.c.ToBinaryStream(writer);
            }
            catch (System.Exception _ex) {
                // Rethrows unchanged; coefficients already written stay in the stream.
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
                Globals.UnPack(reader, out this.x2);
                Globals.UnPack(reader, out this.x);
                Globals.UnPack(reader, out this.c);
                // Set only after all three coefficients were read.
                base.Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception _exception) {
                // Coefficients read before the failure keep their new values while the record is
                // marked Failed.
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
