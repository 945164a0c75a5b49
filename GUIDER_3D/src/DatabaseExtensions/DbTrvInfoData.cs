/*
 * Defines an info record keyed by a unique PartId, four record kinds derived from DbTrvBaseData
 * that add their own integer and real columns, and DbTrvTargetCoordData, which lists coordinate
 * ids under an InfoId with an Order. Every class has only a parameterless constructor and public
 * setters, so callers fill records by assigning properties.
 */
namespace ProjectSally.DatabaseExtensions
{
  using Melvovex.Database;

  public class DbTrvInfoData : DbTableBase
  {
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true, IsUnique=true)] public int PartId { get; set; }
    /// <summary>
    /// Stored as a plain integer rather than an Enum column, so the type does not restrict its
    /// values.
    /// </summary>
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int TrvCalcType { get; set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int DataId { get; set; }

    public DbTrvInfoData() { }
  }

  /// <summary>
  /// Gives every derived class the InfoId column, declared unique, so each of those tables expects
  /// at most one row per InfoId.
  /// </summary>
  public class DbTrvBaseData : DbTableBase 
  {
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true, IsUnique=true)] public int InfoId { get; set; }
    public DbTrvBaseData() { }
  }
  public class DbTrvHeigoData : DbTrvBaseData
  {
    /// <summary>
    /// Property names differ in case across classes (Eno here but ENo in DbTrvKetugoData; Bno there
    /// but BNo in DbTrvKaihoData), so code that selects by nameof must use each class's own
    /// spelling.
    /// </summary>
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int SNo { get; set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int SKnd { get; set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)] public double SAng { get; set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int Eno { get; set; }
    public DbTrvHeigoData() { }
  }
  public class DbTrvKetugoData : DbTrvBaseData
  {
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int SNo { get; set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int Bno { get; set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int BKnd { get; set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)] public double BAng { get; set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int ENo { get; set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int TNo { get; set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int TKnd { get; set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)] public double TAng { get; set; }
    public DbTrvKetugoData() { }
  }
  public class DbTrvKaihoData : DbTrvBaseData
  {
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int SNo { get; set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int BNo { get; set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int BKnd { get; set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)] public double BAng { get; set; }
    public DbTrvKaihoData() { }
  }
  public class DbTrvHoushaData : DbTrvBaseData
  {
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int KNo { get; set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int BNo { get; set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int BKnd { get; set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)] public double BAng { get; set; }
    public DbTrvHoushaData() { }
  }
  public class DbTrvTargetCoordData : DbTableBase 
  {
    /// <summary>
    /// InfoId is not unique here, unlike in DbTrvBaseData, so several coordinate rows can share one
    /// InfoId and be told apart by CoordId and Order.
    /// </summary>
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int InfoId { get; set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int CoordId { get; set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)] public int Order { get; set; }
    public DbTrvTargetCoordData() { }
  }
}
