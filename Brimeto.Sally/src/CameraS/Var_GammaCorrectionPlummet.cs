using System;
using Brimeto.Types;
using System.IO;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.CameraS {
    [Variable, TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Gamma curve for the plummet camera")]
    public class Var_GammaCorrectionPlummet : VariableType {
        /// <summary>
        /// Identifies the plummet gamma curve on the wire. The category and interface id match
        /// every other camera variable here, so this value alone separates them.
        /// </summary>
        public const UInt16 VariableId = 6943;

        private TArray<DataRegisterPair> dataRegisterPairs;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Var_GammaCorrectionPlummet() {
            // Empty rather than null, since Equals and ToBinaryStream both call into this field.
            dataRegisterPairs = new TArray<DataRegisterPair>();
        }

        /// <summary>
        /// Constructor for Var_GammaCorrectionPlummet with set values
        /// </summary>
        /// <param name="dataRegisterPairs">Two dimensional array of address and corresponding data for the address. Size of u8 and value to be written - it will not be checked</param>
        public Var_GammaCorrectionPlummet(TArray<DataRegisterPair> dataRegisterPairs) {
            // Kept as passed in. A null argument only fails later, when Equals or ToBinaryStream
            // touches the field.
            this.dataRegisterPairs = dataRegisterPairs;
        }

        /// <summary>
        /// Gets or sets Two dimensional array of address and corresponding data for the address. Size of u8 and value to be written - it will not be checked
        /// </summary>
        [Description("Data register pairs ")]
        public DataRegisterPair[] DataRegisterPairs {
            get {
                return (DataRegisterPair[])dataRegisterPairs;
            }
            set {
                dataRegisterPairs = (TArray<DataRegisterPair>)value;
            }
        }

        /// <summary>
        /// Gets the Variable Id
        /// </summary>
        public override UInt16 Variable_Id {
            get {
                return VariableId;
            }
        }

        /// <summary>
        /// Gets the Category for this variable type.
        /// </summary>
        public override UInt16 Category {
            get {
                return 1;
            }
        }

        /// <summary>
        /// Gets the FunctionGroupId(Interface id) for this variable type.
        /// </summary>
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }

        /// <summary>
        /// Returning a constant keeps the hash consistent with Equals for any pair contents. All
        /// instances share one bucket.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            Var_GammaCorrectionPlummet other;
            if (obj == null) {
                return false;
            }

            // Only an exact Var_GammaCorrectionPlummet is compared by pairs. Subclasses use
            // base.Equals.
            if (obj.GetType() == typeof(Var_GammaCorrectionPlummet)) {
                other = (Var_GammaCorrectionPlummet)obj;
                if (!dataRegisterPairs.Equals(other.dataRegisterPairs)) {
                    return false;
                }
                return true;
            }
            else {
                return base.Equals(obj);
            }
        }

        public static bool operator == (Var_GammaCorrectionPlummet a, Var_GammaCorrectionPlummet b) {
            // Both null is equal, a null left side alone is unequal. A null right side is left to
            // Equals, which returns false.
            if (Object.ReferenceEquals(a, null) && Object.ReferenceEquals(b, null)) {
                return true;
            }

            if (Object.ReferenceEquals(a, null))
            {
                return false; 
            }

            return a.Equals(b);
        }

        public static bool operator !=(Var_GammaCorrectionPlummet a, Var_GammaCorrectionPlummet b) {
            return !(a == b);
        }

#region IBinaryStream Members
        /// <summary>
        /// Returns the variable represented as a BinaryStream (little endian).
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                dataRegisterPairs.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Reads a binary stream and parses the object fields. It is assumed that
        /// the binary is formatted according to the requested message format found 
        /// in the interface document.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                reader.UnPack(out this.dataRegisterPairs);
                // Only reached when the unpack succeeded. A failure sets Invalid and rethrows.
                Parsed = ParsedStatus.Valid;
            }
            catch (Exception) {
                Parsed = ParsedStatus.Invalid;
                throw;
            }
        }
#endregion
    }
}
