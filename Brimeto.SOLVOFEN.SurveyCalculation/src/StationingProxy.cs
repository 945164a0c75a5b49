/*
 * Wraps a native stationing object, a CoordinateProxy extended with orientation and scale factor
 * values that are read and written through native calls. Every accessor passes this level's
 * pointer and rethrows any exception the native side recorded. Wrappers handed out by
 * StationingResultProxy are built without ownership, so disposing them deletes nothing at this
 * level.
 */
using System;

internal class StationingProxy : CoordinateProxy {
  /// <summary>
  /// This handle is separate from the base's handle, which holds the upcast pointer. Dispose zeroes
  /// this one and then calls base.Dispose.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal StationingProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoSurveyCalculationPINVOKE.StationingProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(StationingProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~StationingProxy() {
    Dispose();
  }

  /// <summary>
  /// When reached from StationingPrecisionProxy.Dispose, the ownership flag is already false, so no
  /// delete happens here. Called directly on an owning wrapper, it deletes the object and then lets
  /// the base clear its own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_StationingProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

static StationingProxy() { Brimeto.SOLVOFEN.SurveyCalculation.Core.DependencyManager.CheckAndSetDllSearchPath(); }
/// <summary>
/// A native construction failure is rethrown after the wrapper already exists, so its finalizer
/// still runs Dispose later.
/// </summary>
public StationingProxy() : this(BrimetoSurveyCalculationPINVOKE.new_StationingProxy(), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getOrientation() {
    double ret = BrimetoSurveyCalculationPINVOKE.StationingProxy_getOrientation(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setOrientation(double orientation) {
    BrimetoSurveyCalculationPINVOKE.StationingProxy_setOrientation(swigCPtr, orientation);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getScaleFactor() {
    double ret = BrimetoSurveyCalculationPINVOKE.StationingProxy_getScaleFactor(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setScaleFactor(double scaleFactor) {
    BrimetoSurveyCalculationPINVOKE.StationingProxy_setScaleFactor(swigCPtr, scaleFactor);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

}
