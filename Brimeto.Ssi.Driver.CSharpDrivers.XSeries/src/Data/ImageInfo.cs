using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  internal class ImageInfo
  {
    /// <summary>
    /// Image id, as used in the storage/image/{id} paths.
    /// </summary>
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonConverter(typeof(StringEnumConverter))]
    [JsonProperty("colorMode")]
    public ColorMode ColorMode { get; set; }

    /// <summary>
    /// Whether this image has already been downloaded from the instrument.
    /// </summary>
    [JsonProperty("downloaded")]
    public bool Downloaded { get; set; }

    /// <summary>
    /// Name of file
    /// </summary>
    [JsonProperty("file")]
    public string File { get; set; }

    /// <summary>
    /// Size of file in bytes
    /// </summary>
    [JsonProperty("fileSize")]
    public ulong FileSize { get; set; }

    /// <summary>
    /// Image count
    /// </summary>
    [JsonProperty("nbImages")]
    public int ImageCount { get; set; }

    /// <summary>
    /// How the image was white balanced
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    [JsonProperty("whiteBalanceMode")]
    public WhiteBalanceMode WhiteBalanceMode { get; set; }
  }
}
