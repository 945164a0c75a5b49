/*
 * Correction settings for a job. Each property is mapped to its schema value by a ToSchemaType
 * extension when JXL adds the record. The id is written as bytes from the Id that JXL assigns.
 */
using JXLSchema;
using Brimeto.Jxl.Common;
using Brimeto.Jxl.Types;

namespace Brimeto.Jxl
{
    public class JXLCorrectionsRecord : JXLBaseRecord
    {
        public bool SouthAzimuth { get; set; }
        public GridOrientationType GridOrientation { get; set; }
        public bool ApplySeaLevelCorrection { get; set; }
        public DistanceDisplayType Distances { get; set; }

        internal override object GetSchemaObject()
        {
            return new CorrectionsRecord
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                SouthAzimuth = SouthAzimuth.ToSchemaType(),
                GridOrientation = GridOrientation.ToSchemaType(),
                ApplySeaLevelCorrection = ApplySeaLevelCorrection.ToSchemaType(),
                Distances = Distances.ToSchemaType()
            };
        }

        /// <summary>
        /// JXL stores this tag next to the schema object so FieldBook knows which element to write.
        /// </summary>
        internal override ItemsChoiceType4 GetSchemaType()
        {
            return ItemsChoiceType4.CorrectionsRecord;
        }
    }
}
