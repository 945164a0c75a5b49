/*
 * Describes a Kouten row with two pairs of numbers, A with B and C with D, each pair carrying a
 * Bool Left flag and a Float width. One P point is stored as a number and a Varchar name. Every
 * column is declared not null, besides the inherited InfoId.
 */
namespace ProjectSally.DatabaseExtensions
{
    public class DbKoutenTen4Data : DbKoutenBaseData
    {
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int ANo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int BNo { get; set; }
        /// <summary>
        /// ABLeft and ABWidth belong to the A–B pair; CDLeft and CDWidth repeat that layout for the
        /// C–D pair.
        /// </summary>
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Bool, IsNotNull = true)]
        public bool ABLeft { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double ABWidth { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int CNo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int DNo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Bool, IsNotNull = true)]
        public bool CDLeft { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double CDWidth { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int PNo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Varchar, IsNotNull = true)]
        public string PName { get; set; }
    }
}
