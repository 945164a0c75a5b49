namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// Class containing alls need correction for an EDM unit. This correction is used when doing a measurement 
    /// reduction. The correction is a simple corrections of the form: reducedDistance = distance + additionCorrection + 
    /// distance*scaleCorrection*1.0E-6. The scale correction being in ppm.
    /// </summary>
    /// <seealso cref="BrimetoSurveyMeasurementReduction"/>
    public class EDMCorrection
    {
        internal EDMCorrectionProxy Proxy { get; set; }

        /// <summary>
        /// Default constructor, this result in no addition and scale correction being set.
        /// </summary>
        public EDMCorrection()
        {
            this.Proxy = new EDMCorrectionProxy();
        }

        /// <summary>
        /// The addition correction. In meter.
        /// </summary>
        public double AdditionCorrection
        {
            get { return this.Proxy.getAdditionCorrection(); }
            set { this.Proxy.setAdditionCorrection(value); }
        }

        /// <summary>
        /// The scale correction. In ppm.
        /// </summary>
        public double ScaleCorrection
        {
            get { return this.Proxy.getScaleCorrection(); }
            set { this.Proxy.setScaleCorrection(value); }
        }
    }
}
