/*
 * Holds one CorrectionCoefficients object, described as a linear model of focus motor position
 * against instrument temperature, and stores it as variable 6933 on the CameraS interface.
 * ParseBinaryStream fills the object from a reader through Globals.UnPack and sets Parsed.
 * ToBinaryStream writes it back through the object's own serialiser, so that type alone defines
 * the bytes. Equality compares only this object, and the == and != operators both go through
 * Equals.
 */
namespace Brimeto.Sally.CameraS
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System;
    using System.ComponentModel;
    using System.IO;

    /// <summary>
    /// Stores the collimation temperature correction functions coefficients.
    /// This is j-variable 6933
    /// </summary>
    [Description("Stores the collimation temperature correction functions coefficients.")]
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Var_FocusTemperatureCompensation : VariableType
    {
        /// <summary>
        /// Hides the base VariableId. It must match the literal returned by Variable_Id, since the
        /// two are set separately.
        /// </summary>
        public new const ushort VariableId = (ushort)6933;

        private Brimeto.Sally.InstrumentManager.CorrectionCoefficients motorPosition;

        public Var_FocusTemperatureCompensation()
        {
            // Starts from a parameterless CorrectionCoefficients, so Equals and ToBinaryStream
            // have an instance before any parse.
            this.motorPosition = new Brimeto.Sally.InstrumentManager.CorrectionCoefficients();
        }

        public Var_FocusTemperatureCompensation(Brimeto.Sally.InstrumentManager.CorrectionCoefficients motorPosition)
            
        {
            // Stores the argument unchanged. Nothing here validates the coefficients.
            this.motorPosition = motorPosition;
        }

        #region Public field properties

        [Description("Linear model of focus motor position compensation in different instrument temperatures")]
        public Brimeto.Sally.InstrumentManager.CorrectionCoefficients MotorPosition
        {
            get { return this.motorPosition; }
            set { this.motorPosition = value; }
        }

        #endregion

        #region Overridden variable type properties

        /// <summary>
        /// This is j-variable 6933
        /// </summary>
        public override ushort Variable_Id
        {
            get { return (ushort)6933; }
        }

        public override ushort Category
        {
            // Category 1, the same value returned by the other temperature compensation entries.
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
            // A constant hash stays consistent with Equals even though MotorPosition can be
            // replaced after the instance is hashed.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // Only an exact type match is compared by its coefficients. Other types, including
                // subclasses, go to base.Equals.
                if (obj.GetType() == typeof(Var_FocusTemperatureCompensation))
                {
                    Var_FocusTemperatureCompensation other = (Var_FocusTemperatureCompensation)obj;
                    // Casting to object calls the Equals(object) override of
                    // CorrectionCoefficients, so that type decides what counts as equal.
                    if (!((object)this.motorPosition).Equals((object)other.motorPosition))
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

        public static bool operator ==(Var_FocusTemperatureCompensation a, Var_FocusTemperatureCompensation b)
        {
            // The object casts avoid calling this operator again while checking for null.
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

        public static bool operator !=(Var_FocusTemperatureCompensation a, Var_FocusTemperatureCompensation b)
        {
            return !(a == b);
        }

        #endregion

        #region Overridden IBaseSerializer methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Serialisation is left to CorrectionCoefficients. The catch only rethrows, so its
                // failures reach the caller unchanged.
                this.motorPosition.ToBinaryStream(writer);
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
                // UnPack assigns the field through its out parameter. Parsed becomes Success only
                // once UnPack returns without throwing.
                Globals.UnPack(reader, out this.motorPosition);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Parsed is marked Error before the bare throw rethrows the same exception with
                // its stack trace.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
