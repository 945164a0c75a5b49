/*
 * Wraps a native stationing-precision object that extends the stationing wrapper with read and
 * write access to its S0 value. Construction and disposal run through StationingProxy down to
 * CoordinateProxy.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.SOLVOFEN.SurveyCalculation.Core;

internal class StationingPrecisionProxy : StationingProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer upcast by the native helper, while this class keeps the
  /// original. Each level of the hierarchy then holds the pointer its own native calls expect.
  /// </summary>
  internal StationingPrecisionProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoSurveyCalculationPINVOKE.StationingPrecisionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StationingPrecisionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StationingPrecisionProxy() {
    Dispose();
  }

  /// <summary>
  /// Only this level deletes an owned object. It clears the shared ownership flag before calling
  /// base.Dispose, so StationingProxy.Dispose sees the flag as false and only zeroes its own
  /// handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_StationingPrecisionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

static StationingPrecisionProxy() { DependencyManager.CheckAndSetDllSearchPath(); }
public StationingPrecisionProxy() : this(BrimetoSurveyCalculationPINVOKE.new_StationingPrecisionProxy(), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getS0() {
    double ret = BrimetoSurveyCalculationPINVOKE.StationingPrecisionProxy_getS0(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setS0(double S0) {
    BrimetoSurveyCalculationPINVOKE.StationingPrecisionProxy_setS0(swigCPtr, S0);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

}
