using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.ComponentModel;

namespace Brimeto.Sally.PcsService
{
    /// <summary>
    /// Haccs corection for horizontal angles.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    [Description("Haccs corection for horizontal angles.")]
    public class HorAngleCorrTable : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Numeric identity of this record on the device.
        /// </summary>
        public const ushort VariableId = 798;
        // Parameters/data fields:
        TBool on;
        TArray<TS32> corrValue;

        /// <summary>
        /// Creates default instance of the object.
        /// </summary>
        public HorAngleCorrTable()
        {
            // The documented default for on is 0.
            on = new TBool();
            // Nothing here fills or checks the documented 32 values. The length comes from
            // whatever array is assigned or parsed.
            corrValue = new TArray<TS32>();
        }

        /// <summary>
        /// Creates new instance of the object with the given parameter values.
        /// </summary>
        /// <param name="on">(Default value = 0)</param>
        /// <param name="corrValue">32 values to add to horizontal angles.</param>
        public HorAngleCorrTable(TBool on, TArray<TS32> corrValue)
        {
            this.on = on;
            this.corrValue = corrValue;
        }

        [Description(null)]
        public TBool On
        {
            get { return on; }
            set { on = value; }
        }

        /// <summary>
        /// 32 values to add to horizontal angles.
        /// </summary>
        [Description("32 values to add to horizontal angles.")]
        public TS32[] CorrValue
        {
            // Converts through TArray's explicit casts in both directions.
            get { return (TS32[])corrValue; }
            set { corrValue = (TArray<TS32>)value; }
        }


        #region "VariableType members"

        /// <summary>
        /// Device variable id
        /// </summary>
        public override ushort Variable_Id
        {
            get { return HorAngleCorrTable.VariableId; }
        }

        /// <summary>
        /// Device variable category
        /// </summary>
        public override ushort Category
        {
            // Category 1, like the other calibration records of this service.
            get { return 1; }
        }

        /// <summary>
        /// Device function interface id
        /// </summary>
        public override byte Func_InterfaceId
        {
            // Interface id 36 is shared by every record of this service.
            get { return 36; }
        }
        #endregion

        #region "Object methods and operators overrides"

        /// <summary>
        /// Returns a hash code of the object.
        /// </summary>
        /// <returns>A hash key</returns>
        public override int GetHashCode()
        {
            // A constant hash keeps equal records hashing alike even though both the flag and the
            // table can be replaced.
            return 0;
        }

        /// <summary>
        /// Tests if the given object is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to test for equallity with.</param>
        /// <returns>True if the objects are equal.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an exact HorAngleCorrTable is compared field by field. Other types go to the
            // base class.
            if (obj.GetType() != typeof(HorAngleCorrTable))
            {
                return base.Equals(obj);
            }
            HorAngleCorrTable objHorAngleCorrTable = (HorAngleCorrTable)obj;

            if (!on.Equals(objHorAngleCorrTable.on))
            {
                return false;
            }

            // Table equality is whatever TArray<TS32>.Equals defines.
            if (!corrValue.Equals(objHorAngleCorrTable.corrValue))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tests if all the properties of object a is equal to object b.
        /// </summary>
        /// <param name="a">The first object</param>
        /// <param name="b">The second object</param>
        /// <returns>True if the properties of object a is the same as the properties of object b.</returns>
        public static bool operator ==(HorAngleCorrTable a, HorAngleCorrTable b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }

            if ((object)a == null)
            {
                return false;
            }
            return a.Equals(b);
        }

        /// <summary>
        /// Tests if any on the properties of object a is 
        /// different from the same property on  in object b.
        /// </summary>
        /// <param name="a">The first object</param>
        /// <param name="b">The second object</param>
        /// <returns>True if any properties is different in the two object.</returns>
        public static bool operator !=(HorAngleCorrTable a, HorAngleCorrTable b)
        {
            return !(a == b);
        }
        #endregion

        #region "Data handling utility functions"

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The flag is written before the table, and ParseBinaryStream must read them in
                // that same order.
                on.ToBinaryStream(writer);
                corrValue.ToBinaryStream(writer);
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
                Globals.UnPack(reader, out this.on);
                // The table is read after the flag, matching the write order.
                Globals.UnPack(reader, out this.corrValue);
                // Set only after both the flag and the table were read.
                this.Parsed = ParsedStatus.ParsedOK;
            }
            catch (Exception)
            {
                // If the table read fails, the flag may already hold the new value. The record is
                // marked failed and the exception passes on.
                this.Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }

        #endregion
    }
}
