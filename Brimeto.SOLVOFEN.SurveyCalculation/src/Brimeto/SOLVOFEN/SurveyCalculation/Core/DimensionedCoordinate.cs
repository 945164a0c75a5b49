namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// This class represents a set of coordinates in a three dimensional Cartesian or 
    /// Cartesian CoordinateSystem coordinate  dimension. 
    /// </summary>
    public class DimensionedCoordinate : Coordinate
    {
        /// <summary>
        /// Hides the base Proxy with the derived proxy type. The cast holds because every
        /// constructor passes a DimensionedCoordinateProxy to the base.
        /// </summary>
        internal new DimensionedCoordinateProxy Proxy
        {
            get { return (DimensionedCoordinateProxy) base.Proxy; }
        }

        /// <summary>
        /// Creates the proxy object for 3D Cartesian or Cartesian CoordinateSystem.
        /// </summary>
        public DimensionedCoordinate() : this(new DimensionedCoordinateProxy()) { }

        /// <summary>
        /// Maps each public Dimension value to its proxy value, both ways. The table is filled in
        /// the constructor for D0 to D3.
        /// </summary>
        readonly MappingTable<Dimension, DimensionProxy> _table = new MappingTable<Dimension, DimensionProxy>();

        internal DimensionedCoordinate(DimensionedCoordinateProxy proxy) : base(proxy)
        {
            _table.Add(Dimension.D0,DimensionProxy.D_0);
            _table.Add(Dimension.D1,DimensionProxy.D_1);
            _table.Add(Dimension.D2,DimensionProxy.D_2);
            _table.Add(Dimension.D3,DimensionProxy.D_3);
        }

        /// <summary>
        /// The dimension of the Coordinate.
        /// </summary>
        public virtual Dimension Dimension 
        {
            get { return _table.Map(this.Proxy.getDimension()); }
            set { this.Proxy.setDimension(_table.Map(value)); }
        }
    }
    
    /// <summary>
    /// This class represents a set of coordinates in a three dimensional Cartesian or 
    /// Cartesian CoordinateSystem coordinate  dimension. 
    /// </summary>
    public class DimensionedCoordinateWithUse : DimensionedCoordinate
    {
        /// <summary>
        /// The cast holds because both constructors pass a DimensionedCoordinateWithUseProxy to the
        /// base.
        /// </summary>
        internal new DimensionedCoordinateWithUseProxy Proxy
        {
            get { return (DimensionedCoordinateWithUseProxy) base.Proxy; }
        }

        /// <summary>
        /// Creates the proxy object for 3D Cartesian or Cartesian CoordinateSystem.
        /// </summary>
        public DimensionedCoordinateWithUse() : base(new DimensionedCoordinateWithUseProxy()) { }
        internal DimensionedCoordinateWithUse(DimensionedCoordinateWithUseProxy proxy) : base(proxy) { }

        /// <summary>
        /// Should the horizontal distance be used for the coordinate calculation.
        /// </summary>
        public bool UseHorizontalDistance
        {
            get { return this.Proxy.getUseHorizontalDistance();}
            set { this.Proxy.setUseHorizontalDistance(value); }
        }

        /// <summary>
        /// Should the horizontal direction be used for the coordinate calculation.
        /// </summary>
        public bool UseHorizontalDirection
        {
            get { return this.Proxy.getUseHorizontalDirection();}
            set { this.Proxy.setUseHorizontalDirection(value); }
        }
        
        /// <summary>
        /// Should the Height difference be used for the coordinate calculation.
        /// </summary>
        public bool UseHeightDifference
        {
            get { return this.Proxy.getUseHeightDifference();}
            set { this.Proxy.setUseHeightDifference(value); }
        }
    }
}
