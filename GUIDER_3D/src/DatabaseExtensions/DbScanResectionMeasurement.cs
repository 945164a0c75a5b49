/*
 * Holds one measurement that belongs to a resection, keyed by ScanResectionId and PointId, with
 * the same measured fields as DbScanCollect. The two ids are fixed at construction, while the
 * target type, prism constant and four measured values stay writable.
 */
namespace ProjectSally.DatabaseExtensions
{
  using Melvovex.Database;

  public class DbScanResectionMeasurement: DbTableBase
  {
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int ScanResectionId { get; private set; }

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
    /// Defaults to a prism target, with every id and value at zero.
    /// </summary>
    public DbScanResectionMeasurement()
      :this(0, 0, true, 0, 0, 0, 0, 0)
    {
    }

    /// <summary>
    /// Target height comes last here (ha, va, sd, th), whereas DbScanCollect takes it first, so
    /// check the order when moving calls between the two.
    /// </summary>
    public DbScanResectionMeasurement(
      int resectionId, 
      int pointId, 
      bool isPrismTarget, 
      int prismConstant,
      double ha,
      double va,
      double sd,
      double th
    )
    {
      ScanResectionId = resectionId;
      PointId = pointId;
      IsPrismTarget = isPrismTarget;
      PrismConstant = prismConstant;
      HorizontalAngle = ha;
      VerticalAngle = va;
      SlopeDistance = sd;
      TargetHeight = th;
    }
  }
}
