using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.SOLVOFEN.SurveyCalculation.Core;

namespace Brimeto.SOLVOFEN.SurveyCalculation
{
    /// <summary>
    /// This module calculates a least squares transformation from a local coordinate system 
    /// to a projection plane. This can be described as a station setup 
    /// of a general software used in surveying. Or in network terms is an orientation task.
    /// The software only depends on the definition of a transformation point represented
    /// by the TransformationPoint object. The reference to the dependend measurements is a 
    /// reference to the actual measurement used to cerate the transformation.
    /// </summary>
    /// <seealso cref="Brimeto.SOLVOFEN.SurveyCalculation.BrimetoSurveyStationSetupProxy"/>
    public class BrimetoSurveyStationSetup
    {
        internal BrimetoSurveyStationSetupProxy Proxy { get; set; }

        /// <summary>
        /// Has the managed library been licensed by Brimeto?
        /// </summary>
        /// <returns>True if license is found, else false</returns>
        public static bool IsLicensed()
        {
            try { LicenseChecker.CheckLicense(); }
            catch (Exception) { return false; }

            return true;
        }

        /// <summary>
        /// Creates a Brimeto Survey Station Setup, a class used for calculating least squares
        /// transformation in many dimensions. The transformation happens from a local system to 
        /// the projection.
        /// </summary>
        /// <param name="station">Init values for the station</param>
        /// <param name="fixScale">Is the scale fixed in the transformation, if not yes using least squares to estimate again changed for each iteration</param>
        /// <param name="doPlane">Do the horizontal transformation: 1D or 2D transformation (horizontal part)</param>
        /// <param name="doHeight">Do the vertical transformation: 1D or 0D transformation (Vertical part or no station elevation)</param>
        public BrimetoSurveyStationSetup(Station station, bool fixScale, bool doPlane, bool doHeight)
        {
            LicenseChecker.CheckLicense();

            this.Proxy = new BrimetoSurveyStationSetupProxy(station.Proxy, fixScale, doPlane, doHeight);
        }

        /// <summary>
        /// Sets the A Priori Settings
        /// </summary>
        /// <see cref="APrioriSettings"/>
        /// <param name="aPrioriSettings">The settings.</param>
        public void SetAPrioriSettings(APrioriSettings aPrioriSettings)
        {
            this.Proxy.SetAPrioriSettings(aPrioriSettings.Proxy);
        }

        /// <summary>
        /// Set 1D height weighting 
        /// weight = 1.0/(distance*distance).
        /// </summary>
        /// <param name="heightWeightDistance"> The weighting parameter.</param>
        public void SetHeightWeightDistance(double heightWeightDistance)
        {
            this.Proxy.setHeightWeightDistance(heightWeightDistance);
        }

        /// <summary>
        /// Set the transformation origin.Should not be used for station setup ie. instead use the TransformationPoint reflecting a known station. 
        /// </summary>
        /// <param name="stationCoordinate">The coordinate with the origin.</param>
        public void SetKnownStation(Coordinate stationCoordinate)
        {
            this.Proxy.SetKnownStation(stationCoordinate.Proxy);
        }

        /// <summary>
        /// Sets the transformation points, must contain atleast 2 for 2D transformation 
        /// + 3 for 1D transformation. Is also a requirement by the UI that either 2 or 
        /// 3 transformation points.
        /// </summary>
        /// <param name="transformationPoints">Transformation points reflecting known coordinate and measured coordinate.</param>
        public void SetTransformationPoints(IEnumerable<TransformationPoint> transformationPoints)
        {
            TransformationPointVector list = new TransformationPointVector();
            foreach (TransformationPoint tPoint in transformationPoints)
            {
                list.Add(tPoint.Proxy);
            }

            this.Proxy.SetTransformationPoints(list);
        }
                
        /// <summary>
        /// Calculate the transformation.
        /// </summary>
        /// <returns>Transformation result</returns>
        public StationingResult CalculateStationing()
        {
            return new StationingResult(this.Proxy.CalculateStationing());
        }

        /// <summary>
        /// Pull the residuals from the calculations, these generally represent the ability to recreate a mesured point out form an estimate.
        /// </summary>
        /// <returns>Pulled residulas</returns>
        public IEnumerable<ReducedMeasurementResidual> GetTransformationPointResiduals()
        {
            return this.Proxy.GetTransformationPointResiduals().Select(residual => new ReducedMeasurementResidual(residual)).ToList();
        }

        /// <summary>
        /// Pull the coordinate residuals from the calculations.
        /// </summary>
        /// <returns>Pulled residulas</returns>
        public IEnumerable<CoordinateResidual> GetCoordinateResiduals()
        {
            return this.Proxy.GetCoordinateResiduals().Select(residual => new CoordinateResidual(residual));
        }

        /// <summary>
        /// Add additional 2D neighborood adjustment correction, to any coorindates.
        /// </summary>
        /// <para>
        /// <b>Note:</b> Use this should be after using this class. This method 
        /// does not change the calculation it only modifies the output.
        /// </para>
        /// <param name="coordinate">The coordinate to correct.</param>
        /// <param name="weightExponent">The weightning</param>
        /// <returns>Corrected coordinate</returns>
        public Coordinate AddNeighborHoodAdjustment(Coordinate coordinate, double weightExponent)
        {
            return new Coordinate(this.Proxy.AddNeighborHoodAdjustment(coordinate.Proxy, weightExponent));
        }
    }
}
