/*
 * Holds the number of steps by which positioning passes its target, stored as variable 5638 in one
 * signed 16-bit value that is serialized on its own. It sits in the Internal category, unlike the
 * other focus variables in these files. Equality compares only that step count.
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
    public class Var_PositioningHysteresis : Brimeto.Types.Devices.VariableType {

        #region Variables
        public const ushort VariableId = 5638;
        /// <summary>
        /// Signed, so the passby can be given either sign; a new instance starts at 0.
        /// </summary>
        private TS16 passbySteps;
        #endregion
        #region Construction
        public Var_PositioningHysteresis() {
            passbySteps = new TS16(0);
        }
        public Var_PositioningHysteresis(TS16 passbySteps) {
            this.passbySteps = passbySteps;
        }
        #endregion

        #region Accessors
        /// <summary>
        /// For example, with a target of 500 and a value of +10, the stepper reaches 500 coming
        /// from position 510.
        /// </summary>
        [Description("Number of steps to pass target position with (+10 will mean stepper will reach endpos from position +10)")]
        public TS16 PassbySteps {
            get { return passbySteps; }
            set { passbySteps = value; }
        }
        #endregion

        #region Property overrides
        public override ushort Variable_Id {
            get { return VariableId; }
        }

        /// <summary>
        /// The only variable in these files placed in the Internal category.
        /// </summary>
        public override ushort Category {
            get {
                return (ushort)BaseConfigurationProperties.CategoryValues.Internal;
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 22;
            }
        }
        #endregion

        /// <summary>
        /// A constant hash keeps equal instances hashing alike even though PassbySteps can be
        /// reassigned.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        /// <summary>
        /// Only an exact Var_PositioningHysteresis is compared on passbySteps; any other type goes
        /// to base.Equals.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) return false;
            if (obj.GetType() == typeof(Var_PositioningHysteresis)) {
                Var_PositioningHysteresis v = (Var_PositioningHysteresis)obj;
                if (passbySteps.Equals(v.passbySteps) == false) return false;

                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Null on both sides is equal; otherwise the comparison goes to Equals, which returns
        /// false for a null argument.
        /// </summary>
        public static bool operator ==(Var_PositioningHysteresis a, Var_PositioningHysteresis b) {
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null && (object)b != null) return false;
            return a.Equals(b);
        }
        public static bool operator !=(Var_PositioningHysteresis a, Var_PositioningHysteresis b) {
            return !(a == b);
        }

        #region Parsing methods
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                passbySteps.ToBinaryStream(writer);
            } catch {

                throw;
            }
        }
        /// <summary>
        /// Reads one TS16 regardless of count; if the read throws, Parsed is set to ParseFailed and
        /// the exception propagates.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out passbySteps);



                Parsed = Brimeto.Types.ParsedStatus.Parsed;

            } catch {
                Parsed = Brimeto.Types.ParsedStatus.ParseFailed;
                throw;
            }
        }

        #endregion

    }
}
