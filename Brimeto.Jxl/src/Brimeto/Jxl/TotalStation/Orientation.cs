/*
 * Writes two total-station records: the backsight orientation of a station setup and the on/off
 * state of the instrument's tilt compensator. The back-bearing record links itself to its
 * JXLStationRecord by writing that station's Id bytes and name, so Station has to be assigned
 * before GetSchemaObject runs. Its orientation angles are held in radians and written in degrees.
 */
using Brimeto.Jxl.Common;

namespace Brimeto.Jxl.TotalStation
{
    #region JXLBackBearingRecord


    public class JXLBackBearingRecord : JXLBaseRecord
    {
        internal JXLStationRecord Station { get; set; }
        public string BacksightName { get; set; }
        /// <summary>
        /// Created along with the record, so callers can set the orientation values without
        /// allocating an instance first.
        /// </summary>
        public StationOrientation Orientation { get; set; } = new StationOrientation();

        /// <summary>
        /// Only face 1 is written, and the face 2 circle is always empty. Each orientation value
        /// goes through ToDegree, so an OrientationOffset of 0.001 rad is written as about 0.0573
        /// degrees.
        /// </summary>
        internal override object GetSchemaObject()
        {
            return new JXLSchema.BackBearingRecord
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                StationRecordID = Station.Id.ToBytes(),
                Station = Station.StationName,
                BackSight = BacksightName,
                Face1HorizontalCircle = Orientation.HorizontalCircleOrientatedFace1.ToDegree().ToSchemaString(),
                Face2HorizontalCircle = string.Empty,
                OrientationCorrection = Orientation.OrientationOffset.ToDegree().ToSchemaString(),
                OrientationCorrectionStandardError = Orientation.OrientationStdDev.ToDegree().ToSchemaString()
            };
        }

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.BackBearingRecord;
        }

        public class StationOrientation
        {
            public double HorizontalCircleOrientatedFace1 { get; set; }
            public double OrientationOffset { get; set; }
            public double OrientationStdDev { get; set; }
        }
    }
    #endregion

    #region JXLTiltCompensatorStatusRecord


    public class JXLTiltCompensatorStatusRecord : JXLBaseRecord
    {
        public bool Enabled { get; set; }

        /// <summary>
        /// Maps Enabled inline to the schema boolean enum, with the same result
        /// BooleanExtensions.ToSchemaType gives.
        /// </summary>
        internal override object GetSchemaObject()
        {
            return new JXLSchema.InstrumentTiltCompensatorStatusRecord
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                Enabled = Enabled ? JXLSchema.booleanType.@true : JXLSchema.booleanType.@false
            };
        }

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.InstrumentTiltCompensatorStatusRecord;
        }
    }
    #endregion
}
