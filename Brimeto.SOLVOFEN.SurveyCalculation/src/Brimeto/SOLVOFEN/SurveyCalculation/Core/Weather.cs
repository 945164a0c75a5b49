namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// Contains values for a weather measurement. The use pressure, temperature and water.
    /// vapour pressure.
    /// </summary>
    /// <seealso cref="BrimetoSurveyWeatherCorrection"/>
    /// <seealso cref="PPMCorrection"/>
    public partial class Weather
    {
        internal WeatherProxy Proxy { get; set; }

        /// <summary>
        /// Pressure in hPa.
        /// </summary>
        public double Pressure
        {
            get { return this.Proxy.getPressure(); }
            set { this.Proxy.setPressure(value); }
        }

        /// <summary>
        /// Temperature in degree C.
        /// </summary>
        public double Temperature
        {
            get { return this.Proxy.getTemperature(); }
            set { this.Proxy.setTemperature(value); }
        }
    }
}
