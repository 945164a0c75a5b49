namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// This class represents a transformation point. A transformation point describes 
    /// a set of known coordinates, reflecting some local station or plane. A reduced 
    /// measurement reflecting the actual measurement for those points is assigned also 
    /// to the data structure. A pair of known coordinates and measurements represents 
    /// a transformation point.
    /// </summary>
    public partial class TransformationPoint
    {
        /// <summary>
        /// Creates a new Transformation Point
        /// </summary>
        public TransformationPoint(Coordinate knownCoordinate, ReducedMeasurement reducedMeasurement)
            : base(new TransformationPointProxy(knownCoordinate.Proxy, reducedMeasurement.Proxy))
        {
        }
    
      
        /// <summary>
        /// The known coordinate is the coordinate of a known station or reference point. This coordinate is 
        /// in the projection system.
        /// </summary>
        public virtual Coordinate Coordinate
        {
            get { return new Coordinate(this.Proxy.getCoordinate()); }
        }
        
        /// <summary>
        /// A reference point or station coordinate in the local system. This is the measured coordinate and 
        /// is related to the known Coordinate
        /// </summary>
        public virtual ReducedMeasurement ReducedMeasurement
        {
            get { return new ReducedMeasurement(this.Proxy.getReducedMeasurement()); }
        }
    }
}
