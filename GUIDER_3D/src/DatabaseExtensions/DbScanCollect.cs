/*
 * Holds one stored measurement from a scan station toward a point: the target type, prism
 * constant, horizontal and vertical angle, slope distance and target height. ScanStationId and
 * PointId have private setters, so in this code only the constructors assign them.
 */
namespace ProjectSally.DatabaseExtensions
{
  using Melvovex.Database;

  public class DbScanCollect : DbTableBase
  {
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int ScanStationId { get; private set; }

    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int PointId { get; private set; }

    [DbColumn(Column=DbColumn.Boolean, IsNotNull=true)]
    public bool IsPrismTarget { get; set; }

    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int PrismConstant { get; set; }

    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double HorizontalAngle { get; set; }

    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double VerticalAngle { get; set; }

    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double SlopeDistance { get; set; }

    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double TargetHeight { get; set; }

    /// <summary>
    /// Defaults to a prism target, with every id, the prism constant and every measured value at
    /// zero.
    /// </summary>
    public DbScanCollect()
      :this(0, 0, true, 0, 0,0,0,0)
    {
    }

    /// <summary>
    /// Parameters come in the order th, ha, va, sd, which differs from the property order and from
    /// DbScanResectionMeasurement, so positional calls must follow this list.
    /// </summary>
    public DbScanCollect(
      int stationId, 
      int pointId, 
      bool isPrismTarget, 
      int prismConstant,
      double th,
      double ha,
      double va,
      double sd
    )
    {
      ScanStationId = stationId;
      PointId = pointId;
      IsPrismTarget = isPrismTarget;
      PrismConstant = prismConstant;
      TargetHeight = th;
      HorizontalAngle = ha;
      VerticalAngle = va;
      SlopeDistance = sd;
    }
  }
}
