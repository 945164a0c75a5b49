/*
 * Wraps a TArray of DataRegisterPair entries that is stored as variable 6939 on the CameraS
 * interface and reserved for an OverviewCam gamma curve. ParseBinaryStream loads the array from a
 * reader and sets Parsed, and ToBinaryStream writes the same array out. The public property
 * exposes it as a plain DataRegisterPair[]. Equality compares only the array through its own
 * Equals, and the == and != operators go through Equals.
 */
namespace Brimeto.Sally.CameraS
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System;
    using System.ComponentModel;
    using System.IO;

    /// <summary>
    /// RESERVED. For storing a camera gamma curve
    /// This is j-variable 6939
    /// </summary>
    [Description("RESERVED. For storing a camera gamma curve")]
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Var_GammaCorrectionOc : VariableType
    {
        /// <summary>
        /// Hides the base VariableId. It has to match the literal returned by Variable_Id.
        /// </summary>
        public new const ushort VariableId = (ushort)6939;

        private TArray<DataRegisterPair> dataRegisterPairs;

        public Var_GammaCorrectionOc()
        {
            // Starts with a fresh TArray, so Equals and ToBinaryStream work before any parse has
            // run.
            this.dataRegisterPairs = new TArray<DataRegisterPair>();
        }

        public Var_GammaCorrectionOc(TArray<DataRegisterPair> dataRegisterPairs)
        {
            this.dataRegisterPairs = dataRegisterPairs;
        }

        #region Public field properties

        [Description("")]
        public DataRegisterPair[] DataRegisterPairs
        {
            // Both accessors cast through TArray's conversion operators, so callers see a plain
            // array while the field stays a TArray.
            get { return (DataRegisterPair[])this.dataRegisterPairs; }
            set { this.dataRegisterPairs = (TArray<DataRegisterPair>)value; }
        }

        #endregion

        #region Overridden variable type properties

        /// <summary>
        /// This is j-variable 6939
        /// </summary>
        public override ushort Variable_Id
        {
            get { return (ushort)6939; }
        }

        public override ushort Category
        {
            // Category 1, unlike the MC gamma entry, which returns 2.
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
            // A constant hash stays consistent with Equals even after the array is replaced
            // through the setter.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // Only an exact type match is compared by contents. Everything else goes to
                // base.Equals.
                if (obj.GetType() == typeof(Var_GammaCorrectionOc))
                {
                    Var_GammaCorrectionOc other = (Var_GammaCorrectionOc)obj;
                    // How two arrays compare is decided by TArray<DataRegisterPair>.Equals.
                    if (!this.dataRegisterPairs.Equals(other.dataRegisterPairs))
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

        public static bool operator ==(Var_GammaCorrectionOc a, Var_GammaCorrectionOc b)
        {
            // Casting to object makes these reference checks instead of calls back into this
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

        public static bool operator !=(Var_GammaCorrectionOc a, Var_GammaCorrectionOc b)
        {
            return !(a == b);
        }

        #endregion

        #region Overridden IBaseSerializer methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The array's own ToBinaryStream defines the bytes. The catch only rethrows.
                this.dataRegisterPairs.ToBinaryStream(writer);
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
                // after that call completes.
                Globals.UnPack(reader, out this.dataRegisterPairs);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // On failure Parsed is set to Error before the same exception is rethrown with its
                // stack trace intact.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
