/*
 * Wraps the list of focus observations, variable 5636, as one TArray of Observation values that is
 * written and read as a single unit. The field stays a TArray while the public property exposes an
 * Observation array, relying on conversions between the two types. Equality is left to the
 * TArray's own Equals.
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
    [Description("Whenever any of these values changes, firmware will calculate coeff for the focus curve and update Var_FocusCurveAdaption")]
    public class Var_FocusCurveObservations : Brimeto.Types.Devices.VariableType {

        #region Variables
        public const ushort VariableId = 5636;
        /// <summary>
        /// The only field; the whole variable is this list.
        /// </summary>
        private TArray<Observation> observations;
        #endregion
        #region Construction
        public Var_FocusCurveObservations() {
            // A new instance starts with an empty TArray rather than no list.
            observations = new TArray<Observation>();
        }
        public Var_FocusCurveObservations(TArray<Observation> observations) {
            this.observations = observations;
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Reading and assigning go through conversions between TArray&lt;Observation&gt; and
        /// Observation[].
        /// </summary>
        [Description("Observed steppermotor postions and target distances when target is in focus")]
        public Observation[] Observations {
            get { return observations; }
            set { observations = value; }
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
        /// Returns 0 for every instance, which stays consistent with Equals while the list can be
        /// replaced.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        public override bool Equals(object obj) {
            if (obj == null) return false;
            if (obj.GetType() == typeof(Var_FocusCurveObservations)) {
                Var_FocusCurveObservations v = (Var_FocusCurveObservations)obj;
                // The list comparison is left to TArray.Equals, so equality means whatever that
                // method defines for two lists.
                if (observations.Equals(v.observations) == false) return false;

                return true;
            }
            return base.Equals(obj);
        }
        public static bool operator ==(Var_FocusCurveObservations a, Var_FocusCurveObservations b) {
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null && (object)b != null) return false;
            return a.Equals(b);
        }
        public static bool operator !=(Var_FocusCurveObservations a, Var_FocusCurveObservations b) {
            return !(a == b);
        }

        #region Parsing methods
        /// <summary>
        /// The whole list goes through the TArray's own serializer, so any count or element framing
        /// on the wire comes from it.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                observations.ToBinaryStream(writer);
            } catch {

                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // count is not passed on; the TArray read decides how many bytes it consumes.
                Globals.UnPack(reader, out observations);



                Parsed = Brimeto.Types.ParsedStatus.Parsed;

            } catch {
                Parsed = Brimeto.Types.ParsedStatus.ParseFailed;
                throw;
            }
        }

        #endregion

    }
}
