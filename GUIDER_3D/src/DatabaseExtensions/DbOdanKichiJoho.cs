/*
 * A DbTableBase record class with PartId and the Knm name column, then Sayu, Kyori, Hyoko, KHyoko
 * and a KFlg flag. These are followed by four Kichi-prefixed doubles, a Hoho integer and four
 * Kesan-prefixed doubles. Every column except Knm is marked not null. The Kichi group (H, Fs, Va,
 * Sd) and the Kesan group (Kh, H, Va, Sd) share the H, Va and Sd suffixes, so pair them carefully
 * when copying between groups.
 */
using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// PartId, Knm, Kyori, Hyoko and KHyoko repeat DbOdanKessenJoho's names and column kinds, and
    /// Sayu and Hoho repeat names found on DbOdanSijunJoho. The classes themselves hold no
    /// reference to each other, so matching values across them is left to whoever fills them.
    /// </summary>
    public class DbOdanKichiJoho : DbTableBase
    {
        /// <summary>
        /// Sets nothing, so integers and doubles start at 0, KFlg at false and Knm at null.
        /// </summary>
        public DbOdanKichiJoho() : base() { }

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
        /// ό
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int Sayu { set; get; }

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
        /// Τέ
        /// </summary>
        [DbColumn(Column = DbColumn.Boolean, IsNotNull = true)]
        public bool KFlg { set; get; }

        /// <summary>
        /// n€ό³lΉ΄―
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double KichiH { set; get; }

        /// <summary>
        /// n€ό³lΉΈΥ
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double KichiFs { set; get; }

        /// <summary>
        /// n€ό³l~€p
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double KichiVa { set; get; }

        /// <summary>
        /// n€ό³l ΙΈΥ
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double KichiSd { set; get; }

        /// <summary>
        /// z³ϋ@iEΣ^}iij
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int Hoho { set; get; }


        /// <summary>
        /// z³ό³qΉ΄―iκQΖ_j
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double KesanKh { set; get; }

        /// <summary>
        /// AΉ΄―
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double KesanH { set; get; }

        /// <summary>
        /// A~€p
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double KesanVa { set; get; }

        /// <summary>
        /// AΉΈΥ
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double KesanSd { set; get; }
    }
}
