/*
 * Wraps a native collimation-error calculator behind a handle. Each method passes its arguments'
 * handles to a native entry point and rethrows any exception the native side left pending. A
 * returned pointer is wrapped in a new proxy that owns that memory, so callers dispose results as
 * well as this object.
 */
using System;
using System.Runtime.InteropServices;

internal
class BrimetoSurveyCollimationErrorProxy : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each native call that receives the
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; wrappers built with false merely
  /// borrow it.
  /// </summary>
  protected bool swigCMemOwn;

  internal BrimetoSurveyCollimationErrorProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native code receives a null pointer instead of a
  /// managed NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(BrimetoSurveyCollimationErrorProxy obj) {
      if (obj != null)
          return obj.swigCPtr;
      else
          return new HandleRef(null, IntPtr.Zero);
  }

  ~BrimetoSurveyCollimationErrorProxy() {
    Dispose();
  }

  /// <summary>
  /// The lock stops a Dispose racing the finalizer from deleting twice. The ownership flag is
  /// cleared before deletion, and zeroing the handle makes a repeated Dispose do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_BrimetoSurveyCollimationErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Runs once, before the first instance is created, so the search path is set before any native
  /// entry point of this type is reached.
  /// </summary>
  static BrimetoSurveyCollimationErrorProxy() {
      Brimeto.SOLVOFEN.SurveyCalculation.Core.DependencyManager.CheckAndSetDllSearchPath();
  }

  public BrimetoSurveyCollimationErrorProxy() : this(BrimetoSurveyCalculationPINVOKE.new_BrimetoSurveyCollimationErrorProxy(), true) {
    // A native failure is left as a pending exception and rethrown here as a managed one.
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public CollimationErrorProxy CalculateCollimationError(SphericalCoordinateProxy sphericalCoordinate1, SphericalCoordinateProxy sphericalCoordinate2) {
    // Ownership true: the returned error object is freed when the caller disposes it.
    CollimationErrorProxy ret = new CollimationErrorProxy(BrimetoSurveyCalculationPINVOKE.BrimetoSurveyCollimationErrorProxy_CalculateCollimationError(swigCPtr, SphericalCoordinateProxy.getCPtr(sphericalCoordinate1), SphericalCoordinateProxy.getCPtr(sphericalCoordinate2)), true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SphericalCoordinateProxy CalculateMean(SphericalCoordinateProxy sphericalCoordinate1, SphericalCoordinateProxy sphericalCoordinate2) {
    SphericalCoordinateProxy ret = new SphericalCoordinateProxy(BrimetoSurveyCalculationPINVOKE.BrimetoSurveyCollimationErrorProxy_CalculateMean(swigCPtr, SphericalCoordinateProxy.getCPtr(sphericalCoordinate1), SphericalCoordinateProxy.getCPtr(sphericalCoordinate2)), true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SphericalCoordinateProxy DoCorrection(SphericalCoordinateProxy sphericalCoordinate, CollimationErrorProxy collimationError) {
    SphericalCoordinateProxy ret = new SphericalCoordinateProxy(BrimetoSurveyCalculationPINVOKE.BrimetoSurveyCollimationErrorProxy_DoCorrection(swigCPtr, SphericalCoordinateProxy.getCPtr(sphericalCoordinate), CollimationErrorProxy.getCPtr(collimationError)), true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
