/*
 * Holds two CorrectionCoefficients objects, described as linear models of HA and VA against
 * instrument temperature, and stores them as variable 6932 on the CameraS interface. The type is
 * marked obsolete. ToBinaryStream writes ha and then va, and ParseBinaryStream reads them back in
 * that same order before setting Parsed, so the layout depends on both methods agreeing. Equals
 * needs both fields to match, and the == and != operators go through Equals.
 */
namespace Brimeto.Sally.CameraS
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System;
    using System.ComponentModel;
    using System.IO;

    /// <summary>
    ///  Stores the collimation temperature correction functions coefficients.
    /// This is j-variable 6932
    /// </summary>
    [Description("Stores the collimation temperature correction functions coefficients.")]
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [System.Obsolete()]
    public class Var_TeleTemperatureCompensation : VariableType
    {
        /// <summary>
        /// Hides the base VariableId. It must stay equal to the literal returned by Variable_Id.
        /// </summary>
        public new const ushort VariableId = (ushort)6932;

        private Brimeto.Sally.InstrumentManager.CorrectionCoefficients ha;
        private Brimeto.Sally.InstrumentManager.CorrectionCoefficients va;

        public Var_TeleTemperatureCompensation()
        {
            // Parameterless CorrectionCoefficients give Equals and ToBinaryStream objects to call
            // before the first parse.
            this.ha = new Brimeto.Sally.InstrumentManager.CorrectionCoefficients();
            this.va = new Brimeto.Sally.InstrumentManager.CorrectionCoefficients();
        }

        public Var_TeleTemperatureCompensation(Brimeto.Sally.InstrumentManager.CorrectionCoefficients ha, 
                                           Brimeto.Sally.InstrumentManager.CorrectionCoefficients va)
        {
            // Both arguments are stored unchanged, with the first taking the ha role and the
            // second the va role.
            this.ha = ha;
            this.va = va;
        }

        #region Public field properties

        [Description("Linear model of HA compensation in different instrument temperatures")]
        public Brimeto.Sally.InstrumentManager.CorrectionCoefficients Ha
        {
            get { return this.ha; }
            set { this.ha = value; }
        }

        [Description("Linear model of VA compensation in different instrument temperatures")]
        public Brimeto.Sally.InstrumentManager.CorrectionCoefficients Va
        {
            get { return this.va; }
            set { this.va = value; }
        }

        #endregion

        #region Overridden variable type properties

        /// <summary>
        /// This is j-variable 6932
        /// </summary>
        public override ushort Variable_Id
        {
            get { return (ushort)6932; }
        }

        public override ushort Category
        {
            // Category 1, the same value as the other temperature compensation entries.
            get { return (ushort)1; }
        }

        public override byte Func_InterfaceId
        {
            get { return (byte)Brimeto.Types.Brimeto.Interface.CameraS; }
        }

        #endregion

        #region Methods

        #region (System.Object overrides)

        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals even though Ha and Va can be replaced
            // after an instance is hashed.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // Only an exact type match is compared field by field. Subclasses and other types
                // go to base.Equals.
                if (obj.GetType() == typeof(Var_TeleTemperatureCompensation))
                {
                    Var_TeleTemperatureCompensation other = (Var_TeleTemperatureCompensation)obj;
                    // Stops at the first mismatch, with ha checked before va. Both checks use the
                    // Equals(object) override of CorrectionCoefficients.
                    if (!((object)this.ha).Equals((object)other.ha))
                    {
                        return false;
                    }
                    if (!((object)this.va).Equals((object)other.va))
                    {
                        return false;
                    }
                    return true;
                }
                return base.Equals(obj);
            }
            else
                return false;
        }

        public static bool operator ==(Var_TeleTemperatureCompensation a, Var_TeleTemperatureCompensation b)
        {
            // Casting to object makes these plain reference checks instead of calls back into this
            // operator.
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
            return a.Equals((object)b);
        }

        public static bool operator !=(Var_TeleTemperatureCompensation a, Var_TeleTemperatureCompensation b)
        {
            return !(a == b);
        }

        #endregion

        #region Overridden IBaseSerializer methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order is ha then va, and it has to mirror ParseBinaryStream or the two
                // models trade places on a round trip.
                this.ha.ToBinaryStream(writer);
                this.va.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads ha first and va second, in the order ToBinaryStream writes them. Parsed
                // becomes Success only after both reads return.
                Globals.UnPack(reader, out this.ha);
                Globals.UnPack(reader, out this.va);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // If either read throws, Parsed is set to Error and the bare throw rethrows the
                // original exception.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
