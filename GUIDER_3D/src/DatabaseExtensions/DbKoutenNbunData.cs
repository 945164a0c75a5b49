/*
 * Describes a Kouten row holding integer numbers A and B, an integer Bun, and one S point stored
 * as a number and a Varchar name. It also has the inherited InfoId, and every column is declared
 * not null.
 */
namespace ProjectSally.DatabaseExtensions
{
    public class DbKoutenNbunData : DbKoutenBaseData
    {
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int ANo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int BNo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int Bun { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int SNo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Varchar, IsNotNull = true)]
        public string SName { get; set; }
    }
}
