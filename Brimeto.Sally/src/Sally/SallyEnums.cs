/*
 * Defines byte identifiers for device types and for the interfaces they expose. The two enums are
 * numbered independently, though both use 3 for Pcs and 255 for Supervisor.
 */
namespace Brimeto.Sally.Sally
{
  /// <summary>
  /// Values are sparse, from 3 to 255. Supervisor = 255 is byte.MaxValue, so no device type can be
  /// numbered above it.
  /// </summary>
  public enum DeviceType : byte
  {
    Pcs = 3,
    Edm = 5,
    InstrumentManager = 16,
    Tilt = 17,
    Deflection = 18,
    DeflectionLoader = 19,
    DiagnosticManager = 20,
    Tracker = 21,
    TrackerLoader = 22,
    Ccb_Camera = 23,
    Plummet_Camera = 24,
    ImDebugImpl = 25,
    CoordTransformImpl = 26,
    Test = 100,
    Supervisor = 255,
  }

  /// <summary>
  /// Each interface has a distinct byte value. Most lie between 1 and 54, with Battery at 96 and a
  /// block from 248 up to Supervisor at 255, the highest value a byte holds.
  /// </summary>
  public enum InterfaceId : byte
  {
    XnpInternal = 1,
    DeviceCommon = 2,
    Pcs = 3,
    Tilt = 4,
    Tracker = 5,
    DataTransfer = 8,
    Edm = 11,
    AngleTest = 12,
    InstrumentManager = 14,
    PcsTest = 15,
    FileTransfer = 16,
    Deflection = 17,
    DeflectionTest = 18,
    Stm32 = 19,
    ServoTest = 20,
    EdmTest = 21,
    ServoFocus = 22,
    Serial = 23,
    OneWireManagement = 24,
    Variables = 25,
    DiagnosticManager = 26,
    CameraS = 27,
    CommonDiagnostics = 32,
    Bf52 = 33,
    TrackerTest = 34,
    GenericFirmwareUpdate = 35,
    PcsService = 36,
    ImDebug = 37,
    CoordTransform = 38,
    CameraSTest = 39,
    CtcPcaTest = 40,
    DeflectionService = 41,
    GenericDevice = 42,
    TallevikTest = 43,
    EdmService = 44,
    TrackerService = 45,
    Mx35Service = 46,
    Mx35Test = 47,
    InstrumentManagerService = 48,
    Panorama = 49,
    Mx35 = 50,
    CameraDeveloper = 51,
    ServoFocusService = 52,
    CameraSInternal = 53,
    CameraUserCalibration = 54,
    Battery = 96,
    SupervisorManagement = 248,
    BurstTest = 250,
    CmdMgr = 251,
    InstrumentConnect = 252,
    WirelessNetworking = 253,
    SupervisorDiagnostic = 254,
    Supervisor = 255,
  }
}
