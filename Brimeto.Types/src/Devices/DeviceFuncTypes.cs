using System;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Types.Devices
{
    #region Methods
    public abstract class DeviceMethodBase : DeviceFuncBase
    {
        /// <summary>
        /// Used to determine what the default time for a method is.
        /// </summary>
        public abstract TU16 DefaultTimeOut { get; }
    }

    /// <summary>
    /// Base class for all requests.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class DeviceRequest<T> : DeviceMethodBase, IRequestData, IFunctionBase
    {
        [Browsable(false)]
        public override CalrivoFIMessageType MessageType { get { return CalrivoFIMessageType.Request; } }

        /// <summary>
        /// Base response unpacker.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public new static T UnPack(BinaryReader reader)
        {
            // Requests unpack through CalrivoSerializeRoot.UnPack, while responses and events use
            // Globals.UnPack.
            return CalrivoSerializeRoot.UnPack<T>(reader);
        }
    }

    /// <summary>
    /// Base class for all responses
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class DeviceResponse<T> : DeviceMethodBase, IResponseData, IFunctionBase
    {
        [Browsable(false)]
        public override CalrivoFIMessageType MessageType { get { return CalrivoFIMessageType.Response; } }

        /// <summary>
        /// Base response unpacker.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public new static T UnPack(BinaryReader reader)
        {
            // The new modifier hides the base UnPack, so the call resolves by the static type it
            // is made on.
            T val;
            Globals.UnPack(reader, out val);
            return val;
        }
    }
    #endregion

    #region Events
    /// <summary>
    /// Base class for all events
    /// </summary>
    public abstract class DeviceEvent : DeviceFuncBase, IEventData, IFunctionBase
    {
        /// <summary>
        /// Returns the originator of an event.
        /// </summary>
        public abstract CalrivoOriginSource Origin { get; }
    }

    /// <summary>
    /// Base Event Type for Client Originated.
    /// </summary>
    public abstract class DeviceEventFromClient<T> : DeviceEvent
    {
        /// <summary>
        /// Client events and server events share the Event message type and differ only by Origin.
        /// </summary>
        [Browsable(false)]
        public override CalrivoFIMessageType MessageType { get { return CalrivoFIMessageType.Event; } }

        /// <summary>
        /// Returns the originator of an event.
        /// </summary>
        public override CalrivoOriginSource Origin { get { return CalrivoOriginSource.Client; } }


        /// <summary>
        /// Base response unpacker.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public new static T UnPack(BinaryReader reader)
        {
            T val;
            Globals.UnPack(reader, out val);
            return val;
        }
    }

    /// <summary>
    /// Base Event Type for Server Originated.
    /// </summary>
    public abstract class DeviceEventFromServer<T> : DeviceEvent
    {
        [Browsable(false)]
        public override CalrivoFIMessageType MessageType { get { return CalrivoFIMessageType.Event; } }

        /// <summary>
        /// Returns the originator of an event.
        /// </summary>
        public override CalrivoOriginSource Origin { get { return CalrivoOriginSource.Server; } }

        /// <summary>
        /// Base response unpacker.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public new static T UnPack(BinaryReader reader)
        {
            T val;
            Globals.UnPack(reader, out val);
            return val;
        }
    }
    #endregion
}
