using Brimeto.SOLVOFEN.SurveyCalculation.Core;

namespace Brimeto.SOLVOFEN.SurveyCalculation
{
    /// <summary>
    /// This class is a C# wrapper for calculating collimation error.
    /// </summary>
    /// <seealso cref="Brimeto.SOLVOFEN.SurveyCalculation.BrimetoSurveyCollimationErrorProxy"/>
    public class BrimetoSurveyCollimationError
    {
        internal BrimetoSurveyCollimationErrorProxy Proxy { get; set; }

        /// <summary>
        /// Create Brimeto Survey Collimation Error Object
        /// </summary>
        public BrimetoSurveyCollimationError()
        {
            this.Proxy = new BrimetoSurveyCollimationErrorProxy();
        }

        /// <summary>
        /// Calculate the measurement error based on:
        /// (1) a measurement with face left and azimuth at left angle +180,
        /// (2) a measurement with face right and azimuth at right angle.
        /// If (1) and (2) regard the same target point, we can estimate the instrumental error.
        /// </summary>
        /// <param name="sphericalCoordinate1">The face left measurement with azimuth at left angle +180</param>
        /// <param name="sphericalCoordinate2">The face right measurement with azimuth at right angle</param>
        /// <returns>Collimation error as a corresponding CollimationError.</returns>
        public CollimationError CalculateCollimationError(SphericalCoordinate sphericalCoordinate1, SphericalCoordinate sphericalCoordinate2)
        {
            return new CollimationError(this.Proxy.CalculateCollimationError(sphericalCoordinate1.Proxy, sphericalCoordinate2.Proxy));
        }

        /// <summary>
        /// Calculate the mean value for two spherical coordinates 
        /// with angles > pi and < 2*pi, and angles > 0 and < pi respectively.
        /// </summary>
        /// <param name="sphericalCoordinate1">A spherical coordinate with angles > pi and less than 2*pi</param>
        /// <param name="sphericalCoordinate2">A spherical coordinate with angles > 0 and less than pi</param>
        /// <returns>The mean value as a spherical coordinate.</returns>
        public SphericalCoordinate CalculateMean(SphericalCoordinate sphericalCoordinate1, SphericalCoordinate sphericalCoordinate2)
        {
            return SphericalCoordinate.Create(this.Proxy.CalculateMean(sphericalCoordinate1.Proxy, sphericalCoordinate2.Proxy));
        }

        /// <summary>
        /// Do correction on spherical coordinate based on collimation error.
        /// </summary>
        /// <param name="sphericalCoordinate">An uncorrected spherical coordinate</param>
        /// <param name="collimationError">The collimation error</param>
        /// <returns>Corrected spherical coordinate</returns>
        public SphericalCoordinate DoCorrection(SphericalCoordinate sphericalCoordinate, CollimationError collimationError)
        {
            return SphericalCoordinate.Create(this.Proxy.DoCorrection(sphericalCoordinate.Proxy, collimationError.Proxy));
        }
    }
}
