/*
 * Groups one known point, keyed by ID, with the observations made to it. Each value property scans
 * Observations in order and returns the value of the first observation of the matching type, or
 * NaN when there is none. The Has flags are built on those values, so an observation whose value
 * is NaN counts as missing. Coordinates are read through the stored point.
 */
using System.Collections.Generic;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc.Resection.Observations;

namespace Melvovex.TotalStation.Calc.Resection
{
    internal class StationInfo
    {
        public int ID { get; }
        private Xyz _backsight;

        public double X => _backsight.X;
        public double Y => _backsight.Y;
        public double Z => _backsight.Z;

        public List<Observation> Observations { get; } = new List<Observation>();

        public StationInfo(int id, Xyz backsight)
        {
            ID = id;
            _backsight = backsight;
        }

        /// <summary>
        /// Only the first horizontal angle in the list counts; a later one is never returned. The
        /// other three properties behave the same way.
        /// </summary>
        public double HzAngle
        {
            get
            {
                foreach (Observation o in Observations)
                {
                    if (o is HzAngleObservation)
                    {
                        return ((HzAngleObservation)o).HorizontalAngle;
                    }
                }
                return double.NaN;
            }
        }

        public double VtAngle
        {
            get
            {
                foreach (Observation o in Observations)
                {
                    if (o is VtAngleObservation)
                    {
                        return ((VtAngleObservation)o).VerticalAngle;
                    }
                }
                return double.NaN;
            }
        }

        public double HzDistance
        {
            get
            {
                foreach (Observation o in Observations)
                {
                    if (o is HzDistanceObservation)
                    {
                        return ((HzDistanceObservation)o).HorizontalDistance;
                    }
                }
                return double.NaN;
            }
        }

        public double VtDistance
        {
            get
            {
                foreach (Observation o in Observations)
                {
                    if (o is VtDistanceObservation)
                    {
                        return ((VtDistanceObservation)o).VerticalDistance;
                    }
                }
                return double.NaN;
            }
        }

        public bool HasHzAngle => !double.IsNaN(HzAngle);
        public bool HasVtAngle => !double.IsNaN(VtAngle);
        public bool HasHzDistance => !double.IsNaN(HzDistance);
        public bool HasVtDistance => !double.IsNaN(VtDistance);
        /// <summary>
        /// Has2D tests only X, and Has3D tests only Z. A point with a known Z and a NaN X therefore
        /// reports Has3D true and Has2D false.
        /// </summary>
        public bool Has2D => !double.IsNaN(X);
        public bool Has3D => !double.IsNaN(Z);
    }
}
