using System.Linq;
using Brimeto.SOLVOFEN.SurveyCalculation.Core;

namespace Brimeto.SOLVOFEN.SurveyCalculation
{
    /// <summary>
    /// This class is a C# wrapper for calculation related to the setup of a totalstation.
    /// </summary>
    /// <seealso cref="Brimeto.SOLVOFEN.SurveyCalculation.BrimetoSurveyStationCalculationProxy"/>
    public class BrimetoSurveyStationCalculation
    {
        internal BrimetoSurveyStationCalculationProxy Proxy { get; set; }

        /// <summary>
        /// Creates instance of this class. The object is initialized with settings values from 
        /// a given station setup calculation (<see cref="BrimetoSurveyStationSetup"/>) and the resuming 
        /// StationingResult
        /// </summary>
        /// <param name="station">Station setup</param>
        /// <param name="stationingResult">Stationing results</param>
        public BrimetoSurveyStationCalculation(Station station, StationingResult stationingResult)
        {
            this.Proxy = new BrimetoSurveyStationCalculationProxy(station.Proxy, stationingResult.StationingResultProxy);
        }
        /// <summary>
        /// Calculate the turn to angles for a point in the system. 
        /// </summary>
        /// <param name="coordinate">Coordinate of the point to find.</param>
        /// <param name="face">The face in which to look for the point</param>
        /// <param name="targetHeight">The height of the prism on which to aim</param>
        /// <returns>The spherical coordinate with the angles and distance.</returns>
        public SphericalCoordinate CalculateTurnToPosition(Coordinate coordinate, int face, double targetHeight)
        {
            return SphericalCoordinate.Create(this.Proxy.CalculateTurnToPosition(coordinate.Proxy, face, targetHeight));
        }

        /// <summary>
        /// Calculate a point related to the station using a reduced measurement (measured 
        /// by a totalstation).
        /// </summary>
        /// <param name="reducedMeasurement">The measurement performed by the totalstation</param>
        /// <returns>The newly calculated point</returns>
        /// <seealso cref="BrimetoSurveyMeasurementReduction"/>
        public Coordinate CalculateNewPoint(ReducedMeasurement reducedMeasurement)
        {
            return new Coordinate(this.Proxy.CalculateNewPoint(reducedMeasurement.Proxy));
        }

        /// <summary>
        /// Calculate the error in the plane given a horizontal distance. If you assume that 
        /// the corrdinate previous calculated was ( Easting, Northing ) than the area in 
        /// which the point can be is ( Easting +- error, Northing +-error).
        /// </summary>
        /// <param name="horizontalDistance">The distance mesured by the totalstation</param>
        /// <param name="standardDeviationHorizontalDistance">The stdandar deviation of the distance measurement.</param>
        /// <param name="standardDeviationHorizontalAngle">The stdandar deviation of the horizontal angle measurement.</param>
        /// <returns>Plane error</returns>
        public double CalculatePlaneError(double horizontalDistance, double standardDeviationHorizontalDistance, double standardDeviationHorizontalAngle)
        {
            return this.Proxy.CalculatePlaneError(horizontalDistance, standardDeviationHorizontalDistance, standardDeviationHorizontalAngle);
        }

        /// <summary>
        /// Calculate the error in the volume given a distance and direction measurement. If 
        /// you assume that the corrdinate previous calculated was ( Easting, Northing, Elevation ) 
        /// than the volume in which the point can be is ( Easting +- stdDevEasting, Northing 
        /// +- stdDevEasting, Elevation +- stdDevElevation ).
        /// </summary>
        /// <param name="horizontalDistance">The horizontal distance measured by totalstation</param>
        /// <param name="verticalAngle">Vertical angle measured by the totalstation</param>
        /// <param name="standardDeviationHorizontalDistance">The stdandar deviation of the distance measurement.</param>
        /// <param name="standardDeviationHorizontalAngle">The stdandar deviation of the horizontal angle measurement.</param>
        /// <param name="standardDeviationVerticalAngle">The stdandar deviation of the vertical angle measurement.</param>
        /// <param name="stdDevEasting">Estimated error in easting coordinate.</param>
        /// <param name="stdDevNorthing">Estimated error in northing coordinate.</param>
        /// <param name="stdDevElevation">Estimated error in elevation coordinate.</param>
        public void CalculateVolumeError(double horizontalDistance, double verticalAngle, double standardDeviationHorizontalDistance, double standardDeviationHorizontalAngle, double standardDeviationVerticalAngle, out double stdDevEasting, out double stdDevNorthing, out double stdDevElevation)
        {
            CoordinateProxy proxy = this.Proxy.CalculateVolumeError(horizontalDistance, verticalAngle, standardDeviationHorizontalDistance, standardDeviationHorizontalAngle, standardDeviationVerticalAngle);
            stdDevEasting = proxy.getEasting();
            stdDevNorthing = proxy.getNorthing();
            stdDevElevation = proxy.getElevation();
        }

    }
}
