using System;
using System.ComponentModel;
using Brimeto.Types;
using System.IO;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraS {
    /// <summary>
    /// Obsolete makes every use compile with a warning. Serialisation below still works as for the
    /// other variables.
    /// </summary>
    [Variable, TypeConverter(typeof(ExpandableObjectConverter))]
    [Description(null), Obsolete]
    public class Var_WbOffsetOver : VariableType {
        /// <summary>
        /// Wire identifier for the overview white-balance offsets. Category and interface id are
        /// shared with the other camera variables, so this id tells them apart.
        /// </summary>
        public const UInt16 VariableId = 6950;

        private TS32 offsetRed;
        private TS32 offsetGreen;
        private TS32 offsetBlue;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Var_WbOffsetOver() {
            // All three offsets start at zero, so a default instance adds nothing to any channel.
            offsetRed = new TS32(0);
            offsetGreen = new TS32(0);
            offsetBlue = new TS32(0);
        }

        /// <summary>
        /// Constructor for Var_WbOffsetOver with set values
        /// </summary>
        /// <param name="offsetRed">Unitless (int) offset to add to the red value in the white balance vector.</param>
        /// <param name="offsetGreen">Unitless (int) offset to add to the green value in the white balance vector.</param>
        /// <param name="offsetBlue">Unitless (int) offset to add to the blue value in the white balance vector.</param>
        public Var_WbOffsetOver(TS32 offsetRed, TS32 offsetGreen, TS32 offsetBlue) {
            // Stored as given with no null check. Equals and ToBinaryStream call into each field.
            this.offsetRed = offsetRed;
            this.offsetGreen = offsetGreen;
            this.offsetBlue = offsetBlue;
        }

        /// <summary>
        /// Gets or sets Unitless (int) offset to add to the red value in the white balance vector.
        /// </summary>
        [Description(null)]
        public TS32 OffsetRed {
            get {
                return offsetRed;
            }
            set {
                offsetRed = value;
            }
        }

        /// <summary>
        /// Gets or sets Unitless (int) offset to add to the green value in the white balance vector.
        /// </summary>
        [Description(null)]
        public TS32 OffsetGreen {
            get {
                return offsetGreen;
            }
            set {
                offsetGreen = value;
            }
        }

        /// <summary>
        /// Gets or sets Unitless (int) offset to add to the blue value in the white balance vector.
        /// </summary>
        [Description(null)]
        public TS32 OffsetBlue {
            get {
                return offsetBlue;
            }
            set {
                offsetBlue = value;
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
        /// A constant hash stays consistent with Equals whatever the offsets are, though all
        /// instances share one bucket.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            Var_WbOffsetOver other;
            if (obj == null) {
                return false;
            }

            // Exact type test, so a subclass instance goes to base.Equals instead of comparing
            // offsets.
            if (obj.GetType() == typeof(Var_WbOffsetOver)) {
                other = (Var_WbOffsetOver)obj;
                if (!offsetRed.Equals(other.offsetRed)) {
                    return false;
                }
                if (!offsetGreen.Equals(other.offsetGreen)) {
                    return false;
                }
                if (!offsetBlue.Equals(other.offsetBlue)) {
                    return false;
                }
                return true;
            }
            else {
                return base.Equals(obj);
            }
        }

        public static bool operator == (Var_WbOffsetOver a, Var_WbOffsetOver b) {
            // Two nulls are equal and a lone null on the left is not. A null right side reaches
            // Equals and gives false.
            if (Object.ReferenceEquals(a, null) && Object.ReferenceEquals(b, null)) {
                return true;
            }

            if (Object.ReferenceEquals(a, null))
            {
                return false; 
            }

            return a.Equals(b);
        }

        public static bool operator !=(Var_WbOffsetOver a, Var_WbOffsetOver b) {
            return !(a == b);
        }

#region IBinaryStream Members
        /// <summary>
        /// Returns the variable represented as a BinaryStream (little endian).
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Written in the order red, green, blue. ParseBinaryStream reads in the same
                // order, and since all three share one type, a mismatch would swap channels
                // without any error.
                offsetRed.ToBinaryStream(writer);
                offsetGreen.ToBinaryStream(writer);
                offsetBlue.ToBinaryStream(writer);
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
                // Must follow the write order above: red, green, blue.
                reader.UnPack(out this.offsetRed);
                reader.UnPack(out this.offsetGreen);
                reader.UnPack(out this.offsetBlue);
                // Set only after all three reads succeed. If a later read throws, the status
                // becomes Invalid, but offsets already read keep their new values.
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
