namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Matches each object in the '../project/scans' GET response message
  /// </summary>
  internal class ProjectScanInfo : ScanInfo
  {
  }
}
