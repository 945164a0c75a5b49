using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Point observed from a part's stakeout station (angles in radians); EndFlg marks a finished (result) point, the Diff columns its stakeout residuals.
    /// </summary>
    public class DbCollectDataExt : DbTableBase
    {
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int PartId { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int CoordNo { get; set; }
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
        [DbColumn(Column = DbColumn.Boolean, IsNotNull = true)]
        public bool EndFlg { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double LeftRightDiff { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double HeightDiff { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double FrontBackDiff { get; set; }

        public DbCollectDataExt() { }

        public DbCollectDataExt(int partId, DbCollectData data)
        {
            PartId = partId;
            CoordNo = data.CoordNo;
            TH = data.TH;
            HA = data.HA;
            VA = data.VA;
            SD = data.SD;
            PrismConstant = data.PrismConstant;
        }
    }
}
