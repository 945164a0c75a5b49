namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// Contains residual distance and angular measurements.
    /// </summary>
    public partial class ReducedMeasurementResidual
    {
        internal ReducedMeasurementResidualProxy Proxy { get; set; }

        /// <summary>
        /// Creates an instance
        /// </summary>
        public ReducedMeasurementResidual()
        {
            this.Proxy = new ReducedMeasurementResidualProxy();
        }
        
        /// <summary>
        /// Shares the given proxy rather than copying its values.
        /// </summary>
        internal ReducedMeasurementResidual(ReducedMeasurementResidualProxy proxy)
        {
            this.Proxy = proxy;
        }

        /// <summary>
        /// Horizontal distance residual in meters.
        /// </summary>
        public double HorizontalDistance
        {
            get { return this.Proxy.getHorizontalDistanceResidual(); }
            set { this.Proxy.setHorizontalDistanceResidual(value); }
        }

        /// <summary>
        /// Horizontal angular residual in radians. This is rotation residual in a counter-clockwise system.
        /// </summary>
        public double HorizontalDirection
        {
            get { return this.Proxy.getHorizontalDirectionResidual(); }
            set { this.Proxy.setHorizontalDirectionResidual(value); }
        }
        
        /// <summary>
        /// Height difference between end points of the measurement. This is the residual in meters.
        /// </summary>
         public double HeightDifference
         {
             get { return this.Proxy.getHeightDifferenceResidual();}
             set { this.Proxy.setHeightDifferenceResidual(value); }
         }
    }
}
