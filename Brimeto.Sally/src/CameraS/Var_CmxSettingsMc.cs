/*
 * Wraps a TArray of DataRegisterPair entries that is stored as variable 6938 on the CameraS
 * interface and reserved for a colour correction matrix. That array is the only state. The public
 * property converts it to and from a plain array, ToBinaryStream writes it, and ParseBinaryStream
 * replaces it from a reader and sets Parsed. Equality depends on the array's own Equals, and both
 * operators go through Equals.
 */
namespace Brimeto.Sally.CameraS
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System;
    using System.ComponentModel;
    using System.IO;

    /// <summary>
    /// RESERVED. For storing a camera color correction matrix
    /// This is j-variable 6938
    /// </summary>
    [Description("RESERVED. For storing a camera color correction matrix")]
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Var_CmxSettingsMc : VariableType
    {
        /// <summary>
        /// Must match the literal returned by Variable_Id, because the two are kept in step by
        /// hand.
        /// </summary>
        public new const ushort VariableId = (ushort)6938;

        private TArray<DataRegisterPair> dataRegisterPairs;

        public Var_CmxSettingsMc()
        {
            // Starts with a fresh TArray instance, so Equals and ToBinaryStream have an object to
            // call before any parse has run.
            this.dataRegisterPairs = new TArray<DataRegisterPair>();
        }

        public Var_CmxSettingsMc(TArray<DataRegisterPair> dataRegisterPairs)
        {
            this.dataRegisterPairs = dataRegisterPairs;
        }

        #region Public field properties

        [Description("")]
        public DataRegisterPair[] DataRegisterPairs
        {
            // Both accessors use TArray's cast operators to and from DataRegisterPair[]. Callers
            // see a plain array while the field stays a TArray.
            get { return (DataRegisterPair[])this.dataRegisterPairs; }
            set { this.dataRegisterPairs = (TArray<DataRegisterPair>)value; }
        }

        #endregion

        #region Overridden variable type properties

        /// <summary>
        /// This is j-variable 6938
        /// </summary>
        public override ushort Variable_Id
        {
            get { return (ushort)6938; }
        }

        public override ushort Category
        {
            // Category 1, the same value that the OverviewCam colour matrix and the OverviewCam
            // gamma entry return.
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
            // A constant hash stays consistent with Equals while the array can be replaced through
            // the setter.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // Only an exact type match is compared by contents. Subclasses and other types
                // fall through to base.Equals.
                if (obj.GetType() == typeof(Var_CmxSettingsMc))
                {
                    Var_CmxSettingsMc other = (Var_CmxSettingsMc)obj;
                    // Whether two instances count as equal rests entirely on how
                    // TArray<DataRegisterPair>.Equals compares its contents.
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

        public static bool operator ==(Var_CmxSettingsMc a, Var_CmxSettingsMc b)
        {
            // The casts to object keep these null checks from calling this operator again.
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

        public static bool operator !=(Var_CmxSettingsMc a, Var_CmxSettingsMc b)
        {
            return !(a == b);
        }

        #endregion

        #region Overridden IBaseSerializer methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The array's own ToBinaryStream decides the bytes. The catch only rethrows, so
                // failures reach the caller unchanged.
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
                // UnPack assigns the field through its out parameter. Parsed is set to Success
                // only once UnPack has returned.
                Globals.UnPack(reader, out this.dataRegisterPairs);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // On any exception Parsed is set to Error first, and then the original exception
                // is rethrown.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
