using System;
using Brimeto.Types.Devices;

namespace Brimeto.Types
{
    /// <summary>
    ///  A general interface to a device definition, such as 
    /// a GNSS, reciever definition or a custom device.
    /// </summary>
    public interface IDeviceDefinition
    {
        Int32 DeviceType { get; }

        string DeviceName { get; }

        /// <summary>
        /// Unlike DeviceDefinition, this returns IInterfaceDefinition, which also lists methods and
        /// events.
        /// </summary>
        IInterfaceDefinition[] Interfaces { get; }
    }

    /// <summary>
    /// Provides support for a collection model that can support interfaces in static .net, 
    /// this follows a protocol device. We use an interface definition at the 
    /// core level only. 
    /// </summary>
    public interface IInterfaceDefinition
    {
        Int32 InterfaceId { get; }

        string InterfaceName { get; }

        IMethodDefinition[] InterfaceMethods { get; }

        IEventDefinition[] InterfaceEvents { get; }

    }

    /// <summary>
    /// A generalized interface for any method define in a device.
    /// </summary>
    public interface IMethodDefinition
    {
        Int32 MethodId { get; }

        string MethodName { get; }

        /// <summary>
        /// Typed as DeviceFuncBase instead of DeviceRequest&lt;T&gt;, so methods with different
        /// generic arguments share one interface.
        /// </summary>
        DeviceFuncBase RequestDefinition { get; }

        DeviceFuncBase ResponseDefinition { get; }
    }

    /// <summary>
    /// A interface for any event defined in the device.
    /// </summary>
    public interface IEventDefinition
    {
        Int32 EventId { get; }

        string EventName { get; }

        DeviceEvent EventDefinition { get; }

    }

}
