/*
 * Wraps a native station-setup solver built from a StationProxy and three flags. The Set methods
 * hand a-priori settings, a known station coordinate, transformation points and a height weight
 * distance to that same native object. CalculateStationing returns the StationingResultProxy that
 * BrimetoSurveyStationCalculationProxy is constructed from, and residuals and
 * neighbourhood-adjusted coordinates are read from the same object. Every result is a new
 * caller-owned proxy, and native failures are rethrown as managed exceptions after each call.
 */
using System;
using System.Runtime.InteropServices;

internal
class BrimetoSurveyStationSetupProxy : IDisposable {
  /// <summary>
  /// Native solver handle shared by all the methods below.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The public constructor sets this true; the internal one takes the caller's choice.
  /// </summary>
  protected bool swigCMemOwn;

  internal BrimetoSurveyStationSetupProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other proxies pass this solver to native code; null maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(BrimetoSurveyStationSetupProxy obj) {
      if (obj != null)
          return obj.swigCPtr;
      else
          return new HandleRef(null, IntPtr.Zero);
  }

  ~BrimetoSurveyStationSetupProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes only when owned, then zeroes the handle so later Dispose calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_BrimetoSurveyStationSetupProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Prepares the library search path before the first native call of this type.
  /// </summary>
  static BrimetoSurveyStationSetupProxy() {
      Brimeto.SOLVOFEN.SurveyCalculation.Core.DependencyManager.CheckAndSetDllSearchPath();
  }

  /// <summary>
  /// fixScale, doPlane and doHeight are passed straight through with the station's handle.
  /// </summary>
  public BrimetoSurveyStationSetupProxy(StationProxy station, bool fixScale, bool doPlane, bool doHeight) : this(BrimetoSurveyCalculationPINVOKE.new_BrimetoSurveyStationSetupProxy(StationProxy.getCPtr(station), fixScale, doPlane, doHeight), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAPrioriSettings(APrioriSettingsProxy aPrioriSettings) {
    BrimetoSurveyCalculationPINVOKE.BrimetoSurveyStationSetupProxy_SetAPrioriSettings(swigCPtr, APrioriSettingsProxy.getCPtr(aPrioriSettings));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetKnownStation(CoordinateProxy stationCoordinate) {
    BrimetoSurveyCalculationPINVOKE.BrimetoSurveyStationSetupProxy_SetKnownStation(swigCPtr, CoordinateProxy.getCPtr(stationCoordinate));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the vector's handle is passed; this call does not dispose the managed
  /// transformationPoints wrapper.
  /// </summary>
  public void SetTransformationPoints(TransformationPointVector transformationPoints) {
    BrimetoSurveyCalculationPINVOKE.BrimetoSurveyStationSetupProxy_SetTransformationPoints(swigCPtr, TransformationPointVector.getCPtr(transformationPoints));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards heightWeightDistance unchanged to the native solver.
  /// </summary>
  public void setHeightWeightDistance(double heightWeightDistance) {
    BrimetoSurveyCalculationPINVOKE.BrimetoSurveyStationSetupProxy_setHeightWeightDistance(swigCPtr, heightWeightDistance);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public StationingResultProxy CalculateStationing() {
    // The result is a new owned proxy; pass it with the station to
    // BrimetoSurveyStationCalculationProxy.
    StationingResultProxy ret = new StationingResultProxy(BrimetoSurveyCalculationPINVOKE.BrimetoSurveyStationSetupProxy_CalculateStationing(swigCPtr), true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ReducedMeasurementResidualVector GetTransformationPointResiduals() {
    // Each call wraps a newly returned vector that the caller must dispose.
    ReducedMeasurementResidualVector ret = new ReducedMeasurementResidualVector(BrimetoSurveyCalculationPINVOKE.BrimetoSurveyStationSetupProxy_GetTransformationPointResiduals(swigCPtr), true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CoordinateResidualVector GetCoordinateResiduals() {
    CoordinateResidualVector ret = new CoordinateResidualVector(BrimetoSurveyCalculationPINVOKE.BrimetoSurveyStationSetupProxy_GetCoordinateResiduals(swigCPtr), true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// weightExponent is forwarded unchanged; the input coordinate goes by handle and a new
  /// caller-owned coordinate is returned.
  /// </summary>
  public CoordinateProxy AddNeighborHoodAdjustment(CoordinateProxy coordinate, double weightExponent) {
    CoordinateProxy ret = new CoordinateProxy(BrimetoSurveyCalculationPINVOKE.BrimetoSurveyStationSetupProxy_AddNeighborHoodAdjustment(swigCPtr, CoordinateProxy.getCPtr(coordinate), weightExponent), true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
