namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Preview will follow the format of .rgb - basically an array of 3-4 bytes.
  /// </summary>
  internal class ScanPreview
  {
  }
}
