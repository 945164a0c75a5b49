/*
 * Describes a stakeout station. It adds a backsight coordinate id, a 3D flag and a range to the
 * part, instrument and Hi columns of DbStationBase.
 */
namespace ProjectSally.DatabaseExtensions
{
  using Melvovex.Database;

  public class DbStakeoutSetup : DbStationBase
	{
		[DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
    public int BacksightCoordId { get; set; }

    [DbColumn(Column = DbColumn.Boolean, IsNotNull = true)]
    public bool Is3D { get; set; } = true;

    /// <summary>
    /// No constructor sets Range, so every new setup starts at 10000.
    /// </summary>
    [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
    public double Range { get; set; } = 10000;

		public DbStakeoutSetup() : this(0, 0, 0, 0, true)
    {
    }

		public DbStakeoutSetup(int partid, int instId, int backId, double hi, bool is3d)
    {
      PartId = partid;
      InstCoordId = instId;
      BacksightCoordId = backId;
      Hi = hi;
      Is3D = is3d;
		}
	}
}
