/*
 * Wraps a native measurement-reduction object created from a station height and an earth radius.
 * The Set methods and DoPointReduction all act on that one native object held in swigCPtr.
 * DoPointReduction returns a new caller-owned ReducedMeasurementProxy, the type that
 * BrimetoSurveyStationCalculationProxy.CalculateNewPoint accepts. Lifetime, ownership and the
 * pending-exception check follow the same pattern as the collimation-error proxy.
 */
using System;
using System.Runtime.InteropServices;

internal
class BrimetoSurveyMeasurementReductionProxy : IDisposable {
  /// <summary>
  /// Pointer to the native reducer; zeroed by Dispose, after which methods pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared in Dispose before deletion so the native object is freed at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal BrimetoSurveyMeasurementReductionProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BrimetoSurveyMeasurementReductionProxy obj) {
      if (obj != null)
          return obj.swigCPtr;
      else
          return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Finalizer fallback when Dispose was never called; it deletes only if this wrapper still owns
  /// the object.
  /// </summary>
  ~BrimetoSurveyMeasurementReductionProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_BrimetoSurveyMeasurementReductionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Search-path setup runs before the constructor's native call below.
  /// </summary>
  static BrimetoSurveyMeasurementReductionProxy() {
      Brimeto.SOLVOFEN.SurveyCalculation.Core.DependencyManager.CheckAndSetDllSearchPath();
  }

  /// <summary>
  /// Both values go straight to the native constructor; a native failure surfaces through the
  /// pending-exception check.
  /// </summary>
  public BrimetoSurveyMeasurementReductionProxy(double stationHeight, double earthRadius) : this(BrimetoSurveyCalculationPINVOKE.new_BrimetoSurveyMeasurementReductionProxy(stationHeight, earthRadius), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes only the handle of edmCorrection; a null argument arrives as a null pointer.
  /// </summary>
  public void SetEDMCalibrationReduction(EDMCorrectionProxy edmCorrection) {
    BrimetoSurveyCalculationPINVOKE.BrimetoSurveyMeasurementReductionProxy_SetEDMCalibrationReduction(swigCPtr, EDMCorrectionProxy.getCPtr(edmCorrection));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// refractionCoeffizient is forwarded unchanged.
  /// </summary>
  public void SetEarthCurvatureReduction(double refractionCoeffizient) {
    BrimetoSurveyCalculationPINVOKE.BrimetoSurveyMeasurementReductionProxy_SetEarthCurvatureReduction(swigCPtr, refractionCoeffizient);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetHeightReduction(double meanHeight) {
    BrimetoSurveyCalculationPINVOKE.BrimetoSurveyMeasurementReductionProxy_SetHeightReduction(swigCPtr, meanHeight);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Scale and mean easting are forwarded together in one native call.
  /// </summary>
  public void SetProjectionReduction(double scale, double meanEasting) {
    BrimetoSurveyCalculationPINVOKE.BrimetoSurveyMeasurementReductionProxy_SetProjectionReduction(swigCPtr, scale, meanEasting);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes the same PPMCorrectionProxy type that
  /// BrimetoSurveyWeatherCorrectionProxy.calculateWeatherCorrection accepts.
  /// </summary>
  public void SetWeatherReduction(PPMCorrectionProxy ppmCorrection) {
    BrimetoSurveyCalculationPINVOKE.BrimetoSurveyMeasurementReductionProxy_SetWeatherReduction(swigCPtr, PPMCorrectionProxy.getCPtr(ppmCorrection));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetNetworkScaleReduction(double scale) {
    BrimetoSurveyCalculationPINVOKE.BrimetoSurveyMeasurementReductionProxy_SetNetworkScaleReduction(swigCPtr, scale);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public ReducedMeasurementProxy DoPointReduction(RawMeasurementProxy rawMeasurement) {
    // The reduced measurement is owned by the caller and freed when it is disposed.
    ReducedMeasurementProxy ret = new ReducedMeasurementProxy(BrimetoSurveyCalculationPINVOKE.BrimetoSurveyMeasurementReductionProxy_DoPointReduction(swigCPtr, RawMeasurementProxy.getCPtr(rawMeasurement)), true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
