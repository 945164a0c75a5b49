namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// This class represents a set of coordinates in a three dimensional Cartesian or 
    /// Cartesian CoordinateSystem coordinate  dimension. 
    /// </summary>
    public class Coordinate
    {
        internal CoordinateProxy Proxy { get; set; }

        /// <summary>
        /// Creates a new coordinate
        /// </summary>
        public Coordinate()
        {
            this.Proxy = new CoordinateProxy();
        }
        
        /// <summary>
        /// Creates a new coordinate from a coordinate
        /// </summary>
        internal Coordinate(CoordinateProxy proxy)
        {
            this.Proxy = proxy;
        }

        /// <summary>
        /// Represents the easting of a point. In the Swedish RT90 projection the unit is in meters. 
        /// </summary>
        public virtual double Easting
        {
            get { return this.Proxy.getEasting();}
            set { this.Proxy.setEasting(value); }
        }

        /// <summary>
        /// Represents the northing of a point. In the Swedish RT90 projection the unit is in meters.
        /// </summary>
        public virtual double Northing
        {
            get { return this.Proxy.getNorthing();}
            set { this.Proxy.setNorthing(value); }
        }
        
        /// <summary>
        /// Represents the elevation of a point. In the Swedish RT90 projection the unit is in meters. 
        /// Also the elevation value has always be considered as constant in the projection setting, 
        /// e.g. the elevation is totaly independent of the coordinate system.
        /// </summary>
        public virtual double Elevation
        {
            get { return this.Proxy.getElevation();}
            set { this.Proxy.setElevation(value); }
        }
     }
}
