/*
 * Stores the settings of one scan run at a station, followed by a file name and four more text and
 * boolean columns. The eight setting values are fixed by the constructor, while FileName and the
 * last four columns have public setters. ScanColor, ScanVisible, ScanDate and ProgramVersion are
 * never passed to a constructor, so every new instance starts from their initializers.
 */
namespace ProjectSally.DatabaseExtensions
{
  using Melvovex.Database;

  public class DbScanData : DbTableBase
  {
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int ScanStationId { get; private set; }

    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int DataCount { get; private set; }

    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int FrameType { get; private set; }

    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double Density { get; private set; }

    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double AtDistance { get; private set; }

    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int Overlap { get; private set; }

    [DbColumn(Column=DbColumn.Boolean, IsNotNull=true)]
    public bool FixedExposure { get; private set; }

    [DbColumn(Column=DbColumn.Text, IsNotNull=true)]
    public string PanoramaCamera { get; private set; }

    [DbColumn(Column=DbColumn.Text, IsNotNull=true)]
    public string FileName { get; set; }

    [DbColumn(Column=DbColumn.Text, IsNotNull=true)]
    public string ScanColor { get; set; } = "0,0,0,0";

    [DbColumn(Column=DbColumn.Boolean, IsNotNull=true)]
    public bool ScanVisible { get; set; } = true;

    [DbColumn(Column=DbColumn.Text, IsNotNull=true)]
    public string ScanDate { get; set; } = "Unknown";

    [DbColumn(Column=DbColumn.Text, IsNotNull=true)]
    public string ProgramVersion { get; set; } = "Old";

    /// <summary>
    /// Chains with density 0.001, data count 1, at-distance 100 and overlap 10. The ids and frame
    /// type are 0, and the camera and file name are empty strings rather than null.
    /// </summary>
    public DbScanData()
      :this(0, 0, 0.001, 1, 100, 10, false, "", "")
    {
    }

    /// <summary>
    /// Takes frameType, density and dataCount in that order, unlike the property order, and
    /// atDistance follows dataCount.
    /// </summary>
    public DbScanData(
      int stationId, 
      int frameType,
      double density,
      int dataCount,
      double atDistance,
      int overlap, 
      bool fixExposure,
      string camera,
      string fileName
    )
    {
      ScanStationId = stationId;
      FrameType = frameType;
      Density = density;
      DataCount = dataCount;
      AtDistance = atDistance;
      Overlap = overlap;
      FixedExposure = fixExposure;
      PanoramaCamera = camera;
      FileName = fileName;
    }
  }
}
