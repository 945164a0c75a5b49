/*
 * Extension methods that decode a trace event's payload, using the type registered for its
 * header's DataTypeId in DeviceSetupHelper.ValueTypes.
 */
using Brimeto.Core.Supervisor;
using Brimeto.Types;
using Brimeto.Xnp.Wrapper.Reflection;

namespace Brimeto.Xnp.Common.Extensions
{
    public static class TraceEventExtensions
    {
        public static System.Type DataType(this Trace_Event traceEvent)
        {
            return DeviceSetupHelper.ValueTypes.GetItemType(traceEvent.TraceHeader.DataTypeId);
        }

        /// <summary>
        /// Reads the payload through one shared reader. An array payload starts with a TU32 count;
        /// otherwise one element is read. Each element comes from GetItem and parses itself from
        /// that reader. If GetItem returns null, nothing is read, so the result is empty.
        /// </summary>
        public static System.Collections.Generic.List<Brimeto.Types.Devices.DeviceValueType> TraceDataValues(this Trace_Event traceEvent)
        {
            var returnValues = new System.Collections.Generic.List<Types.Devices.DeviceValueType>();
            var traceHeader = traceEvent.TraceHeader;
            var br = new System.IO.BinaryReader(new System.IO.MemoryStream(traceEvent.TraceData.Data));
            uint arrayLength = 1;
            if (traceHeader.IsArray)
            {
                arrayLength = Brimeto.Types.TU32.FromBinaryStream(br);
            }
            for (var i = 0; i < arrayLength; i++)
            {
                var val = DeviceSetupHelper.ValueTypes.GetItem(traceHeader.DataTypeId);
                if (val != null)
                {
                    val.ParseBinaryStream(br, 1);
                    returnValues.Add(val);
                }
            }
            return returnValues;
        }
    }
}
