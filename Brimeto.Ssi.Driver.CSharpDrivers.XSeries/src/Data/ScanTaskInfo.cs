using System;
using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Matches json information in /state when scan is running
  /// </summary>
  internal class ScanTaskInfo : TaskInfo
  {
    [JsonProperty("file")]
    public string File { get; set; }

    [JsonProperty("percentage")]
    public double Percentage { get; set; }

    [JsonProperty("scanRequest")]
    public ScanConfigurationInfo ScanRequest { get; set; }

    public override bool Equals(object obj)
    {
      var other = obj as ScanTaskInfo;

      if (other == null) return false;

      // Percentages must match exactly, since double.Epsilon is the smallest positive double.
      return string.Compare(File, other.File, StringComparison.Ordinal) == 0 && Math.Abs(Percentage - other.Percentage) < double.Epsilon && base.Equals(obj);
    }

    /// <summary>
    /// Hashes only base fields, so objects that Equals treats as equal get the same hash.
    /// </summary>
    public override int GetHashCode()
    {
      // Pay attention to comparison in equals method
      return base.GetHashCode();
    }
  }
}
