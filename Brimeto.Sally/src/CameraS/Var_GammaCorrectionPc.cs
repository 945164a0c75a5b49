using System;
using Brimeto.Types;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraS {
    /// <summary>
    /// <para>Gamma curve for the panorama camera</para>
    /// </summary>
    [Variable, TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Gamma curve for the panorama camera")]
    public class Var_GammaCorrectionPc : VariableType {
        /// <summary>
        /// Identifies this variable in the message format. Category and interface id below are the
        /// same for every camera variable here, so only this value tells them apart.
        /// </summary>
        public const UInt16 VariableId = 6941;

        private TArray<DataRegisterPair> dataRegisterPairs;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Var_GammaCorrectionPc() {
            // Starts empty rather than null, because Equals and ToBinaryStream call into the field
            // without a check.
            dataRegisterPairs = new TArray<DataRegisterPair>();
        }

        /// <summary>
        /// Constructor for Var_GammaCorrectionPc with set values
        /// </summary>
        /// <param name="dataRegisterPairs">2-d array of register adress/value pairs for writing to device. No error check or mapping is performed. Interger in hex format.</param>
        public Var_GammaCorrectionPc(TArray<DataRegisterPair> dataRegisterPairs) {
            // Stored as given. A null here is not caught until Equals or ToBinaryStream uses the
            // field.
            this.dataRegisterPairs = dataRegisterPairs;
        }

        /// <summary>
        /// Gets or sets  2-d array of pairs of registers and their values. Each row in the table is of length two which gives an adress - data value pair.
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
        /// A constant hash stays consistent with Equals whatever the pairs hold, but every instance
        /// lands in the same bucket.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            Var_GammaCorrectionPc other;
            if (obj == null) {
                return false;
            }

            // Needs an exact type match, so a subclass instance falls through to base.Equals
            // instead of comparing pairs.
            if (obj.GetType() == typeof(Var_GammaCorrectionPc)) {
                other = (Var_GammaCorrectionPc)obj;
                if (!dataRegisterPairs.Equals(other.dataRegisterPairs)) {
                    return false;
                }
                return true;
            }
            else {
                return base.Equals(obj);
            }
        }

        public static bool operator == (Var_GammaCorrectionPc a, Var_GammaCorrectionPc b) {
            // Two nulls are equal and a lone null on the left is not. A null right side goes on to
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

        public static bool operator !=(Var_GammaCorrectionPc a, Var_GammaCorrectionPc b) {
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
                // Reached only if the unpack did not throw. On failure the status becomes Invalid
                // and the exception is rethrown.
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
