/*
 * Carries the OverviewCam colour matrix as a TArray of DataRegisterPair entries, stored as
 * variable 6940 on the CameraS interface. ParseBinaryStream loads the array from a reader and sets
 * Parsed, and ToBinaryStream writes the same array out. The public property exposes it as a plain
 * DataRegisterPair[]. Equality compares only the array through its own Equals, and the == and !=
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
    /// Color matrix for OverviewCam
    /// This is j-variable 6940
    /// </summary>
    [Description("Color matrix for OverviewCam")]
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Var_CmxSettingsOc : VariableType
    {
        /// <summary>
        /// Hides the base constant. It has to stay equal to the value returned by Variable_Id.
        /// </summary>
        public new const ushort VariableId = (ushort)6940;

        private TArray<DataRegisterPair> dataRegisterPairs;

        public Var_CmxSettingsOc()
        {
            // A fresh TArray gives Equals and ToBinaryStream an object to work on before any parse
            // has replaced it.
            this.dataRegisterPairs = new TArray<DataRegisterPair>();
        }

        public Var_CmxSettingsOc(TArray<DataRegisterPair> dataRegisterPairs)
        {
            this.dataRegisterPairs = dataRegisterPairs;
        }

        #region Public field properties

        [Description("")]
        public DataRegisterPair[] DataRegisterPairs
        {
            // The getter and setter use TArray's cast operators to and from DataRegisterPair[], so
            // the stored field is always a TArray.
            get { return (DataRegisterPair[])this.dataRegisterPairs; }
            set { this.dataRegisterPairs = (TArray<DataRegisterPair>)value; }
        }

        #endregion

        #region Overridden variable type properties

        /// <summary>
        /// This is j-variable 6940
        /// </summary>
        public override ushort Variable_Id
        {
            get { return (ushort)6940; }
        }

        public override ushort Category
        {
            // Category 1, the same value used by the MC colour matrix entry.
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
            // A constant hash keeps equal instances hashing alike even after the array is swapped
            // through the setter.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // Exact type match only. A subclass instance is handed to base.Equals instead of
                // being compared by contents.
                if (obj.GetType() == typeof(Var_CmxSettingsOc))
                {
                    Var_CmxSettingsOc other = (Var_CmxSettingsOc)obj;
                    // The result depends on TArray<DataRegisterPair>.Equals, which alone decides
                    // how two arrays are compared.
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

        public static bool operator ==(Var_CmxSettingsOc a, Var_CmxSettingsOc b)
        {
            // Casting to object makes these plain reference null checks instead of calls back into
            // this operator.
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

        public static bool operator !=(Var_CmxSettingsOc a, Var_CmxSettingsOc b)
        {
            return !(a == b);
        }

        #endregion

        #region Overridden IBaseSerializer methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Serialisation is delegated to the array. The catch only rethrows the exception
                // unchanged.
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
                // UnPack writes straight into the field through its out parameter. Success is
                // recorded only after that call returns.
                Globals.UnPack(reader, out this.dataRegisterPairs);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // A failed parse leaves Parsed as Error, and the bare throw keeps the original
                // stack trace.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
