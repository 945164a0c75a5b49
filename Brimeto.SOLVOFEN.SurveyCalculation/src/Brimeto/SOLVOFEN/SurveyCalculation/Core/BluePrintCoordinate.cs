namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// A coordinate is a dimesioned vector defined by its start and end point. Both 
    /// start point end points can not be described by the coordinate itself. This 
    /// enables some flexibility since the most relevant information is contained within 
    /// the coordinate. Start and end points are available by the blueprint and 
    /// totalstation elevation methods. The blueprint method returns the end point.
    /// </summary>
    public class BluePrintCoordinate
    {
        internal BluePrintCoordinateProxy Proxy { get; set; }

        /// <summary>
        /// Creates the new Blue Print Coordinate 
        /// </summary>
        public BluePrintCoordinate()
        {
            this.Proxy = new BluePrintCoordinateProxy();
        }
        
        internal BluePrintCoordinate(BluePrintCoordinateProxy proxy)
        {
            this.Proxy = proxy;
        }

        /// <summary>
        /// Coordinate 
        /// </summary>
        public DimensionedCoordinateWithUse Coordinate
        {
            // Each read wraps the current proxy coordinate. Assigning stores the given
            // coordinate's proxy, and a null value throws when value.Proxy is read.
            get { return new DimensionedCoordinateWithUse(this.Proxy.getCoordinate()); }
            set { this.Proxy.setCoordinate(value.Proxy); }
        }
        
        /// <summary>
        /// Elevation is the relative height of the totalstation. This can be seen as the source 
        /// of the coordinate. A totalstation elevation of 7 indicates a totalstation with height 7.
        /// This is a relative height, e.g. relative to the 0-plane of the coordinate.
        /// </summary>
        public double Elevation
        {
            get { return this.Proxy.getElevation();}
            set { this.Proxy.setElevation(value);}
        }
    }
}
