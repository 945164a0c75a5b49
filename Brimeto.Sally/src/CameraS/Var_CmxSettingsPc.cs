using System;
using Brimeto.Types;
using System.IO;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.CameraS {
    [Variable, TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Color matrix for PanoramaCam")]
    public class Var_CmxSettingsPc : VariableType {
        /// <summary>
        /// Wire identifier for this variable. Category 1 and interface 27 are shared with the other
        /// camera variables, so this number is what distinguishes the colour matrix.
        /// </summary>
        public const UInt16 VariableId = 6942;

        private TArray<DataRegisterPair> dataRegisterPairs;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Var_CmxSettingsPc() {
            // An empty array, not null, so comparing or serialising a default instance works.
            dataRegisterPairs = new TArray<DataRegisterPair>();
        }

        /// <summary>
        /// Constructor for Var_CmxSettingsPc with set values
        /// </summary>
        /// <param name="dataRegisterPairs">Two dimensional array of address and corresponding data for the address. Size of u8 and value to be written - it will not be checked</param>
        public Var_CmxSettingsPc(TArray<DataRegisterPair> dataRegisterPairs) {
            // No null check. The field is dereferenced later by Equals and ToBinaryStream.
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
        /// Constant, so the hash cannot drift from Equals when the pairs are replaced, at the price
        /// of one shared bucket.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            Var_CmxSettingsPc other;
            if (obj == null) {
                return false;
            }

            // Exact type test: derived types are not compared by their pairs and go to
            // base.Equals.
            if (obj.GetType() == typeof(Var_CmxSettingsPc)) {
                other = (Var_CmxSettingsPc)obj;
                if (!dataRegisterPairs.Equals(other.dataRegisterPairs)) {
                    return false;
                }
                return true;
            }
            else {
                return base.Equals(obj);
            }
        }

        public static bool operator == (Var_CmxSettingsPc a, Var_CmxSettingsPc b) {
            // Null handling for both sides: null equals null, and a null left operand never
            // reaches Equals.
            if (Object.ReferenceEquals(a, null) && Object.ReferenceEquals(b, null)) {
                return true;
            }

            if (Object.ReferenceEquals(a, null))
            {
                return false; 
            }

            return a.Equals(b);
        }

        public static bool operator !=(Var_CmxSettingsPc a, Var_CmxSettingsPc b) {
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
                // Set after the pairs unpack cleanly. Any exception marks the variable Invalid
                // before it propagates.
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
