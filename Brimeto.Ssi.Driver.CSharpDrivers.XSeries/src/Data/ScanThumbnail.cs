namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Thumbnail will follow the format of .png
  /// </summary>
  internal class ScanThumbnail
  {
  }
}
