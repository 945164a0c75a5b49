/*
 * Stores one stakeout target for a setup: the setup id, the stakeout coordinate id, Hs and a
 * completion flag.
 */
namespace ProjectSally.DatabaseExtensions
{
  using Melvovex.Database;

  public class DbStakeoutData: DbTableBase
  {
    [DbColumn(Column=DbColumn.Integer, IsNotNull = true)]
    public int SetupId { get; private set; }

    [DbColumn(Column=DbColumn.Integer, IsNotNull = true)]
    public int StakeoutCoordId { get; set; }

    [DbColumn(Column=DbColumn.Real, IsNotNull = true)]
    public double Hs { get; set; }

    [DbColumn(Column=DbColumn.Boolean, IsNotNull = true)]
    public bool Complete { get; set; }

    public DbStakeoutData():this(0, 0, 0)
    {
    }
    
    public DbStakeoutData(int setupid, int stakeoutid, double hs)
    {
      SetupId = setupid;
      StakeoutCoordId = stakeoutid;
      Hs = hs;
      // Every new record starts incomplete, whichever constructor is used.
      Complete = false;
    }
  }
}
