/*
 * Holds two CorrectionCoefficients objects, described as linear models of HA and VA against
 * instrument temperature, and stores them as variable 6935 on the CameraS interface. The type is
 * marked obsolete. ToBinaryStream writes ha then va, and ParseBinaryStream reads them in the same
 * order and then sets Parsed, so both sides of that layout must change together. Equals needs both
 * fields to match, and the == and != operators go through Equals.
 */
namespace Brimeto.Sally.CameraS
{
    using Brimeto.Sally.InstrumentManager;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System;
    using System.ComponentModel;
    using System.IO;

    /// <summary>
    /// Stores the collimation temperature correction functions coefficients.
    /// This is j-variable 6935
    /// </summary>
    [Description("Stores the collimation temperature correction functions coefficients.")]
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [System.Obsolete()]
    public class Var_OverTemperatureCompensation : VariableType
    {
        /// <summary>
        /// Must stay equal to the literal returned by Variable_Id, since the two are kept in step
        /// by hand.
        /// </summary>
        public new const ushort VariableId = (ushort)6935;

        private CorrectionCoefficients ha;
        private CorrectionCoefficients va;

        public Var_OverTemperatureCompensation()
        {
            // Default instances for both models give Equals and ToBinaryStream something to call
            // before the first parse.
            this.ha = new CorrectionCoefficients();
            this.va = new CorrectionCoefficients();
        }

        public Var_OverTemperatureCompensation(CorrectionCoefficients ha, 
                                           CorrectionCoefficients va)
        {
            // Both arguments are stored unchanged. The first is always ha and the second va.
            this.ha = ha;
            this.va = va;
        }

        #region Public field properties

        [Description("Linear model of HA compensation in different instrument temperatures")]
        public CorrectionCoefficients Ha
        {
            get { return this.ha; }
            set { this.ha = value; }
        }

        [Description("Linear model of VA compensation in different instrument temperatures")]
        public CorrectionCoefficients Va
        {
            get { return this.va; }
            set { this.va = value; }
        }

        #endregion

        #region Overridden variable type properties

        /// <summary>
        /// This is j-variable 6935
        /// </summary>
        public override ushort Variable_Id
        {
            get { return (ushort)6935; }
        }

        public override ushort Category
        {
            // Category 1, shared with the other temperature compensation entries.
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
            // A constant hash keeps equal instances hashing alike even after Ha or Va is replaced.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // Only an exact type match is compared field by field. Other types go to
                // base.Equals.
                if (obj.GetType() == typeof(Var_OverTemperatureCompensation))
                {
                    Var_OverTemperatureCompensation other = (Var_OverTemperatureCompensation)obj;
                    // Checks ha first and stops at the first mismatch. Each comparison uses the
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

        public static bool operator ==(Var_OverTemperatureCompensation a, Var_OverTemperatureCompensation b)
        {
            // Casting to object avoids calling this operator again during the null checks.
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

        public static bool operator !=(Var_OverTemperatureCompensation a, Var_OverTemperatureCompensation b)
        {
            return !(a == b);
        }

        #endregion

        #region Overridden IBaseSerializer methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes ha first and then va. ParseBinaryStream depends on this exact order.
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
                // Reads in the same ha-then-va order that ToBinaryStream writes. Success is
                // recorded only once both reads return.
                Globals.UnPack(reader, out this.ha);
                Globals.UnPack(reader, out this.va);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // A throw from either read sets Parsed to Error, and the bare throw keeps the
                // original stack trace.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
