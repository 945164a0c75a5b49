using System.Collections.Generic;
using Melvovex.TotalStation.Calc.Resection.Math;
using Melvovex.TotalStation.Calc.Resection.Unknowns;

namespace Melvovex.TotalStation.Calc.Resection.Observations
{
    /// <summary>
    /// One observed quantity and the unknowns it depends on. The computed value always uses the
    /// current Value of the entries of Unknowns, which the adjustment may replace by shared
    /// instances with the same key, so observations read their unknowns through this list only.
    /// </summary>
    internal abstract class Observation
    {
        /// <summary>
        /// Id of the known point the observation was made to.
        /// </summary>
        public int ID { get; }

        public List<Unknown> Unknowns { get; } = new List<Unknown>();

        /// <summary>
        /// A priori variance of the observation (1 x 1).
        /// </summary>
        public SymmetricMatrix VarCov { get; set; }

        /// <summary>
        /// Share of the observation in the redundancy, set after the adjustment.
        /// </summary>
        public double RedundancyNumber { get; set; } = double.NaN;

        protected Observation(int id)
        {
            ID = id;
        }

        /// <summary>
        /// Observed value minus the value computed from the current unknowns.
        /// </summary>
        public abstract double ObservedMinusComputed { get; }

        /// <summary>
        /// Derivative of the computed value by the unknown at the given index of Unknowns.
        /// </summary>
        public abstract double PartialDerivativeForUnknown(int index);

        /// <summary>
        /// Angle difference folded into (−π, π].
        /// </summary>
        protected static double FoldAngle(double angle)
        {
            var a = angle % (2 * System.Math.PI);
            if (a > System.Math.PI)
            {
                a -= 2 * System.Math.PI;
            }
            else if (a <= -System.Math.PI)
            {
                a += 2 * System.Math.PI;
            }
            return a;
        }
    }
}
