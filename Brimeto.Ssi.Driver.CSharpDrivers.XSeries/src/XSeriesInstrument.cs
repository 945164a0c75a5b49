/*
 * Wraps a web-service client for an XSeries scanner and keeps a local cache of its scan, imaging
 * and calibration settings. Setters change the cached fields and then call ApplyScanConfiguration.
 * That method rebuilds a full configuration from every cached field and pushes it. Readers refresh
 * the cache from the device first. Status-based getters read the snapshot stored by
 * UpdateStatusInfo, so they return defaults until it succeeds. A flag plus an AutoResetEvent lets
 * callers claim the instrument, and Measure polls the device once a second until a newer
 * measurement appears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Ssi.Connection;
using Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Calibration;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries {
  internal class XSeriesInstrument {
    /// <summary>
    /// Substituted by ApplyScanConfiguration whenever the project name is null or empty.
    /// </summary>
    private static readonly string DefaultProjectName = "ScanData";

    /// <summary>
    /// Every device call goes through this client.
    /// </summary>
    private readonly XSeriesWebServiceConsumer _webServiceConsumer;
    /// <summary>
    /// Filled lazily by InitHardwareInfo and cleared by Cleanup.
    /// </summary>
    private HardwareInfo _hardwareInfo;
    /// <summary>
    /// Snapshot written only by a successful UpdateStatusInfo; battery, storage, tilt, wifi and
    /// movement getters read it.
    /// </summary>
    private StatusInfo _statusInfo;
    /// <summary>
    /// Set by UpdateCurrentTask; suspend, resume and stop do nothing while it is null.
    /// </summary>
    private TaskInfo _currentTask;

    private List<ScanModesInfo> _scanModes;
    /// <summary>
    /// Claim flag for the instrument. InstrumentIsBusy sets it, ReleaseInstrumentBusy clears it,
    /// and CheckInstrumentBusyState reads it while signalling _busyActive.
    /// </summary>
    private bool _busyInstrument;
    private readonly AutoResetEvent _busyActive = new AutoResetEvent(false);
    private bool _autoExposure = true;
    private WhiteBalanceMode _whiteBalance = WhiteBalanceMode.mode_1;
    private NumberOfMosaicImages _numberOfImages;
    private ScanMode _scanMode = ScanMode.STD_L1;
    private bool _doPanorama;
    private bool _hdr;

    private readonly XSeriesCapabilities _capabilities = new XSeriesCapabilities();
    private readonly Action<string, string, object[]> _debugLog;
    private string _projectName = DefaultProjectName;

    private bool _distanceCalibration = true;
    private bool _angularCalibration = true;
    private bool _measureTilt = true;

    /// <summary>
    /// Set from another caller through CancelMeasurement; Measure clears it when it starts.
    /// </summary>
    private bool _cancelMeasurement;
    private readonly InstrumentLimits _instrumentLimits;

    public XSeriesInstrument(Action<string, string, object[]> debugLog) {
      _debugLog = debugLog;
      _webServiceConsumer = new XSeriesWebServiceConsumer(debugLog);
      // Vertical-angle limits used by TurnTo to clamp targets: the F1 pair applies when va is
      // below Math.PI and the F2 pair otherwise.
      _instrumentLimits.PositionLimitVerticalAngleF1Min = 0.0012;
      _instrumentLimits.PositionLimitVerticalAngleF1Max = 3.1415366535897933;
      _instrumentLimits.PositionLimitVerticalAngleF2Min = 3.141648653589793;
      _instrumentLimits.PositionLimitVerticalAngleF2Max = 6.281985307179586;
    }

    internal void InitCapabilities() {
      // Reads the hardware info directly without caching it, so _hardwareInfo stays unset.
      var version = _webServiceConsumer.GetHardwareInfo().PackageVersion;
      _capabilities.InstrumentVersion = version;
    }

    /// <summary>
    /// Restores the cached settings to defaults. The project name becomes empty rather than the
    /// default name, and ApplyScanConfiguration later replaces the empty name with the default.
    /// </summary>
    public void Cleanup() {
      _hardwareInfo = null;
      _statusInfo = null;
      _currentTask = null;
      _scanModes = null;
      _busyInstrument = false;
      _autoExposure = true;
      _whiteBalance = WhiteBalanceMode.mode_1;
      _numberOfImages = NumberOfMosaicImages._6Pos_15Pics;
      _hdr = false;
      _measureTilt = true;
      _scanMode = ScanMode.STD_L1;
      _doPanorama = false;
      _projectName = "";
      _cancelMeasurement = false;
      _angularCalibration = true;
      _distanceCalibration = true;
    }

    public void SetLinkLayer(string host, int port) {
      _webServiceConsumer.SetLinkLayer(host, port);
    }

    /// <summary>
    /// Returns true when already claimed. With setInstrumentBusy true and no current claim, it sets
    /// the flag, returns false so the caller owns the claim, and first blocks up to 1000 ms or
    /// until CheckInstrumentBusyState signals the event.
    /// </summary>
    public bool InstrumentIsBusy(bool setInstrumentBusy = false) {
      if (_busyInstrument) return true;
      if (setInstrumentBusy) {
        _busyActive.Reset();
        _busyInstrument = true;
        _busyActive.WaitOne(1000);
      }
      return false;
    }

    public void ReleaseInstrumentBusy() {
      _busyInstrument = false;
    }

    /// <summary>
    /// Signals the event so that a caller waiting in InstrumentIsBusy stops waiting early.
    /// </summary>
    public bool CheckInstrumentBusyState() {
      _busyActive.Set();
      return _busyInstrument;
    }

    private void InitScanModes() {
      // Fetched once, then cached; a null result is fetched again on the next call.
      _scanModes = _scanModes ?? _webServiceConsumer.GetScanModes();
    }

    public List<ScanModesInfo> GetScanModes() {
      InitScanModes();
      return _scanModes;
    }

    /// <summary>
    /// Order matters: device calibration flags are pulled first so the pushed configuration keeps
    /// them, the new scan settings are stored, and only this path also creates or looks up the
    /// project before the scan starts.
    /// </summary>
    public void StartScan(ScanMode scanMode, bool doPanorama, string projectName) {
      UpdateCalibrationSetting();
      SetScanSetting(scanMode, doPanorama, projectName);
      var scanConfiguration = ApplyScanConfiguration(true);
      // Start scan
      _webServiceConsumer.StartScan(scanConfiguration);
    }

    public void SetScanSetting(ScanMode scanMode, bool doPanorama, string projectName) {
      _scanMode = scanMode;
      _doPanorama = doPanorama;
      _projectName = projectName;
    }

    private ScanConfigurationInfo CreateScanConfiguration() {
      // Without auto exposure, the mode stays off. With it, white balance modes 1 to 3 pick
      // outdoor and every other mode picks indoor.
      var colorAutoExposureMode = ColorAutoExpoMode.off;
      if (_autoExposure) {
        switch (_whiteBalance) {
        case WhiteBalanceMode.mode_1:
        case WhiteBalanceMode.mode_2:
        case WhiteBalanceMode.mode_3:
          colorAutoExposureMode = ColorAutoExpoMode.outdoor;
          break;
        default:
          colorAutoExposureMode = ColorAutoExpoMode.indoor;
          break;
        }
      }
      int nbPosition;
      // Maps the mosaic choice to a position count, for example _8_Pos_20Pics gives 8. Any other
      // enum value throws.
      switch (_numberOfImages) {
      case NumberOfMosaicImages._8_Pos_20Pics:
        nbPosition = 8;
        break;
      case NumberOfMosaicImages._12_Pos_30Pics:
        nbPosition = 12;
        break;
      case NumberOfMosaicImages._6Pos_15Pics:
        nbPosition = 6;
        break;
      default:
        throw new ArgumentOutOfRangeException();
      }

      // Fixed values passed with every configuration; nothing in this class changes them.
      var focusPointRange = 200000;
      var levelingMethod = LevelingMethod.coarse;

      return XSeriesWebServiceConsumer.CreateScanConfigurationInfo(_scanMode,
                                                                   _doPanorama,
                                                                   _measureTilt,
                                                                   _angularCalibration,
                                                                   _distanceCalibration,
                                                                   colorAutoExposureMode,
                                                                   _whiteBalance,
                                                                   nbPosition,
                                                                   focusPointRange,
                                                                   _projectName,
                                                                   levelingMethod,
                                                                   _hdr);
    }

    /// <summary>
    /// Removes every character that is not a word character, whitespace or one of the listed
    /// punctuation marks, so "Site/A#2" becomes "SiteA2". A regex timeout after 1.5 seconds yields
    /// an empty string, and Regex.Replace throws on null input.
    /// </summary>
    private static string CleanInput(string strIn) {
      try {
        return Regex.Replace(strIn, @"[^\w\s\.,;_\-!\$§%&\(\){}\[\]]", "", RegexOptions.None, TimeSpan.FromSeconds(1.5));
      }
      catch (RegexMatchTimeoutException) {
        return String.Empty;
      }
    }

    public ScanConfigurationInfo ApplyScanConfiguration(bool includeProjectCreation = false) {
      // An empty name, for example after Cleanup, falls back to the default name before the
      // configuration is built.
      if (string.IsNullOrEmpty(_projectName)) _projectName = DefaultProjectName;

      var scanConfiguration = CreateScanConfiguration();

      _webServiceConsumer.SetScanConfigurationInfo(scanConfiguration);

      // The project has to be created prior to the first scan
      if (Capabilities.IsProjectStructureSupported & includeProjectCreation) {
        CreateProjectIfNeed(scanConfiguration);
      }

      return scanConfiguration;
    }

    public void GetCalibrationSetting(out bool measureTilt, out bool angularCalibration, out bool distanceCalibration) {
      measureTilt = _measureTilt;
      angularCalibration = _angularCalibration;
      distanceCalibration = _distanceCalibration;
    }

    private void CreateProjectIfNeed(ScanConfigurationInfo scanConfigurationInfo) {
      // Looks the project up by name and UUID. A missing project is created, and its next scan id
      // starts at 1. An existing project supplies its own next scan id.
      var projectInfo = new ProjectInfo { ProjectName = scanConfigurationInfo.ProjectName, ProjectUUID = scanConfigurationInfo.ProjectUUID };          
      LastProjectName = projectInfo.ProjectName;
      var project = _webServiceConsumer.GetProject(projectInfo);
      if (project == null) {
        _webServiceConsumer.CreateNewProject(projectInfo);
        LastNextScanId = 1;
      }
      else {
        LastNextScanId = project.NextProjectScanID;
      }
    }

    public string LastProjectName { get; set; }

    public int LastNextScanId { get; set; }

    public void SuspendScan() {
      if (_currentTask != null) _webServiceConsumer.SuspendTask(_currentTask.Id);
    }

    public void ResumeScan() {
      if (_currentTask != null) _webServiceConsumer.ResumeTask(_currentTask.Id);
    }

    public void StopScan() {
      if (_currentTask != null) _webServiceConsumer.StopTask(_currentTask.Id);
    }

    /// <summary>
    /// The id parameter selects the task, so this does not read or change _currentTask.
    /// </summary>
    public ScanTaskInfo GetCurrentTask(int id) {
      return _webServiceConsumer.GetScanTask(id);
    }

    public void GetScanParameter(out string projectName, out bool doPanorama, out ScanMode scanMode, out int nextScanId) {
      var scanConfigurationInfo = _webServiceConsumer.GetScanConfigurationInfo();
      // Reads the device's configuration, not the cache. When it is null, the defaults are STD_L1,
      // an empty name and id 0. doPanorama comes out true in that case because a null ColorMode
      // differs from OFF.
      scanMode = scanConfigurationInfo?.ScanMode ?? ScanMode.STD_L1;
      doPanorama = scanConfigurationInfo?.ColorMode != ColorMode.OFF;
      projectName = scanConfigurationInfo?.ProjectName ?? "";
      nextScanId = scanConfigurationInfo?.NextProjectScanID ?? 0;
    }

    public TaskInfo UpdateCurrentTask() {
      _currentTask = _webServiceConsumer.GetCurrentTask();
      return _currentTask;
    }

    public Stream GetScanThumbnail(int id) {
      return _webServiceConsumer.GetScanThumbnail(id);
    }

    public Stream GetScanPreview(int id) {
      return _webServiceConsumer.GetScanPreview(id);
    }

    /// <summary>
    /// Stores the four imaging settings and pushes a full configuration immediately, without
    /// creating a project.
    /// </summary>
    public void SetImagingSettings(bool exposureMode, WhiteBalanceMode mode, NumberOfMosaicImages number, bool hdr) {
      _autoExposure = exposureMode;
      _whiteBalance = mode;
      _numberOfImages = number;
      _hdr = hdr;
      ApplyScanConfiguration();
    }

    public void GetImagingSettings(out bool exposureMode, out WhiteBalanceMode mode, out NumberOfMosaicImages number, out bool hdr) {
      exposureMode = _autoExposure;
      mode = _whiteBalance;
      number = _numberOfImages;
      hdr = _hdr;
    }

    public int GetCurrentPanoramaTime() {
      // The base value depends on the mosaic size and is tripled for HDR. For example, 8 positions
      // with HDR gives 90 * 3 = 270. An unknown mosaic value gives 0.
      var multiplier = _hdr ? 3 : 1;
      switch (_numberOfImages) {
      case NumberOfMosaicImages._6Pos_15Pics:
        return 60 * multiplier;
      case NumberOfMosaicImages._8_Pos_20Pics:
        return 90 * multiplier;
      case NumberOfMosaicImages._12_Pos_30Pics:
        return 120 * multiplier;
      default:
        return 0;
      }
    }

    public void UpdateCalibrationSetting() {
      // Copies the three calibration flags from the device into the cache. A null configuration
      // leaves the cached flags unchanged.
      var scanConfigurationInfo = _webServiceConsumer.GetScanConfigurationInfo();
      if (scanConfigurationInfo == null) return;
      _measureTilt = scanConfigurationInfo.AutoLeveling;
      _angularCalibration = scanConfigurationInfo.AutoAngularCalibration;
      _distanceCalibration = scanConfigurationInfo.AutoDistanceCalibration;
    }

    #region XSeries specific API (required by connection layer)

    public bool AngularCalibration {
      get {
        UpdateCalibrationSetting();
        return _angularCalibration;
      }
      // Refreshes all three flags first so the other two keep their device values. It then
      // overrides this one and pushes the whole configuration. The other two setters follow the
      // same pattern.
      set {
        UpdateCalibrationSetting();
        _angularCalibration = value;
        ApplyScanConfiguration();
      }
    }

    public bool DistanceCalibration {
      get {
        UpdateCalibrationSetting();
        return _distanceCalibration;
      }
      set {
        UpdateCalibrationSetting();
        _distanceCalibration = value;
        ApplyScanConfiguration();
      }
    }

    public bool MeasureTilt {
      get {
        UpdateCalibrationSetting();
        return _measureTilt;
      }
      set {
        UpdateCalibrationSetting();
        _measureTilt = value;
        ApplyScanConfiguration();
      }
    }

    public void UpdateVisionParameter() {
      var scanConfigurationInfo = _webServiceConsumer.GetScanConfigurationInfo();
      if (scanConfigurationInfo == null) return;

      // Any position count other than 8 or 12 falls back to the 6-position mosaic.
      _numberOfImages = NumberOfMosaicImages._6Pos_15Pics;
      switch (scanConfigurationInfo.ColorNbPosition) {
      case 8:
        _numberOfImages = NumberOfMosaicImages._8_Pos_20Pics;
        break;
      case 12:
        _numberOfImages = NumberOfMosaicImages._12_Pos_30Pics;
        break;
      }
      // Auto exposure counts as on for any mode except off, and HDR is on only when the colour
      // mode is exactly HDR.
      _autoExposure = scanConfigurationInfo.ColorAutoExpositionMode != ColorAutoExpoMode.off;
      _whiteBalance = scanConfigurationInfo.WhiteBalanceMode;
      _hdr = scanConfigurationInfo.ColorMode == ColorMode.HDR;
    }

    public Stream GetPanoramaThumbnail(int id, int i) {
      return _webServiceConsumer.GetPanoramaThumbnail(id, i);
    }


    #endregion


    #region specific to instrument

    public XSeriesCapabilities Capabilities { get { return _capabilities; } }

    public bool UpdateStatusInfo() {
      var statusInfo = _webServiceConsumer.GetStatusInfo();
      // A failed fetch returns false and keeps the previous snapshot.
      if (statusInfo == null) return false;
      _statusInfo = statusInfo;
      return true;
    }

    public int GetBatteryLevel() {
      // These getters return defaults such as 0, null, undefined or false while no snapshot
      // exists.
      return _statusInfo?.BatteryLevel ?? default(int);
    }

    public PositionInfo GetImuData() {
      return _statusInfo?.ImuData;
    }

    public int? GetTaskID() {
      return _statusInfo?.CurrentTaskID;
    }

    public ulong SdCardFreeSpace() {
      var storageInfo = _statusInfo?.StorageInfo;
      if (storageInfo == null) return 0;
      return (ulong)storageInfo.AvailableSize;
    }

    public ulong TotalSize() {
      var storageInfo = _statusInfo?.StorageInfo;
      if (storageInfo == null) return 0;
      return (ulong)storageInfo.TotalSize;
    }

    public FileSystem FileSystem() {
      return (_statusInfo?.StorageInfo?.Filesystem ?? Data.FileSystem.undefined);
    }

    public bool StorageIsPresent() {
      return _statusInfo?.StorageInfo?.IsPresent ?? false;
    }

    public bool StorageIsWritable() {
      // Unknown storage state counts as read-only, so the result is false.
      return !(_statusInfo?.StorageInfo?.IsReadOnly ?? true);
    }

    public bool InitHardwareInfo() {
      // Fetched only while the cache is empty. The getters below dereference _hardwareInfo after
      // this call.
      if (_hardwareInfo == null) _hardwareInfo = _webServiceConsumer.GetHardwareInfo();
      return _hardwareInfo != null;
    }

    public string GetFirmware() {
      InitHardwareInfo();
      return _hardwareInfo.PackageVersion.ToString();
    }

    public string GetInstrumentName() {
      InitHardwareInfo();
      return _hardwareInfo.InstrumentName;
    }

    public string GetSerialNumber() {
      InitHardwareInfo();
      return _hardwareInfo.InstrumentSerialNumber;
    }

    public DateTime GetWarrantyDate() {
      InitHardwareInfo();
      return DateTime.Now;
    }

    public double MaximumJoystickSpeed() {
      return 0.9424777960769379d;
    }

    public void StartJoystick(double speedHa, double speedVa) {
      // Each speed is scaled against the maximum and halved. A request equal to
      // MaximumJoystickSpeed() is sent as 0.5, and half of it is sent as 0.25.
      var speedHaServer = speedHa / MaximumJoystickSpeed() / 2d;
      var speedVaServer = speedVa / MaximumJoystickSpeed() / 2d;

      _webServiceConsumer.StartJoystick(speedHaServer, speedVaServer);
    }

    public void TurnTo(double ha, double va) {
      // Check angle against limits
      if (va < Math.PI) {
        if (va < _instrumentLimits.PositionLimitVerticalAngleF1Min) va = _instrumentLimits.PositionLimitVerticalAngleF1Min;
        if (va > _instrumentLimits.PositionLimitVerticalAngleF1Max) va = _instrumentLimits.PositionLimitVerticalAngleF1Max;
      }
      else {
        if (va < _instrumentLimits.PositionLimitVerticalAngleF2Min) va = _instrumentLimits.PositionLimitVerticalAngleF2Min;
        if (va > _instrumentLimits.PositionLimitVerticalAngleF2Max) va = _instrumentLimits.PositionLimitVerticalAngleF2Max;
      }

      // An active laser is switched off before the turn. Its earlier state is passed to the turn
      // request.
      var laserState = _webServiceConsumer.GetLaserActive();
      if (laserState) _webServiceConsumer.SetLaserActive(false);

      _webServiceConsumer.TurnTo(ha, va, laserState);
    }

    public void StopServo() {
      _webServiceConsumer.StopServo();
    }

    public void SetLaserActive(bool active) {
      _webServiceConsumer.SetLaserActive(active);
    }

    public bool GetLaserActive() {
      return _webServiceConsumer.GetLaserActive();
    }

    public List<ScanInfo> ReadFileList() {
      return _webServiceConsumer.ReadFileList();
    }

    public IList<ProjectInfo> ReadProjectList() {
      var projects = _webServiceConsumer.GetAllProjects();

      var list = new List<ProjectInfo>();
      // Moves the project whose name matches the current project name to the front, keeping the
      // rest in server order. For [A, Cur, B] the result is [Cur, A, B]. This edits the list
      // returned by the client.
      var currentProject = projects.FirstOrDefault(p => p.ProjectName == _projectName);
      if (currentProject != null) {
        list.Add(currentProject);
        projects.Remove(currentProject);
      }
      list.AddRange(projects);
      return list;
    }

    public IList<ProjectScanInfo> ReadProjectFileList(string projectName) {
      return _webServiceConsumer.GetScans(projectName);
    }

    public ImageInfo ReadPanoramaFile(int imageId) {
      return _webServiceConsumer.ReadPanoramaFile(imageId);
    }

    public PanoramaThumbnailInfo ReadPanoramaThumbnailInfo(int imageId) {
      return _webServiceConsumer.ReadPanoramaThumbnailInfo(imageId);
    }

    public void DownloadFile(string destinationPath, string path, string file, CancellationToken token, Action<int> progressCallback) {
      _webServiceConsumer.GetFile(destinationPath, path, file, token, progressCallback);
    }

    public void DeleteScanFile(Guid uuid) {
      _webServiceConsumer.DeleteScanFile(uuid);
    }

    public void DeleteError(int id = 0) {
      _webServiceConsumer.DeleteError(id);
    }

    public void EraseSdCardStorage() {
      _webServiceConsumer.RunStorageCommand(StorageRequestType.format);
    }

    public void RenameProject(string newName, Guid uuid) {
      newName = CleanInput(newName);
      _webServiceConsumer.RenameProject(newName, uuid);
    }

    public void DeleteProject(Guid uuid) {
      _webServiceConsumer.RemoveProject(uuid);
    }


    public DateTime FileDateTime(string path, string file) {
      // Blocks on the task's Result, so a failure surfaces wrapped in an AggregateException.
      return _webServiceConsumer.GetDataInfoFtp(path, file).Result;
    }

    public Stream GetProjectImage(string projectName) {
      var scans = _webServiceConsumer.GetScans(projectName);
      // Uses the first scan's thumbnail as the project image, or Stream.Null when the project has
      // no scans.
      return scans.Count > 0 ? GetScanThumbnail(scans[0].ImageId) : Stream.Null;
    }

    public ProjectInfo GetProject(string projectName) {
      var projectInfo = new ProjectInfo { ProjectName = projectName };
      return _webServiceConsumer.GetProject(projectInfo);
    }

    public bool CheckWifiInterface() {
      return _webServiceConsumer.GetWifiInfo() != null;
    }

    public bool CheckWifiInterfaceRestriction() {
      var wifiInfo = _webServiceConsumer.GetWifiInfo();
      // True when no wifi info is available or the info reports a band.
      return wifiInfo == null || wifiInfo.WifiBand != null;
    }

    public void GetWifiInfo(out string ssid, out int channel, out int currentChannel, out string key, out SecurityMode securityMode,
                            out string regionCode, out WifiBand wifiBand, out bool indoorOnly, out bool useDf60s, out bool useDFS600s) {
      // Reads the cached status snapshot, so every output falls back to null, zero, open, 2.4 GHz
      // or false until UpdateStatusInfo succeeds. useDFS600s is always reported false.
      var wifiInfo = _statusInfo?.WifiConfiguration;
      ssid = wifiInfo?.SSID;
      channel = wifiInfo?.Channel ?? default(int);
      key = wifiInfo?.Key;
      securityMode = wifiInfo?.SecurityMode ?? SecurityMode.open;
      regionCode = wifiInfo?.RegionCode;
      wifiBand = wifiInfo?.WifiBand ?? WifiBand.GHz_24;
      indoorOnly = wifiInfo?.IndoorOnly ?? default(bool);
      currentChannel = wifiInfo?.CurrentChannel ?? default(int);
      useDf60s = wifiInfo?.UseDFS60s ?? default(bool);
      useDFS600s = false;
    }

    public void SetWifiInfo(string ssid, int channel, string key, SecurityMode securityMode, string regionCode, WifiBand wifiBand,
                            bool indoorOnly, bool useDf60S, bool useDfs600S) {

      var wifiInfo = new WifiInfo {
                                    Channel = channel,
                                    Key = key,
                                    SSID = ssid,
                                    SecurityMode = securityMode,
                                    RegionCode = regionCode,
                                    WifiBand = wifiBand,
                                    IndoorOnly = indoorOnly,
                                    UseDFS60s = useDf60S
                                  };
      _webServiceConsumer.SetWifiInfo(wifiInfo);
    }

    public List<WifiRestriction> GetWifiRestrictions() {
      var wifiRestrictionInfo = _webServiceConsumer.GetWifiRestrictionInfos();
      // Returns null when the restriction info or its channel list is missing.
      return wifiRestrictionInfo?.ChannelList?.ToList();
    }

    public void GetIdleAngles(out double ha, out double va, out bool laserState) {
      var pointingInfo = _webServiceConsumer.GetPointingInfo();
      // Reports NaN angles and a disabled laser when no pointing info is available.
      if (pointingInfo == null) {
        ha = double.NaN;
        va = double.NaN;
        laserState = false;
      }
      else {
        ha = pointingInfo.HA;
        va = pointingInfo.VA;
        laserState = pointingInfo.LaserEnabled;
      }
    }

    public bool IsInstrumentOnFace1() {
      var va = _webServiceConsumer.GetPointingInfo().VA;
      // Counts whole multiples of PI in va, and an even count means face 1. va = 1.0 gives index 0
      // (face 1), va = 4.0 gives 1 (face 2), and va = 7.0 gives 2 (face 1).
      var index = (int)(va / Math.PI);
      return (index % 2) == 0;
    }

    public void ChangeFace() {
      var pointingInfo = _webServiceConsumer.GetPointingInfo();
      // Turns the horizontal angle by PI and mirrors the vertical angle about 2·PI. For example,
      // va = 1.2 becomes about 5.083, which TurnTo then clamps into the F2 range. ha is not
      // wrapped back below 2·PI.
      var ha = pointingInfo.HA + Math.PI;
      var va = (2 * Math.PI) - pointingInfo.VA;
      TurnTo(ha, va);
    }

    /// <summary>
    /// Return codes: 0 means a newer measurement arrived, 1001 means the device started no task,
    /// 1002 means polling gave up, and 3 means it was cancelled. Exceptions from WaitForMeasurement
    /// propagate after the finally block.
    /// </summary>
    public int Measure(double ha, double va, out MeasurementInfo measurementInfo) {
      measurementInfo = null;

      _cancelMeasurement = false;

      try {
        // Records the newest measurement id before starting, so that only a result with a higher
        // id counts. -1 means none existed yet.
        var index = GetLastMeasurementId();
        var pointingInfo = new PointingInfo { HA = ha, VA = va };
        var measurementTaskRequest = _webServiceConsumer.StartMeasurement(pointingInfo);
        if (measurementTaskRequest == null) {
          _debugLog("Failed to measure angles and distance.", "", null);
          return 1001;
        }
        if (!WaitForMeasurement(index, measurementTaskRequest.Id, out measurementInfo)) {
          if (_cancelMeasurement) return 3;
          return 1002;
        }
      }
      finally {
        // Runs on every exit, including 1001 and thrown errors, unless cancelled. It waits one
        // second and then turns back to the requested angles.
        if (!_cancelMeasurement) {
          Task.Delay(1000).Wait();
          TurnTo(ha, va);
        }
      }
      return 0;
    }

    public void CancelMeasurement() {
      _cancelMeasurement = true;
    }

    private int GetLastMeasurementId() {
      var lastMeasurement = _webServiceConsumer.GetLastMeasurement();
      return lastMeasurement == null ? -1 : lastMeasurement.Id;
    }

    /// <summary>
    /// Polls at most 200 times, about one second apart. Each round throws any pending device error,
    /// which is deleted first, and stops the device task on cancellation. After the delay it checks
    /// for a newer measurement. A round where the device's current task id differs from taskId
    /// counts as an error, and the 11th such round ends the wait with false.
    /// </summary>
    private bool WaitForMeasurement(int lastMeasId, int taskId, out MeasurementInfo measurementInfo) {
      measurementInfo = null;
      var errorCount = 0;
      for (int i = 0; i < 200; i++) {
        var lastException = GetLastErrorExceptionAndDelete();
        if (null != lastException) throw lastException;
        if (_cancelMeasurement) {
          _webServiceConsumer.StopTask(taskId);
          Task.Delay(1000).Wait();
          return false;
        }
        Task.Delay(1000).Wait();
        if (CheckMeasurement(lastMeasId, out measurementInfo)) return true;
        if (_webServiceConsumer.GetStatusInfo().CurrentTaskID != taskId) ++errorCount;
        if (errorCount > 10) return false;
      }
      return false;
    }

    private bool CheckMeasurement(int lastMeasId, out MeasurementInfo measurementInfo) {
      measurementInfo = _webServiceConsumer.GetLastMeasurement();
      if (measurementInfo == null) return false;
      // Only a strictly higher id counts as new, so a repeated or equal id keeps the wait going.
      if (measurementInfo.Id > lastMeasId) return true;
      return false;
    }

    public SsiException GetLastErrorException() {
      var errorInfos = _webServiceConsumer.GetErrorInfo();
      // Only the last entry of the error list is mapped; earlier entries are ignored.
      var lastError = errorInfos?.LastOrDefault();
      return MapToSsiException(lastError);
    }

    public SsiException GetLastErrorExceptionAndDelete() {
      var errorInfos = _webServiceConsumer.GetErrorInfo();
      var lastError = errorInfos?.LastOrDefault();
      var result = MapToSsiException(lastError);
      // Error types without a mapping produce null, so nothing is deleted for them. A failed
      // delete is swallowed so the mapped exception is still returned.
      if (result == null) return null;
      try { DeleteError(); }
      catch {
        // Ignored
      }
      return result;
    }


    private static SsiException MapToSsiException(ErrorInfo errorInfo) {
      SsiException ssiException = null;
      if (errorInfo == null) return null;
      // Each known device error type becomes a specific exception; any type not listed returns
      // null. Scan, mosaic, communication and initialization errors include the type and
      // description in the message.
      switch (errorInfo.Type) {
      case ErrorType.UnknownError:
        ssiException = new SsiException("An unknown error happens.", 0);
        break;
      case ErrorType.LevelingError:
        ssiException = new CompensatorCalibrationException(false, false, false);
        break;
      case ErrorType.LevelingOutOfRange:
        ssiException = new CompensatorCalibrationException(false, true, false);
        break;
      case ErrorType.FieldCalibrationError:
        ssiException = new CalibrationException("An error occurred while doing field calibration");
        break;
      case ErrorType.NoDistance:
        ssiException = new NoTargetException("No distance could be retrieved");
        break;
      case ErrorType.ScanningError:
      case ErrorType.MozaicError:
        ssiException = new ScanErrorException(errorInfo.Type + ": " + errorInfo.Description);
        break;
      case ErrorType.InstrumentMovedDuringScan:
      case ErrorType.InstrumentMovedDuringImage:
        ssiException = new MovementException(false);
        break;
      case ErrorType.FileError:
        ssiException = new FileIOException();
        break;
      case ErrorType.MozaicDarkEnvironmentError:
        ssiException = new EnvironmentException(true);
        break;
      case ErrorType.BatteryLow:
        ssiException = new PowerException(true);
        break;
      case ErrorType.SDCardMissing:
        ssiException = new InternalStorageException(isMissing: true);
        break;
      case ErrorType.SDCardNotSupported:
        ssiException = new InternalStorageException(isNotSupported: true);
        break;
      case ErrorType.SDCardReadOnly:
        ssiException = new InternalStorageException(isReadOnly: true);
        break;
      case ErrorType.SDCardFull:
        ssiException = new InternalStorageException(isFull: true);
        break;
      case ErrorType.InternalCommunicationError:
        ssiException = new InstrumentInUseException(errorInfo.Type + ": " + errorInfo.Description, 0);
        break;
      case ErrorType.InstrumentInitializationError:
        ssiException = new ConnectionException(errorInfo.Type + ": " + errorInfo.Description, 0);
        break;
      }
      return ssiException;
    }

    public bool GetMovement() {
      return _statusInfo?.InstrumentMovedSinceLastScan ?? false;
    }

    public bool CheckTiltInterface() {
      var levelingInfo = _webServiceConsumer.GetLevelingInfo();
      return levelingInfo != null;
    }

    public void GetTilt(out double trunnion, out double sighting, out LevelingStatus state) {
      var levelingInfo = _statusInfo?.Leveling;
      trunnion = levelingInfo?.Trunnion ?? double.NaN;
      sighting = levelingInfo?.Sighting ?? double.NaN;
      state = levelingInfo?.LevelingStatus ?? LevelingStatus.none;
    }

    public TaskInfo CalibrateTilt() {
      return _webServiceConsumer.MeasureLevel();
    }

    public TaskInfo FieldCalibration() {
      return _webServiceConsumer.FieldCalibration(_scanMode);
    }

    public bool CalibrateRequired() {
      var calibrationInfo = _webServiceConsumer?.GetCalibrationInfo();
      // When the calibration info is unavailable, calibration is reported as required.
      return calibrationInfo?.IsRequired ?? true;
    }

    public void CancelTiltCalibration(int id) {
      _webServiceConsumer.StopTask(id);
    }

    public bool GetCompensator() {
      var value = _statusInfo?.Leveling?.CompensatorStatus;
      // Unknown or missing compensator status counts as off.
      return value == Status.on;
    }

    public void RunDiagnostics() {
      _webServiceConsumer.Diagnostic();
    }

    public byte[] GetDiagnostics() {
      return TransformToByteArray(_webServiceConsumer.GetDiagnostics());
    }

    public void RunCalibrationReport() {
      _webServiceConsumer.CalibrationReport();
    }
    public byte[] GetCalibrationReport() {
      return TransformToByteArray(_webServiceConsumer.GetCalibrationReport());

    }

    private byte[] TransformToByteArray(string content) {
      // Each char keeps only its low 8 bits, so 'A' becomes 0x41 and 'é' becomes 0xE9. Chars above
      // 0xFF lose their high byte, and null content gives an empty array.
      if (content == null) return new byte[0];
      byte[] result = new byte[content.Length];
      for (int i = 0; i < content.Length; i++) {
        result[i] = (byte)content[i];
      }
      return result;
    }

    public void GetStatusLights(out bool levelingGuide, out bool statusLight) {
      var statusLights = _webServiceConsumer.GetStatusLights();
      // Null lights info reports both lights as off, since null never equals on.
      levelingGuide = statusLights?.LevelGuideMode == Status.on;
      statusLight = statusLights?.StatusLightsMode == Status.on;
    }

    private void SetStatusLights(bool levelingGuide, bool statusLight) {
      var statusLights = new StatusLights { LevelGuideMode = levelingGuide ? Status.on : Status.off, StatusLightsMode = statusLight ? Status.on : Status.off };
      _webServiceConsumer.SetStatusLights(statusLights);
    }

    /// <summary>
    /// Reads both current light states and writes both back with only the status light replaced, so
    /// the leveling guide keeps its device value. SetLevelingGuideState does the same for the other
    /// light.
    /// </summary>
    public void SetStatusLightState(bool statusLight) {
      bool levelingGuide;
      bool currentLight;
      GetStatusLights(out levelingGuide, out currentLight);
      SetStatusLights(levelingGuide, statusLight);
    }

    public void SetLevelingGuideState(bool levelingGuide) {
      bool currentLevelingGuide;
      bool statusLight;
      GetStatusLights(out currentLevelingGuide, out statusLight);
      SetStatusLights(levelingGuide, statusLight);
    }

    #endregion
  }
}
