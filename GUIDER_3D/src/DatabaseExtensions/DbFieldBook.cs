using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Field book row: one instrument, backsight and collimation point with the observed angles and distance.
    /// </summary>
    public class DbFieldBook : DbTableBase
    {
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int InstrumentId { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int BacksightId { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int CollimationId { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double HorizontalAngle { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double VerticalAngle { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double SlopeDistance { get; set; }

        public DbFieldBook() { }

        public DbFieldBook(int instrumentId, int backsightId, int collimationId)
        {
            InstrumentId = instrumentId;
            BacksightId = backsightId;
            CollimationId = collimationId;
        }
    }
}
