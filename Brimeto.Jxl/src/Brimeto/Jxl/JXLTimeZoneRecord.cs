/*
 * Time-zone record with two schema forms. The id-bearing one goes into the field book; the id-less
 * one holds the same values and is what JXL keeps as the environment time zone.
 */
using JXLSchema;
using Brimeto.Jxl.Common;

namespace Brimeto.Jxl
{
    public class JXLTimeZoneRecord : JXLBaseRecord
    {
        /// <summary>
        /// Defaults to NaN until set; ToHourString decides how that value is written.
        /// </summary>
        public double HoursToUTC { get; set; } = double.NaN;
        public string Name { get; set; } = "";

        internal override object GetSchemaObject()
        {
            return new timeZoneRecWithIDType
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                HoursToUTC = HoursToUTC.ToHourString(),
                ZoneName = Name 
            };
        }

        internal timeZoneRecType GetSchemaObjectWithoutID()
        {
            return new timeZoneRecType
            {
                HoursToUTC = HoursToUTC.ToHourString(),
                ZoneName = Name
            };
        }

        internal override ItemsChoiceType4 GetSchemaType()
        {
            return ItemsChoiceType4.TimeZoneRecord;
        }
    }
}
