using Melvovex.Calc;
using Melvovex.TotalStation.Calc.Pairwise;
using System;

namespace Melvovex.TotalStation.Calc.Pairwise
{
    /// <summary>
    /// Reflection, midpoint observation
    /// </summary>
    public abstract class PairwiseMeasurementBase

    {
        /// <summary>
        /// Pairwise type
        /// </summary>
        public PairwiseCount PairwiseCount { get; set; }

        /// <summary>
        /// Direction
        /// </summary>
        public double Ha { get;  protected set; } = double.NaN;

        /// <summary>
        /// Vertical angle
        /// </summary>
        public double Va { get;  protected set; } = double.NaN;

        /// <summary>
        /// 1st oblique distance
        /// </summary>
        public double Sd1 { get; protected set; } = double.NaN;

        /// <summary>
        /// 2nd oblique distance
        /// </summary>
        public double Sd2 { get; protected set; }  = double.NaN;

    }

    /// <summary>
    /// Backing observation
    /// </summary>
    public class PairwiseMeasurementBacksight : PairwiseMeasurementBase
    {
        /// <summary>
        /// Backing observation
        /// </summary>
        /// <param name="ha">Direction</param>
        /// <param name="va">Vertical angle</param>
        public PairwiseMeasurementBacksight(double ha, double va) : this(ha, va, double.NaN, double.NaN)
        {
        }

        /// <summary>
        /// Backing observation
        /// </summary>
        /// <param name="ha">Direction</param>
        /// <param name="va">Vertical angle</param>
        /// <param name="sd1">1st oblique distance</param>
        /// <param name="sd2">2nd oblique distance</param>
        public PairwiseMeasurementBacksight(double ha, double va, double sd1, double sd2)
        {
            this.Ha = ha;
            this.Va = va;
            this.Sd1 = sd1;
            this.Sd2 = sd2;

            // Only Ha is checked; Va and both distances may be NaN.
            if (!Ha.IsValid())
            {
                throw new ArgumentException("HorizontalAngle argument can't be NaN or Empty.");

            }
        }
    }
}
