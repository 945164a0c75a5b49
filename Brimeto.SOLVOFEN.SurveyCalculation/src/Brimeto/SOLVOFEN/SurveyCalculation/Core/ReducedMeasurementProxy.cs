/*
 * Holds a native reduced-measurement object through a handle and exposes its horizontal distance,
 * horizontal direction and height difference as get/set pairs. Each accessor calls a native entry
 * point with the stored handle and then rethrows any exception left pending by that call. Whether
 * Dispose deletes the native object depends on the ownership flag given when the wrapper is built.
 */
namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
using System;
using System.Runtime.InteropServices;

internal class ReducedMeasurementProxy : IDisposable {
  /// <summary>
  /// Zeroed after disposal. HandleRef keeps this wrapper alive for as long as a native call is
  /// using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. The public constructor sets it, while a
  /// wrapper built around an existing pointer can pass false.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without copying it; with cMemoryOwn false, Dispose only forgets the
  /// handle and leaves the native object alone.
  /// </summary>
  internal ReducedMeasurementProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
 	
  /// <summary>
  /// Returns a zero handle for null, so native entry points receive an empty pointer instead of the
  /// caller failing on a null dereference.
  /// </summary>
  internal static HandleRef getCPtr(ReducedMeasurementProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ReducedMeasurementProxy() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before delete is called, so a repeated call under the lock cannot delete
  /// twice. A non-owning wrapper only drops its handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_ReducedMeasurementProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  /// <summary>
  /// Runs before first use of the type, so the library search path is in place before the public
  /// constructor calls native code.
  /// </summary>
  static ReducedMeasurementProxy() {
    DependencyManager.CheckAndSetDllSearchPath();
  }

  public ReducedMeasurementProxy() : this(BrimetoSurveyCalculationPINVOKE.new_ReducedMeasurementProxy(), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHorizontalDistance() {
    // Every native call is followed by a pending-exception check, so native errors surface as
    // managed exceptions instead of as a returned value.
    double ret = BrimetoSurveyCalculationPINVOKE.ReducedMeasurementProxy_getHorizontalDistance(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHorizontalDistance(double horizontalDistance) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementProxy_setHorizontalDistance(swigCPtr, horizontalDistance);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHorizontalDirection() {
    double ret = BrimetoSurveyCalculationPINVOKE.ReducedMeasurementProxy_getHorizontalDirection(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHorizontalDirection(double horizontalDirection) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementProxy_setHorizontalDirection(swigCPtr, horizontalDirection);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHeightDifference() {
    double ret = BrimetoSurveyCalculationPINVOKE.ReducedMeasurementProxy_getHeightDifference(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHeightDifference(double heightDifference) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementProxy_setHeightDifference(swigCPtr, heightDifference);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
