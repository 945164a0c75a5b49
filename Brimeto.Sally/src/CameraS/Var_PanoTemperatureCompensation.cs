/*
 * Holds two CorrectionCoefficients objects, described as linear models of HA and VA against
 * instrument temperature, and stores them as variable 6936 on the CameraS interface. The type is
 * marked obsolete. ToBinaryStream writes ha and then va, and ParseBinaryStream reads them back in
 * that order and sets Parsed, so the order must not change on one side alone. Equals needs both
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
    /// This is j-variable 6936
    /// </summary>
    [Description("Stores the collimation temperature correction functions coefficients.")]
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Obsolete()]
    public class Var_PanoTemperatureCompensation : VariableType
    {
        /// <summary>
        /// Hides the base constant. It must match the literal returned by Variable_Id.
        /// </summary>
        public new const ushort VariableId = (ushort)6936;

        private CorrectionCoefficients ha;
        private CorrectionCoefficients va;

        public Var_PanoTemperatureCompensation()
        {
            // Both models start as parameterless instances, so they are usable before any parse.
            this.ha = new CorrectionCoefficients();
            this.va = new CorrectionCoefficients();
        }

        public Var_PanoTemperatureCompensation(CorrectionCoefficients ha, 
                                           CorrectionCoefficients va)
        {
            // Stores the arguments as given. Positionally, the first is ha and the second va.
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
        /// This is j-variable 6936
        /// </summary>
        public override ushort Variable_Id
        {
            get { return (ushort)6936; }
        }

        public override ushort Category
        {
            // Category 1, the same value used by the other temperature compensation entries.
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
            // A constant hash keeps GetHashCode consistent with Equals while the fields can change
            // through the setters.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // Exact type match only. A subclass instance falls through to base.Equals.
                if (obj.GetType() == typeof(Var_PanoTemperatureCompensation))
                {
                    Var_PanoTemperatureCompensation other = (Var_PanoTemperatureCompensation)obj;
                    // The first mismatch, checking ha before va, returns false.
                    // CorrectionCoefficients decides equality through its Equals(object) override.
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

        public static bool operator ==(Var_PanoTemperatureCompensation a, Var_PanoTemperatureCompensation b)
        {
            // The object casts stop these null checks from calling this operator again.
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

        public static bool operator !=(Var_PanoTemperatureCompensation a, Var_PanoTemperatureCompensation b)
        {
            return !(a == b);
        }

        #endregion

        #region Overridden IBaseSerializer methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes ha then va. Swapping these lines without changing ParseBinaryStream would
                // exchange the two models when the data is read back.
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
                // Reads ha and then va, matching the write order. Parsed is set to Success only
                // after both reads complete.
                Globals.UnPack(reader, out this.ha);
                Globals.UnPack(reader, out this.va);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Either read failing marks Parsed as Error before the same exception is rethrown.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
