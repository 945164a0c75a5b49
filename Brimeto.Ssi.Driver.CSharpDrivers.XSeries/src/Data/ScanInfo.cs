using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Matches each object in the '.. Load Scan' response message 
  /// </summary>
  internal class ScanInfo : Info
  {
    /// <summary>
    /// Links to the image entry at /storage/image.
    /// </summary>
    [JsonProperty("imageId")]
    public int ImageId { get; set; }

    [JsonProperty("scanMode")]
    [JsonConverter(typeof(StringEnumConverter))]
    public ScanMode ScanMode { get; set; }

    [JsonProperty("scanUUID")]
    public Guid ScanUUID { get; set; }

    /// <summary>
    /// Leveling status at the moment the scan was acquired.
    /// </summary>
    [JsonProperty("levelingStatus")]
    [JsonConverter(typeof(StringEnumConverter))]
    public LevelingStatus LevelingStatus { get; set; }

    /// <summary>
    /// TZF information for the scan
    /// </summary>
    [JsonProperty("tzf")]
    public TzfInfo Tzf { get; set; }

    /// <summary>
    /// Id of the TZF file, matching Tzf.Id.
    /// </summary>
    [JsonProperty("tzfId")]
    public int TzfId { get; set; }

    /// <summary>
    /// TZF image information for the scan
    /// </summary>
    [JsonProperty("image")]
    public ImageInfo ImageInfo { get; set; }

    /// <summary>
    /// TZF file entry; FileSize is given in bytes.
    /// </summary>
    public class TzfInfo
    {
      [JsonProperty("id")]
      public int Id { get; set; }

      [JsonProperty("downloaded")]
      public bool Downloaded { get; set; }

      /// <summary>
      /// Name of the file
      /// </summary>
      [JsonProperty("file")]
      public string File { get; set; }

      /// <summary>
      /// Size of file in bytes
      /// </summary>
      [JsonProperty("fileSize")]
      public ulong FileSize { get; set; }
    }
  }
}
