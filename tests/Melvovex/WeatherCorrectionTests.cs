using Melvovex.TotalStation.Calc;
using Xunit;

namespace Tests.Melvovex
{
    /// <summary>
    /// Atmospheric correction of EDM distances with the instrument's constants (reference
    /// refractivity 269.36, carrier factor 78.09): ppm = 269.36 − (78.09·P − 11.27·e) / (273.15 + T).
    /// </summary>
    public class WeatherCorrectionTests
    {
        [Fact]
        public void PpmFollowsTemperaturePressureAndHumidity()
        {
            double humidity = CorrectionCalc.Humidity;
            try
            {
                // Reference air 20 °C, 1013.25 hPa, 60 %: e = 0.6·23.381 = 14.029 hPa,
                // N = 269.912 − 0.539 = 269.373, so the correction is about nil.
                CorrectionCalc.Humidity = 60;
                Assert.Equal(-0.0126, CorrectionCalc.CalcPPM(20, 1013.25), 4);

                // Dry air: 0 °C, 1013.25 hPa gives 269.36 − 289.6749 = −20.3149;
                // 30 °C, 900 hPa gives 269.36 − 231.8357 = 37.5243.
                CorrectionCalc.Humidity = 0;
                Assert.Equal(-20.3149, CorrectionCalc.CalcPPM(0, 1013.25), 4);
                Assert.Equal(37.5243, CorrectionCalc.CalcPPM(30, 900), 4);
            }
            finally
            {
                CorrectionCalc.Humidity = humidity;
            }
        }

        [Fact]
        public void SlopeDistanceIsCorrectedOnlyWhileWeatherIsOn()
        {
            double humidity = CorrectionCalc.Humidity, temperature = CorrectionCalc.Temperature, pressure = CorrectionCalc.Pressure;
            bool enable = CorrectionCalc.EnableWeather;
            try
            {
                CorrectionCalc.Humidity = 0;
                CorrectionCalc.Temperature = 0;
                CorrectionCalc.Pressure = 1013.25;

                // 1000 m at −20.3149 ppm is 20.3 mm shorter.
                CorrectionCalc.EnableWeather = true;
                Assert.Equal(999.979685, CorrectionCalc.WeatherToSD(1000), 6);

                CorrectionCalc.EnableWeather = false;
                Assert.Equal(1000.0, CorrectionCalc.WeatherToSD(1000));
            }
            finally
            {
                CorrectionCalc.Humidity = humidity;
                CorrectionCalc.Temperature = temperature;
                CorrectionCalc.Pressure = pressure;
                CorrectionCalc.EnableWeather = enable;
            }
        }
    }
}
