/*
 * Common row type for the Kouten data tables, adding a required integer InfoId column to
 * DbTableBase.
 */
namespace ProjectSally.DatabaseExtensions
{
    public class DbKoutenBaseData : Melvovex.Database.DbTableBase
    {
        [Melvovex.Database.DbColumn(Column =Melvovex.Database.DbColumn.Int, IsNotNull =true)]
        public int InfoId { get; set; }
    }
}
