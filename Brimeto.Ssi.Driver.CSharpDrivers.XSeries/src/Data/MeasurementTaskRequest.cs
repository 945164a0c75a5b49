using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Class to hold POST request parameters
  /// </summary>
  internal class MeasurementTaskRequest
  {
    /// <summary>
    /// Task id
    /// </summary>
    [JsonProperty("id")]
    public int Id { get; set; }

    /// <summary>
    /// Direction to measure toward, given as HA/VA in gon.
    /// </summary>
    [JsonProperty("measurementRequest")]
    public PointingInfo MeasurementRequest { get; set; }

    /// <summary>
    /// <see cref="StatusMeasurement.State"/>
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    [JsonProperty("state")]
    public InternalState State { get; set; }

    /// <summary>
    /// Type and state are sent as enum names.
    /// </summary>
    [JsonProperty("type")]
    [JsonConverter(typeof(StringEnumConverter))]
    public TaskType Type { get; set; }
  }
}
