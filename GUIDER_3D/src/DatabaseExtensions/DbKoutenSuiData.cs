namespace ProjectSally.DatabaseExtensions
{
    public class DbKoutenSuiData : DbKoutenBaseData
    {
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int ANo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int BNo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Bool, IsNotNull = true)]
        public bool IsPlus { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double Length { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Bool, IsNotNull = true)]
        public bool IsLeft { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double Width { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int INo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Varchar, IsNotNull = true)]
        public string IName { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int MNo { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Varchar, IsNotNull = true)]
        public string MName { get; set; }
    }
}
