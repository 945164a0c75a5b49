/*
 * A DbTableBase record class with PartId, a Hoho integer, the Snm name and four not-null doubles:
 * Fs, Ha, Va and Sd. Only Snm may be left null.
 */
using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Hoho, Snm, Fs, Ha, Va and Sd also appear on DbOdanSijunJoho with the same column kinds.
    /// Renaming or retyping one here without the other breaks that parallel.
    /// </summary>
    public class DbOdanSettiJoho : DbTableBase
    {
        /// <summary>
        /// Leaves Snm null and every numeric column 0.
        /// </summary>
        public DbOdanSettiJoho() : base() { }

        /// <summary>
        /// Jy[fΐ
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int PartId { set; get; }

        /// <summary>
        /// Ψμίϋ@
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int Hoho { set; get; }

        /// <summary>
        /// ·
        /// </summary>
        [DbColumn(Column = DbColumn.String)]
        public string Snm { set; get; }

        /// <summary>
        /// ³qq
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Fs { set; get; }

        /// <summary>
        /// px
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Ha { set; get; }

        /// <summary>
        /// px
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Va { set; get; }

        /// <summary>
        /// ­η
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Sd { set; get; }
    }
}
