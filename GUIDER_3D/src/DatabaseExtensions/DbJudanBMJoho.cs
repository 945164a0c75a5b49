using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Benchmarks of a levelling part: method (J_HOHO), start and end benchmark names and heights, survey date.
    /// </summary>
    public class DbJudanBMJoho : DbTableBase
    {
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int PartId { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int Hoho { get; set; }
        [DbColumn(Column = DbColumn.Text, IsNotNull = true)]
        public string Sbm_Name { get; set; } = "";
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Sbm_Hyo { get; set; }
        [DbColumn(Column = DbColumn.Text, IsNotNull = true)]
        public string Ebm_Name { get; set; } = "";
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Ebm_Hyo { get; set; }
        [DbColumn(Column = DbColumn.DateTime, IsNotNull = true)]
        public DateTime KansokuDate { get; set; }

        public DbJudanBMJoho() { }
    }
}
