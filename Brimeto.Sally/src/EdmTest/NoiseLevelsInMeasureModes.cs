namespace Brimeto.Sally.EdmTest {
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// <summary>
    /// This record replace EOT_G_MEAS_METHOD_RECORD
    /// </summary>
    [Variable()]
    [Description(null)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NoiseLevelsInMeasureModes : Brimeto.Types.Devices.VariableType {
        
        /// <summary>
        /// This Variable Id
        /// </summary>
        public const ushort VariableId = 5398;
        
        /// <summary>
        /// The nine values form three groups of change chunk, low limit and high limit, one group
        /// per mode (dr, prism, scan). This declaration order matches the wire order used below.
        /// </summary>
        private TU32 drChangeChunk;
        
        private TU32 drLowLimit;
        
        private TU32 drHighLimit;
        
        private TU32 prismChangeChunk;
        
        private TU32 prismLowLimit;
        
        private TU32 prismHighLimit;
        
        private TU32 scanChangeChunk;
        
        private TU32 scanLowLimit;
        
        private TU32 scanHighLimit;
        
        /// <summary>
        /// default contructor for NoiseLevelsInMeasureModes
        /// </summary>
        public NoiseLevelsInMeasureModes() {
            // Each field gets its own new instance, so a default record shares no value object
            // with another record.
            this.drChangeChunk = new TU32();
            this.drLowLimit = new TU32();
            this.drHighLimit = new TU32();
            this.prismChangeChunk = new TU32();
            this.prismLowLimit = new TU32();
            this.prismHighLimit = new TU32();
            this.scanChangeChunk = new TU32();
            this.scanLowLimit = new TU32();
            this.scanHighLimit = new TU32();
        }
        
        /// <summary>
        /// Complete Constructor for NoiseLevelsInMeasureModes
        /// </summary>
        public NoiseLevelsInMeasureModes(TU32 drChangeChunk, TU32 drLowLimit, TU32 drHighLimit, TU32 prismChangeChunk, TU32 prismLowLimit, TU32 prismHighLimit, TU32 scanChangeChunk, TU32 scanLowLimit, TU32 scanHighLimit) {
            // Arguments are stored as given, with no range check and no check that a low limit
            // stays at or below its high limit.
            this.drChangeChunk = drChangeChunk;
            this.drLowLimit = drLowLimit;
            this.drHighLimit = drHighLimit;
            this.prismChangeChunk = prismChangeChunk;
            this.prismLowLimit = prismLowLimit;
            this.prismHighLimit = prismHighLimit;
            this.scanChangeChunk = scanChangeChunk;
            this.scanLowLimit = scanLowLimit;
            this.scanHighLimit = scanHighLimit;
        }
        
        /// <summary>
        /// how to change during waveform capture for trimming int level
        /// </summary>
        [Description(null)]
        public TU32 DrChangeChunk {
            get {
                return this.drChangeChunk;
            }
            set {
                this.drChangeChunk = value;
            }
        }
        
        /// <summary>
        /// if below start trimming int level
        /// </summary>
        [Description(null)]
        public TU32 DrLowLimit {
            get {
                return this.drLowLimit;
            }
            set {
                this.drLowLimit = value;
            }
        }
        
        /// <summary>
        /// if above start trimming int level
        /// </summary>
        [Description(null)]
        public TU32 DrHighLimit {
            get {
                return this.drHighLimit;
            }
            set {
                this.drHighLimit = value;
            }
        }
        
        /// <summary>
        /// how to change during waveform capture for trimming int level
        /// </summary>
        [Description(null)]
        public TU32 PrismChangeChunk {
            get {
                return this.prismChangeChunk;
            }
            set {
                this.prismChangeChunk = value;
            }
        }
        
        /// <summary>
        /// if below start trimming int level
        /// </summary>
        [Description(null)]
        public TU32 PrismLowLimit {
            get {
                return this.prismLowLimit;
            }
            set {
                this.prismLowLimit = value;
            }
        }
        
        /// <summary>
        /// if above start trimming int level
        /// </summary>
        [Description(null)]
        public TU32 PrismHighLimit {
            get {
                return this.prismHighLimit;
            }
            set {
                this.prismHighLimit = value;
            }
        }
        
        /// <summary>
        /// how to change during waveform capture for trimming int level
        /// </summary>
        [Description(null)]
        public TU32 ScanChangeChunk {
            get {
                return this.scanChangeChunk;
            }
            set {
                this.scanChangeChunk = value;
            }
        }
        
        /// <summary>
        /// if below start trimming int level
        /// </summary>
        [Description(null)]
        public TU32 ScanLowLimit {
            get {
                return this.scanLowLimit;
            }
            set {
                this.scanLowLimit = value;
            }
        }
        
        /// <summary>
        /// if above start trimming int level
        /// </summary>
        [Description(null)]
        public TU32 ScanHighLimit {
            get {
                return this.scanHighLimit;
            }
            set {
                this.scanHighLimit = value;
            }
        }
        
        /// <summary>
        /// Variable Id of this Class
        /// </summary>
        public override ushort Variable_Id {
            // Must stay equal to the VariableId constant. The literal is repeated here rather than
            // referring to it, so changing one without the other makes the record report an id
            // different from its constant.
            get {
                return 5398;
            }
        }
        
        /// <summary>
        /// This variable Category
        /// </summary>
        public override ushort Category {
            // Category 1 is shared with the other noise, fiber and oscillator records. The two
            // backup records use 64 and LongestValidScanDistance uses 2.
            get {
                return 1;
            }
        }
        
        /// <summary>
        /// The Interface Id
        /// </summary>
        public override byte Func_InterfaceId {
            // Every record in this group reports interface 21.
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
            // Every instance hashes to 0, which keeps hashing consistent with the value-based
            // Equals even after a setter changes a field. Hashed collections then rely on Equals
            // alone.
            return 0;
        }
        
        /// <summary>
        /// Compare two instance of NoiseLevelsInMeasureModes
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
            // Only an exact type match compares by value; a derived type skips this branch and
            // goes to the base Equals.
            if ((obj.GetType() == typeof(NoiseLevelsInMeasureModes))) {
                NoiseLevelsInMeasureModes objNoiseLevelsInMeasureModes = ((NoiseLevelsInMeasureModes)(obj));
                // Fields are compared in declaration order, and the first mismatch returns false.
                if ((this.drChangeChunk.Equals(objNoiseLevelsInMeasureModes.drChangeChunk) == false)) {
                    return false;
                }
                if ((this.drLowLimit.Equals(objNoiseLevelsInMeasureModes.drLowLimit) == false)) {
                    return false;
                }
                if ((this.drHighLimit.Equals(objNoiseLevelsInMeasureModes.drHighLimit) == false)) {
                    return false;
                }
                if ((this.prismChangeChunk.Equals(objNoiseLevelsInMeasureModes.prismChangeChunk) == false)) {
                    return false;
                }
                if ((this.prismLowLimit.Equals(objNoiseLevelsInMeasureModes.prismLowLimit) == false)) {
                    return false;
                }
                if ((this.prismHighLimit.Equals(objNoiseLevelsInMeasureModes.prismHighLimit) == false)) {
                    return false;
                }
                if ((this.scanChangeChunk.Equals(objNoiseLevelsInMeasureModes.scanChangeChunk) == false)) {
                    return false;
                }
                if ((this.scanLowLimit.Equals(objNoiseLevelsInMeasureModes.scanLowLimit) == false)) {
                    return false;
                }
                if ((this.scanHighLimit.Equals(objNoiseLevelsInMeasureModes.scanHighLimit) == false)) {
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
        public static bool operator ==(NoiseLevelsInMeasureModes a, NoiseLevelsInMeasureModes b) {
            // Two null references are equal. A null left side against an instance is unequal.
            if (((object)(a) == null) && ((object)(b) == null)) {
                return true;
            }
            if (((object)(a) == null)) {
                return false;
            }
            // A non-null left side delegates to Equals, which returns false for a null right side.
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
        public static bool operator !=(NoiseLevelsInMeasureModes a, NoiseLevelsInMeasureModes b) {
            // Defined as the negation of ==, so both operators always agree, including on nulls.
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
            // Wire order is dr, prism, scan, each as change chunk, low limit, high limit.
            // ParseBinaryStream reads in exactly this order; moving a line on either side shifts
            // every later field.
            try {
                this.drChangeChunk.ToBinaryStream(writer);
                this.drLowLimit.ToBinaryStream(writer);
                this.drHighLimit.ToBinaryStream(writer);
                this.prismChangeChunk.ToBinaryStream(writer);
                this.prismLowLimit.ToBinaryStream(writer);
                this.prismHighLimit.ToBinaryStream(writer);
                this.scanChangeChunk.ToBinaryStream(writer);
                this.scanLowLimit.ToBinaryStream(writer);
                this.scanHighLimit.ToBinaryStream(writer);
            }
            catch (System.Exception _ex) {
                // Rethrows with the original stack. Bytes already written stay in the writer's
                // stream, so a failure can leave a partial record behind.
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
                Globals.UnPack(reader, out this.drChangeChunk);
                Globals.UnPack(reader, out this.drLowLimit);
                Globals.UnPack(reader, out this.drHighLimit);
                Globals.UnPack(reader, out this.prismChangeChunk);
                Globals.UnPack(reader, out this.prismLowLimit);
                Globals.UnPack(reader, out this.prismHighLimit);
                Globals.UnPack(reader, out this.scanChangeChunk);
                Globals.UnPack(reader, out this.scanLowLimit);
                Globals.UnPack(reader, out this.scanHighLimit);
                // Parsed becomes Ok only after all nine fields were read.
                base.Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception _exception) {
                // Fields unpacked before the failure keep their new values, so a Failed record can
                // mix freshly read and earlier data.
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
