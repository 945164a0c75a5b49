using System;
using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Matches '../project' GET response message
  /// </summary>
  internal class ProjectInfoSingle : ProjectInfo
  {
  }

  /// <summary>
  /// Matches each object in the '../projects' GET response message
  /// </summary>
  internal class ProjectInfo : Info
  {
    /// <summary>
    /// Project name.
    /// </summary>
    [JsonProperty("projectName")]
    public string ProjectName { get; set; }

    /// <summary>
    /// Id the instrument will give to the next scan in this project.
    /// </summary>
    [JsonProperty("nextProjectScanID")]
    public int NextProjectScanID { get; set; }

    /// <summary>
    /// UUID of the project.
    /// </summary>
    [JsonProperty("projectUUID")]
    public Guid ProjectUUID { get; set; }
  }
}
