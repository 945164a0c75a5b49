/*
 * Row pairing a part id with an integer KoutenType code; both are Int columns declared not null.
 */
namespace ProjectSally.DatabaseExtensions
{
    public class DbKoutenInfoData : Melvovex.Database.DbTableBase
    {
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int PartId { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int KoutenType { get; set; }
    }
}
