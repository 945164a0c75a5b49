using Brimeto.SOLVOFEN.SurveyCalculation.Core;

namespace Brimeto.SOLVOFEN.SurveyCalculation
{
    /// <summary>
    /// This class is a C# wrapper for calculating weather correction.
    /// </summary>
    /// <seealso cref="Brimeto.SOLVOFEN.SurveyCalculation.BrimetoSurveyWeatherCorrectionProxy"/>
    public class BrimetoSurveyWeatherCorrection
    {
        internal BrimetoSurveyWeatherCorrectionProxy Proxy { get; set; }

        /// <summary>
        /// Creates Brimeto Survey Weather Correction instance
        /// </summary>
        public BrimetoSurveyWeatherCorrection()
        {
            this.Proxy = new BrimetoSurveyWeatherCorrectionProxy();
        }

        /// <summary>
        /// Calculate weather correction of distance values. After reduction the unit is ppm. The atmospheric effect is proportional 
        /// to the distance and depends on the barometric pressure P, temperature T and water vapour pressure. C1, C2 and C3 are 
        /// constants depending on the frequency of the light, typically corrected in the EDM (Electronic Distance Meter) and the 
        /// light refraction index. The atmospheric correction is then: 
        /// distnace * correction * 1.0E-6. The correction for atmosperic correctin is given in ppm (parts per million). The value 
        /// return from this method is in ppm, unless the reductionMethod is equal to 
        /// PPMCorrection.ReductionMethodFMK.
        /// 
        /// The correction is determined by the formula set writted down by FMK. 
        /// $$c = { C }_{ 1 }(\frac { 10.0P }{ 1 + 0.0036651T }  ) - C_{1}(k - 1) - \frac {C_2  * \frac{e_1}{100} * \frac{7.5T}{237.3 + T}} {1 + 0.0036651T }$$
        /// where k is the refraction index and $$C_{1},C_{2}$$ are the meteorological constants. Units are hPa for the barometric pressure (1.0E3 Pa), degree Celsius for the temperature and hPa for the water vapour pressure. 
        /// Example for short distances:
        /// where k is the refraction index and C1, C2 are the meteorological constants. Units are hPa for the barometric pressure (1.0E3 Pa), 
        /// degree Celsius for the temperature and hPa for the water vapour pressure. Example for short distances: 
        /// $$ C_{1}=0.2844 * 10^{-3} , C_{2}=0.028, k= 1.000261 + (C_2)^{2}   $$
        /// The values of the meteorological constants can be obtained from a Meteorological Office
        /// </summary>
        /// <param name="weather">Weather information measured by weatherstation.</param>
        /// <param name="ppmCorrection">Coefficients for correcting EDM measurements and reduction method.</param>
        /// <returns>Weather correction in ppm. If reduction method is not ReductionMethodFMK it will be parts per million 1.0E-6</returns>
        public double CalculateWeatherCorrection(Weather weather, PPMCorrection ppmCorrection)
        {
            return this.Proxy.calculateWeatherCorrection(weather.Proxy, ppmCorrection.Proxy);
        }
    }
}
