/*
 * Wraps a native calculator for a set-up station. It is built from a StationProxy and the
 * StationingResultProxy that BrimetoSurveyStationSetupProxy.CalculateStationing returns. It turns
 * reduced measurements into new coordinates, computes turn-to positions toward a coordinate, and
 * gives plane and volume error estimates. Object results are new caller-owned proxies, while the
 * plane error is a plain double; disposal and error propagation match the other proxies.
 */
using System;
using System.Runtime.InteropServices;

internal
class BrimetoSurveyStationCalculationProxy : IDisposable {
  /// <summary>
  /// Handle to the native calculator; every method below passes it as the first argument.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BrimetoSurveyStationCalculationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BrimetoSurveyStationCalculationProxy obj) {
      if (obj != null)
          return obj.swigCPtr;
      else
          return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Frees the native calculator if it is still owned when the wrapper is collected undisposed.
  /// </summary>
  ~BrimetoSurveyStationCalculationProxy() {
    Dispose();
  }

  /// <summary>
  /// Calls after the first do nothing, since the handle is already zero.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_BrimetoSurveyStationCalculationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Sets the library search path once, before the constructor below first calls into native code.
  /// </summary>
  static BrimetoSurveyStationCalculationProxy() {
      Brimeto.SOLVOFEN.SurveyCalculation.Core.DependencyManager.CheckAndSetDllSearchPath();
  }

  /// <summary>
  /// Only the handles of station and stationingResult are passed; a null argument arrives as a null
  /// pointer.
  /// </summary>
  public BrimetoSurveyStationCalculationProxy(StationProxy station, StationingResultProxy stationingResult) : this(BrimetoSurveyCalculationPINVOKE.new_BrimetoSurveyStationCalculationProxy(StationProxy.getCPtr(station), StationingResultProxy.getCPtr(stationingResult)), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// face and targetHeight go to the native side unchanged; the returned spherical coordinate is
  /// owned by the caller.
  /// </summary>
  public SphericalCoordinateProxy CalculateTurnToPosition(CoordinateProxy coordinate, int face, double targetHeight) {
    SphericalCoordinateProxy ret = new SphericalCoordinateProxy(BrimetoSurveyCalculationPINVOKE.BrimetoSurveyStationCalculationProxy_CalculateTurnToPosition(swigCPtr, CoordinateProxy.getCPtr(coordinate), face, targetHeight), true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the ReducedMeasurementProxy returned by
  /// BrimetoSurveyMeasurementReductionProxy.DoPointReduction.
  /// </summary>
  public CoordinateProxy CalculateNewPoint(ReducedMeasurementProxy reducedMeasurement) {
    CoordinateProxy ret = new CoordinateProxy(BrimetoSurveyCalculationPINVOKE.BrimetoSurveyStationCalculationProxy_CalculateNewPoint(swigCPtr, ReducedMeasurementProxy.getCPtr(reducedMeasurement)), true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double CalculatePlaneError(double horizontalDistance, double standardDeviationHorizontalDistance, double standardDeviationHorizontalAngle) {
    // Returned by value, so there is no native object to dispose.
    double ret = BrimetoSurveyCalculationPINVOKE.BrimetoSurveyStationCalculationProxy_CalculatePlaneError(swigCPtr, horizontalDistance, standardDeviationHorizontalDistance, standardDeviationHorizontalAngle);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CoordinateProxy CalculateVolumeError(double horizontalDistance, double verticalAngle, double standardDeviationHorizontalDistance, double standardDeviationHorizontalAngle, double standardDeviationVerticalAngle) {
    // The volume error comes back as a CoordinateProxy the caller must dispose.
    CoordinateProxy ret = new CoordinateProxy(BrimetoSurveyCalculationPINVOKE.BrimetoSurveyStationCalculationProxy_CalculateVolumeError(swigCPtr, horizontalDistance, verticalAngle, standardDeviationHorizontalDistance, standardDeviationHorizontalAngle, standardDeviationVerticalAngle), true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
