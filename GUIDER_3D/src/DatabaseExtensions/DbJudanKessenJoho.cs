/*
 * A DbTableBase record class with six DbColumn-mapped properties, each marked not null except
 * Sok_Name. It repeats PartId, Sok_Name and Tuika from DbJudanJsokuJoho with the same column
 * kinds, and adds Jiban, Hyoko and Henka.
 */
using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    public class DbJudanKessenJoho : DbTableBase
    {
        /// <summary>
        /// Assigns nothing, so the numbers start at 0, Henka at false and Sok_Name at null until
        /// the caller sets them.
        /// </summary>
        public DbJudanKessenJoho() : base() { }

        /// <summary>
        /// Jy[fΐ
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int PartId { set; get; }

        /// <summary>
        /// SΎ
        /// </summary>
        [DbColumn(Column = DbColumn.String)]
        public string Sok_Name { set; get; }

        /// <summary>
        /// Έ΅
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Tuika { set; get; }

        /// <summary>
        /// Jiban has the same Double, not-null column mark as Tuika and Hyoko.
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Jiban { set; get; }

        /// <summary>
        /// u³w
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Hyoko { set; get; }

        /// <summary>
        /// Ηΐ
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public bool Henka { set; get; }
    }
}
