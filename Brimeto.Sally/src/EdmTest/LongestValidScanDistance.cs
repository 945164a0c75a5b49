namespace Brimeto.Sally.EdmTest {
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Longest valid distance the EDM will deliver in Scan mode.
    /// Unit is meter.
    /// </summary>
    [Variable()]
    [Description(null)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class LongestValidScanDistance : Brimeto.Types.Devices.VariableType {
        
        /// <summary>
        /// This Variable Id
        /// </summary>
        public const ushort VariableId = 5404;
        
        /// <summary>
        /// The distance in meter
        /// </summary>
        private TU32 distance;
        
        /// <summary>
        /// default contructor for LongestValidScanDistance
        /// </summary>
        public LongestValidScanDistance() {
            // Defaults to 1000 meters rather than to an empty TU32 as most records here do, so a
            // fresh record already carries a nonzero limit.
            this.distance = new TU32(1000);
        }
        
        /// <summary>
        /// Complete Constructor for LongestValidScanDistance
        /// </summary>
        public LongestValidScanDistance(TU32 distance) {
            // The value is stored as given; any limit on the distance is not checked here.
            this.distance = distance;
        }
        
        /// <summary>
        /// The distance in meter
        /// </summary>
        [Description("Longest valid distance the EDM will deliver in Scan mode.\nUnit is meter.")]
        public TU32 Distance {
            get {
                return this.distance;
            }
            set {
                this.distance = value;
            }
        }
        
        /// <summary>
        /// Variable Id of this Class
        /// </summary>
        public override ushort Variable_Id {
            get {
                // Must match the VariableId constant 5404; the literal is repeated, so both change
                // together.
                return 5404;
            }
        }
        
        /// <summary>
        /// This variable Category
        /// </summary>
        public override ushort Category {
            get {
                // Category 2 is used only by this record among those here.
                return 2;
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
            // A constant hash keeps hashing consistent with value equality while Distance stays
            // settable.
            return 0;
        }
        
        /// <summary>
        /// Compare two instance of LongestValidScanDistance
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
            // Only an exact LongestValidScanDistance compares by value, so a default record equals
            // another only if both still hold 1000.
            if ((obj.GetType() == typeof(LongestValidScanDistance))) {
                LongestValidScanDistance objLongestValidScanDistance = ((LongestValidScanDistance)(obj));
                if ((this.distance.Equals(objLongestValidScanDistance.distance) == false)) {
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
        public static bool operator ==(LongestValidScanDistance a, LongestValidScanDistance b) {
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
        public static bool operator !=(LongestValidScanDistance a, LongestValidScanDistance b) {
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
                // The record on the wire is this single TU32, in meters.
                this.distance.ToBinaryStream(writer);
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
                Globals.UnPack(reader, out this.distance);
                // Set only once the distance has been read. The 1000 m default is replaced by the
                // device value here.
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
