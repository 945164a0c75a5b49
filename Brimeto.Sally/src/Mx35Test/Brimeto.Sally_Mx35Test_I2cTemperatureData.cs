/*
 * Carries one temperature reading: the raw sensor word, a converted value, a source name, a unit
 * label and an alert flag. Nothing here derives value from rawValue; both are only stored,
 * compared and serialized. Equality checks all five fields in turn. ToBinaryStream and
 * ParseBinaryStream share the order rawValue, value, name, unitLabel, alerted, and both must
 * change together to keep the layout matching.
 */
using System;
using Brimeto.Types;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;


using Brimeto.Sally.Mx35Test;
namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Placeholder for temperature information. All temperatures are returned in the value attribute.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Data]
    public class I2cTemperatureData : DeviceValueType
    {
        /// <summary>
        /// Fixed identifier that Type_Id reports for every I2cTemperatureData.
        /// </summary>
        public const UInt16 TypeId = 23624;
        
        TU16 rawValue;
        TD32 value;
        TStringA name;
        TStringA unitLabel;
        TBool alerted;
        
        /// <summary>
        /// Creates a new default object for each field, with alerted explicitly false, so a fresh
        /// reading is not flagged.
        /// </summary>
        public I2cTemperatureData()
        {
            this.rawValue = new TU16();
            this.value = new TD32();
            this.name = new TStringA();
            this.unitLabel = new TStringA();
            this.alerted = new TBool(false);
        }

        /// <summary>
        /// Stores the five arguments as given. Nothing checks that value agrees with rawValue or
        /// that unitLabel matches the value's scale.
        /// </summary>
        public I2cTemperatureData(TU16 rawValue, TD32 value, TStringA name, TStringA unitLabel, TBool alerted)
        {
            this.rawValue = rawValue;
            this.value = value;
            this.name = name;
            this.unitLabel = unitLabel;
            this.alerted = alerted;
        }

        /// <summary>
        /// Raw value from I2C circuit (normally left justified, signed temp data)
        /// </summary>
        [Description("Raw value from I2C circuit (normally left justified, signed temp data)")]
        public TU16 RawValue
        {
          get { return rawValue; }
          set { this.rawValue = value; }
        }   
        
        /// <summary>
        /// Temperature value (normally in degrees C)
        /// </summary>
        [Description("Temperature value (normally in degrees C)")]
        public TD32 Value
        {
          // In the getter, value names the field. In the setter it names the incoming argument, so
          // the field must be written as this.value.
          get { return value; }
          set { this.value = value; }
        }   
        
        /// <summary>
        /// Source for temperature data (board, ic etc)
        /// </summary>
        [Description("Source for temperature data (board, ic etc)")]
        public TStringA Name
        {
          get { return name; }
          set { this.name = value; }
        }   
        
        /// <summary>
        /// Unit associated with Value, normally degrees C.
        /// </summary>
        [Description("Unit associated with Value, normally degrees C.")]
        public TStringA UnitLabel
        {
          get { return unitLabel; }
          set { this.unitLabel = value; }
        }   
        
        /// <summary>
        /// Temperature alert indication (temperature outside of limits). 
        /// </summary>
        [Description("Temperature alert indication (temperature outside of limits). ")]
        public TBool Alerted
        {
          get { return alerted; }
          set { this.alerted = value; }
        }   
        
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        #region Memberfunctions

        
        /// <summary>
        /// Returns 0 for every instance, so equal readings always share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Fields are compared only when obj is exactly this type; a derived type falls to
        /// base.Equals. The comparison stops at the first mismatch. For example, two readings alike
        /// except for alerted pass four checks and fail the fifth.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else
            {
                if (obj.GetType() == typeof(I2cTemperatureData))
                {
                    I2cTemperatureData data = (I2cTemperatureData)obj;
                    if (!rawValue.Equals(data.rawValue))
                        return false;
                    if (!value.Equals(data.value))
                        return false;
                    if (!name.Equals(data.name))
                        return false;
                    if (!unitLabel.Equals(data.unitLabel))
                        return false;
                    if (!alerted.Equals(data.alerted))
                        return false;
                    return true;
                }
                else
                {
                    return base.Equals(obj);
                }
            }
        }


		/// <summary>
		/// The casts to System.Object make the null tests compare references instead of calling
		/// this operator again. Both null is equal, and one null is not.
		/// </summary>
		public static bool operator ==(I2cTemperatureData a, I2cTemperatureData b)
		{
			if ((System.Object)a == null || (System.Object)b == null)
			{
				return (System.Object)a == (System.Object)b;
			}
			return a.Equals(b);
		}

		public static bool operator !=(I2cTemperatureData a, I2cTemperatureData b)
		{
			return !(a == b);
		}
        
      /// <summary>
      /// Writes the five fields in the fixed order that ParseBinaryStream reads. An exception is
      /// rethrown unchanged, and the fields written before it remain in the writer.
      /// </summary>
      public override void ToBinaryStream(BinaryWriter writer)
      {
        try
        {
           rawValue.ToBinaryStream(writer);  
           value.ToBinaryStream(writer);  
           name.ToBinaryStream(writer);  
           unitLabel.ToBinaryStream(writer);  
           alerted.ToBinaryStream(writer);  
        }
        catch (System.Exception)
        {
          throw;
        }
      }

      /// <summary>
      /// Reads the five fields in their written order and sets Parsed only after all of them
      /// succeed. A failure sets ParseError and rethrows, and the fields read before it keep their
      /// new values.
      /// </summary>
      public override void ParseBinaryStream(BinaryReader reader, int count)
      {
        try
        {
        Globals.UnPack(reader, out rawValue);
        Globals.UnPack(reader, out value);
        Globals.UnPack(reader, out name);
        Globals.UnPack(reader, out unitLabel);
        Globals.UnPack(reader, out alerted);
          Parsed = ParsedStatus.Parsed;
        }
        catch (System.Exception)
        {
          Parsed = ParsedStatus.ParseError;
          throw;
        }
      }
     
		#endregion
	}
}
