/*
 * Carries a date and time as six separate TU32 components, year down to second, with value
 * equality and a binary form. ToBinaryStream writes them as year, month, dayOfMonth, hour, minute,
 * second, and ParseBinaryStream reads them back in that same order. Swapping two lines in one
 * method without the other would put, say, the month into dayOfMonth. Nothing here combines the
 * parts into one time value or checks them against a calendar.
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
    /// Current date and time.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Data]
    public class DateAndTime : DeviceValueType
    {
        /// <summary>
        /// Fixed identifier that Type_Id reports for every DateAndTime.
        /// </summary>
        public const UInt16 TypeId = 12807;
        
        TU32 year;
        TU32 month;
        TU32 dayOfMonth;
        TU32 hour;
        TU32 minute;
        TU32 second;
        
        /// <summary>
        /// Gives each of the six components its own new default object, so no field is null when
        /// Equals or the serializers run.
        /// </summary>
        public DateAndTime()
        {
            this.year = new TU32();
            this.month = new TU32();
            this.dayOfMonth = new TU32();
            this.hour = new TU32();
            this.minute = new TU32();
            this.second = new TU32();
        }

        /// <summary>
        /// Stores the six arguments as given; nothing checks that they form a real date, so a month
        /// of 13 or an hour of 25 is kept unchanged.
        /// </summary>
        public DateAndTime(TU32 year, TU32 month, TU32 dayOfMonth, TU32 hour, TU32 minute, TU32 second)
        {
            this.year = year;
            this.month = month;
            this.dayOfMonth = dayOfMonth;
            this.hour = hour;
            this.minute = minute;
            this.second = second;
        }

        [Description(null)]
        public TU32 Year
        {
          get { return year; }
          set { this.year = value; }
        }   
        
        [Description(null)]
        public TU32 Month
        {
          get { return month; }
          set { this.month = value; }
        }   
        
        [Description(null)]
        public TU32 DayOfMonth
        {
          get { return dayOfMonth; }
          set { this.dayOfMonth = value; }
        }   
        
        [Description(null)]
        public TU32 Hour
        {
          get { return hour; }
          set { this.hour = value; }
        }   
        
        [Description(null)]
        public TU32 Minute
        {
          get { return minute; }
          set { this.minute = value; }
        }   
        
        [Description(null)]
        public TU32 Second
        {
          get { return second; }
          set { this.second = value; }
        }   
        
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        #region Memberfunctions

        
        /// <summary>
        /// Returns 0 for every instance, so any two objects that compare equal also share a hash
        /// code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Only an object of exactly this type is compared field by field; a derived type falls
        /// through to base.Equals. The comparison returns false at the first mismatch. For example,
        /// two times that differ only in second pass five checks and fail the last.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else
            {
                if (obj.GetType() == typeof(DateAndTime))
                {
                    DateAndTime data = (DateAndTime)obj;
                    if (!year.Equals(data.year))
                        return false;
                    if (!month.Equals(data.month))
                        return false;
                    if (!dayOfMonth.Equals(data.dayOfMonth))
                        return false;
                    if (!hour.Equals(data.hour))
                        return false;
                    if (!minute.Equals(data.minute))
                        return false;
                    if (!second.Equals(data.second))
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
		/// The casts to System.Object keep the null tests from calling this operator again. Both
		/// null gives true, and one null gives false.
		/// </summary>
		public static bool operator ==(DateAndTime a, DateAndTime b)
		{
			if ((System.Object)a == null || (System.Object)b == null)
			{
				return (System.Object)a == (System.Object)b;
			}
			return a.Equals(b);
		}

		public static bool operator !=(DateAndTime a, DateAndTime b)
		{
			return !(a == b);
		}
        
      /// <summary>
      /// Writes all six components in the fixed order that ParseBinaryStream expects. An exception
      /// from any component is rethrown unchanged, and the writer may already hold the components
      /// written before it.
      /// </summary>
      public override void ToBinaryStream(BinaryWriter writer)
      {
        try
        {
           year.ToBinaryStream(writer);  
           month.ToBinaryStream(writer);  
           dayOfMonth.ToBinaryStream(writer);  
           hour.ToBinaryStream(writer);  
           minute.ToBinaryStream(writer);  
           second.ToBinaryStream(writer);  
        }
        catch (System.Exception)
        {
          throw;
        }
      }

      /// <summary>
      /// Reads the six components in the order they were written, then sets Parsed. A failure
      /// partway marks the object ParseError and rethrows, and the components read before it keep
      /// their new values.
      /// </summary>
      public override void ParseBinaryStream(BinaryReader reader, int count)
      {
        try
        {
        Globals.UnPack(reader, out year);
        Globals.UnPack(reader, out month);
        Globals.UnPack(reader, out dayOfMonth);
        Globals.UnPack(reader, out hour);
        Globals.UnPack(reader, out minute);
        Globals.UnPack(reader, out second);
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
