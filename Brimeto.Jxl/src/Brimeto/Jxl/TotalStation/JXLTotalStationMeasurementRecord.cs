using Brimeto.Jxl.Common;

namespace Brimeto.Jxl.TotalStation
{
    #region JXLTotalStationMeasurementRecord

    /// <summary>
    /// One total station observation to a point. Station, back bearing and atmosphere are set by
    /// the JXL writer when the record is added; Target must be added before this record.
    /// </summary>
    public class JXLTotalStationMeasurementRecord : JXLPointRecord
    {
        internal JXLStationRecord Station { get; set; }
        internal JXLBackBearingRecord BackBearing { get; set; }
        internal JXLAtmosphereRecord Atmosphere { get; set; }

        public JXLTargetRecord Target { get; set; }
        public bool BackSight { get; set; }

        /// <summary>
        /// Angles in radians, slope distance in metres; NaN leaves the value empty.
        /// </summary>
        public double HA { get; set; } = double.NaN;
        public double VA { get; set; } = double.NaN;
        public double SD { get; set; } = double.NaN;

        /// <summary>
        /// Computed grid position of the observed point; written only when all three are set.
        /// </summary>
        public double Northing { get; set; } = double.NaN;
        public double Easting { get; set; } = double.NaN;
        public double Elevation { get; set; } = double.NaN;

        internal override object GetSchemaObject()
        {
            if (Target == null || Target.Id == 0)
            {
                throw new JXLException("JXLTotalStationMeasurementRecord requires an attached Target.",
                    JXLErrorCodes.TS_Target_NotSet);
            }

            var pointRecord = (JXLSchema.PointRecord)base.GetSchemaObject();

            pointRecord.Method = JXLSchema.pointCreationType.DirectReading;
            pointRecord.SurveyMethod = JXLSchema.surveyMethodType.Direct;
            pointRecord.Classification = BackSight
                ? JXLSchema.classificationType.BackSight
                : JXLSchema.classificationType.Normal;
            pointRecord.StationID = Station.Id.ToBytes();
            pointRecord.BackBearingID = BackBearing.Id.ToBytes();
            pointRecord.TargetID = Target.Id.ToBytes();
            pointRecord.AtmosphereID = Atmosphere?.Id.ToBytes();
            pointRecord.Circle = new JXLSchema.circleType
            {
                HorizontalCircle = HA.ToDegree().ToSchemaString(),
                VerticalCircle = VA.ToDegree().ToSchemaString(),
                EDMDistance = SD.ToSchemaString()
            };

            if (!double.IsNaN(Northing) && !double.IsNaN(Easting) && !double.IsNaN(Elevation))
            {
                pointRecord.ComputedGrid = new JXLSchema.gridPosType
                {
                    North = Northing.ToSchemaString(),
                    East = Easting.ToSchemaString(),
                    Elevation = Elevation.ToSchemaString()
                };
            }

            return pointRecord;
        }
    }

    #endregion
}
