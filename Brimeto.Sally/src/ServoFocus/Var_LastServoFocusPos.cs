/*
 * Stores the last known servo focus position as one signed 16-bit value, variable 5633. It is
 * placed in the BasicConfiguration category rather than IOConfig like the curve variables. The
 * variable serializes as that single TS16, and instances compare equal on that value alone.
 */
namespace Brimeto.Sally.ServoFocus {
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.ProjectBase;
    using Brimeto.Types.Devices;

    using System.ComponentModel;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    [Description("")]
    public class Var_LastServoFocusPos : Brimeto.Types.Devices.VariableType {

        #region Variables
        public const ushort VariableId = 5633;
        /// <summary>
        /// Signed, so positions below zero can be held; a new instance starts at 0.
        /// </summary>
        private TS16 value;
        #endregion
        #region Construction
        public Var_LastServoFocusPos() {
            value = new TS16(0);
        }
        public Var_LastServoFocusPos(TS16 value) {
            this.value = value;
        }
        #endregion

        #region Accessors
        [Description("Last known position of servofocus")]
        public TS16 Value {
            get { return value; }
            // this.value is required because the setter's implicit parameter named value hides the
            // field of the same name.
            set { this.value = value; }
        }
        #endregion

        #region Property overrides
        public override ushort Variable_Id {
            get { return VariableId; }
        }

        /// <summary>
        /// The only variable in these files under BasicConfiguration.
        /// </summary>
        public override ushort Category {
            get {
                return (ushort)BaseConfigurationProperties.CategoryValues.BasicConfiguration;
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 22;
            }
        }
        #endregion

        /// <summary>
        /// Returns 0 for every instance, so the hash stays consistent with the value-based Equals.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        /// <summary>
        /// Only an exact Var_LastServoFocusPos is compared by value; other types go to base.Equals.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) return false;
            if (obj.GetType() == typeof(Var_LastServoFocusPos)) {
                Var_LastServoFocusPos v = (Var_LastServoFocusPos)obj;
                if (value.Equals(v.value) == false) return false;

                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Two nulls compare equal; null against a value does not, in either order.
        /// </summary>
        public static bool operator ==(Var_LastServoFocusPos a, Var_LastServoFocusPos b) {
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null && (object)b != null) return false;
            return a.Equals(b);
        }
        public static bool operator !=(Var_LastServoFocusPos a, Var_LastServoFocusPos b) {
            return !(a == b);
        }

        #region Parsing methods
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                value.ToBinaryStream(writer);
            } catch {

                throw;
            }
        }
        /// <summary>
        /// Reads exactly one TS16 and ignores count. On failure the status becomes ParseFailed
        /// before the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out value);



                Parsed = Brimeto.Types.ParsedStatus.Parsed;

            } catch {
                Parsed = Brimeto.Types.ParsedStatus.ParseFailed;
                throw;
            }
        }

        #endregion

    }
}
