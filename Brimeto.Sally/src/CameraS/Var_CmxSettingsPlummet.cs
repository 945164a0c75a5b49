using System;
using Brimeto.Types;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraS {
    [Variable, TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Color matrix for Plummet camera")]
    public class Var_CmxSettingsPlummet : VariableType {
        /// <summary>
        /// Wire identifier for the plummet colour matrix. Category and interface id are common to
        /// all camera variables here, so only this number distinguishes it.
        /// </summary>
        public const UInt16 VariableId = 6944;

        private TArray<DataRegisterPair> dataRegisterPairs;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Var_CmxSettingsPlummet() {
            // Initialised to an empty array so a default instance can be compared and serialised.
            dataRegisterPairs = new TArray<DataRegisterPair>();
        }

        /// <summary>
        /// Constructor for Var_CmxSettingsPlummet with set values
        /// </summary>
        /// <param name="dataRegisterPairs">Two dimensional array of address and corresponding data for the address. Size of u8 and value to be written - it will not be checked</param>
        public Var_CmxSettingsPlummet(TArray<DataRegisterPair> dataRegisterPairs) {
            // The argument is stored unchecked. A null reaches Equals or ToBinaryStream before
            // anything notices.
            this.dataRegisterPairs = dataRegisterPairs;
        }

        /// <summary>
        /// Gets or sets Two dimensional array of address and corresponding data for the address. Size of u8 and value to be written - it will not be checked
        /// </summary>
        [Description(null)]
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
        /// A constant hash can never disagree with Equals as the pairs change, though every
        /// instance hashes alike.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            Var_CmxSettingsPlummet other;
            if (obj == null) {
                return false;
            }

            // The exact type is required, so derived instances skip the pair comparison and go to
            // base.Equals.
            if (obj.GetType() == typeof(Var_CmxSettingsPlummet)) {
                other = (Var_CmxSettingsPlummet)obj;
                if (!dataRegisterPairs.Equals(other.dataRegisterPairs)) {
                    return false;
                }
                return true;
            }
            else {
                return base.Equals(obj);
            }
        }

        public static bool operator == (Var_CmxSettingsPlummet a, Var_CmxSettingsPlummet b) {
            // null == null is true, and a null left operand is false without calling Equals. A
            // null right operand is handled by Equals.
            if (Object.ReferenceEquals(a, null) && Object.ReferenceEquals(b, null)) {
                return true;
            }

            if (Object.ReferenceEquals(a, null))
            {
                return false; 
            }

            return a.Equals(b);
        }

        public static bool operator !=(Var_CmxSettingsPlummet a, Var_CmxSettingsPlummet b) {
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
                // Valid is set only after a clean unpack. An exception sets Invalid and is
                // rethrown.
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
