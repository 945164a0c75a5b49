/*
 * Wraps a native residual record holding three doubles: the horizontal distance, horizontal
 * direction and height difference residuals. Each is read and written through a native entry
 * point, followed by a pending-exception check. The vector type in this namespace hands out
 * instances of this wrapper: owning ones from getitemcopy and non-owning ones from getitem. It
 * also takes their handles when it stores elements.
 */
namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
using System;
using System.Runtime.InteropServices;

internal class ReducedMeasurementResidualProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for wrappers that must delete their native object, such as those from the public
  /// constructor or from the vector's getitemcopy.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, as the vector's getitem passes, Dispose drops the handle but leaves the
  /// native object alive.
  /// </summary>
  internal ReducedMeasurementResidualProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
 	
  /// <summary>
  /// A null wrapper maps to a zero handle, which is what the vector's Add, Insert and setitem pass
  /// on for a null element.
  /// </summary>
  internal static HandleRef getCPtr(ReducedMeasurementResidualProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ReducedMeasurementResidualProxy() {
    Dispose();
  }

  /// <summary>
  /// Clears ownership before the native delete and zeroes the handle afterwards, so a second call,
  /// including one from the finalizer, does nothing. SuppressFinalize stops the finalizer from
  /// running Dispose again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_ReducedMeasurementResidualProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native record and owns it. A pending native error is thrown only after the
  /// wrapper exists.
  /// </summary>
  public ReducedMeasurementResidualProxy() : this(BrimetoSurveyCalculationPINVOKE.new_ReducedMeasurementResidualProxy(), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHorizontalDistanceResidual() {
    // Reads the residual from the native record; the pending check turns a native failure into an
    // exception instead of returning ret.
    double ret = BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualProxy_getHorizontalDistanceResidual(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHorizontalDistanceResidual(double horizontalDistanceResidual) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualProxy_setHorizontalDistanceResidual(swigCPtr, horizontalDistanceResidual);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHorizontalDirectionResidual() {
    double ret = BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualProxy_getHorizontalDirectionResidual(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHorizontalDirectionResidual(double horizontalDirectionResidual) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualProxy_setHorizontalDirectionResidual(swigCPtr, horizontalDirectionResidual);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHeightDifferenceResidual() {
    double ret = BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualProxy_getHeightDifferenceResidual(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHeightDifferenceResidual(double heightDifferenceResidual) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualProxy_setHeightDifferenceResidual(swigCPtr, heightDifferenceResidual);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
