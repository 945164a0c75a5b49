using System;
using Brimeto.Types;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraS {
    [Variable, TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Lens correction register value pairs for the measure camera.")]
    public class Var_LensCorrectionMeas : VariableType {
        /// <summary>
        /// Wire identifier for the measure camera's lens correction. The category and interface id
        /// below are shared, so this value alone distinguishes the variable.
        /// </summary>
        public const UInt16 VariableId = 6946;

        private TArray<DataRegisterPair> dataRegisterPairs;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Var_LensCorrectionMeas() {
            // An empty array, so a default instance survives Equals and ToBinaryStream.
            dataRegisterPairs = new TArray<DataRegisterPair>();
        }

        /// <summary>
        /// Constructor for Var_LensCorrectionMeas with set values
        /// </summary>
        /// <param name="dataRegisterPairs">Two dimensional array of address and corresponding data for the address. Size of u8 and value to be written - it will not be checked</param>
        public Var_LensCorrectionMeas(TArray<DataRegisterPair> dataRegisterPairs) {
            // Stored without checking. A null is only noticed when Equals or ToBinaryStream uses
            // the field.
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
        /// Constant so that equal instances always hash alike, however the pairs are changed. Every
        /// instance shares one bucket.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            Var_LensCorrectionMeas other;
            if (obj == null) {
                return false;
            }

            // Only an exact type match compares pairs. Derived types fall through to base.Equals.
            if (obj.GetType() == typeof(Var_LensCorrectionMeas)) {
                other = (Var_LensCorrectionMeas)obj;
                if (!dataRegisterPairs.Equals(other.dataRegisterPairs)) {
                    return false;
                }
                return true;
            }
            else {
                return base.Equals(obj);
            }
        }

        public static bool operator == (Var_LensCorrectionMeas a, Var_LensCorrectionMeas b) {
            // Null on both sides is equal, null only on the left is not. A null right side reaches
            // Equals and yields false.
            if (Object.ReferenceEquals(a, null) && Object.ReferenceEquals(b, null)) {
                return true;
            }

            if (Object.ReferenceEquals(a, null))
            {
                return false; 
            }

            return a.Equals(b);
        }

        public static bool operator !=(Var_LensCorrectionMeas a, Var_LensCorrectionMeas b) {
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
                // Set only after a successful unpack. Otherwise the status is Invalid and the
                // exception propagates.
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
