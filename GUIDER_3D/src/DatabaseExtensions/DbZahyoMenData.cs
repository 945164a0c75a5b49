/*
 * Maps a row of three required Int columns, PartId, Order and TenNo, with no behavior beyond its
 * DbColumn attributes.
 */
namespace ProjectSally.DatabaseExtensions
{
    public class DbZahyoMenData : Melvovex.Database.DbTableBase
    {
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int PartId { get; set; }
        /// <summary>
        /// Order is a plain integer column; nothing here keeps it unique or sorted.
        /// </summary>
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int Order { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int TenNo { get; set; }
    }
}
