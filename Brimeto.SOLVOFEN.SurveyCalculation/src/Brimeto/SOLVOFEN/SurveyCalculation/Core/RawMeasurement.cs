namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// A rawMeasurement contains reduced distances and angular measurements. The Raw 
    /// Measurement is designed to interface with the user interface, so that the measurement 
    /// is ready for presentation. The reduction reduces distnace and angles to a common 
    /// level, e.g. Transforms spherical coordinates to a projection plane.
    /// </summary>
    /// <seealso cref="TransformationPoint"/>
    public partial class RawMeasurement
    {
        /// <summary>
        /// Wraps an existing proxy without copying it.
        /// </summary>
        internal RawMeasurement(RawMeasurementProxy proxy) : base(proxy)
        {
        }

        /// <summary>
        /// id of the measurement. Can be used for linking to origianl measurements of,
        /// for example alenght.
        /// </summary>
        public int Id
        {
            get { return this.Proxy.getId(); }
            set { this.Proxy.setId(value); }
        }

        /// <summary>
        /// Distance measurement in the local coordinate system of a totalstation. In 
        /// a totalstation considered to be the azimuth angle measured from the north axis.
        /// </summary>
        public double Distance
        {
            get { return this.Proxy.getDistance(); }
            set { this.Proxy.setDistance(value); }
        }

        /// <summary>
        /// Distance measurement in the local coordinate system of a totalstation. In 
        /// a totalstation considered to be the horizontal angle measured from the north axis.
        /// This value should correspond to the horizontal distance measurement. The 
        /// horizontal measurement should hence be local(x_i) - local(x_j), where local(x_j) 
        /// is the defined start of the measurement (local ground mark or station).
        /// </summary>
        public double Horizontal
        {
            get { return this.Proxy.getHorizontal(); }
            set { this.Proxy.setHorizontal(value); }
        }

        /// <summary>
        /// Distance measurement in the local coordinate system of a totalstation. In 
        /// a totalstation considered to be the vertical angle measured from the zenith axis.
        /// </summary>
        public double Vertical
        {
            get { return this.Proxy.getVertical(); }
            set { this.Proxy.setVertical(value); }
        }

        /// <summary>
        /// The station point. Many calculations in the module is not dependend 
        /// on the absolute size, hence the direction is used to differentanciate the setup indepently 
        /// of the projection. The direction component is the azimuth angle towards the north.
        /// </summary>
        /// <seealso cref="Distance"/>
        public double DirectionComponent
        {
            get { return this.Proxy.getDirectionComponent(); }
            set { this.Proxy.setDirectionComponent(value); }
        }

        /// <summary>
        /// The station point. Many calculations in the module is not dependend 
        /// on the absolute size, hence the distance is used to differentanciate the setup indepently 
        /// of the projection. The distance component is the horizontal distance component 
        /// from the station point.
        /// </summary>
        /// <seealso cref="Horizontal"/>
        public double DistanceComponent
        {
            get { return this.Proxy.getDistanceComponent(); }
            set { this.Proxy.setDistanceComponent(value); }
        }

        /// <summary>
        /// From the station point. This measures the elevation, ie the difference in 
        /// height down to help describe a full coordinate in both x, y and z.
        /// </summary>
        /// <seealso cref="StationSetup"/>
        public double HeightComponent
        {
            get { return this.Proxy.getHeightComponent(); }
            set { this.Proxy.setHeightComponent(value); }
        }
    } 
}
