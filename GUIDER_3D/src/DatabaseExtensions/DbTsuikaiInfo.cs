/*
 * Stores one record per PartId, declared unique, holding nine integer settings in three groups,
 * Multilateral, Boundary and Protruding. Each group has an HTsuikai, a VTsuikai and a Distance
 * value.
 */
namespace ProjectSally.DatabaseExtensions
{
  using Melvovex.Database;

	///<summary>追開情報テーブルのレコードを表すクラス</summary>
	public class DbTsuikaiInfo : DbTableBase
	{
		/// <summary>
		/// Every setter is protected, so outside derived classes only the ten-argument constructor
		/// assigns values.
		/// </summary>
		[DbColumn(Column = DbColumn.Integer, IsNotNull = true, IsUnique = true)]
		public int PartId { get; protected set; }
		[DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
		public int MultilateralHTsuikai { get; protected set; }
		[DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
		public int MultilateralVTsuikai { get; protected set; }
		[DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
		public int MultilateralDistance { get; protected set; }
		[DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
		public int BoundaryHTsuikai { get; protected set; }
		[DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
		public int BoundaryVTsuikai { get; protected set; }
		[DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
		public int BoundaryDistance { get; protected set; }
		[DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
		public int ProtrudingHTsuikai { get; protected set; }
		[DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
		public int ProtrudingVTsuikai { get; protected set; }
		[DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
		public int ProtrudingDistance { get; protected set; }

		/// <summary>
		/// Leaves PartId and all nine settings at 0.
		/// </summary>
		public DbTsuikaiInfo()
    {
    }

		/// <summary>
		/// Takes the ten integers positionally in group order, with H, then V, then Distance for
		/// each group. Since all share one type, a swapped pair compiles unnoticed, so named
		/// arguments help.
		/// </summary>
		public DbTsuikaiInfo(int partid, int multilateralHTsuikai, int multilateralVTsuikai, int multilateralDistance, int boundaryHTsuikai, int boundaryVTsuikai, int boundaryDistance, int protrudingHTsuikai, int protrudingVTsuikai, int protrudingDistance)
    {
      PartId = partid;
      MultilateralHTsuikai = multilateralHTsuikai;
      MultilateralVTsuikai = multilateralVTsuikai;
      MultilateralDistance = multilateralDistance;
      BoundaryHTsuikai = boundaryHTsuikai;
      BoundaryVTsuikai = boundaryVTsuikai;
      BoundaryDistance = boundaryDistance;
      ProtrudingHTsuikai = protrudingHTsuikai;
      ProtrudingVTsuikai = protrudingVTsuikai;
      ProtrudingDistance = protrudingDistance;
    }
	}
}
