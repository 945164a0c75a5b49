/*
 * A DbTableBase record holding a single Text column, Version, whose value is fixed when the object
 * is built.
 */
using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    public class DbMigration : DbTableBase
    {
        public DbMigration() : this("") { }

        /// <summary>
        /// Version's setter is private, so these constructors are its only assignment point.
        /// </summary>
        public DbMigration(string version)
            : base()
            {
            Version = version;
        }

        [DbColumn(Column = DbColumn.Text)]
        public string Version { get; private set; }
    }
}
