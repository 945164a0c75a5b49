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
        public static double RefractiveIndex { get; set; }
        public static double CarrierWaveLength { get; set; }

        /// <summary>Scale factor of the plane coordinate system.</summary>
        public static double Scale { get; set; } = 1.0;
        /// <summary>Height of the site above the projection surface in metres.</summary>
        public static double Projection { get; set; } = 0.0;
        /// <summary>Coefficient of refraction k.</summary>
        public static double CurvatureRefraction { get; set; } = 0.133;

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
