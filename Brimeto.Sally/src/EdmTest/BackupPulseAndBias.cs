namespace Brimeto.Sally.EdmTest {
    using Brimeto.Types;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Contain backup settings for Pulse and Bias Fat setting.
    /// </summary>
    [Variable()]
    [Description(null)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BackupPulseAndBias : Brimeto.Types.Devices.VariableType {
        
        /// <summary>
        /// This Variable Id
        /// </summary>
        public const ushort VariableId = 5400;
        
        /// <summary>
        /// The FAT settings for Pulse
        /// </summary>
        private TS32 pulse;
        
        /// <summary>
        /// The FAT settings for Bias
        /// </summary>
        private TS32 bias;
        
        /// <summary>
        /// default contructor for BackupPulseAndBias
        /// </summary>
        public BackupPulseAndBias() {
            // Each pot setting gets its own new TS32, so default records share nothing.
            this.pulse = new TS32();
            this.bias = new TS32();
        }
        
        /// <summary>
        /// Convinient Constructor for BackupPulseAndBias
        /// </summary>
        public BackupPulseAndBias(TS32 pulse, TS32 bias) {
            // Pulse comes first here and on the wire. Both parameters are TS32, so swapping the
            // arguments compiles and silently swaps the two pot settings.
            this.pulse = pulse;
            this.bias = bias;
        }
        
        /// <summary>
        /// Backup for the Pulse pot settings on FAT board.
        /// </summary>
        [Description("Backup for the Pulse pot settings on FAT board.")]
        public TS32 Pulse {
            get {
                return this.pulse;
            }
            set {
                this.pulse = value;
            }
        }
        
        /// <summary>
        /// Backup for the Bias pot settings on FAT board.
        /// </summary>
        [Description("Backup for the Bias pot settings on FAT board.")]
        public TS32 Bias {
            get {
                return this.bias;
            }
            set {
                this.bias = value;
            }
        }
        
        /// <summary>
        /// Variable Id of this Class
        /// </summary>
        public override ushort Variable_Id {
            get {
                // Must match the VariableId constant 5400; the literal is repeated, so both change
                // together.
                return 5400;
            }
        }
        
        /// <summary>
        /// This variable Category
        /// </summary>
        public override ushort Category {
            get {
                // Same category 64 as MofaSettingsSerialNumber, the other backup record.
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
            // A constant hash keeps hashing consistent with value equality while Pulse and Bias
            // stay settable.
            return 0;
        }
        
        /// <summary>
        /// Compare two instance of BackupPulseAndBias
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
            // Only an exact BackupPulseAndBias compares by value; other types fall through to the
            // base Equals.
            if ((obj.GetType() == typeof(BackupPulseAndBias))) {
                BackupPulseAndBias objBackupPulseAndBias = ((BackupPulseAndBias)(obj));
                if ((this.pulse.Equals(objBackupPulseAndBias.pulse) == false)) {
                    return false;
                }
                // Reached only when Pulse already matched; both must match for true.
                if ((this.bias.Equals(objBackupPulseAndBias.bias) == false)) {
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
        public static bool operator ==(BackupPulseAndBias a, BackupPulseAndBias b) {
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
        public static bool operator !=(BackupPulseAndBias a, BackupPulseAndBias b) {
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
                // Pulse is written before Bias and read back in the same order. Both fields have
                // the same type, so an order mismatch would not fail; it would exchange the two
                // values.
                this.pulse.ToBinaryStream(writer);
                this.bias.ToBinaryStream(writer);
            }
            catch (System.Exception _ex) {
                // Rethrows unchanged. If Bias fails, Pulse is already in the stream.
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
                Globals.UnPack(reader, out this.pulse);
                Globals.UnPack(reader, out this.bias);
                // Set only after both values were read.
                base.Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception _exception) {
                // If Bias fails to unpack, Pulse already holds the new value while the record is
                // marked Failed.
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
