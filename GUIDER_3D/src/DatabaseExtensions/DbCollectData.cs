using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Point collected from a coordinate-collection station (angles in radians).
    /// </summary>
    public class DbCollectData : DbTableBase
    {
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int CoordCollectID { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double TH { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double HA { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double VA { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double SD { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double PrismConstant { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int CoordNo { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int RecodeType { get; set; }

        public DbCollectData() { }

        public DbCollectData(int id, int coordCollectId, double th, double ha, double va, double sd, double prismConstant, int coordNo, int recodeType)
        {
            SetId(id);
            CoordCollectID = coordCollectId;
            TH = th;
            HA = ha;
            VA = va;
            SD = sd;
            PrismConstant = prismConstant;
            CoordNo = coordNo;
            RecodeType = recodeType;
        }
    }
}
