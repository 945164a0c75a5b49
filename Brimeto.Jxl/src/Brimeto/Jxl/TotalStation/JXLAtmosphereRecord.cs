/*
 * Holds the atmospheric corrections for a total-station setup and writes them as the schema's
 * AtmosphereRecord. Booleans map to the schema boolean enum, and numbers are written through
 * ToSchemaString. JXLStationRecord refers to this record by its Id and throws if the Id is zero.
 */
using Brimeto.Jxl.Common;

namespace Brimeto.Jxl.TotalStation
{
    #region JXLAtmosphereRecord


    public class JXLAtmosphereRecord : JXLBaseRecord
    {
        public bool PressureReadFromInstrument { get; set; }
        public bool ApplyEarthCurvature { get; set; }
        public bool ApplyRefraction { get; set; }
        public bool ApplyPPMToRawDistances { get; set; }
        public double RefractionCoefficient { get; set; }
        public double Temperature { get; set; }
        public double Pressure { get; set; }
        public double PPM { get; set; }


        /// <summary>
        /// Every numeric value is written without unit conversion, and a NaN becomes an empty
        /// string. PressureReadFromInstrument picks the pressure input method: true gives
        /// InstrumentReadAtStationSetup and false gives UserEnteredOrReadFromMetFile.
        /// </summary>
        internal override object GetSchemaObject()
        {
            return new JXLSchema.AtmosphereRecord
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                ApplyEarthCurvatureCorrection = ApplyEarthCurvature.ToSchemaType(),
                ApplyRefractionCorrection = ApplyRefraction.ToSchemaType(),
                RefractionCoefficient = RefractionCoefficient.ToSchemaString(),
                PressureInputMethod = PressureReadFromInstrument
                    ? JXLSchema.pressureDetailsFromType.InstrumentReadAtStationSetup
                    : JXLSchema.pressureDetailsFromType.UserEnteredOrReadFromMetFile,
                ApplyPPMToRawDistances = ApplyPPMToRawDistances.ToSchemaType(),
                Temperature = Temperature.ToSchemaString(),
                Pressure = Pressure.ToSchemaString(),
                PPM = PPM.ToSchemaString()
            };
        }

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.AtmosphereRecord;
        }
    }

    #endregion JXLAtmosphereRecord
}
