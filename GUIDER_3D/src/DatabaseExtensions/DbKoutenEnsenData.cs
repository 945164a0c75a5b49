/*
 * Describes a Kouten row with one radius-carrying number C, plain numbers A and B, and points P1
 * and P2, each kept as an integer number and a Varchar name. The inherited InfoId comes along, and
 * every column is declared not null.
 */
namespace ProjectSally.DatabaseExtensions
{
    public class DbKoutenEnsenData:DbKoutenBaseData
    {
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int CNo { get; set; }
        /// <summary>
        /// Here only C carries a radius; A and B are stored as numbers alone.
        /// </summary>
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double CRadius { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int ANo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int BNo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int P1No { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Varchar, IsNotNull = true)]
        public string P1Name { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int P2No { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Varchar, IsNotNull = true)]
        public string P2Name { get; set; }
    }
}
