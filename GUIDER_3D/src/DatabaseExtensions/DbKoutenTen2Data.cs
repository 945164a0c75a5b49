/*
 * Describes a Kouten row with integer numbers A and B, each followed by a Float angle, and one P
 * point kept as an integer number and a Varchar name. It also has the inherited InfoId, and all
 * columns are declared not null.
 */
namespace ProjectSally.DatabaseExtensions
{
    public class DbKoutenTen2Data : DbKoutenBaseData
    {
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int ANo { get; set; }
        /// <summary>
        /// AAng follows ANo and BAng follows BNo, so each number sits next to its angle.
        /// </summary>
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double AAng { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int BNo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double BAng { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int PNo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Varchar, IsNotNull = true)]
        public string PName { get; set; }
    }
}
