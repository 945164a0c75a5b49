/*
 * Holds three TD64 coefficients for a focus curve as variable 5635 on interface 22. They move to
 * and from a binary stream in the order c0, c1, c2. Equality compares the three coefficients
 * pairwise, and the hash code is a constant so it stays consistent with that while the fields
 * remain settable.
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
    [Description("Least square adaption for sp(d)=C0/d+C1/(d*d)+C2/(d*d*d)+C3  d = dist to target in meters, sp = stepperposition in steps")]
    public class OVar_FocusCurveAdaption : Brimeto.Types.Devices.VariableType {

        #region Variables
        /// <summary>
        /// Returned by Variable_Id. It differs from Var_FocusCurveAdaption's 5637 even though both
        /// classes carry the same Description text.
        /// </summary>
        public const ushort VariableId = 5635;
        private TD64 c0;
        private TD64 c1;
        private TD64 c2;
        #endregion
        #region Construction
        public OVar_FocusCurveAdaption() {
            c0 = new TD64();
            c1 = new TD64();
            c2 = new TD64();
        }
        public OVar_FocusCurveAdaption(TD64 c0, TD64 c1, TD64 c2) {
            this.c0 = c0;
            this.c1 = c1;
            this.c2 = c2;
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
        #endregion

        #region Property overrides
        public override ushort Variable_Id {
            get { return VariableId; }
        }

        /// <summary>
        /// Grouped under IOConfig, like the focus-curve and offset variables in these files.
        /// </summary>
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
        /// Every instance returns 0. This stays consistent with the field-based Equals even after a
        /// setter changes a coefficient, but every instance falls into the same hash bucket.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        /// <summary>
        /// Only an object whose exact type is OVar_FocusCurveAdaption is compared field by field; a
        /// subclass or any other type goes to base.Equals.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) return false;
            if (obj.GetType() == typeof(OVar_FocusCurveAdaption)) {
                OVar_FocusCurveAdaption v = (OVar_FocusCurveAdaption)obj;
                if (c0.Equals(v.c0) == false) return false;
                if (c1.Equals(v.c1) == false) return false;
                if (c2.Equals(v.c2) == false) return false;

                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Two nulls are equal, and null on the left against a value is not. A value on the left
        /// with null on the right reaches Equals, which returns false.
        /// </summary>
        public static bool operator ==(OVar_FocusCurveAdaption a, OVar_FocusCurveAdaption b) {
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null && (object)b != null) return false;
            return a.Equals(b);
        }
        public static bool operator !=(OVar_FocusCurveAdaption a, OVar_FocusCurveAdaption b) {
            return !(a == b);
        }

        #region Parsing methods
        /// <summary>
        /// Writes c0, c1, c2 in that order with nothing added between them; ParseBinaryStream must
        /// read the same order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                c0.ToBinaryStream(writer);
                c1.ToBinaryStream(writer);
                c2.ToBinaryStream(writer);
            } catch {

                throw;
            }
        }
        /// <summary>
        /// Exactly three TD64 values are read and count is ignored; a failure marks ParseFailed
        /// before rethrowing.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out c0);
                Globals.UnPack(reader, out c1);
                Globals.UnPack(reader, out c2);



                Parsed = Brimeto.Types.ParsedStatus.Parsed;

            } catch {
                Parsed = Brimeto.Types.ParsedStatus.ParseFailed;
                throw;
            }
        }

        #endregion

    }
}
