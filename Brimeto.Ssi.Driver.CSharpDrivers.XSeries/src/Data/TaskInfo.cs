using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Each object in the '../tasks' GET response
  /// </summary>
  internal class TaskInfo
  {
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonProperty("type")]
    [JsonConverter(typeof(StringEnumConverter))]
    public TaskType TaskType { get; set; }

    [JsonProperty("state")]
    [JsonConverter(typeof(StringEnumConverter))]
    public InternalState State { get; set; }

    public override bool Equals(object obj)
    {
      var other = obj as TaskInfo;
      if (other == null) return false;
      return Id == other.Id && TaskType == other.TaskType && State == other.State;
    }

    public override int GetHashCode()
    {
      var hashCode = Id;
      hashCode = hashCode * 397 ^ (int)TaskType;
      hashCode = hashCode * 397 ^ (int)State;
      return hashCode;
    }
  }

  /// <summary>
  /// Task the PUT to '../hardware/leveling' starts.
  /// </summary>
  internal class LevelingTaskInfo : TaskInfo
  {
  }
}
