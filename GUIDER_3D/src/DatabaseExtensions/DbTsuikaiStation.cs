/*
 * Maps one station row onto typed columns through DbColumn attributes. A parameterless constructor
 * leaves every value at its default, and a full constructor fills every column from its arguments,
 * choosing how the dates are set from the id.
 */
using System;

namespace ProjectSally.DatabaseExtensions
{
    public class DbTsuikaiStation : Melvovex.Database.DbTableBase
    {
        [Melvovex.Database.DbColumn(Column =Melvovex.Database.DbColumn.Int, IsNotNull =true)]
        public int TsuikaiInfoID { get; protected set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int InstCoordNo { get; protected set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double Hi { get; protected set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Date, IsNotNull = true)]
        public DateTime StartDate { get; set; }
        /// <summary>
        /// EndDate is the only column here declared without IsNotNull.
        /// </summary>
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Date)]
        public DateTime EndDate { get; set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double Scale { get; protected set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double Elevation { get; protected set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double Temperature { get; protected set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Float, IsNotNull = true)]
        public double Pressure { get; protected set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int Weather { get; protected set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int Wind { get; protected set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int InstConstant { get; protected set; }
        [Melvovex.Database.DbColumn(Column = Melvovex.Database.DbColumn.Int, IsNotNull = true)]
        public int Order { get; set; }

        public DbTsuikaiStation() : base()
        {
        }

        /// <summary>
        /// The argument order differs from the column order: order comes before the two dates at
        /// the end of the list.
        /// </summary>
        public DbTsuikaiStation(int id, int tsuikaiInfoID, int instCoordNo, double hi, double scale, double elevation, double temperature, double pressure, int weather, int wind, int order, DateTime startDate, DateTime endDate) : base()
        {
            this.SetId(id);
            this.TsuikaiInfoID = tsuikaiInfoID;
            this.InstCoordNo = instCoordNo;
            this.Hi = hi;
            this.Scale = scale;
            this.Elevation = elevation;
            this.Temperature = temperature;
            this.Pressure = pressure;
            this.Weather = weather;
            this.Wind = wind;
            this.Order = order;
            // With id 0, the passed startDate and endDate are ignored: StartDate becomes
            // DateTime.Now and EndDate keeps DateTime.MinValue. Any other id copies both dates as
            // given.
            if (id==0)
            {
                this.StartDate = DateTime.Now;
            }
            else
            {
                this.StartDate = startDate;
                this.EndDate = endDate;
            }
        }
    }
}
