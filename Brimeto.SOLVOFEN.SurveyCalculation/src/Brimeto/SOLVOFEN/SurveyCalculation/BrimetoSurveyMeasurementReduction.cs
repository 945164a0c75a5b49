using System.Linq;
using Brimeto.SOLVOFEN.SurveyCalculation.Core;

namespace Brimeto.SOLVOFEN.SurveyCalculation
{
    /// <summary>
    /// This class is a C# wrapper for module measurement reduction. Measurement reduction 
    /// is to make corrections on an electronic distance measurement .
    /// </summary>
    /// <seealso cref="Brimeto.SOLVOFEN.SurveyCalculation.BrimetoSurveyMeasurementReductionProxy"/>
    public class BrimetoSurveyMeasurementReduction
    {
        internal BrimetoSurveyMeasurementReductionProxy Proxy { get; set; }

        /// <summary>
        /// Creates a Brimeto Survey Measurment Reduction: this class is used to reduce 
        /// measurements ( measured using a totalstation ).
        /// The correction include atmosperic corection ( PPM correction ),
        /// EDM calibation, height, projection ( scale ) and earth curvature and 
        /// network scale.
        /// </summary>
        /// <param name="stationHeight">The Height of the station (totalstation).</param>
        /// <param name="earthRadius">The radius of the earth ( at the approximatet position the points measured at ).</param>
        public BrimetoSurveyMeasurementReduction(double stationHeight, double earthRadius)
        {
            this.Proxy = new BrimetoSurveyMeasurementReductionProxy(stationHeight, earthRadius);
        }
        /// <summary>
        /// Sets the edm calibration reduction. This consists of a additive (a) and a scale
        /// correction (k), calculated by a EDM caliibration. The result is in the form:
        /// s + a + (k*1.0E-6)*s
        /// where s is the edm distance and k is in ppm.
        /// 
        /// This is called e.g. using a calibration baseline process
        /// in a totalstation survey.
        /// </summary>
        /// <param name="edmCorrection">Definition object for calibration correction.</param>
        public void SetEDMCalibrationReduction(EDMCorrection edmCorrection)
        {
            this.Proxy.SetEDMCalibrationReduction(edmCorrection.Proxy);
        }

        /// <summary>
        /// Set the earth curvature reduction. This is the correction caused by the curvature 
        /// of the earth. The total correction can be defined as follows:
        /// 
        /// earthcurvaturecorrection = 
        /// (1.0 - refractionCoeficient * 0.068234 ) * (distance * distance) / (2.0 * earthRadius)
        /// 
        /// refractionCoeficient is recommended to be 0.13. 
        /// </summary>
        /// <param name="refractionCoefficient">The definition of refraction for the atmosphere. Default is 0.13</param>
        public void SetEarthCurvatureReduction(double refractionCoefficient)
        {
            this.Proxy.SetEarthCurvatureReduction(refractionCoefficient);
        }

        /// <summary>
        /// Set a height reduction. This is a correction of the slope measurement and is 
        /// recommended for stations where the points measured at are at a different height.
        /// 
        /// This is a correction to the projection to the datum, This allows the slope distance 
        /// to be reduced to the mean height level. This correction is negative when mean height 
        /// is above the measurement height.
        /// 
        /// The correction itself is: - (distance * distance) / (2.0 * (earthRadius + meanHeight))
        /// </summary>
        /// <param name="meanHeight">The mean height for all points that will be reduced using this reduction.</param>
        public void SetHeightReduction(double meanHeight)
        {
            this.Proxy.SetHeightReduction(meanHeight);
        }
        /// <summary>
        /// Set the projection reduction. This is the correction needed because the distance measurements is 
        /// made by a totalstation and not on the projection plane. This correction can be compared to 
        /// a horizontal correction known from leveling.
        /// 
        /// Generally a large correction indicates that the distance between the points is to large to 
        /// allow a projection to a plane. Even if projecting to a plane having only a small scale error 
        /// may result in 5000 ppm on a 30 km distance ( using Gauss-Krüger transverse Mercator projection )
        /// 
        /// If the points does not have a height (which roughly means that their height is the same as the height 
        /// of the ellipsoid) a correction must be calculated on the ellipsoid in order to get an estimate of the 
        /// real distance between the points. This correction is often referred to as a scale correction.
        /// </summary>
        /// <param name="scale">The scale of the transformation. Unit less scale defined in center of projection.</param>
        /// <param name="meanEasting">The meanEasting is the easting coordinate used when calculated the scale. Meter.</param>
        public void SetProjectionReduction(double scale, double meanEasting)
        {
            this.Proxy.SetProjectionReduction(scale, meanEasting);
        }
        /// <summary>
        /// Set the weather corerection. Denoted  ppmCorrection in the object file also in ppm. All influences 
        /// of the athmophere are wrapped into this term.
        /// 
        /// The object can be created from raw weather data using the 
        /// <see cref="BrimetoSurveyWeatherCorrection"/>
        /// </summary>
        /// <param name="ppmCorrection">Calculated correction for weather conditions and reductionMethod.</param>
        public void SetWeatherReduction(PPMCorrection ppmCorrection)
        {
            this.Proxy.SetWeatherReduction(ppmCorrection.Proxy);
        }

