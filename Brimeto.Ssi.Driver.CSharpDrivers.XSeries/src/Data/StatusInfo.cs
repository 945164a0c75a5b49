using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// /status: the state the instrument reports on every poll
  /// </summary>
  internal class StatusInfo
  {
    [JsonProperty("batteryLevel")]
    public int BatteryLevel { get; set; }

    /// <summary>
    /// Id of the running task; -1 when none runs.
    /// </summary>
    [JsonProperty("currentTaskID")]
    public int? CurrentTaskID { get; set; }

    [JsonProperty("instrumentMovedSinceLastScan")]
    public bool InstrumentMovedSinceLastScan { get; set; }

    [JsonProperty("imuData")]
    public PositionInfo ImuData { get; set; }

    [JsonProperty("storageInfo")]
    public HardwareStorageInfo StorageInfo { get; set; }

    [JsonProperty("wifiConfiguration")]
    public WifiInfo WifiConfiguration { get; set; }

    [JsonProperty("leveling")]
    public LevelingInfo Leveling { get; set; }
  }
}
