namespace Brimeto.Sally.EdmTest {
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// <summary>
    /// This record replace EOT_G_MEAS_METHOD_RECORD
    /// </summary>
    [Variable()]
    [Description(null)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NoiseLevelsInMeasureModesFineChange : Brimeto.Types.Devices.VariableType {
        
        /// <summary>
        /// This Variable Id
        /// </summary>
        public const ushort VariableId = 5401;
        
        /// <summary>
        /// Eight values, not the nine of NoiseLevelsInMeasureModes. The prism group has only low
        /// and high limits and no samples-to-change value, so the two records differ in wire layout
        /// and cannot be read in place of each other.
        /// </summary>
        private TU32 drSamplesToChange;
        
        private TU32 drLowLimit;
        
        private TU32 drHighLimit;
        
        private TU32 prismLowLimit;
        
        private TU32 prismHighLimit;
        
        private TU32 scanSamplesToChange;
        
        private TU32 scanLowLimit;
        
        private TU32 scanHighLimit;
        
        /// <summary>
        /// default contructor for NoiseLevelsInMeasureModesFineChange
        /// </summary>
        public NoiseLevelsInMeasureModesFineChange() {
            // Each field gets its own new instance, so a default record shares no value object
            // with another record.
            this.drSamplesToChange = new TU32();
            this.drLowLimit = new TU32();
            this.drHighLimit = new TU32();
            this.prismLowLimit = new TU32();
            this.prismHighLimit = new TU32();
            this.scanSamplesToChange = new TU32();
            this.scanLowLimit = new TU32();
            this.scanHighLimit = new TU32();
        }
        
        /// <summary>
        /// Complete Constructor for NoiseLevelsInMeasureModesFineChange
        /// </summary>
        public NoiseLevelsInMeasureModesFineChange(TU32 drSamplesToChange, TU32 drLowLimit, TU32 drHighLimit, TU32 prismLowLimit, TU32 prismHighLimit, TU32 scanSamplesToChange, TU32 scanLowLimit, TU32 scanHighLimit) {
            // Argument order matches the wire order. Seven of the eight parameters sit next to
            // another TU32, so a swapped pair compiles without complaint.
            this.drSamplesToChange = drSamplesToChange;
            this.drLowLimit = drLowLimit;
            this.drHighLimit = drHighLimit;
            this.prismLowLimit = prismLowLimit;
            this.prismHighLimit = prismHighLimit;
            this.scanSamplesToChange = scanSamplesToChange;
            this.scanLowLimit = scanLowLimit;
            this.scanHighLimit = scanHighLimit;
        }
        
        /// <summary>
        /// how to change during waveform capture for trimming int level
        /// </summary>
        [Description(null)]
        public TU32 DrSamplesToChange {
            get {
                return this.drSamplesToChange;
            }
            set {
                this.drSamplesToChange = value;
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
        public TU32 ScanSamplesToChange {
            get {
                return this.scanSamplesToChange;
            }
            set {
                this.scanSamplesToChange = value;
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
            get {
                // Must match the VariableId constant 5401; the literal is repeated, so both change
                // together.
                return 5401;
            }
        }
        
        /// <summary>
        /// This variable Category
        /// </summary>
        public override ushort Category {
            get {
                // Same category 1 as NoiseLevelsInMeasureModes, FiberTemperatureCompensation and
                // TcxoPpmError.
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
            // A constant hash keeps hashing consistent with value equality while every field stays
            // settable.
            return 0;
        }
        
        /// <summary>
        /// Compare two instance of NoiseLevelsInMeasureModesFineChange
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
            // Only an exact type match compares by value. A NoiseLevelsInMeasureModes with the
            // same limits is a different type and goes to the base Equals.
            if ((obj.GetType() == typeof(NoiseLevelsInMeasureModesFineChange))) {
                NoiseLevelsInMeasureModesFineChange objNoiseLevelsInMeasureModesFineChange = ((NoiseLevelsInMeasureModesFineChange)(obj));
                // Fields are compared in declaration order, and the first mismatch returns false.
                if ((this.drSamplesToChange.Equals(objNoiseLevelsInMeasureModesFineChange.drSamplesToChange) == false)) {
                    return false;
                }
                if ((this.drLowLimit.Equals(objNoiseLevelsInMeasureModesFineChange.drLowLimit) == false)) {
                    return false;
                }
                if ((this.drHighLimit.Equals(objNoiseLevelsInMeasureModesFineChange.drHighLimit) == false)) {
                    return false;
                }
                if ((this.prismLowLimit.Equals(objNoiseLevelsInMeasureModesFineChange.prismLowLimit) == false)) {
                    return false;
                }
                if ((this.prismHighLimit.Equals(objNoiseLevelsInMeasureModesFineChange.prismHighLimit) == false)) {
                    return false;
                }
                if ((this.scanSamplesToChange.Equals(objNoiseLevelsInMeasureModesFineChange.scanSamplesToChange) == false)) {
                    return false;
                }
                if ((this.scanLowLimit.Equals(objNoiseLevelsInMeasureModesFineChange.scanLowLimit) == false)) {
                    return false;
                }
                if ((this.scanHighLimit.Equals(objNoiseLevelsInMeasureModesFineChange.scanHighLimit) == false)) {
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
        public static bool operator ==(NoiseLevelsInMeasureModesFineChange a, NoiseLevelsInMeasureModesFineChange b) {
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
        public static bool operator !=(NoiseLevelsInMeasureModesFineChange a, NoiseLevelsInMeasureModesFineChange b) {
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
                // Wire order is dr samples-to-change, dr low, dr high, prism low, prism high, scan
                // samples-to-change, scan low, scan high. ParseBinaryStream must read in exactly
                // this order.
                this.drSamplesToChange.ToBinaryStream(writer);
                this.drLowLimit.ToBinaryStream(writer);
                this.drHighLimit.ToBinaryStream(writer);
                this.prismLowLimit.ToBinaryStream(writer);
                this.prismHighLimit.ToBinaryStream(writer);
                this.scanSamplesToChange.ToBinaryStream(writer);
                this.scanLowLimit.ToBinaryStream(writer);
                this.scanHighLimit.ToBinaryStream(writer);
            }
            catch (System.Exception _ex) {
                // Rethrows unchanged; fields written before the failure stay in the stream.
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
                // Reads eight values in the same order ToBinaryStream writes them.
                Globals.UnPack(reader, out this.drSamplesToChange);
                Globals.UnPack(reader, out this.drLowLimit);
                Globals.UnPack(reader, out this.drHighLimit);
                Globals.UnPack(reader, out this.prismLowLimit);
                Globals.UnPack(reader, out this.prismHighLimit);
                Globals.UnPack(reader, out this.scanSamplesToChange);
                Globals.UnPack(reader, out this.scanLowLimit);
                Globals.UnPack(reader, out this.scanHighLimit);
                // Set only after all eight values were read.
                base.Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception _exception) {
                // Fields read before the failure keep their new values, so a Failed record can mix
                // new and earlier data.
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
