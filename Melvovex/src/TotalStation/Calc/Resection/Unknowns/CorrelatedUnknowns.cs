using System.Collections.Generic;
using Melvovex.TotalStation.Calc.Resection.Math;

namespace Melvovex.TotalStation.Calc.Resection.Unknowns
{
    /// <summary>
    /// A group of unknowns whose cofactor block the adjustment reports together.
    /// </summary>
    internal class CorrelatedUnknowns
    {
        internal readonly List<Unknown> _unknList;

        /// <summary>
        /// Cofactor block of the adjusted unknowns, in the order of _unknList.
        /// </summary>
        public SymmetricMatrix AdjustedVarianceCovariance { get; set; }
        public SymmetricMatrix AdjustedVarianceCovarianceUncorrected { get; set; }

        public CorrelatedUnknowns(List<Unknown> unknowns)
        {
            _unknList = unknowns;
        }
    }
}
