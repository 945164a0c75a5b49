/*
 * Describes one Kouten data row through DbColumn attributes. Beyond the inherited InfoId, it holds
 * integer numbers A and B, each with a Float radius, and two points P1 and P2, each kept as a
 * number plus a name. Every column is marked not null.
 */
namespace ProjectSally.DatabaseExtensions
{
    public class DbKoutenEn2Data : DbKoutenBaseData
    {
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int ANo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double ARadius { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int BNo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double BRadius { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int P1No { get; set; }
        /// <summary>
        /// Each point is stored in two columns: its integer number and its name as a Varchar
        /// column.
        /// </summary>
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Varchar, IsNotNull = true)]
        public string P1Name { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int P2No { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Varchar, IsNotNull = true)]
        public string P2Name { get; set; }
    }
}
