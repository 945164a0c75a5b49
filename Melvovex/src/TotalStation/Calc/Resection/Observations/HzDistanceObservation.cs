using Melvovex.TotalStation.Calc.Resection.Unknowns;

namespace Melvovex.TotalStation.Calc.Resection.Observations
{
    /// <summary>
    /// Horizontal distance to a known point: scale × grid distance from the set-up. Unknowns:
    /// north, east, horizontal scale (held fixed unless the scale is free).
    /// </summary>
    internal class HzDistanceObservation : Observation
    {
        private const int North = 0;
        private const int East = 1;
        private const int Scale = 2;

        public double HorizontalDistance { get; }
        public double StationNorthing { get; }
        public double StationEasting { get; }

        public HzDistanceObservation(int id, double horizontalDistance, double stationNorthing, double stationEasting) : base(id)
        {
            HorizontalDistance = horizontalDistance;
            StationNorthing = stationNorthing;
            StationEasting = stationEasting;
            Unknowns.Add(new Unknown_North());
            Unknowns.Add(new Unknown_East());
            Unknowns.Add(new Unknown_HorizontalScale());
        }

        public void SetStartValues(double north, double east, bool fixedScale, double scale)
        {
            Unknowns[North].Value = north;
            Unknowns[East].Value = east;
            Unknowns[Scale].Value = scale;
            Unknowns[Scale].IsFixed = fixedScale;
        }

        private double Dx => StationNorthing - Unknowns[North].Value;
        private double Dy => StationEasting - Unknowns[East].Value;
        private double GridDistance => System.Math.Sqrt(Dx * Dx + Dy * Dy);

        public override double ObservedMinusComputed
        {
            get { return HorizontalDistance - Unknowns[Scale].Value * GridDistance; }
        }

        public override double PartialDerivativeForUnknown(int index)
        {
            double d = GridDistance;
            double s = Unknowns[Scale].Value;
            switch (index)
            {
                case North: return -s * Dx / d;
                case East: return -s * Dy / d;
                case Scale: return d;
            }
            return 0;
        }
    }
}
