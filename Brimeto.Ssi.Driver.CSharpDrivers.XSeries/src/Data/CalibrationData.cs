/*
 * Newtonsoft.Json shapes for diagnostic and calibration-report exchanges: both request types carry
 * only a creation time, and a Diagnostic is a tree of test results described by strings.
 */
using System;
using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  internal class DiagnosticRequest
  {
    [JsonProperty("creationTime")]
    public DateTime CreationTime { get; set; }
  }

  internal class CalibrationReportRequest
  {
    [JsonProperty("creationTime")]
    public DateTime CreationTime { get; set; }
  }

  internal class CalibrationReport : Diagnostic
  {

  }

  internal class Diagnostic
  {
    [JsonProperty("addInfo")]
    public string AddInfo { get; set; }
    /// <summary>
    /// Each child is itself a Diagnostic, so results can nest to any depth; the array stays null
    /// when the key is absent.
    /// </summary>
    [JsonProperty("content")]
    public Diagnostic[] Content { get; set; }
    [JsonProperty("levelID")]
    public string LevelID { get; set; }
    [JsonProperty("subsystem")]
    public string Subsystem { get; set; }
    [JsonProperty("testKey")]
    public string TestKey { get; set; }
    [JsonProperty("testName")]
    public string TestName { get; set; }
    [JsonProperty("testStatus")]
    public string TestStatus { get; set; }
    [JsonProperty("Value")]
    public string Value { get; set; }
  }
}
