/*
 * Wraps a native weather-correction calculator that takes no constructor arguments. Its one
 * calculation takes a WeatherProxy and a PPMCorrectionProxy by handle and returns the correction
 * as a double, so there is no result to dispose. The same PPMCorrectionProxy type feeds
 * BrimetoSurveyMeasurementReductionProxy.SetWeatherReduction.
 */
using System;
using System.Runtime.InteropServices;

internal
class BrimetoSurveyWeatherCorrectionProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BrimetoSurveyWeatherCorrectionProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BrimetoSurveyWeatherCorrectionProxy obj) {
      if (obj != null)
          return obj.swigCPtr;
      else
          return new HandleRef(null, IntPtr.Zero);
  }

  ~BrimetoSurveyWeatherCorrectionProxy() {
    Dispose();
  }

  /// <summary>
  /// Frees the native calculator once, only when owned, and stops the finalizer from running again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_BrimetoSurveyWeatherCorrectionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Sets the library search path before the parameterless constructor calls native code.
  /// </summary>
  static BrimetoSurveyWeatherCorrectionProxy() {
      Brimeto.SOLVOFEN.SurveyCalculation.Core.DependencyManager.CheckAndSetDllSearchPath();
  }

  public BrimetoSurveyWeatherCorrectionProxy() : this(BrimetoSurveyCalculationPINVOKE.new_BrimetoSurveyWeatherCorrectionProxy(), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double calculateWeatherCorrection(WeatherProxy weather, PPMCorrectionProxy ppmCorrection) {
    // A null weather or ppmCorrection is passed as a null pointer; any native failure is rethrown
    // before the value is returned.
    double ret = BrimetoSurveyCalculationPINVOKE.BrimetoSurveyWeatherCorrectionProxy_calculateWeatherCorrection(swigCPtr, WeatherProxy.getCPtr(weather), PPMCorrectionProxy.getCPtr(ppmCorrection));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
