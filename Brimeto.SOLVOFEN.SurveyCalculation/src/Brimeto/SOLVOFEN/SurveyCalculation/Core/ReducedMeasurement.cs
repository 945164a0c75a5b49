namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// A rawMeasurement contains reduced distances and angular measurements. The Raw Measurement is designed to 
    /// interface with the user interface, so that the measurement is ready for presentation. The reduction 
    /// reduces distnace and angles to a common level, e.g. Transforms spherical coordinates to a projection
    /// plane.
    /// The class is also used in the calculation
    /// of transformations( interior orietation) or calculation of station positions (and orientations)from 
    /// distance measurements from a known station. The results is the same, but can be visualised in slightly 
    /// different manners.
    /// </summary>
    /// <seealso cref="TransformationPoint"/>
    public partial class ReducedMeasurement
    {
        internal ReducedMeasurementProxy Proxy { get; set; }

        /// <summary>
        /// A reducedMeasurement contains reduced distances and angular measurements. A ReducedMeasurement is designed to 
        /// interface with the user interface, so that the measurement is ready for presentation. The reduction 
        /// reduces distnace and angles to a common level, e.g. Transforms spherical coordinates to a projection
        /// plane.
        /// </summary>
        public ReducedMeasurement()
        {
            this.Proxy = new ReducedMeasurementProxy();
        }

        /// <summary>
        /// Wraps the proxy returned by a reduction without copying it.
        /// </summary>
        internal ReducedMeasurement(ReducedMeasurementProxy proxy)
        {
            this.Proxy = proxy;
        }

        /// <summary>
        /// ID of the measurement. Can be used for linking to origianl measurements of,for example alenght.
        /// </summary>
        public int Id
        {
            get { return this.Proxy.getId(); }
            set { this.Proxy.setId(value); }
        }

        /// <summary>
        /// Easting component of the reduced measurement.
        /// </summary>
        public double Easting
        {
            get { return this.Proxy.getEasting(); }
            set { this.Proxy.setEasting(value); }
        }

        /// <summary>
        /// Northing component of the reduced measurement.
        /// </summary>
        public double Northing
        {
            get { return this.Proxy.getNorthing(); }
            set { this.Proxy.setNorthing(value); }
        }

        /// <summary>
        /// Elevation component of the reduced measurement.
        /// </summary>
        public double Elevation
        {
            get { return this.Proxy.getElevation(); }
            set { this.Proxy.setElevation(value); }
        }
    }
}
