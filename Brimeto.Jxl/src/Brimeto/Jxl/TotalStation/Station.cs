/*
 * Serializes a total-station setup as a schema StationRecord that points to its instrument and
 * atmosphere records by Id. Both records must be attached and have nonzero Ids before
 * GetSchemaObject runs, otherwise it throws a JXLException. Heights are written without
 * conversion. Fixed horizontal and vertical offsets are added to the raw height only when the
 * height was measured to the bottom notch. Subclasses choose the station type by overriding
 * StationType.
 */
using Brimeto.Jxl.Common;
using Brimeto.Jxl.Types;

namespace Brimeto.Jxl.TotalStation
{
    #region JXLStationRecord

    public class JXLStationRecord : JXLBaseRecord
    {
        public JXLInstrumentRecord InstrumentRecord { get; set; }
        public JXLAtmosphereRecord AtmosphereRecord { get; set; }

        public string StationName { get; set; }
        public double StationHeight { get; set; }
        public double MeasuredHeight { get; set; }
        public bool FixScale { get; set; }
        public double ScaleFactor { get; set; }


        public int NumberOfMeasurements { get; set; }
        public int NumberOfPoints { get; set; }
        public HeightMeasurementType HeightMeasurement { get; set; }

        /// <summary>
        /// Never assigned in this class, so a plain JXLStationRecord writes the enum's default
        /// value. Subclasses override it to choose a type.
        /// </summary>
        internal virtual JXLSchema.stationType StationType { get; }

        internal override object GetSchemaObject()
        {
            // A zero Id counts as not attached, because the Id is what links the records in the
            // output.
            if (InstrumentRecord == null || InstrumentRecord.Id == 0)
            {
                throw new JXLException("JXLStationRecord requires an attached InstrumentRecord.",
                    JXLErrorCodes.TOBEDEFINED);
            }

            if (AtmosphereRecord == null || AtmosphereRecord.Id == 0)
            {
                throw new JXLException("JXLStationRecord requires an attached AtmosphereRecord.",
                    JXLErrorCodes.TOBEDEFINED);
            }

            // StationHeight becomes TheodoliteHeight and MeasuredHeight becomes the raw measured
            // height. Neither value is converted.
            string theodoliteHeight = StationHeight.ToSchemaString();
            string measuredHeight = MeasuredHeight.ToSchemaString();
            
            // These constants are used only for BottomNotch. For TrueHeight, both offsets are
            // written as 0.0 through ToSchemaString.
            const double switch_BottomNotchToCentreHorizOffset = 0.1398;
            const double switch_BottomNotchToCentreVerticalOffset = 0.13803;

            // FixScale true gives the FixScale scale type, and false gives VariableScale. The
            // scale factor standard error is always empty.
            return new JXLSchema.StationRecord
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                StationType = this.StationType,
                StationName = StationName,
                TheodoliteHeight = theodoliteHeight,
                ScaleType = FixScale ? JXLSchema.scaleType.FixScale : JXLSchema.scaleType.VariableScale,
                ScaleFactor = ScaleFactor.ToSchemaString(),
                ScaleFactorStandardError = string.Empty,
                RawTheodoliteHeight = new JXLSchema.rawInstTargetHeightType
                {
                    MeasurementMethod = HeightMeasurement.ToSchemaType(),
                    MeasuredHeight = measuredHeight,
                    HorizontalOffset = ((HeightMeasurement == HeightMeasurementType.BottomNotch)
                        ? switch_BottomNotchToCentreHorizOffset
                        : 0.0).ToSchemaString(),
                    VerticalOffset = ((HeightMeasurement == HeightMeasurementType.BottomNotch)
                        ? switch_BottomNotchToCentreVerticalOffset
                        : 0.0).ToSchemaString()
                },
                InstrumentID = InstrumentRecord.Id.ToBytes(),
                AtmosphereID = AtmosphereRecord.Id.ToBytes(),
                NumberOfBacksightMeasurements = NumberOfMeasurements.ToString(),
                NumberOfBacksightPoints = NumberOfPoints.ToString()
            };
        }

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.StationRecord;
        }
    }

    #endregion

    #region JXLFreeStationSinglePointAdjustmentRecord

    /// <summary>
    /// Changes only the station type written, to StandardResection. Validation and all other fields
    /// come from JXLStationRecord.
    /// </summary>
    public class JXLFreeStationSinglePointAdjustmentRecord : JXLStationRecord
    {
        internal override JXLSchema.stationType StationType { get; } = JXLSchema.stationType.StandardResection;
    }

    #endregion
}
