using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Sighting used to calculate an instrument point (angles in radians).
    /// </summary>
    public class DbCalcInstData : DbTableBase
    {
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int CalcInstID { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double TH { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double HA { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double VA { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double SD { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int CoordNo { get; set; }

        public DbCalcInstData() { }

        public DbCalcInstData(int calcInstId, double th, double ha, double va, double sd, int coordNo)
        {
            CalcInstID = calcInstId;
            TH = th;
            HA = ha;
            VA = va;
            SD = sd;
            CoordNo = coordNo;
        }
    }
}
