using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Levelling sight of a setup: order, kinds, name, added distance, readings, ground height and memo.
    /// </summary>
    public class DbJudanSijunJoho : DbTableBase
    {
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int SettiId { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int OrderNo { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int Kan_Knd { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int Sok_Knd { get; set; }
        [DbColumn(Column = DbColumn.Text, IsNotNull = true)]
        public string Sok_Name { get; set; } = "";
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Tuika { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Fs { get; set; }
        [DbColumn(Column = DbColumn.Boolean, IsNotNull = true)]
        public bool Tp { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Kh { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int Kh_Knd { get; set; }
        [DbColumn(Column = DbColumn.Text, IsNotNull = true)]
        public string Memo { get; set; } = "";
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Ha { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Va { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Sd { get; set; }

        public DbJudanSijunJoho() { }
    }
}
