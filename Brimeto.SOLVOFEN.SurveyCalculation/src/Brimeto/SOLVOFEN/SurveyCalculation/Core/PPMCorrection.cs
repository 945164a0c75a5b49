namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// PPMCorrection class embodies all calculations needed to calculate the correction from a weather measurement. 
    /// The class will take a temperature measurement and pressure and calculate a ppm correction to the distance 
    /// measurement. It can do the calculation using 4 different methods, which all use complicated formulas to approximate 
    /// wavelength/refraction index in a closed form.
    /// </summary>
    public partial class PPMCorrection
    {
        internal PPMCorrectionProxy Proxy { get; set; }

        /// <summary>
        /// This is the reduction method used by the Royal Institute of Technology in Sweden. 
        /// This method is recommened for general use.
        /// </summary>
        public enum ReductionMethod
        {
            /// <summary>
            /// Designated for the Royal Institute of Technology in Sweden. 
            /// This method is recommened for general use.
            /// </summary>
            ReductionMethodFMK = (int)PPMCorrectionProxy.ReductionMethod.ReductionMethodFMK,
                        
            /// <summary>
            /// This is the reduction method used by Sokkisha. There have been little documentation 
            /// regarding different methods outside the offical Brimeto/Leica documentation. 
            /// Doing a short search of the internet finds that using the 
            ///    _ReductionMethodFMK reduction method may be better.
            /// </summary>
            ReductionMethodSoka = (int)PPMCorrectionProxy.ReductionMethod.ReductionMethodSoka,
                        
            /// <summary>
            /// This is the offical reduction method used by Brimeto Navigation in the United States and 
            /// is implemented as the standard reduction method in the SOLVOFEN library. Also the method used 
            /// to calculata the correction by Leica. This is generally an 100% approxmation of the _ReductionMethodFMK
            /// method. This method should yield the same results as _ReductionMethodFMK, with a correction affecting only the PPM correction, so that:
            /// <pre><b>ppm_correction= fmk_ppm_correction - 20ppm</b></pre>
            /// </summary>
            ReductionMethodBrimeto = (int)PPMCorrectionProxy.ReductionMethod.ReductionMethodBrimeto,
                        
            /// <summary>
            /// Designated for the Royal Institute of Technology in Sweden, using approximation for altitude 0 - 1000. 
            /// This method is the mindless replacement of table look up values with linear interpolation, resulting 
            /// in less PPM corrections. In reality this result in incorrect results between 0-200 meter being used as 
            /// experimental data. (Using 300 as a measurement should result in results like you have done a measurement 
            /// using 0 and 200, this is what happended with this method).
            /// </summary>
            ReductionMethodFMKApproximation = (int)PPMCorrectionProxy.ReductionMethod.ReductionMethodFMKApproximation
        }

        /// <summary>
        /// Creates the proxy object for PPM Correction. The correction is created using 
        /// the _ReductionMethodFMK reduction method and with _INSTRUMENTTYPE Leica_TPS1201_INFRARED.
        /// </summary>
        public PPMCorrection()
        {
            this.Proxy = new PPMCorrectionProxy();
        }

        /// <summary>
        /// Wraps an existing proxy so changes made here reach the object it came from.
        /// </summary>
        internal PPMCorrection(PPMCorrectionProxy proxy)
        {
            this.Proxy = proxy;
        }

        /// <summary>
        /// Which reducion method should be used for calculations. Default ReductionMethodFMK
        /// </summary>
        public virtual ReductionMethod TheReductionMethod
        {
            // The nullable cast means the ?? fallback to FMK never applies. The getter returns the
            // proxy value as it is.
            get { return (ReductionMethod?)this.Proxy.getTheRedcutionMethod() ?? ReductionMethod.ReductionMethodFMK; }
            set { this.Proxy.setTheReductionMethod((PPMCorrectionProxy.ReductionMethod)value); }
        }

        /// <summary>
        /// Meteorological constant, The default value if 7.588959e-04. The meteorological constant in combination with light wavelength,
        /// total air pressure and humidity are used to calculate an ppm correction to the distance measured. Non used with fmk_server
        /// calculations.
        /// </summary>
        public double C1
        {
            // C1, C2 and C3 only take effect when UseMeteorologicalConstants is true. Otherwise
            // the defaults are used.
            get { return this.Proxy.getC1(); }
            set { this.Proxy.setC1(value); }
        }

        /// <summary>
        /// Meteorological constant, The default value if 0.162240.  The meteorological constant in combination with light wavelength,
        /// total air pressure and humidity are used to calculate an ppm correction to the distance measured. Non used with fmk_server
        /// calculations.
        /// </summary>
        public double C2
        {
            get { return this.Proxy.getC2(); }
            set { this.Proxy.setC2(value); }
        }

        /// <summary>
        /// Meteorological constant, The default value if 3.473401e-05.  The meteorological constant in combination with light wavelength,
        /// total air pressure and humidity are used to calculate an ppm correction to the distance measured. Non used with fmk_server
        /// calculations.
        /// </summary>
        public double C3
        {
            get { return this.Proxy.getC3();}
            set { this.Proxy.setC3(value); }
        }

        /// <summary>
        /// Use the meteorological constants, C1, C2, C3. If set to false the default values will be used.  Not used with default
        /// formulas.
        /// </summary>
        public virtual bool UseMeteorologicalConstants
        {
            get { return this.Proxy.getUseMeteorologicalConstants();}
            set { this.Proxy.setUseMeteorologicalConstants(value); }
        }
    }
}
