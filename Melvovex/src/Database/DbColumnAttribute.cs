/*
 * Marks a property as a table column; Database.CreateTable checks each marked property except Id
 * and adds its column when missing.
 */
using System;

namespace Melvovex.Database
{
    /// <summary>
    /// データベースの列属性を表現する
    /// </summary>
    public class DbColumnAttribute : Attribute
    {
        public DbColumn Column { get; set; }

        public bool IsNotNull { get; set; }

        public bool IsUnique { get; set; }

        public DbColumnAttribute()
        {
        }
    }
}
