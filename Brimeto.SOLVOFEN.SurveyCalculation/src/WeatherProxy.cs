/*
 * Holds temperature and pressure in a native weather object that
 * BrimetoSurveyWeatherCorrectionProxy.calculateWeatherCorrection reads by handle. Each getter and
 * setter is a separate native call followed by a pending-exception check. A value set here is
 * therefore read back from the native object rather than from a managed field.
 */
using System;
using System.Runtime.InteropServices;

internal
class WeatherProxy : IDisposable {
  /// <summary>
  /// Besides the ownership flag this is the only managed state; temperature and pressure live
  /// natively.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal WeatherProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used when passing weather to the correction calculation; null becomes a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(WeatherProxy obj) {
      if (obj != null)
          return obj.swigCPtr;
      else
          return new HandleRef(null, IntPtr.Zero);
  }

  ~WeatherProxy() {
    Dispose();
  }

  /// <summary>
  /// After disposal the handle is zero, and later getters or setters pass a null pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_WeatherProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Sets the search path before the constructor below reaches native code.
  /// </summary>
  static WeatherProxy() {
      Brimeto.SOLVOFEN.SurveyCalculation.Core.DependencyManager.CheckAndSetDllSearchPath();
  }

  public WeatherProxy() : this(BrimetoSurveyCalculationPINVOKE.new_WeatherProxy(), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The starting value comes from the native constructor, not from this class.
  /// </summary>
  public double getTemperature() {
    double ret = BrimetoSurveyCalculationPINVOKE.WeatherProxy_getTemperature(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setTemperature(double temperature) {
    BrimetoSurveyCalculationPINVOKE.WeatherProxy_setTemperature(swigCPtr, temperature);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getPressure() {
    double ret = BrimetoSurveyCalculationPINVOKE.WeatherProxy_getPressure(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setPressure(double pressure) {
    BrimetoSurveyCalculationPINVOKE.WeatherProxy_setPressure(swigCPtr, pressure);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

}
