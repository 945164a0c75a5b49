namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// Class containing the collimation error correciton to be used to correct ray directions (or an angular measurements).
    /// </summary>
    /// <seealso cref="BrimetoSurveyCollimationError"/>
    public class CollimationError
    {
        internal CollimationErrorProxy Proxy { get; set; }

        /// <summary>
        /// Default constructor. This results in zero angular corrections.
        /// </summary>
        public CollimationError()
        {
            this.Proxy = new CollimationErrorProxy();
        }

        /// <summary>
        /// Wraps the proxy returned by the calculation. Setting a property changes that proxy.
        /// </summary>
        internal CollimationError(CollimationErrorProxy proxy)
        {
            this.Proxy = proxy;
        }

        /// <summary>
        /// The correction of the horizontal direction in rad.
        /// </summary>
        public double HorizontalAngleCorrection
        {
            get { return this.Proxy.getHorizontalAngleCorrection(); }
            set { this.Proxy.setHorizontalAngleCorrection(value); }
        }
        
        /// <summary>
        /// The correction of the vertical direction in rad.
        /// </summary>
        public double VerticalAngleCorrection
        {
            get { return this.Proxy.getVerticalAngleCorrection();}
            set { this.Proxy.setVerticalAngleCorrection(value); }
        }
    }
}
