/*
 * Units record with fixed values: both schema forms use the same stationing format and an empty
 * station index increment. The id-less form becomes the job's display settings when JXL adds the
 * record.
 */
using JXLSchema;
using Brimeto.Jxl.Common;

namespace Brimeto.Jxl
{
    public class JXLUnitsRecord : JXLBaseRecord
    {
        internal override object GetSchemaObject()
        {
            return new unitsRecWithIDType
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                StationingFormat = stationingFormatType.Item100002,
                StationIndexIncrement = string.Empty
            };
        }

        /// <summary>
        /// Keep these values in step with GetSchemaObject, since both forms describe the same
        /// record.
        /// </summary>
        internal unitsRecType GetSchemaObjectWithoutID()
        {
            return new unitsRecType
            {
                StationingFormat = stationingFormatType.Item100002,
                StationIndexIncrement = string.Empty
            };
        }

        internal override ItemsChoiceType4 GetSchemaType()
        {
            return ItemsChoiceType4.UnitsRecord;
        }
    }
}
