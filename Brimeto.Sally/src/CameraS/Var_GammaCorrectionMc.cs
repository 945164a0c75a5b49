/*
 * Wraps a TArray of DataRegisterPair entries that is stored as variable 6937 on the CameraS
 * interface and reserved for an MC camera gamma curve. The array is the only state. The property
 * converts it to and from DataRegisterPair[], ToBinaryStream writes it, and ParseBinaryStream
 * replaces it from a reader and records the result in Parsed. Equality defers to the array's
 * Equals, and both operators go through Equals.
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
    /// This is j-variable 6937
    /// </summary>
    [Description("RESERVED. For storing a camera gamma curve")]
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Var_GammaCorrectionMc : VariableType
    {
        /// <summary>
        /// Must stay equal to the literal returned by Variable_Id, because the two values are
        /// written separately.
        /// </summary>
        public new const ushort VariableId = (ushort)6937;

        private TArray<DataRegisterPair> dataRegisterPairs;

        public Var_GammaCorrectionMc()
        {
            // A fresh TArray means Equals and ToBinaryStream have an instance to call before the
            // first parse.
            this.dataRegisterPairs = new TArray<DataRegisterPair>();
        }

        public Var_GammaCorrectionMc(TArray<DataRegisterPair> dataRegisterPairs)
        {
            this.dataRegisterPairs = dataRegisterPairs;
        }

        #region Public field properties

        [Description("")]
        public DataRegisterPair[] DataRegisterPairs
        {
            // Conversion in both directions relies on TArray's cast operators, so the field is
            // always held as a TArray.
            get { return (DataRegisterPair[])this.dataRegisterPairs; }
            set { this.dataRegisterPairs = (TArray<DataRegisterPair>)value; }
        }

        #endregion

        #region Overridden variable type properties

        /// <summary>
        /// This is j-variable 6937
        /// </summary>
        public override ushort Variable_Id
        {
            get { return (ushort)6937; }
        }

        public override ushort Category
        {
            // Category 2. The OverviewCam gamma entry returns 1 instead.
            get { return (ushort)2; }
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
            // A constant hash keeps Equals and GetHashCode consistent while the array can be
            // replaced through the setter.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // Exact type match only. Subclasses and unrelated types fall through to
                // base.Equals.
                if (obj.GetType() == typeof(Var_GammaCorrectionMc))
                {
                    Var_GammaCorrectionMc other = (Var_GammaCorrectionMc)obj;
                    // Equality here is only as deep as TArray<DataRegisterPair>.Equals makes it.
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

        public static bool operator ==(Var_GammaCorrectionMc a, Var_GammaCorrectionMc b)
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

        public static bool operator !=(Var_GammaCorrectionMc a, Var_GammaCorrectionMc b)
        {
            return !(a == b);
        }

        #endregion

        #region Overridden IBaseSerializer methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The array writes itself. The catch rethrows without change, so failures reach
                // the caller as they are.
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
                // The out parameter lets UnPack assign the field directly. Success is recorded
                // only after it returns.
                Globals.UnPack(reader, out this.dataRegisterPairs);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Error is recorded first, then the bare throw rethrows the same exception with
                // its original stack trace.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
