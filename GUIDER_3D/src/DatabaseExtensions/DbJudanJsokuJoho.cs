/*
 * A DbTableBase record class with four DbColumn-mapped properties. PartId, Tuika and Got are
 * marked not null, while the String column Sok_Name may be left null.
 */
using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    public class DbJudanJsokuJoho : DbTableBase
    {
        /// <summary>
        /// Sets no property, so a new row starts with PartId 0, Tuika 0.0, Got false and Sok_Name
        /// null.
        /// </summary>
        public DbJudanJsokuJoho() : base() { }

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
        /// ζΎΟέ
        /// </summary>
        [DbColumn(Column = DbColumn.Boolean, IsNotNull = true)]
        public bool Got { set; get; }
    }
}
