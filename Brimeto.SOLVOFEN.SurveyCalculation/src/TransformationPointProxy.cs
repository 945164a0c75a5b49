/*
 * Wraps a native transformation point, a DimensionedCoordinateWithUseProxy extended with a
 * horizontal distance, a horizontal direction and a height difference, each read and written as a
 * double through native calls. Construction upcasts the pointer for the base and keeps the
 * original for this level's calls. Disposal deletes the native object at this level when the
 * wrapper owns it, then hands on to the base, whose handle was built from the upcast pointer.
 */
using System;

internal class TransformationPointProxy : DimensionedCoordinateWithUseProxy {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the base and the original stays here. The base's native calls and
  /// this class's native calls therefore each receive the pointer they expect.
  /// </summary>
  internal TransformationPointProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoSurveyCalculationPINVOKE.TransformationPointProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Native functions that take a transformation point receive this handle, not the base's, because
  /// only this one holds the original pointer.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TransformationPointProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~TransformationPointProxy() {
    Dispose();
  }

  /// <summary>
  /// The inherited ownership flag is cleared here before the delete, so when base.Dispose runs
  /// afterwards it finds the flag false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_TransformationPointProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

static TransformationPointProxy() { Brimeto.SOLVOFEN.SurveyCalculation.Core.DependencyManager.CheckAndSetDllSearchPath(); }
/// <summary>
/// The new native point is owned by this wrapper. If its construction recorded an exception, the
/// exception is thrown here and finalization later disposes the wrapper.
/// </summary>
public TransformationPointProxy() : this(BrimetoSurveyCalculationPINVOKE.new_TransformationPointProxy(), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHorizontalDistance() {
    // No unit conversion or validation happens here, and the value from the native getter is
    // returned as is.
    double ret = BrimetoSurveyCalculationPINVOKE.TransformationPointProxy_getHorizontalDistance(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHorizontalDistance(double horizontalDistance) {
    BrimetoSurveyCalculationPINVOKE.TransformationPointProxy_setHorizontalDistance(swigCPtr, horizontalDistance);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHorizontalDirection() {
    double ret = BrimetoSurveyCalculationPINVOKE.TransformationPointProxy_getHorizontalDirection(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHorizontalDirection(double horizontalDirection) {
    BrimetoSurveyCalculationPINVOKE.TransformationPointProxy_setHorizontalDirection(swigCPtr, horizontalDirection);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHeightDifference() {
    double ret = BrimetoSurveyCalculationPINVOKE.TransformationPointProxy_getHeightDifference(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHeightDifference(double heightDifference) {
    BrimetoSurveyCalculationPINVOKE.TransformationPointProxy_setHeightDifference(swigCPtr, heightDifference);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

}
