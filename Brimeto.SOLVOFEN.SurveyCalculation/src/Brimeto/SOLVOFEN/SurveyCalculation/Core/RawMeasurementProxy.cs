/*
 * Wraps a native raw-measurement object behind a managed handle and extends the
 * spherical-coordinate wrapper with six double values, each read and written through a get/set
 * pair. Every accessor passes the stored handle to a native entry point and then rethrows any
 * exception that the native side left pending. The constructor gives the base class the upcast
 * pointer and keeps the original pointer here. Dispose, whether called directly or from the
 * finalizer, deletes the native object only when this wrapper owns it.
 */
namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
using System;
using System.Runtime.InteropServices;

internal class RawMeasurementProxy : SphericalCoordinateProxy {
  /// <summary>
  /// Pointer to the native object as this type, held in a HandleRef so the wrapper stays reachable
  /// while a native call is using it; it is zeroed once disposed.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the native upcast function, while this class keeps
  /// the unconverted one. cMemoryOwn goes to the base and decides whether Dispose deletes the
  /// native object.
  /// </summary>
  internal RawMeasurementProxy(System.IntPtr cPtr, bool cMemoryOwn) : base(BrimetoSurveyCalculationPINVOKE.RawMeasurementProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
 	
  /// <summary>
  /// Returns a zero handle for null, so callers can pass an absent object to native code without
  /// checking for null first.
  /// </summary>
  internal static HandleRef getCPtr(RawMeasurementProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Calls Dispose when the caller never did, so an owned native object is still freed when the
  /// wrapper is collected.
  /// </summary>
  ~RawMeasurementProxy() {
    Dispose();
  }

  /// <summary>
  /// The inherited ownership flag is cleared before deletion, so base.Dispose afterwards sees false
  /// and does not delete the same object again. A repeated call finds a zero handle and goes
  /// straight to the base.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_RawMeasurementProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once disposed, the finalizer has nothing left to do, so it is suppressed to avoid a second
      // pass.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  /// <summary>
  /// Runs once, before the first instance or static member is used, so the library search path is
  /// set before any native call made through this type.
  /// </summary>
  static RawMeasurementProxy() {
    DependencyManager.CheckAndSetDllSearchPath();
  }

  public RawMeasurementProxy() : this(BrimetoSurveyCalculationPINVOKE.new_RawMeasurementProxy(), true) {
    // A failure recorded by the native constructor is rethrown here as a managed exception, after
    // the wrapper has already been built around the returned pointer.
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getLongitudinal() {
    // Reads the native value. The pending check that follows turns a native error into a thrown
    // exception instead of returning ret, and every accessor below uses the same pattern.
    double ret = BrimetoSurveyCalculationPINVOKE.RawMeasurementProxy_getLongitudinal(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setLongitudinal(double longitudinal) {
    BrimetoSurveyCalculationPINVOKE.RawMeasurementProxy_setLongitudinal(swigCPtr, longitudinal);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getTransverse() {
    double ret = BrimetoSurveyCalculationPINVOKE.RawMeasurementProxy_getTransverse(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setTransverse(double transverse) {
    BrimetoSurveyCalculationPINVOKE.RawMeasurementProxy_setTransverse(swigCPtr, transverse);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHeight() {
    double ret = BrimetoSurveyCalculationPINVOKE.RawMeasurementProxy_getHeight(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHeight(double height) {
    BrimetoSurveyCalculationPINVOKE.RawMeasurementProxy_setHeight(swigCPtr, height);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getPrismConstant() {
    double ret = BrimetoSurveyCalculationPINVOKE.RawMeasurementProxy_getPrismConstant(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setPrismConstant(double prismConstant) {
    BrimetoSurveyCalculationPINVOKE.RawMeasurementProxy_setPrismConstant(swigCPtr, prismConstant);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getTemperature() {
    double ret = BrimetoSurveyCalculationPINVOKE.RawMeasurementProxy_getTemperature(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setTemperature(double temperature) {
    BrimetoSurveyCalculationPINVOKE.RawMeasurementProxy_setTemperature(swigCPtr, temperature);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getPressure() {
    double ret = BrimetoSurveyCalculationPINVOKE.RawMeasurementProxy_getPressure(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setPressure(double pressure) {
    BrimetoSurveyCalculationPINVOKE.RawMeasurementProxy_setPressure(swigCPtr, pressure);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
