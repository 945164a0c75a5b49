namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// A priori standard deviations of the measurements and the station centering. 
    /// </summary>
    public class APrioriSettings
    {
        internal APrioriSettingsProxy Proxy { get; set; }

        /// <summary>
        /// Creates the proxy object for A Priori Settings. Values are initialized according 
        /// to FMK set names: apriori_std_dev_distance_const, apriori_std_dev_distance_scale 
        /// and apriori_std_dev_dir.
        /// </summary>
        public APrioriSettings()
        {
            this.Proxy = new APrioriSettingsProxy();
        }
        
        /// <summary>
        /// Wraps an existing proxy without copying it, so changes are shared with its other
        /// holders.
        /// </summary>
        internal APrioriSettings(APrioriSettingsProxy proxy)
        {
            this.Proxy = proxy;
        }
    
        /// <summary>
        /// A a priori value describing the quality of the measurement. Units meter. 
        /// </summary>
        public virtual double StdDevForDirection
        {
            get { return this.Proxy.getStdDevForDirection();}
            set { this.Proxy.setStdDevForDirection(value); }
        }
        
        /// <summary>
        /// A a priori value describing the quality of the measurement. Units meter.
        /// </summary>
        public virtual double StdDevForDistanceConstant
        {
            get { return this.Proxy.getStdDevForDistanceConstant();}
            set { this.Proxy.setStdDevForDistanceConstant(value); }
        }
        
        /// <summary>
        /// A a priori value describing the quality of the measurement. Units is ppms.
        /// </summary>
        public virtual double StdDevForDistanceScaleFactor
        {
            get { return this.Proxy.getStdDevForDistanceScaleFactor();}
            set { this.Proxy.setStdDevForDistanceScaleFactor(value); }
        }
        
        /// <summary>
        /// A a priori value describing the quality of the station height. Units meter.
        /// </summary>
        public virtual double StdDevForCenter
        {
            get { return this.Proxy.getStdDevForCenter();}
            set { this.Proxy.setStdDevForCenter(value); }
        }
    }
}
