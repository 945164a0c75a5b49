namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// This class represents a residual for a given set of coordinates in a three dimensional 
    /// coordinate dimension.
    /// </summary>
    public class CoordinateResidual
    {
        internal CoordinateResidualProxy Proxy { get; set; }

        /// <summary>
        /// Creates the proxy object for CoordinateResidual.
        /// </summary>
        public CoordinateResidual()
        {
            this.Proxy = new CoordinateResidualProxy();
        }
    
    
        internal CoordinateResidual(CoordinateResidualProxy proxy)
        {
            this.Proxy = proxy;
        }

        /// <summary>
        /// Residual for the x or easting axis.
        /// </summary>
        public double Easting
        {
            get { return this.Proxy.getEasting(); }
            set { this.Proxy.setEasting(value); }
        }
                
        /// <summary>
        /// Residual for the y or northing axis.
        /// </summary>
        public double Northing
        {
            get { return this.Proxy.getNorthing(); }
            set { this.Proxy.setNorthing(value); }
        }
        
        /// <summary>
        /// Residual for the z or elevation axis.
        /// </summary>
        public double Elevation
        {
            get{ return this.Proxy.getElevation();}
            set{ this.Proxy.setElevation(value);}
        }
    }
}
