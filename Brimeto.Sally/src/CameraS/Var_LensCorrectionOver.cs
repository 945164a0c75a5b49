using System;
using Brimeto.Types;
using System.IO;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.CameraS {
    [Variable, TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Lens correction register value pairs for the overview camera.")]
    public class Var_LensCorrectionOver : VariableType {
        /// <summary>
        /// Identifies the overview lens correction on the wire. Category and interface id match the
        /// other camera variables, so only this id separates them.
        /// </summary>
        public const UInt16 VariableId = 6947;

        private TArray<DataRegisterPair> dataRegisterPairs;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Var_LensCorrectionOver() {
            // Empty rather than null, because Equals and ToBinaryStream call into the field
            // directly.
            dataRegisterPairs = new TArray<DataRegisterPair>();
        }

        /// <summary>
        /// Constructor for Var_LensCorrectionOver with set values
        /// </summary>
        /// <param name="dataRegisterPairs">Two dimensional array of address and corresponding data for the address. Size of u8 and value to be written - it will not be checked</param>
        public Var_LensCorrectionOver(TArray<DataRegisterPair> dataRegisterPairs) {
            // Kept as passed. A null argument is not rejected and fails later in Equals or
            // ToBinaryStream.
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
        /// The constant hash cannot contradict Equals whatever pairs are held, though all instances
        /// collide.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            Var_LensCorrectionOver other;
            if (obj == null) {
                return false;
            }

            // Exact type required: a subclass instance goes to base.Equals instead of a pair
            // comparison.
            if (obj.GetType() == typeof(Var_LensCorrectionOver)) {
                other = (Var_LensCorrectionOver)obj;
                if (!dataRegisterPairs.Equals(other.dataRegisterPairs)) {
                    return false;
                }
                return true;
            }
            else {
                return base.Equals(obj);
            }
        }

        public static bool operator == (Var_LensCorrectionOver a, Var_LensCorrectionOver b) {
            // null == null is true, and a null left side returns false before Equals. Equals
            // handles a null right side.
            if (Object.ReferenceEquals(a, null) && Object.ReferenceEquals(b, null)) {
                return true;
            }

            if (Object.ReferenceEquals(a, null))
            {
                return false; 
            }

            return a.Equals(b);
        }

        public static bool operator !=(Var_LensCorrectionOver a, Var_LensCorrectionOver b) {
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
                // Only reached if the unpack succeeded. Any failure sets Invalid and is rethrown.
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
