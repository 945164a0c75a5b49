using Melvovex.TotalStation.Calc.Resection.Unknowns;

namespace Melvovex.TotalStation.Calc.Resection.Observations
{
    /// <summary>
    /// Zenith angle from the instrument axis to the target on a known point. The misclosure and
    /// its derivatives are multiplied by L = current slope distance × sin(observed angle), so they
    /// are lengths across the line of sight; dividing ObservedMinusComputed by L gives the angle
    /// again. Unknowns: north, east, elevation.
    /// </summary>
    internal class VtAngleObservation : Observation
    {
        private const int North = 0;
        private const int East = 1;
        private const int Elevation = 2;

        public double VerticalAngle { get; }
        public double StationNorthing { get; }
        public double StationEasting { get; }
        public double StationElevation { get; }
        public double InstrumentHeight { get; }
        public double TargetHeight { get; }

        public VtAngleObservation(int id, double verticalAngle, double stationNorthing, double stationEasting, double stationElevation, double instrumentHeight, double targetHeight) : base(id)
        {
            VerticalAngle = verticalAngle;
            StationNorthing = stationNorthing;
            StationEasting = stationEasting;
            StationElevation = stationElevation;
            InstrumentHeight = instrumentHeight;
            TargetHeight = targetHeight;
            Unknowns.Add(new Unknown_North());
            Unknowns.Add(new Unknown_East());
            Unknowns.Add(new Unknown_Elevation());
        }

        public void SetStartValues(double north, double east, double elevation)
        {
            Unknowns[North].Value = north;
            Unknowns[East].Value = east;
            Unknowns[Elevation].Value = elevation;
        }

        private double Dx => StationNorthing - Unknowns[North].Value;
        private double Dy => StationEasting - Unknowns[East].Value;
        private double PlanDistance => System.Math.Sqrt(Dx * Dx + Dy * Dy);
        private double Dh => (StationElevation + TargetHeight) - (Unknowns[Elevation].Value + InstrumentHeight);

        /// <summary>
        /// Slope distance from the instrument axis to the target at the current unknowns.
        /// </summary>
        public double CurrentSlopeDistance_EDM_to_Prism
        {
            get { return System.Math.Sqrt(PlanDistance * PlanDistance + Dh * Dh); }
        }

        private double Scale => CurrentSlopeDistance_EDM_to_Prism * System.Math.Sin(VerticalAngle);

        public override double ObservedMinusComputed
        {
            get
            {
                double computed = System.Math.Atan2(PlanDistance, Dh);
                return Scale * FoldAngle(VerticalAngle - computed);
            }
        }

        public override double PartialDerivativeForUnknown(int index)
        {
            double d = PlanDistance;
            double dh = Dh;
            double s2 = d * d + dh * dh;
            switch (index)
            {
                case North: return Scale * (dh / s2) * (-Dx / d);
                case East: return Scale * (dh / s2) * (-Dy / d);
                case Elevation: return Scale * d / s2;
            }
            return 0;
        }
    }
}
