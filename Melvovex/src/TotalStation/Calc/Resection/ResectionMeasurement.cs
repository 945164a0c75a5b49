/*
 * Input record for one sighting to a known point: its coordinates, horizontal and vertical angles,
 * slope distance, target height and face flag. The four-argument constructor sets the slope
 * distance to NaN for angle-only sightings. ResectionContainer.Compute writes ID before solving
 * and Gap after it.
 */
using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc.Resection
{
    public class ResectionMeasurement
    {
        private Xyz _point;

        public double X
        {
            get { return _point.X; }
        }

        public double Y
        {
            get { return _point.Y; }
        }

        public double Z
        {
            get { return _point.Z; }
        }

        public double Ha { get; }
        public double Va { get; }
        public double Sd { get; }
        public double Th { get; }
        public bool IsFace2 { get; set; }

        public ResectionGap Gap { get; set; }

        internal int ID { get; set; }

        public ResectionMeasurement(Xyz point, double ha, double va, double th) : this(point, ha, va, double.NaN, th)
        {

        }

        public ResectionMeasurement(Xyz point, double ha, double va, double sd, double th)
        {
            _point = point;
            Ha = ha;
            Va = va;
            Sd = sd;
            Th = th;
        }

        internal Xyz GetPoint()
        {
            // Builds a new Xyz from the three coordinate values rather than returning the stored
            // point.
            return new Xyz(X, Y, Z);
        }
    }
}
