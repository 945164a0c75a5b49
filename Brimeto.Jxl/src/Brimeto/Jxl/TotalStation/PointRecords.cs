/*
 * Builds point records for the schema through a chain of overrides. The abstract JXLPointRecord
 * fills the fields every point shares, and each subclass calls its base, casts the result back to
 * PointRecord and adds its own fields. A keyed-in point therefore carries ID, name, code, grid
 * coordinates and its creation method. An azimuth-only point carries a grid azimuth in degrees and
 * the name of its source point. Keyed-in points can also be written as a separate Point object
 * that has no ID or timestamp.
 */
using Brimeto.Jxl.Common;
using Brimeto.Jxl.Types;

namespace Brimeto.Jxl.TotalStation
{
    #region Abstract classes

    public abstract class JXLPointRecord : JXLBaseRecord
    {
        public string Name { get; set; }
        public string Code { get; set; }

        internal override object GetSchemaObject()
        {
            // A null Code is written as an empty string, and every point is marked as not deleted.
            return new JXLSchema.PointRecord
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                Name = Name,
                Code = Code ?? string.Empty,
                Deleted = JXLSchema.booleanType.@false
            };
        }

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.PointRecord;
        }
    }

    #endregion


    #region JXLPointGridRecord

    public class JXLPointGridRecord : JXLPointRecord
    {
        public double Northing { get; set; }
        public double Easting { get; set; }
        public double Elevation { get; set; }

        internal override object GetSchemaObject()
        {
            // base.GetSchemaObject here resolves to JXLPointRecord's, which returns a PointRecord,
            // so the cast holds.
            var pointRecord = (JXLSchema.PointRecord)base.GetSchemaObject();

            // Coordinates are written without conversion, and a NaN coordinate becomes an empty
            // string.
            pointRecord.Grid = new JXLSchema.gridPosType
            {
                East = Easting.ToSchemaString(),
                North = Northing.ToSchemaString(),
                Elevation = Elevation.ToSchemaString()
            };

            return pointRecord;
        }
    }

    #endregion

    #region JXLPointKeyinRecord

    public class JXLPointKeyinRecord : JXLPointGridRecord
    {
        internal override object GetSchemaObject()
        {
            // The base call adds the grid coordinates first; this override only sets the creation
            // method, survey method and classification.
            var pointRecord = (JXLSchema.PointRecord)base.GetSchemaObject();

            pointRecord.Method = JXLSchema.pointCreationType.Coordinates;
            pointRecord.SurveyMethod = JXLSchema.surveyMethodType.KeyedIn;
            pointRecord.Classification = JXLSchema.classificationType.Normal;

            return pointRecord;
        }

        /// <summary>
        /// Unlike GetSchemaObject, this passes Code through unchanged, so a null Code stays null.
        /// It also sets no ID, timestamp or creation method.
        /// </summary>
        internal JXLSchema.Point GetPointObject()
        {
            return new JXLSchema.Point
            {
                SurveyMethod = JXLSchema.surveyMethodType.KeyedIn,
                Classification = JXLSchema.classificationType.Normal,
                Grid = new JXLSchema.gridPosType
                {
                    East = Easting.ToSchemaString(),
                    North = Northing.ToSchemaString(),
                    Elevation = Elevation.ToSchemaString()
                },
                Name = Name,
                Code = Code
            };
        }
    }

    #endregion


    #region JXLPointAzimuthOnlyRecord

    public class JXLPointAzimuthOnlyRecord : JXLPointRecord
    {
        public double Azimuth { get; set; }
        public JXLPointRecord SourcePoint { get; set; }

        internal override object GetSchemaObject()
        {
            // Checked before anything is built. The source point must exist and have a nonzero Id,
            // although only its Name is written.
            if (SourcePoint == null || SourcePoint.Id == 0)
            {
                throw new JXLException("JXLPointAzimuthOnlyRecord requires an attached SourcePoint.",
                    JXLErrorCodes.TOBEDEFINED);
            }

            var pointRecord = (JXLSchema.PointRecord)base.GetSchemaObject();

            pointRecord.Method = JXLSchema.pointCreationType.AzimuthOnly;
            pointRecord.SurveyMethod = JXLSchema.surveyMethodType.KeyedIn;
            pointRecord.Classification = JXLSchema.classificationType.Normal;
            // Azimuth is held in radians, so π/4 is written as 45 degrees. The azimuth type is
            // always Grid.
            pointRecord.Azimuth = Azimuth.ToDegree().ToSchemaString();
            // XmlSerializer writes value-typed optional fields only when their Specified flag is
            // true. Without these two flags, Azimuth and AzimuthType would be left out.
            pointRecord.AzimuthSpecified = true;
            pointRecord.AzimuthType = JXLSchema.azimuthType.Grid;
            pointRecord.AzimuthTypeSpecified = true;
            pointRecord.SourcePoint = SourcePoint.Name;

            return pointRecord;
        }
    }

    #endregion
}
