/*
 * A DbTableBase record pairing a ScanStationId and a PointId with an InstrumentHeight. The two ids
 * have private setters and are fixed by the constructor, while InstrumentHeight stays settable.
 */
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    public class DbScanResection : DbTableBase
    {
        /// <summary>
        /// Delegates with both ids 0 and height 0.0.
        /// </summary>
        public DbScanResection() : this(0, 0, 0) { }
        public DbScanResection(int stationId, int pointId, double ih) : base()
        {
            ScanStationId = stationId;
            PointId = pointId;
            InstrumentHeight = ih;
        }
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int ScanStationId { get;private set; }
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int PointId { get;private set;}
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double InstrumentHeight { set; get; }
    }
}
