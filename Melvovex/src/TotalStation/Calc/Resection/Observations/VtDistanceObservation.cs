using Melvovex.TotalStation.Calc.Resection.Unknowns;

namespace Melvovex.TotalStation.Calc.Resection.Observations
{
    /// <summary>
    /// Height difference from the set-up to a known point (instrument and target heights already
    /// applied): point height minus set-up height. Unknown: elevation.
    /// </summary>
    internal class VtDistanceObservation : Observation
    {
        private const int Elevation = 0;

        public double VerticalDistance { get; }
        public double StationElevation { get; }

        public VtDistanceObservation(int id, double verticalDistance, double stationElevation) : base(id)
        {
            VerticalDistance = verticalDistance;
            StationElevation = stationElevation;
            Unknowns.Add(new Unknown_Elevation());
        }

        public void SetStartValues(double elevation)
        {
            Unknowns[Elevation].Value = elevation;
        }

        public override double ObservedMinusComputed
        {
            get { return VerticalDistance - (StationElevation - Unknowns[Elevation].Value); }
        }

        public override double PartialDerivativeForUnknown(int index)
        {
            return index == Elevation ? -1 : 0;
        }
    }
}
