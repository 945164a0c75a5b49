/*
 * A DbTableBase header record with a PartId column marked unique and not null, plus Tuika,
 * PartName and KansokuDate. The constructors fill PartId, zero Tuika and stamp KansokuDate.
 */
using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    public class DbOdanHeadJoho : DbTableBase
    {
        /// <summary>
        /// Delegates with partId 0.
        /// </summary>
        public DbOdanHeadJoho() : this(0) { }

        public DbOdanHeadJoho(int partId)
            : base()
        {
            // PartId's setter is protected, so outside subclasses it is set only here.
            PartId = partId;
            Tuika = 0;
            // Reads the local clock at construction; assign KansokuDate afterwards to record a
            // different time.
            KansokuDate = System.DateTime.Now;
        }

        /// <summary>
        /// Jy[fΐ
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true, IsUnique = true)]
        public int PartId { protected set; get; }

        /// <summary>
        /// Έ΅
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Tuika { set; get; }

        /// <summary>
        /// ³syΟΨ
        /// </summary>
        [DbColumn(Column = DbColumn.String)]
        public string PartName { set; get; }

        /// <summary>
        /// _ΎϊCL[
        /// </summary>
        [DbColumn(Column = DbColumn.DateTime, IsNotNull = true)]
        public DateTime KansokuDate { set; get; }
    }
}
