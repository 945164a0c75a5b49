using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Number of thumbnails in a panorama; valid indices run from 0 to NbThumbnails - 1.
  /// </summary>
  internal class PanoramaThumbnailInfo
  {
    [JsonProperty("nbThumbnails")]
    public int NbThumbnails { get; set; }
  }

  /// <summary>
  /// Any thumbnail in the panorama
  /// </summary>
  /// <remarks>
  /// Using the HTTP API the '..storage/image/2/thumbnail' will return:
  /// {
  ///  "nbThumbnails": 1
  /// }
  /// while .../storage/image/2/thumbnail/1 will give an ok response with a PNG image
  /// </remarks>
  internal class PanoramaThumbnail
  {
  }
}
