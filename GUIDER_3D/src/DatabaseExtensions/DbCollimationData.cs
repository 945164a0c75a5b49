using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// One sighting of a round (tsuikai) from a station: DataType is the TsuikaiType, TsuikaiType the TsuikaiPointType, angles in radians.
    /// </summary>
    public class DbCollimationData : DbTableBase
    {
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int TsuikaiStationID { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int DataType { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int TsuikaiType { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int TsuikaiNumber { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int CoordNo { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double FCode { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double HA { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double VA { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double SD1 { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double SD2 { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double TH { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double PrismConstant { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int InputType { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int Order { get; set; }

        public DbCollimationData() { }

        public DbCollimationData(int id, int tsuikaiStationId, int dataType, int tsuikaiType, int tsuikaiNumber, int coordNo, double fcode, double ha, double va, double sd1, double sd2, double th, double prismConstant, int inputType, int order)
        {
            SetId(id);
            TsuikaiStationID = tsuikaiStationId;
            DataType = dataType;
            TsuikaiType = tsuikaiType;
            TsuikaiNumber = tsuikaiNumber;
            CoordNo = coordNo;
            FCode = fcode;
            HA = ha;
            VA = va;
            SD1 = sd1;
            SD2 = sd2;
            TH = th;
            PrismConstant = prismConstant;
            InputType = inputType;
            Order = order;
        }
    }
}
