/*
 * A DbTableBase record class with eight DbColumn-mapped properties, led by PartId. Knm is a String
 * column and Memo uses the Memo column kind; those two may be null. The doubles Kyori, Hyoko and
 * KHyoko and the integers Kbn and Syu are marked not null.
 */
using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    public class DbOdanKessenJoho : DbTableBase
    {
        /// <summary>
        /// Sets nothing, so Kbn and Syu start at 0, the doubles at 0.0, and Knm and Memo at null.
        /// </summary>
        public DbOdanKessenJoho() : base() { }

        /// <summary>
        /// Jy[fΐ
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int PartId { set; get; }

        /// <summary>
        /// Π΄
        /// </summary>
        [DbColumn(Column = DbColumn.String)]
        public string Knm { set; get; }

        /// <summary>
        /// ϊI
        /// </summary>
        [DbColumn(Column = DbColumn.Memo)]
        public string Memo { set; get; }

        /// <summary>
        /// ³
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Kyori { set; get; }

        /// <summary>
        /// ³qq
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Hyoko { set; get; }

        /// <summary>
        /// Ό³qq
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double KHyoko { set; get; }

        /// <summary>
        /// Θ³όΜζͺ
        /// ΤοΜζͺIDi0`3j
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int Kbn { set; get; }

        /// <summary>
        /// Όρ
        /// κQΖ_Ξρi0`Oμ_Εj
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int Syu { set; get; }
    }
}
