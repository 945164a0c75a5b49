/*
 * A DbTableBase record class that carries SettiId and SettiOrderNo integers where the other Odan
 * records carry PartId. It also holds a Hoho integer, four boolean flags (Tp, Renzoku, Hojo,
 * Kessen), Sayu, the Snm name, a Memo text and five doubles: Fs, Kh, Ha, Va and Sd. Only Snm and
 * Memo may be null; every other column is marked not null.
 */
using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Compared with DbOdanSettiJoho, it adds Kh between Fs and Ha, plus the four flags, Sayu,
    /// SettiOrderNo and Memo. The columns the two classes share keep the same kinds, Int32 for
    /// Hoho, String for Snm and Double for the measurements, so values copy across without
    /// conversion.
    /// </summary>
    public class DbOdanSijunJoho : DbTableBase
    {
        /// <summary>
        /// Sets nothing, so the flags start at false, the integers and doubles at 0, and Snm and
        /// Memo at null.
        /// </summary>
        public DbOdanSijunJoho() : base() { }

        /// <summary>
        /// ί―»±ΐ
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int SettiId { set; get; }

        /// <summary>
        /// ³τΤ
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int SettiOrderNo { set; get; }

        /// <summary>
        /// Ψμίϋ@
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int Hoho { set; get; }

        /// <summary>
        /// IOϋ@
        /// </summary>
        [DbColumn(Column = DbColumn.Boolean, IsNotNull = true)]
        public bool Tp { set; get; }

        /// <summary>
        /// ·
        /// </summary>
        [DbColumn(Column = DbColumn.String)]
        public string Snm { set; get; }

        /// <summary>
        /// ϊI
        /// </summary>
        [DbColumn(Column = DbColumn.Memo)]
        public string Memo { set; get; }

        /// <summary>
        /// A±v»½th
        /// </summary>
        [DbColumn(Column = DbColumn.Boolean, IsNotNull = true)]
        public bool Renzoku { set; get; }

        /// <summary>
        /// ΗΆί―»₯w
        /// </summary>
        [DbColumn(Column = DbColumn.Boolean, IsNotNull = true)]
        public bool Hojo { set; get; }

        /// <summary>
        /// κQΖ_wt[
        /// </summary>
        [DbColumn(Column = DbColumn.Boolean, IsNotNull = true)]
        public bool Kessen { set; get; }

        /// <summary>
        /// ό
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int Sayu { set; get; }

        /// <summary>
        /// ³qq
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Fs { set; get; }

        /// <summary>
        /// ³qqΉ΄―
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Kh { set; get; }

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
