/*
 * Carries the fitted focus curve as variable 5637: four TD64 coefficients of
 * sp(d)=C0/d+C1/(d*d)+C2/(d*d*d)+C3, plus a fitting error. The five fields are serialized and
 * parsed in the fixed order c0, c1, c2, c3, fittingError. Equals compares all five. According to
 * Var_FocusCurveObservations' description, firmware recalculates this variable whenever the
 * observations change.
 */
namespace Brimeto.Sally.ServoFocus {
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.ProjectBase;
    using Brimeto.Types.Devices;
    using System.ComponentModel;

    /// <summary>
    /// For example, with d = 2 m, C0=100, C1=40, C2=8 and C3=20, the curve gives 100/2 + 40/4 + 8/8
    /// + 20 = 50 + 10 + 1 + 20 = 81 steps.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    [Description("Least square adaption for sp(d)=C0/d+C1/(d*d)+C2/(d*d*d)+C3  d = dist to target in meters, sp = stepperposition in steps")]
    public class Var_FocusCurveAdaption : Brimeto.Types.Devices.VariableType {

        #region Variables
        public const ushort VariableId = 5637;
        private TD64 c0;
        private TD64 c1;
        private TD64 c2;
        private TD64 c3;
        private TD64 fittingError;
        #endregion
        #region Construction
        /// <summary>
        /// Every field starts from a default TD64, so serializing a new instance writes five
        /// values.
        /// </summary>
        public Var_FocusCurveAdaption() {
            c0 = new TD64();
            c1 = new TD64();
            c2 = new TD64();
            c3 = new TD64();
            fittingError = new TD64();
        }
        /// <summary>
        /// Arguments follow the wire order: the four coefficients, then the fitting error.
        /// </summary>
        public Var_FocusCurveAdaption(TD64 c0, TD64 c1, TD64 c2, TD64 c3, TD64 fittingError) {
            this.c0 = c0;
            this.c1 = c1;
            this.c2 = c2;
            this.c3 = c3;
            this.fittingError = fittingError;
        }
        #endregion

        #region Accessors
        [Description("Polynomal coeff for 1/d")]
        public TD64 C0 {
            get { return c0; }
            set { c0 = value; }
        }
        [Description("Polynomal coeff for 1/(d*d)")]
        public TD64 C1 {
            get { return c1; }
            set { c1 = value; }
        }
        [Description("Polynomal coeff for 1/(d*d*d)")]
        public TD64 C2 {
            get { return c2; }
            set { c2 = value; }
        }
        /// <summary>
        /// The constant term, added after the three distance terms.
        /// </summary>
        [Description("Polynomal coeff for offsett")]
        public TD64 C3 {
            get { return c3; }
            set { c3 = value; }
        }
        [Description("Standarddeviation for predicted stepperpositions versus calculated stepperpositions If value is 0, no observations exists meaning calibration is needed")]
        public TD64 FittingError {
            get { return fittingError; }
            set { fittingError = value; }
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
        /// A constant hash keeps equal instances hashing alike even though every field has a public
        /// setter.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        /// <summary>
        /// fittingError takes part in the comparison, so two curves with identical coefficients but
        /// different errors are not equal.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) return false;
            if (obj.GetType() == typeof(Var_FocusCurveAdaption)) {
                Var_FocusCurveAdaption v = (Var_FocusCurveAdaption)obj;
                if (c0.Equals(v.c0) == false) return false;
                if (c1.Equals(v.c1) == false) return false;
                if (c2.Equals(v.c2) == false) return false;
                if (c3.Equals(v.c3) == false) return false;
                if (fittingError.Equals(v.fittingError) == false) return false;

                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// A null left side equals only a null right side; otherwise the comparison goes to Equals,
        /// which returns false for a null argument.
        /// </summary>
        public static bool operator ==(Var_FocusCurveAdaption a, Var_FocusCurveAdaption b) {
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null && (object)b != null) return false;
            return a.Equals(b);
        }
        public static bool operator !=(Var_FocusCurveAdaption a, Var_FocusCurveAdaption b) {
            return !(a == b);
        }

        #region Parsing methods
        /// <summary>
        /// The order here defines the layout: four coefficients, then the fitting error. It must
        /// match ParseBinaryStream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                c0.ToBinaryStream(writer);
                c1.ToBinaryStream(writer);
                c2.ToBinaryStream(writer);
                c3.ToBinaryStream(writer);
                fittingError.ToBinaryStream(writer);
            } catch {

                throw;
            }
        }
        /// <summary>
        /// Each UnPack overwrites its field as it succeeds, so a failure partway through leaves the
        /// earlier fields updated and the later ones unchanged.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out c0);
                Globals.UnPack(reader, out c1);
                Globals.UnPack(reader, out c2);
                Globals.UnPack(reader, out c3);
                Globals.UnPack(reader, out fittingError);



                Parsed = Brimeto.Types.ParsedStatus.Parsed;

            } catch {
                Parsed = Brimeto.Types.ParsedStatus.ParseFailed;
                throw;
            }
        }

        #endregion

    }
}
