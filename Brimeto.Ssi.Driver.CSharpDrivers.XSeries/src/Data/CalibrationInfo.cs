/*
 * Deserializes the '/calibrations' response, whose single flag says whether calibration is
 * required.
 */
using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// /calibrations
  /// </summary>
  internal class CalibrationInfo
  {
    [JsonProperty("isRequired")]
    public bool IsRequired { get; set; }
  }
}
