namespace ProjectSally.DatabaseExtensions
{
  using Melvovex.Database;

  using Brimeto.Jxl.Types;

  /// <summary>
  /// Holds per-station height options that DbScanStation reads: the height measurement type and the
  /// compensator flag, matched to a station by ScanStationId.
  /// </summary>
  public class DbScanStationDetails: DbTableBase
  {
    [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
    public int ScanStationId { get; private set; }

    [DbColumn(Column = DbColumn.Enum, IsNotNull = true)]
    public HeightMeasurementType HeightType { get; private set; }

    [DbColumn(Column = DbColumn.Boolean, IsNotNull = true)]
    public bool IsEnableCompensator{ get; private set; } = true;

    /// <summary>
    /// The default is true height with the compensator enabled.
    /// </summary>
    public DbScanStationDetails()
      :this(0, HeightMeasurementType.TrueHeight, true)
    {
    }
    
    /// <summary>
    /// Overwrites the true initializer of IsEnableCompensator with compe, so only the argument
    /// decides it.
    /// </summary>
    public DbScanStationDetails(int scanStationId, HeightMeasurementType heightType, bool compe)
    {
      ScanStationId = scanStationId;
      HeightType = heightType;
      IsEnableCompensator = compe;
    }
  }
}
