/*
 * Gives station records their shared columns. PartId is declared unique and has a protected
 * setter, so only derived classes such as DbStakeoutSetup assign it.
 */
namespace ProjectSally.DatabaseExtensions
{
  using Melvovex.Database;

  public abstract class DbStationBase : DbTableBase
	{
		[DbColumn(Column = DbColumn.Integer, IsNotNull = true, IsUnique = true)]
		public int PartId { get; protected set; }
		
    [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
		public int InstCoordId { get; set; }

		[DbColumn(Column = DbColumn.Real, IsNotNull = true)]
    public double Hi { get; set; }

		public DbStationBase()
		{
		}
	}
}
