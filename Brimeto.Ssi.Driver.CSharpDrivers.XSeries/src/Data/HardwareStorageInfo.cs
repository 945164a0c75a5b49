/*
 * Deserializes a storage report: available and total sizes as 64-bit counts, a file system enum
 * read from its name, and presence and read-only flags.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  internal class HardwareStorageInfo
  {
    [JsonProperty("availableSize")]
    public long AvailableSize { get; set; }

    [JsonProperty("totalSize")]
    public long TotalSize { get; set; }

    /// <summary>
    /// StringEnumConverter maps the JSON string to a FileSystem member by name.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    [JsonProperty("fileSystem")]
    public FileSystem Filesystem { get; set; }

    [JsonProperty("isPresent")]
    public bool IsPresent { get; set; }

    [JsonProperty("isReadOnly")]
    public bool IsReadOnly { get; set; }
  }
}
