/*
 * Feature-coding record with no settings of its own: the schema object carries only the assigned
 * id, the timestamp, and AttributesStored fixed to false.
 */
using JXLSchema;
using Brimeto.Jxl.Common;

namespace Brimeto.Jxl
{
    public class JXLFeatureCodingRecord : JXLBaseRecord
    {
        internal override object GetSchemaObject()
        {
            return new FeatureCodingRecord
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                AttributesStored = booleanType.@false
            };
        }

        internal override ItemsChoiceType4 GetSchemaType()
        {
            return ItemsChoiceType4.FeatureCodingRecord;
        }
    }
}
