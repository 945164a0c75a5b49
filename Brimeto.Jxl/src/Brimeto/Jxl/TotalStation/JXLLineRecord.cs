/*
 * Writes a named line between two points, identified by their names, as a schema LineRecord. The
 * record always uses the two-points method, a start station of "0" and an empty station interval.
 */
using Brimeto.Jxl.Common;
namespace Brimeto.Jxl.TotalStation
{
    #region JXLLineRecord


    public class JXLLineRecord : JXLBaseRecord
    {
        public string Name { get; set; }
        public string StartPoint { get; set; }
        public string EndPoint { get; set; }

        /// <summary>
        /// Only the ID is taken from the base record; TimeStamp is not set on this schema object.
        /// </summary>
        internal override object GetSchemaObject()
        {
            return new JXLSchema.LineRecord
            {
                ID = Id.ToBytes(),
                Name = Name,
                Method = JXLSchema.lineMethodType.TwoPoints,
                StartPoint = StartPoint,
                EndPoint = EndPoint,
                StartStation = "0",
                StationInterval = string.Empty
            };
        }

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.LineRecord;
        }
    }

    #endregion
}
