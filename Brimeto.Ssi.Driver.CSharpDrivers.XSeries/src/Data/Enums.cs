namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Error types the instrument lists at /errors, sent as names.
  /// </summary>
  internal enum ErrorType
  {
    UnknownError,
    LevelingError,
    LevelingOutOfRange,
    FieldCalibrationError,
    NoDistance,
    ScanningError,
    MozaicError,
    InstrumentMovedDuringScan,
    InstrumentMovedDuringImage,
    FileError,
    MozaicDarkEnvironmentError,
    BatteryLow,
    SDCardMissing,
    SDCardNotSupported,
    SDCardReadOnly,
    SDCardFull,
    InternalCommunicationError,
    InstrumentInitializationError
  }

  /// <summary>
  /// Kind of an instrument task, sent as name.
  /// </summary>
  internal enum TaskType
  {
    unknown,
    scan,
    image,
    measurement,
    leveling,
    calibration,
    diagnostic,
    calibrationReport,
    storageAction
  }

  /// <summary>
  /// State of an instrument task, sent as name.
  /// </summary>
  internal enum InternalState
  {
    unknown,
    running,
    paused,
    done
  }

  /// <summary>
  /// Colour capture of a scan; OFF and HDR are other names of disabled and highQuality.
  /// </summary>
  internal enum ColorMode
  {
    unknown,
    disabled,
    normalQuality,
    highQuality,
    OFF = disabled,
    HDR = highQuality
  }

  /// <summary>
  /// White balance of the colour camera: modes 1 to 3 are outdoor, the others indoor.
  /// </summary>
  internal enum WhiteBalanceMode
  {
    unknown,
    mode_1,
    mode_2,
    mode_3,
    mode_4,
    mode_5
  }

  internal enum ColorAutoExpoMode
  {
    unknown,
    off,
    outdoor,
    indoor
  }

  internal enum ScanMode
  {
    unknown,
    STD_L1
  }

  internal enum LevelingMethod
  {
    unknown,
    coarse
  }

  internal enum LevelingStatus
  {
    unknown,
    none,
    ok,
    warning,
    error
  }

  /// <summary>
  /// On/off state of a switch of the instrument.
  /// </summary>
  internal enum Status
  {
    unknown,
    off,
    on
  }

  internal enum WifiBand
  {
    unknwon,
    both,
    only_2_4_GHz,
    only_5_GHz,
    GHz_24
  }

  internal enum SecurityMode
  {
    unknown,
    open,
    wpa2_psk
  }

  internal enum FileSystem
  {
    unknown,
    undefined,
    notSupported,
    exfat
  }

  internal enum StorageRequestType
  {
    unknown,
    format
  }

  internal enum MotionType
  {
    unknown,
    speed
  }
}
