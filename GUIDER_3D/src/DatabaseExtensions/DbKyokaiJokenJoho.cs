/*
 * A DbTableBase record class with one PartId integer and seven doubles: Elevation, Scale,
 * Tolerance, FixedValue, Temperature, Expansion and CorrectionValue. Each of the eight properties
 * carries a DbColumn attribute marked not null, so no column in this class is optional.
 */
using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Has no constructor logic and no methods, only settable properties, so any coupling between
    /// these values lives with whoever fills them.
    /// </summary>
    public class DbKyokaiJokenJoho : DbTableBase
    {
        /// <summary>
        /// Assigns nothing, so every value starts at 0, Scale and Expansion included, until set.
        /// </summary>
        public DbKyokaiJokenJoho() : base() { }

        /// <summary>
        /// Jy[fΐ
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int PartId { set; get; }

        /// <summary>
        /// px[god
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Elevation { set; get; }

        /// <summary>
        /// ~ή―
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Scale { set; get; }

        /// <summary>
        /// κΜexΫΦέ
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Tolerance { set; get; }

        /// <summary>
        /// »πl
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double FixedValue { set; get; }

        /// <summary>
        /// xέ
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Temperature { set; get; }

        /// <summary>
        /// g’W
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Expansion { set; get; }

        /// <summary>
        /// C³l
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double CorrectionValue { set; get; }
    }
}
