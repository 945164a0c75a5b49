/*
 * Declares the operations on one addressed device actor, which is identified by name, actor type,
 * address and serial number. These cover typed requests whose response comes back through an out
 * parameter, one-way events, and timed waits for incoming events. Most calls report their outcome
 * as IRequestInfo. WaitForFiEvent<TEvent>(int) returns the event itself, and GetNextHandleId
 * returns a byte handle id, the type that several overloads accept.
 */
using System.Collections.Generic;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Device FI event handler
    /// </summary>
    /// <param name="sender">Sender type</param>
    /// <param name="headFi">FI header</param>
    /// <param name="eventData">Event data</param>
    public delegate void XnpFiEventHandler(object sender, FiHeader headFi, IEventData eventData);

    public interface IXnpDeviceHandler
    {
        string Name { get; }
        byte ActorType { get; }
        ushort Address { get; }
        uint SerialNumber { get; }

        IRequestInfo SendRequest<TResponse>(IRequestData requestData, out TResponse responseData) where TResponse : class, IResponseData;

        IRequestInfo SendRequest<TResponse>(byte handleId, IRequestData requestData, out TResponse responseData) where TResponse : class, IResponseData;

        IRequestInfo SendEvent(IEventData eventData);

        IRequestInfo SendEvent(byte handleId, IEventData eventData);

        IRequestInfo WaitForEvent(byte handleId, int timeout, out IEventData eventData);

        IRequestInfo WaitForEvent(byte handleId, int count, int timeout, out IEventData eventData);

        /// <summary>
        /// eventReceivedCallback receives each event with the running count and can set
        /// continueWaiting to false to return early.
        /// </summary>
        IRequestInfo WaitForEvent(byte handleId, int count, int timeout, out IEventData eventData, EventReceivedCallback eventReceivedCallback);

        byte GetNextHandleId();

        TEvent WaitForFiEvent<TEvent>(int timeout);

        IRequestInfo WaitForFiEventNoData<TEvent>(int timeout);

        IRequestInfo WaitForFiEvent<TEvent>(int timeout, out TEvent eventData);

        /// <summary>
        /// The fullest form sends requestData under commandHandle and then collects TEvent events,
        /// with numEventsToReceive and timeoutMs bounding the wait and validateEvent acting as a
        /// bool check on each event.
        /// </summary>
        IRequestInfo SendRequestAndWaitForFiEvent<TResponse, TEvent>(IRequestData requestData, byte commandHandle, int numEventsToReceive, int timeoutMs, EventValidationDelegate validateEvent, out TResponse responseData, out List<TEvent> receivedEvents)
            where TResponse : class, IResponseData
            where TEvent : DeviceEvent;

        IRequestInfo SendRequestAndWaitForFiEvent<TResponse, TEvent>(IRequestData requestData, int numEventsToReceive, int timeoutMs, out TResponse responseData, out List<TEvent> receivedEvents)
            where TResponse : class, IResponseData
            where TEvent : DeviceEvent;

        /// <summary>
        /// Single-event form: the result is one TEvent instead of a list.
        /// </summary>
        IRequestInfo SendRequestAndWaitForFiEvent<TResponse, TEvent>(IRequestData requestData, int timeoutMs, out TResponse responseData, out TEvent receivedEvent)
            where TResponse : class, IResponseData
            where TEvent : DeviceEvent;

        event XnpFiEventHandler FiEvent;
    }
}
