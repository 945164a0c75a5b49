/*
 * Maps a row that ties a part id to three integer columns, Zhymod, St_No and Selmod, each declared
 * not null. It has no logic beyond its DbColumn attributes.
 */
namespace ProjectSally.DatabaseExtensions
{
    public class DbZHenkanDataInfo : Melvovex.Database.DbTableBase
    {
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int PartId { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int Zhymod { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int St_No { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int Selmod { get; set; }
    }
}
