/*
 * Holds one TD64 threshold that is stored as variable 6931 on the CameraS interface, and moves it
 * to and from a binary stream. ParseBinaryStream fills the field from a reader and records the
 * outcome in Parsed. ToBinaryStream writes the same field back out, so this one field is the whole
 * byte layout. Equality compares only that field, and the == and != operators both go through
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
    /// Threshold for when acentric zooming is updated due to crosshair moving away from center. 0 to 0.5 where 0.5 is
    /// when the crosshair leaves the frame.
    /// This is j-variable 6931
    /// </summary>
    [Description("Threshold for when acentric zooming is updated due to crosshair moving away from center. 0 to 0.5 " +
                 "where 0.5 is when the crosshair leaves the frame.")]
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Var_AcentricZoomHysteresis : VariableType
    {
        /// <summary>
        /// Hides the base VariableId. It must stay equal to the literal returned by Variable_Id,
        /// because the two values are written out separately.
        /// </summary>
        public new const ushort VariableId = (ushort)6931;

        private TD64 value;

        public Var_AcentricZoomHysteresis()
        {
            // The default is 0.2. With 0.5 marking the frame edge, this is 40% of the way from the
            // centre to the edge. Neither this constructor nor the setter limits values to the 0
            // to 0.5 range.
            this.value = new TD64(0.2);
        }

        public Var_AcentricZoomHysteresis(TD64 value)
        {
            this.value = value;
        }

        #region Public field properties

        [Description("")]
        public TD64 Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        #endregion

        #region Overridden variable type properties

        /// <summary>
        /// This is j-variable 6931
        /// </summary>
        public override ushort Variable_Id
        {
            get { return (ushort)6931; }
        }

        public override ushort Category
        {
            get { return (ushort)16; }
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
            // A constant hash stays consistent with Equals even though Value can change while an
            // instance sits in a hash-based collection.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // Only an exact type match is compared field by field. Any other type, including a
                // subclass, falls through to base.Equals.
                if (obj.GetType() == typeof(Var_AcentricZoomHysteresis))
                {
                    Var_AcentricZoomHysteresis other = (Var_AcentricZoomHysteresis)obj;
                    // Casting both sides to object calls the Equals(object) override on the stored
                    // value rather than any typed overload.
                    if (!((object)this.value).Equals((object)other.value))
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

        public static bool operator ==(Var_AcentricZoomHysteresis a, Var_AcentricZoomHysteresis b)
        {
            // The casts to object force plain reference null checks. Using == on the typed
            // parameters here would call this operator again.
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

        public static bool operator !=(Var_AcentricZoomHysteresis a, Var_AcentricZoomHysteresis b)
        {
            return !(a == b);
        }

        #endregion

        #region Overridden IBaseSerializer methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The value is written through its DeviceValueType form. The catch only rethrows, so
            // any writer failure reaches the caller unchanged.
            try
            {
                ((DeviceValueType)this.value).ToBinaryStream(writer);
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
                // UnPack assigns the field directly through its out parameter. Parsed becomes
                // Success only after UnPack returns.
                Globals.UnPack(reader, out this.value);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Parsed is marked Error before the bare throw, which rethrows the same exception
                // with its stack trace intact.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
