using System;
using Brimeto.Types;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraS {
    [Variable, TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Lens correction register value pairs for the panorama camera.")]
    public class Var_LensCorrectionPano : VariableType {
        /// <summary>
        /// Wire identifier for the panorama lens correction. All camera variables here share the
        /// category and interface id, so this number is the distinguishing one.
        /// </summary>
        public const UInt16 VariableId = 6948;

        private TArray<DataRegisterPair> dataRegisterPairs;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Var_LensCorrectionPano() {
            // Initialised empty so a default instance can be compared and written.
            dataRegisterPairs = new TArray<DataRegisterPair>();
        }

        /// <summary>
        /// Constructor for Var_LensCorrectionPano with set values
        /// </summary>
        /// <param name="dataRegisterPairs">Two dimensional array of address and corresponding data for the address. Size of u8 and value to be written - it will not be checked</param>
        public Var_LensCorrectionPano(TArray<DataRegisterPair> dataRegisterPairs) {
            // No null check. A null is only hit when Equals or ToBinaryStream dereferences the
            // field.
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
        /// A constant hash always agrees with Equals as pairs change, at the cost of one shared
        /// bucket.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            Var_LensCorrectionPano other;
            if (obj == null) {
                return false;
            }

            // Pairs are compared only on an exact type match. Derived types use base.Equals.
            if (obj.GetType() == typeof(Var_LensCorrectionPano)) {
                other = (Var_LensCorrectionPano)obj;
                if (!dataRegisterPairs.Equals(other.dataRegisterPairs)) {
                    return false;
                }
                return true;
            }
            else {
                return base.Equals(obj);
            }
        }

        public static bool operator == (Var_LensCorrectionPano a, Var_LensCorrectionPano b) {
            // Two nulls are equal, a lone null on the left is not. A null on the right goes
            // through Equals and gives false.
            if (Object.ReferenceEquals(a, null) && Object.ReferenceEquals(b, null)) {
                return true;
            }

            if (Object.ReferenceEquals(a, null))
            {
                return false; 
            }

            return a.Equals(b);
        }

        public static bool operator !=(Var_LensCorrectionPano a, Var_LensCorrectionPano b) {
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
                // Valid only after a clean unpack. An exception marks Invalid before being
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
