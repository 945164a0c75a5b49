using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Triangle of a 3D area calculation: three coordinate numbers and the area.
    /// </summary>
    public class DbD3menData : DbTableBase
    {
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int PartId { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int Order { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int ANo { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int BNo { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int CNo { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Menseki { get; set; }

        public DbD3menData() { }
    }
}
