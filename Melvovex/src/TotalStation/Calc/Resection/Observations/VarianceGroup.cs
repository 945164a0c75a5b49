namespace Melvovex.TotalStation.Calc.Resection.Observations
{
    /// <summary>
    /// Statistics of the observations of one kind after the adjustment.
    /// </summary>
    internal class VarianceGroup
    {
        /// <summary>
        /// Sum of the redundancy numbers of the group's observations.
        /// </summary>
        public double GroupRedundancyNumber { get; set; }

        /// <summary>
        /// Weighted square sum of the group's misclosures; NaN when the group got no observation.
        /// </summary>
        public double VtPV { get; set; } = double.NaN;

        /// <summary>
        /// A posteriori standard deviation of unit weight of the group, √(vᵀPv / r). NaN for a
        /// group without observations, and 1 (the a priori value) when the group has no
        /// redundancy.
        /// </summary>
        public double ReferenceFactor
        {
            get
            {
                if (double.IsNaN(VtPV))
                {
                    return double.NaN;
                }
                if (GroupRedundancyNumber < 1e-9)
                {
                    return 1.0;
                }
                return System.Math.Sqrt(VtPV / GroupRedundancyNumber);
            }
        }
    }
}
