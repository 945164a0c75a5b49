using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Instrument height calculation of a part (vertical angle in radians).
    /// </summary>
    public class DbCalcInstHeight : DbTableBase
    {
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int PartId { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Height { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double InstrumentHeight { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double ForesightHeight { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double VerticalAngle { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double SlopeDistance { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int CoordNo { get; set; }

        public DbCalcInstHeight() { }

        public DbCalcInstHeight(int partId, double height, double instrumentHeight, double foresightHeight, double verticalAngle, double slopeDistance, int coordNo)
        {
            PartId = partId;
            Height = height;
            InstrumentHeight = instrumentHeight;
            ForesightHeight = foresightHeight;
            VerticalAngle = verticalAngle;
            SlopeDistance = slopeDistance;
            CoordNo = coordNo;
        }
    }
}
