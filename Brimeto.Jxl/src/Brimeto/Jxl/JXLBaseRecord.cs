/*
 * Common base for job records: an Id that JXL sets on adding, a UTC creation time, and conversion
 * to a schema object with its element tag.
 */
using System;
using JXLSchema;

namespace Brimeto.Jxl
{
    public abstract class JXLBaseRecord
    {
        public int Id { get; internal set; }
        public DateTime Time { get; set; } = DateTime.UtcNow;

        internal abstract object GetSchemaObject();

        internal abstract ItemsChoiceType4 GetSchemaType();
    }
}
