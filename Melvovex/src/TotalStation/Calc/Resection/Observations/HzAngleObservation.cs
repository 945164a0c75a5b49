using Melvovex.TotalStation.Calc.Resection.Unknowns;

namespace Melvovex.TotalStation.Calc.Resection.Observations
{
    /// <summary>
    /// Horizontal circle reading to a known point: bearing from the set-up to the point minus the
    /// orientation of the circle. Unknowns: north, east, orientation.
    /// </summary>
    internal class HzAngleObservation : Observation
    {
        private const int North = 0;
        private const int East = 1;
        private const int Orientation = 2;

        public double HorizontalAngle { get; }
        public double StationNorthing { get; }
        public double StationEasting { get; }

        public HzAngleObservation(int id, double horizontalAngle, double stationNorthing, double stationEasting) : base(id)
        {
            HorizontalAngle = horizontalAngle;
            StationNorthing = stationNorthing;
            StationEasting = stationEasting;
            Unknowns.Add(new Unknown_North());
            Unknowns.Add(new Unknown_East());
            Unknowns.Add(new Unknown_Orientation());
        }

        public void SetStartValues(double north, double east, double orientation)
        {
            Unknowns[North].Value = north;
            Unknowns[East].Value = east;
            Unknowns[Orientation].Value = orientation;
        }

        private double Dx => StationNorthing - Unknowns[North].Value;
        private double Dy => StationEasting - Unknowns[East].Value;

        public override double ObservedMinusComputed
        {
            get
            {
                double computed = System.Math.Atan2(Dy, Dx) - Unknowns[Orientation].Value;
                return FoldAngle(HorizontalAngle - computed);
            }
        }

        public override double PartialDerivativeForUnknown(int index)
        {
            double dx = Dx;
            double dy = Dy;
            double d2 = dx * dx + dy * dy;
            switch (index)
            {
                case North: return dy / d2;
                case East: return -dx / d2;
                case Orientation: return -1;
            }
            return 0;
        }
    }
}
