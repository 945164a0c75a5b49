using System;
using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Hardware information returned by the '../hardwareinfo' endpoint
  /// </summary>
  internal class HardwareInfo
  {
    /// <summary>
    /// Firmware version of the TrueView (TrueLite) light bar
    /// </summary>
    [JsonConverter(typeof(VersionConverter))]
    [JsonProperty("firmwareVersion")]
    public Version FirmwareVersion { get; set; }

    /// <summary>
    /// Package version of the 'TrueLite Hardware Service'.
    /// </summary>
    [JsonConverter(typeof(VersionConverter))]
    [JsonProperty("packageVersion")]
    public Version PackageVersion { get; set; }
    
    /// <summary>
    /// The name of the instrument
    /// </summary>
    [JsonProperty("instrumentName")]
    public string InstrumentName { get; set; }
    
    /// <summary>
    /// The serial number of the instrument
    /// </summary>
    [JsonProperty("instrumentSerialNumber")]
    public string InstrumentSerialNumber { get; set; }
  }
}
