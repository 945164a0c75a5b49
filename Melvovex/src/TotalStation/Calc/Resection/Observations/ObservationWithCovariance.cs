using System;
using System.Collections.Generic;
using Melvovex.TotalStation.Calc.Resection.Math;

namespace Melvovex.TotalStation.Calc.Resection.Observations
{
    /// <summary>
    /// Observations whose errors are correlated, with their variance-covariance matrix and the
    /// variance group they are evaluated in.
    /// </summary>
    internal class ObservationWithCovariance
    {
        public List<Observation> Observations { get; }
        public SymmetricMatrix VarianceCovariance { get; }

        /// <summary>
        /// Weight matrix, the inverse of VarianceCovariance.
        /// </summary>
        public SymmetricMatrix Weight { get; }

        public string VarianceGroup { get; }

        /// <summary>
        /// Cofactor matrix of the adjusted observations, set after the adjustment.
        /// </summary>
        public SymmetricMatrix AdjustedVarianceCovariance { get; set; }

        public ObservationWithCovariance(List<Observation> observations, SymmetricMatrix varianceCovariance, string varianceGroup)
        {
            if (observations == null || varianceCovariance == null || observations.Count != varianceCovariance.Dimension)
            {
                throw new ArgumentException();
            }

            if (!varianceCovariance.InversePositiveDefinite(out SymmetricMatrix weight))
            {
                throw new ArgumentException("Variance-covariance matrix is not positive definite");
            }

            Observations = observations;
            VarianceCovariance = varianceCovariance;
            Weight = weight;
            VarianceGroup = varianceGroup;
        }
    }
}