        /// <summary>
        /// Set the network scale reduction. This reduction is strongly connected to the idea 
        /// of homogenising the distance measurements with the definition of distance of a given 
        /// transformation. The correction is: distance = distance * (1.0 - (networkScale - 1.0));
        /// 
        /// By definition the distance between two points with known coordinates will always have an inverted 
        /// scale error, e.g. if the known distance is too long the scale used in a transformation will be 
        /// to small to estimate the distance reasonable.
        /// When using this reduction with the correct scale, the distance between two points, 
        /// used to define the transformation, will be the same as the known distance. In netork 
        /// terminology this process is called holding a distance (vector) fixed, hence the name 
        /// of the function.
        /// </summary>
        /// <param name="scale">The  scale which is used to multiply the distance measurements with.</param>
        public void SetNetworkScaleReduction(double scale)
        {
            this.Proxy.SetNetworkScaleReduction(scale);
        }
        /// <summary>
        /// Do the total reduction of the measurement. The result is a reduced measurement. The
        /// following is always performed (expected when weather) correction is always performed.
        /// <pre>
        /// distance = rawMeasurement.getDistance() + additionCorrection +
        ///           (scaleCorrection * 1.0E-6) * rawMeasurement.getDistance();
        /// float horizontalDistance = distance * sin( rawMeasurement.getVerticalAngle() );
        /// float verticalDistance = distance * cos( rawMeasurement.getVerticalAngle() );
        /// </pre>.
        /// The other reductions are preformed using the following calculations:
        /// <pre>
        /// Projection:
        /// distance = distance;
        /// horizontalDistance = horizontalDistance * scale * ( 1 + meanEasting * meanEasting / (2 * scale*scale *R*R) );
        /// verticalDistnace = verticalDistance;
        /// Height:
        /// distance = distance;
        /// horizontalDistance = horizontalDistance * (R + meanHeight) / (R + stationHeight);
        /// verticalDistance = verticalDistance;
        /// Earth curvature correction:
        /// distance = distance + (1.0 - refractionCoefficient * 0.068234 ) * (distance  horizontalDistancee) / (2.0 * R);
        /// horizontalDistance = horizontalDistance + ( 1.0 - refractionCoefficient * 0.068234 ) * (horizontalDistance  horizontalDistance) / (2.0 * R);
        /// verticalDistnace = verticalDistance- (1.0 - refractionCoefficient * 0.068234 )*
        ///    verticalDistance  verticalDistance / (2.0 * R);
        /// Network scale
        /// distance = distance * (1.0 - (networkScale - 1.0));
        /// horizontalDistance = distance * (1.0 - (networkScale - 1.0));
        /// verticalDistance = distance * (1.0 + (networkScale - 1.0));
        /// </pre>
        /// </summary>
        /// <param name="rawMeasurement">Raw measurement, by a totalstation.</param>
        /// <returns>Reduced measurement</returns>
        public ReducedMeasurement DoPointReduction(RawMeasurement rawMeasurement)
        {
            return new ReducedMeasurement(this.Proxy.DoPointReduction(rawMeasurement.Proxy));
        }
    }
}
