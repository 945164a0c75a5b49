/*
 * Maps a row keyed by part id with an integer Henkanmod and two numbered pairs, St_Ano/St_Bno and
 * Ed_Ano/Ed_Bno. It also holds a Float Ang and a Bool Scl_Used, and every column is declared not
 * null.
 */
namespace ProjectSally.DatabaseExtensions
{
    public class DbZHenkanMatrixData : Melvovex.Database.DbTableBase
    {
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int PartId { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int Henkanmod { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int St_Ano { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int St_Bno { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int Ed_Ano { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int Ed_Bno { get; set; }
        /// <summary>
        /// Ang is the only Float column and Scl_Used the only Bool one; all the others are Int.
        /// </summary>
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double Ang { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Bool, IsNotNull = true)]
        public bool Scl_Used { get; set; }
    }
}
