/*
 * Wraps a native stationing result that bundles a stationing, its precision, an HDOP value and two
 * flags saying whether the plane and height calculations succeeded. The getters for the stationing
 * and the precision wrap the returned pointers without taking ownership. The setters pass the
 * argument's pointer, or a zero pointer for null. Scalar and flag accessors forward straight to
 * native code, and after every native call a recorded native exception is rethrown before the
 * value is used.
 */
using System;

internal class StationingResultProxy : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper deletes the native object on Dispose. It is cleared before the delete,
  /// so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal StationingResultProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(StationingResultProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~StationingResultProxy() {
    Dispose();
  }

  /// <summary>
  /// Locking on this serializes concurrent Dispose calls on the same wrapper. The zero-handle check
  /// makes repeated calls do nothing except suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_StationingResultProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

static StationingResultProxy() { Brimeto.SOLVOFEN.SurveyCalculation.Core.DependencyManager.CheckAndSetDllSearchPath(); }
public StationingResultProxy() : this(BrimetoSurveyCalculationPINVOKE.new_StationingResultProxy(), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public StationingProxy getStationing() {
    // Ownership false means disposing the returned wrapper deletes nothing at this level. Each
    // call yields a new wrapper over the pointer the native getter returns.
    StationingProxy ret = new StationingProxy(BrimetoSurveyCalculationPINVOKE.StationingResultProxy_getStationing(swigCPtr), false);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStationing(StationingProxy stationing) {
    // getCPtr maps null to a zero pointer, so passing null hands the native setter a null
    // stationing.
    BrimetoSurveyCalculationPINVOKE.StationingResultProxy_setStationing(swigCPtr, StationingProxy.getCPtr(stationing));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public StationingPrecisionProxy getStationingPrecision() {
    // This getter is also non-owning. The precision wrapper's constructor upcasts the pointer
    // through StationingProxy to CoordinateProxy.
    StationingPrecisionProxy ret = new StationingPrecisionProxy(BrimetoSurveyCalculationPINVOKE.StationingResultProxy_getStationingPrecision(swigCPtr), false);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStationingPrecision(StationingPrecisionProxy stationingPrecision) {
    BrimetoSurveyCalculationPINVOKE.StationingResultProxy_setStationingPrecision(swigCPtr, StationingPrecisionProxy.getCPtr(stationingPrecision));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHDOP() {
    // HDOP passes through unchanged in both directions, and no range is enforced here.
    double ret = BrimetoSurveyCalculationPINVOKE.StationingResultProxy_getHDOP(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHDOP(double hdop) {
    BrimetoSurveyCalculationPINVOKE.StationingResultProxy_setHDOP(swigCPtr, hdop);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getPlaneCalculationOk() {
    // The flag comes straight from the native result, and nothing in this wrapper reacts to its
    // value.
    bool ret = BrimetoSurveyCalculationPINVOKE.StationingResultProxy_getPlaneCalculationOk(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setPlaneCalculationOk(bool ok) {
    BrimetoSurveyCalculationPINVOKE.StationingResultProxy_setPlaneCalculationOk(swigCPtr, ok);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getHeightCalculationOk() {
    bool ret = BrimetoSurveyCalculationPINVOKE.StationingResultProxy_getHeightCalculationOk(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHeightCalculationOk(bool ok) {
    BrimetoSurveyCalculationPINVOKE.StationingResultProxy_setHeightCalculationOk(swigCPtr, ok);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

}
