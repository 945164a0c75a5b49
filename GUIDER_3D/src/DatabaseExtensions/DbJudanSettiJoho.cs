using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Levelling setup: instrument kind (J_KKND), sight kind (J_SKND), name, added distance, foresight distance and TS readings.
    /// </summary>
    public class DbJudanSettiJoho : DbTableBase
    {
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int PartId { get; set; }
        [DbColumn(Column = DbColumn.Boolean, IsNotNull = true)]
        public bool IsOuro { get; set; }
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
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Ha { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Va { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Sd { get; set; }

        public DbJudanSettiJoho() { }
    }
}
