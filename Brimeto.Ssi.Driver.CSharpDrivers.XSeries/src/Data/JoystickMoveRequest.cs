/*
 * Serialized as the joystick request body: a motion type sent as its enum name, plus horizontal
 * and vertical speeds and delta angles as floats.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// JSON structure to control the joystick movements
  /// </summary>
  internal class JoystickMoveRequest
  {
    /// <summary>
    /// Written as the enum member's name rather than its number.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    [JsonProperty("motionType")]
    public MotionType MotionType { get; set; }

    [JsonProperty("hSpeed")]
    public float HSpeed { get; set; }

    [JsonProperty("vSpeed")]
    public float VSpeed { get; set; }

    [JsonProperty("hDeltaAngle")]
    public float HDeltaAngle { get; set; }

    [JsonProperty("vDeltaAngle")]
    public float VDeltaAngle { get; set; }
  }
}
