/*
 * Holds one unsigned 16-bit step count, variable 5634, described as the steps added to an EDM ADC
 * position to get a step motor position. It defaults to 170 and is serialized as that single TU16.
 * Equality compares only this value.
 */
namespace Brimeto.Sally.ServoFocus {
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.ProjectBase;
    using Brimeto.Types.Devices;
    using System.ComponentModel;

    [Variable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Stepper position when focused at eternity")]
    public class Var_FocusOffset : Brimeto.Types.Devices.VariableType {

        #region Variables
        public const ushort VariableId = 5634;
        private TU16 steps;
        #endregion
        #region Construction
        public Var_FocusOffset() {
            // A new instance starts at 170 steps rather than zero, so an unparsed object already
            // carries this value.
            steps = new TU16(170);
        }
        public Var_FocusOffset(TU16 steps) {
            this.steps = steps;
        }
        #endregion

        #region Accessors
        /// <summary>
        /// For example, an EDM ADC position of 300 with the default offset gives 300 + 170 = 470 as
        /// the step motor position.
        /// </summary>
        [Description("The amount of steps to add to EDM ADC position to get a step motor position")]
        public TU16 Steps {
            get { return steps; }
            set { steps = value; }
        }
        #endregion

        #region Property overrides
        public override ushort Variable_Id {
            get { return VariableId; }
        }

        public override ushort Category {
            get {
                return (ushort)BaseConfigurationProperties.CategoryValues.IOConfig;
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 22;
            }
        }
        #endregion

        /// <summary>
        /// A constant hash keeps equal instances hashing alike even after Steps is changed.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        /// <summary>
        /// Compares the step count only for exact Var_FocusOffset instances; any other type goes to
        /// base.Equals.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) return false;
            if (obj.GetType() == typeof(Var_FocusOffset)) {
                Var_FocusOffset v = (Var_FocusOffset)obj;
                if (steps.Equals(v.steps) == false) return false;

                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Null on both sides is equal, and null on the left alone is not; any other case is
        /// decided by Equals.
        /// </summary>
        public static bool operator ==(Var_FocusOffset a, Var_FocusOffset b) {
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null && (object)b != null) return false;
            return a.Equals(b);
        }
        public static bool operator !=(Var_FocusOffset a, Var_FocusOffset b) {
            return !(a == b);
        }

        #region Parsing methods
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                steps.ToBinaryStream(writer);
            } catch {

                throw;
            }
        }
        /// <summary>
        /// Reads a single TU16 and ignores count; on failure it marks ParseFailed and rethrows.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out steps);


                Parsed = Brimeto.Types.ParsedStatus.Parsed;

            } catch {
                Parsed = Brimeto.Types.ParsedStatus.ParseFailed;
                throw;
            }
        }

        #endregion

    }
}
