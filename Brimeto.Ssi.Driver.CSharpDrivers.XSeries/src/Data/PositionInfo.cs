/*
 * Deserializes the instrument's position and movement reading and gives it value equality built on
 * hashing all ten properties. Equals delegates to a private overload that compares the two
 * combined hash codes, so two readings count as equal whenever those hashes match.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Location and movement of instrument
  /// </summary>
  internal class PositionInfo
  {
    [JsonProperty("confidence")]
    public double Confidence { get; set; }

    [JsonProperty("deltaAltitude")]
    public double DeltaAltitude { get; set; }

    [JsonProperty("firmwareVersion")]
    public string FirmwareVersion { get; set; }

    [JsonProperty("linkedTZF")]
    public string LinkedTzf { get; set; }

    [JsonProperty("moveX")]
    public double MoveX { get; set; }
    
    [JsonProperty("moveY")]
    public double MoveY { get; set; }
    
    [JsonProperty("orientation")]
    public double Orientation { get; set; }

    [JsonProperty("stepStrideOffset")]
    public double StepStrideOffset { get; set; }

    [JsonProperty("stepStrideSlope")]
    public double StepStrideSlope { get; set; }

    [JsonProperty("timestamp")]
    public double Timestamp { get; set; }

    public override bool Equals(object obj)
    {
      return Equals(obj as PositionInfo);
    }

    public override int GetHashCode()
    {
      // Each step multiplies the running hash by a fixed constant and adds the next property's
      // hash; int arithmetic wraps on overflow in the default unchecked context.
      var hashCode = 1741794385;
      hashCode = hashCode * -1521134295 + Confidence.GetHashCode();
      hashCode = hashCode * -1521134295 + DeltaAltitude.GetHashCode();
      // EqualityComparer<string>.Default returns 0 for a null string, so missing firmware or TZF
      // strings do not throw here.
      hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(FirmwareVersion);
      hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(LinkedTzf);
      hashCode = hashCode * -1521134295 + MoveX.GetHashCode();
      hashCode = hashCode * -1521134295 + MoveY.GetHashCode();
      hashCode = hashCode * -1521134295 + Orientation.GetHashCode();
      hashCode = hashCode * -1521134295 + StepStrideOffset.GetHashCode();
      hashCode = hashCode * -1521134295 + StepStrideSlope.GetHashCode();
      hashCode = hashCode * -1521134295 + Timestamp.GetHashCode();
      return hashCode;
    }

    private bool Equals(PositionInfo obj)
    {
      // A null argument yields a null int?, so the comparison is false instead of throwing.
      return GetHashCode() == obj?.GetHashCode();
    }
  }
}
