/*
 * Wraps a native station object behind a managed handle, so callers can read and write its
 * stationing type, height and PPM correction. Each accessor passes the held pointer to a native
 * entry point. It then rethrows any exception the native side recorded, so errors appear as
 * managed exceptions right after the call. The cMemoryOwn flag decides whether Dispose or the
 * finalizer deletes the native object. Wrappers built through the public constructor own theirs.
 */
using System;

internal class StationProxy : global::System.IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper cannot be collected while a
  /// native call that received the handle is still running.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero pointer, so native setters receive a null object instead of
  /// failing here.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(StationProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~StationProxy() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle is zeroed afterwards. A second
  /// call, such as the finalizer after an explicit Dispose, therefore skips the delete. A wrapper
  /// that never owned its object only forgets the pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_StationProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

/// <summary>
/// The static constructor runs the dependency check before the first instance is made or any static
/// member, including getCPtr, is used.
/// </summary>
static StationProxy() { Brimeto.SOLVOFEN.SurveyCalculation.Core.DependencyManager.CheckAndSetDllSearchPath(); }
public StationProxy() : this(BrimetoSurveyCalculationPINVOKE.new_StationProxy(), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public StationingTypeProxy getStationingType() {
    // The native call returns an integer that is cast to the enum, and setStationingType casts the
    // enum back to int.
    StationingTypeProxy ret = (StationingTypeProxy)BrimetoSurveyCalculationPINVOKE.StationProxy_getStationingType(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStationingType(StationingTypeProxy stationingType) {
    BrimetoSurveyCalculationPINVOKE.StationProxy_setStationingType(swigCPtr, (int)stationingType);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHeight() {
    double ret = BrimetoSurveyCalculationPINVOKE.StationProxy_getHeight(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHeight(double height) {
    BrimetoSurveyCalculationPINVOKE.StationProxy_setHeight(swigCPtr, height);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPPMCorrection(PPMCorrectionProxy ppmCorrection) {
    BrimetoSurveyCalculationPINVOKE.StationProxy_setPPMCorrection(swigCPtr, PPMCorrectionProxy.getCPtr(ppmCorrection));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public PPMCorrectionProxy getPPMCorrection() {
    // The returned wrapper is marked as owner, so disposing or finalizing it deletes that native
    // object, and each call yields a new wrapper.
    PPMCorrectionProxy ret = new PPMCorrectionProxy(BrimetoSurveyCalculationPINVOKE.StationProxy_getPPMCorrection(swigCPtr), true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
