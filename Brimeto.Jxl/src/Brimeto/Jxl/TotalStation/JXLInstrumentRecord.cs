/*
 * Describes the total-station instrument for a setup and writes it as the schema's instrument
 * record, including its ID and timestamp. Most fields come straight from the properties. Angle
 * values are held in radians and converted to degrees before formatting, while distance, ppm and
 * coefficient values are formatted as they are. A block of instrument settings is written with
 * fixed values that no property can change. A JXLStationRecord links to this record through its
 * Id, which must be nonzero.
 */
using System;
using Brimeto.Jxl.Common;
namespace Brimeto.Jxl.TotalStation
{
    #region JXLInstrumentRecord

    public class JXLInstrumentRecord : JXLBaseRecord
    {
        public string Type { get; set; }
        public double RefractiveIndex { get; set; }
        public double CarrierWavelength { get; set; }
        /// <summary>
        /// Held in radians and written in degrees, so 0.0000048481 rad is written as about
        /// 0.00027778 degrees. VerticalAnglePrecision is handled the same way.
        /// </summary>
        public double HorizontalAnglePrecision { get; set; }
        public double VerticalAnglePrecision { get; set; }
        public double EDMPrecision { get; set; }
        public double EDMppm { get; set; }
        public string Model { get; set; }
        public string Serial { get; set; }
        public string FirmwareVersion { get; set; }
        /// <summary>
        /// This value and the next four (vertical collimation, trunnion axis tilt and both autolock
        /// collimations) are in radians and are converted to degrees on output.
        /// </summary>
        public double InstrumentAppliedHorizontalCollimation { get; set; }
        public double InstrumentAppliedVerticalCollimation { get; set; }
        public double TrunionAxisTiltCorrection { get; set; }
        public double InstrumentAppliedAutolockHorizontalCollimation { get; set; }
        public double InstrumentAppliedAutolockVerticalCollimation { get; set; }
        /// <summary>
        /// Written without unit conversion, like AtmosphericCorrectionCoefficient, EDMPrecision,
        /// EDMppm, RefractiveIndex and CarrierWavelength.
        /// </summary>
        public double InstrumentAppliedEDMConstant { get; set; }
        public double AtmosphericCorrectionCoefficient { get; set; }


        /// <summary>
        /// The measurement mode, circle mode, servo, angles-only rate, turn-to-zero, averaging
        /// count, precision source, centering errors and user-defined name do not depend on any
        /// property. The counts are passed as literal strings. The centering errors go through
        /// ToSchemaString so they share the number format of the other fields.
        /// </summary>
        internal override object GetSchemaObject()
        {
            return new JXLSchema.instrumentRecWithIDType
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,

                // Instrument Parameters
                EDMMeasurementMode = JXLSchema.measurementModeType.Fine,
                SetHorizontalCircleMode = JXLSchema.setHorizCircleModeType.DoNothing,
                Servo = JXLSchema.servoType.HorizontalAndVerticalAngle,
                AnglesOnlyRate = "2",
                TurnToZero = JXLSchema.booleanType.@false,
                AverageMeasurements = "5",
                InstrumentPrecisionsSource = JXLSchema.precisionsSourceType.FromInstrument,
                CenteringError = 0.0.ToSchemaString(),
                BacksightCenteringError = 0.003.ToSchemaString(),
                UserDefinedName = "",
                Type = this.Type,
                RefractiveIndex = RefractiveIndex.ToSchemaString(),
                CarrierWavelength = CarrierWavelength.ToSchemaString(),
                HorizontalAnglePrecision = HorizontalAnglePrecision.ToDegree().ToSchemaString(),
                VerticalAnglePrecision = VerticalAnglePrecision.ToDegree().ToSchemaString(),
                EDMPrecision = EDMPrecision.ToSchemaString(),
                EDMppm = EDMppm.ToSchemaString(),
                Model = Model,
                Serial = Serial,
                FirmwareVersion = FirmwareVersion,
                InstrumentAppliedHorizontalCollimation = InstrumentAppliedHorizontalCollimation.ToDegree().ToSchemaString(),
                InstrumentAppliedVerticalCollimation = InstrumentAppliedVerticalCollimation.ToDegree().ToSchemaString(),
                TrunionAxisTiltCorrection = TrunionAxisTiltCorrection.ToDegree().ToSchemaString(),
                InstrumentAppliedAutolockHorizontalCollimation = InstrumentAppliedAutolockHorizontalCollimation.ToDegree().ToSchemaString(),
                InstrumentAppliedAutolockVerticalCollimation = InstrumentAppliedAutolockVerticalCollimation.ToDegree().ToSchemaString(),
                InstrumentAppliedEDMConstant = InstrumentAppliedEDMConstant.ToSchemaString(),
                AtmosphericCorrectionCoefficient = AtmosphericCorrectionCoefficient.ToSchemaString()
            };
        }

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.InstrumentRecord;
        }
    }

    #endregion
}
