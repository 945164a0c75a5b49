// Stand-in for the maker's SSI SDK (Brimeto.Ssi.DriverCommon.Interfaces.Observation): the angle and distance
// observations a driver reports for a measurement.
using Brimeto.Ssi.Interfaces.TotalStation.Observations;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Observation
{
    public class AngleObservation : IAngleObservation
    {
        public AngleObservation(HaVaAngles angles)
        {
            Angles = angles;
        }

        public HaVaAngles Angles { get; }
    }

    public class DistanceObservation : IDistanceObservation
    {
        public DistanceObservation(double slopeDistance)
        {
            SlopeDistance = slopeDistance;
        }

        public double SlopeDistance { get; }
    }
}
