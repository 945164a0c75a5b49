using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Triangle of a Heron area calculation: three side lengths and the area.
    /// </summary>
    public class DbHeronMenData : DbTableBase
    {
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int PartId { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int Order { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double HenA { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double HenB { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double HenC { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Menseki { get; set; }

        public DbHeronMenData() { }
    }
}
