namespace Melvovex.TotalStation.Calc.Resection {
    /// <summary>
    /// One measurement of a resection pass with the reduced values it was entered with.
    /// </summary>
    internal class CompCoordinateWithObservationData {
        public ResectionMeasurement Measurement { get; }
        public double Ha { get; }
        public double Hd { get; }
        public double Vd { get; }

        public CompCoordinateWithObservationData(ResectionMeasurement measurement, double ha, double hd, double vd) {
            Measurement = measurement;
            Ha = ha;
            Hd = hd;
            Vd = vd;
        }
    }
}
