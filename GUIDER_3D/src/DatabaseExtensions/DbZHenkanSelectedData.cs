/*
 * Maps a row of three required Int columns: DataInfoId and the two numbers St_No and Ed_No. Like
 * the other table rows, it has no behavior of its own.
 */
namespace ProjectSally.DatabaseExtensions
{
    public class DbZHenkanSelectedData : Melvovex.Database.DbTableBase
    {
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int DataInfoId { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int St_No { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int Ed_No { get; set; }
    }
}
