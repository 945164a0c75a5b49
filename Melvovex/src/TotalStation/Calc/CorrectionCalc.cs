using System;

namespace Melvovex.TotalStation.Calc {
    /// <summary>
    /// Distance corrections set up once from the correction settings. Each correction is applied
    /// only while its Enable switch is on; the Force variants apply it with the value given.
    /// </summary>
    public static class CorrectionCalc {
        public static bool EnableWeather { get; set; }
        public static bool EnableScale { get; set; }
        public static bool EnableProjection { get; set; }
        public static bool EnableCurvatureRefraction { get; set; }

        /// <summary>Air temperature in °C.</summary>
        public static double Temperature { get; set; } = 20.0;
        /// <summary>Air pressure in hPa.</summary>
        public static double Pressure { get; set; } = 1013.25;
        /// <summary>Relative humidity in %.</summary>
        public static double Humidity { get; set; } = 60.0;
        /// <summary>
        /// Reference refractivity (n − 1)·10⁶ of the instrument: the air in which its distances need
        /// no correction (20 °C, 1013.25 hPa, 60 % gives 269.36).
        /// </summary>
        public static double RefractiveIndex { get; set; } = 269.36;
        /// <summary>
        /// Group refractivity of the carrier wave in standard air times 273.15 / 1013.25
        /// (78.09 for a 1550 nm carrier), the factor of P / (273.15 + T).
        /// </summary>
        public static double CarrierWaveLength { get; set; } = 78.09;

        /// <summary>Scale factor of the plane coordinate system.</summary>
        public static double Scale { get; set; } = 1.0;
        /// <summary>Height of the site above the projection surface in metres.</summary>
        public static double Projection { get; set; } = 0.0;
        /// <summary>Coefficient of refraction k.</summary>
        public static double CurvatureRefraction { get; set; } = 0.133;

        /// <summary>
        /// Atmospheric correction in ppm (mm/km) for the air given by Temperature and Pressure.
        /// </summary>
        public static double CalcPPM() {
            return CalcPPM(Temperature, Pressure);
        }

        /// <summary>
        /// Atmospheric correction in ppm (mm/km) from the temperature in °C, the pressure in hPa and
        /// Humidity: the reference refractivity less the refractivity of the air,
        /// N = CarrierWaveLength·P / (273.15 + T) − 11.27·e / (273.15 + T), e being the partial
        /// pressure of water vapour in hPa (Magnus formula for the saturation pressure).
        /// Warmer or thinner air gives a positive correction.
        /// </summary>
        public static double CalcPPM(double temperature, double pressure) {
            double kelvin = 273.15 + temperature;
            double e = Humidity / 100.0 * 6.1078 * Math.Pow(10.0, 7.5 * temperature / (237.3 + temperature));
            double n = CarrierWaveLength * pressure / kelvin - 11.27 * e / kelvin;
            return RefractiveIndex - n;
        }

        /// <summary>
        /// Slope distance corrected by the atmospheric ppm while EnableWeather is on: Sd·(1 + ppm·10⁻⁶).
        /// </summary>
        public static double WeatherToSD(double sd) {
            if (!EnableWeather || !sd.IsValid()) {
                return sd;
            }
            return sd * (1.0 + CalcPPM() * 1.0e-6);
        }

        /// <summary>
        /// Earth curvature and refraction on a horizontal distance: Hd − (1 − k/2)·V·Hd / R,
        /// where V = Sd·cos(Va) is the uncorrected height difference.
        /// </summary>
        public static double CurvatureRefractionToHD(double hd, double sd, double va) {
            if (!EnableCurvatureRefraction || double.IsNaN(hd)) {
                return hd;
            }
            var v = sd * Math.Cos(va);
            return hd - (1 - CurvatureRefraction / 2) * v * hd / tsConstant.Re;
        }

        /// <summary>
        /// Earth curvature and refraction on a height difference: Vd + (1 − k)·H² / 2R, where
        /// H = Sd·sin(Va) is the uncorrected horizontal distance.
        /// </summary>
        public static double CurvatureRefractionToVD(double vd, double sd, double va) {
            if (!EnableCurvatureRefraction || double.IsNaN(vd)) {
                return vd;
            }
            var h = sd * Math.Sin(va);
            return vd + (1 - CurvatureRefraction) * h * h / (2 * tsConstant.Re);
        }

        public static double ProjectionToHD(double hd) {
            return EnableProjection ? ForceProjectionToHD(hd, Projection) : hd;
        }

        /// <summary>
        /// Reduces a horizontal distance measured at the given height to the projection surface:
        /// Hd·R / (R + H).
        /// </summary>
        public static double ForceProjectionToHD(double hd, double elevation) {
            if (double.IsNaN(hd) || !elevation.IsValid()) {
                return hd;
            }
            return hd * tsConstant.Re / (tsConstant.Re + elevation);
        }

        public static double ScaleToHD(double hd) {
            return EnableScale ? ForceScaleToHD(hd, Scale) : hd;
        }

        /// <summary>
        /// Multiplies a horizontal distance by the scale factor of the plane coordinate system.
        /// </summary>
        public static double ForceScaleToHD(double hd, double scale) {
            if (double.IsNaN(hd) || !scale.IsValid()) {
                return hd;
            }
            return hd * scale;
        }
    }
}
