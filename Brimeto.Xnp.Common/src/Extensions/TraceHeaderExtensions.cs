/*
 * Maps a trace header's DataTypeId to its registered value type through
 * DeviceSetupHelper.ValueTypes.
 */
using System;
using Brimeto.Core.CommonTypes;
using Brimeto.Xnp.Wrapper.Reflection;

namespace Brimeto.Xnp.Common.Extensions
{
    public static class TraceHeaderExtensions
    {
        public static Type DataType(this TraceHeader traceHeader)
        {
            return DeviceSetupHelper.ValueTypes.GetItemType(traceHeader.DataTypeId);
        }
    }
}
