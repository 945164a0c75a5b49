/*
 * Represents one device on an XNP client. Requests and events go to the device's Address with a
 * one-byte handle id. Device events for that address are counted per handle in _eventsReceived and
 * forwarded through FiEvent. WaitForEvent polls that table for one handle until a count is reached
 * or time runs out. While WaitForEvent holds a handle reserved, that handle cannot be used to
 * send. Initialize must run before any send or wait, since it sets the client and subscribes to
 * its events.
 */
namespace Brimeto.Xnp.Wrapper
{
  using Brimeto.Core.Error;
  using Brimeto.Core.XnpProtocol;
  using Brimeto.Types;
  using Brimeto.Types.Devices;
  using Brimeto.Xnp.Wrapper.Helpers;
  using System;
  using System.Collections.Generic;
  using System.Threading;
  using System.Diagnostics;

  /// <summary>
  /// This class represents an abstraction of a physical device in XNP.
  /// Exposes a mechanism to explicitly send XNP events and XNP requests/queries to a device.
  /// Manages any communications protocol details. Listens to any XNP events designated
  /// to this device.
  /// </summary>
  public abstract class DeviceHandlerBase : IXnpDeviceHandler
  {
    #region HandleID
    /// <summary>
    /// Hands out handle ids in sequence and tracks reserved ids that GetNext skips; the outer class
    /// reaches it only under lock(_handleId).
    /// </summary>
    internal class HandleId
    {
      readonly List<Byte> _reservedHandles = new List<Byte>();
      /// <summary>
      /// With a limit of one, a second ReserveHandleId throws even when it names the id already
      /// reserved, so a second concurrent WaitForEvent on this handler throws to its caller.
      /// </summary>
      const Int32 MaxNumReservedHandles = 1;
      Byte _id;
      public Byte GetNext()
      {
        Byte reserved;
        List<Byte> list;
        do
        {
          list = _reservedHandles;
          // Byte arithmetic wraps, so after 255 the next id is 0; with id 5 reserved, a counter at
          // 4 returns 6.
          reserved = (Byte)(_id += 1);
        }
        while (list.Contains(reserved));
        return _id;
      }

      public Boolean ReserveHandleId(Byte handleId)
      {
        if (_reservedHandles.Count >= MaxNumReservedHandles)
        {
          throw new System.Exception(String.Format("Trying to reserve more handle id:s than the allowed {0}", MaxNumReservedHandles));
        }

        if (!_reservedHandles.Contains(handleId))
        {
          _reservedHandles.Add(handleId);
        }
        return _reservedHandles.Contains(handleId);
      }
      public Boolean FreeHandleId(Byte handleId)
      {
        // Removes every copy; the result is true once the id is gone, also when it was never
        // reserved.
        while (_reservedHandles.Contains(handleId))
        {
          _reservedHandles.Remove(handleId);
        }
        return !_reservedHandles.Contains(handleId);
      }
      public Boolean HandleIdIsReserved(Byte handleId)
      {
        return _reservedHandles.Contains(handleId);
      }
    }
    #endregion

    #region EventStorage
    /// <summary>
    /// Per-handle record: Count is how many events have arrived since the entry was created, and
    /// Data is the latest one.
    /// </summary>
    internal class EventHolder
    {
      public Int32 Count { get; set; }
      public IEventData Data { get; set; }
      public Byte Handle { get; set; }
    }
    #endregion

    #region Implementation member fields
    protected IXnpClientInternal _xnpClient;
    readonly HandleId _handleId = new HandleId();
    /// <summary>
    /// Set for every stored event of this device, whatever its handle, so a waiter woken by another
    /// handle's event just rechecks its own entry.
    /// </summary>
    readonly AutoResetEvent _eventEvent = new AutoResetEvent(false);
    /// <summary>
    /// Keyed by command handle; an entry is dropped when a new request or event is sent with that
    /// handle, so each exchange counts from zero.
    /// </summary>
    readonly Dictionary<Byte, EventHolder> _eventsReceived = new Dictionary<Byte, EventHolder>(255);
    #endregion

    #region Constructors/Initialization
    /// <summary>
    /// Leaves the client unset; Initialize must be called before any send or wait.
    /// </summary>
    protected DeviceHandlerBase() { }
    protected DeviceHandlerBase(IXnpClientInternal xnpClient, Byte actorType, UInt16 address, UInt32 serialNumber, String name)
    {
      Initialize(xnpClient, actorType, address, serialNumber, name);
    }

    internal void Initialize(IXnpClientInternal xnpClient, Byte actorType, UInt16 address, UInt32 serialNumber, String name)
    {
      Name = name;
      ActorType = actorType;
      Address = address;
      SerialNumber = serialNumber;
      _xnpClient = xnpClient;
      // This subscription feeds _eventsReceived and FiEvent; calling Initialize twice subscribes
      // twice, and each event is then counted twice.
      _xnpClient.DeviceEvent += OnHandleDeviceEvent;
    }
    #endregion

    #region IXnpDeviceHandler members
    public string Name { get; private set; }
    public Byte ActorType { get; private set; }
    public UInt16 Address { get; private set; }
    public UInt32 SerialNumber { get; protected set; }
    #endregion

    #region // // // Methods
    #region // // // Public Methods

    #region Request / Response
    public virtual IRequestInfo SendRequest<TResponse>(IRequestData requestData, out TResponse responseData) where TResponse : class, IResponseData
    {
      return SendRequest(GetNextHandleId(), requestData, out responseData);
    }

    public virtual IRequestInfo SendRequest<TResponse>(Byte handleId, IRequestData requestData, out TResponse responseData) where TResponse : class, IResponseData
    {
      IResponseData rd;
      IRequestInfo retVal = SendRequest(handleId, requestData, out rd);
      // The as cast yields null when the response has another type, while the returned status can
      // still be Ok.
      responseData = rd as TResponse;
      return retVal;
    }
    #endregion Request / Response

    #region Send / Receive Events
    public virtual IRequestInfo SendEvent(IEventData eventData)
    {
      return SendEvent(GetNextHandleId(), eventData);
    }

    public virtual IRequestInfo SendEvent(Byte handleId, IEventData eventData)
    {
      try
      {
        // A handle reserved by a running WaitForEvent is refused, so its count is not reset under
        // the waiter.
        if (HandleIdIsReserved(handleId))
        {
          return new RequestInfo(RequestStatus.ErrorRuntime, new GenericError((Byte)RuntimeErrorCode.RuntimeError, "Trying to send event with a reserved handle!"));
        }

        lock (_eventsReceived)
        {
          // Dropping the old entry before sending lets replies start at count 1, even if they
          // arrive before WaitForEvent is called.
          if (_eventsReceived.ContainsKey(handleId))
          {
            _eventsReceived.Remove(handleId);
          }
        }

        return _xnpClient.SendEvent(eventData, handleId, Address);
      }
      catch (System.Exception ex)
      {
        // Any exception from the client becomes an ErrorProtocol result instead of propagating.
        return new RequestInfo(RequestStatus.ErrorProtocol, new GenericError((Byte)RuntimeErrorCode.RuntimeError, ex.Message));
      }
    }

    public virtual IRequestInfo WaitForEvent(Byte handleId, Int32 timeout, out IEventData eventData)
    {
      return WaitForEvent(handleId, 1, timeout, out eventData);
    }

    public virtual IRequestInfo WaitForEvent(Byte handleId, Int32 count, Int32 timeout, out IEventData eventData)
    {
      return WaitForEvent(handleId, count, timeout, out eventData, null);
    }

    /// <summary>
    /// Returns Ok with the latest event data once count events have arrived for handleId, or
    /// earlier when the callback reports false; otherwise a timeout result. Events stored before
    /// the call count too. Example with count 3: a check that finds 1 or 2 events calls the
    /// callback, and a true answer restarts the timer; finding 3 returns Ok without calling it.
    /// </summary>
    public virtual IRequestInfo WaitForEvent(Byte handleId, Int32 count, Int32 timeout, out IEventData eventData, EventReceivedCallback eventReceivedCallback)
    {
      eventData = null;
      IRequestInfo retVal;
      // Starts true so that without a callback only the count decides when to return.
      Boolean callbackIndicatesDone = true;
      Int32 eventCountReceived = 0;
      Stopwatch timer = new Stopwatch();
      timer.Start();

      // Record the reception of this particular handle id, so events bound to this handle are not enqueued.
      ReserveHandleId(handleId);

      try
      {
      while (true)
      {
        lock (_eventsReceived)
        {
          if (_eventsReceived.ContainsKey(handleId))
          {
            EventHolder holder = _eventsReceived[handleId];
            if (holder.Count < eventCountReceived)
            {
              retVal = new RequestInfo(RequestStatus.Error, new GenericError((Byte)0, "eventHolder.Count is corrupt"));
              break;
            }
            Boolean newEventsArrived = holder.Count > eventCountReceived;
            eventCountReceived = holder.Count;

            // Notify the upper layer so that it can reset the timeout
            // if events are still being received.
            if (eventReceivedCallback != null && newEventsArrived && holder.Count < count)
            {
              eventReceivedCallback(holder.Count, holder.Data, out callbackIndicatesDone);
              if (callbackIndicatesDone)
              {
                // Restarting here means a steady stream of events can keep the wait going longer
                // than timeout in total.
                timer.Reset();
                timer.Start();
              }
            }

            // Check conditions to return the event data.
            if (!callbackIndicatesDone || (holder.Count >= count))
            {
              // Only the last event's data is returned; earlier ones reach the caller only through
              // the callback.
              eventData = holder.Data;
              retVal = new RequestInfo(RequestStatus.Ok, null, handleId);
              break;
            }
          }
        }
        // Event holder or event count not satisfied.


        // If event holder not found in dictionary, or not enough 
        // events, wait for event to arrive, if timeout has loomed - return with timeout.
        Int32 timeToWait = Math.Max(0, timeout - (Int32)timer.ElapsedMilliseconds);
        // A timeToWait of zero ends without blocking; e.g. timeout 500 with 620 ms elapsed gives
        // max(0, -120) = 0.
        if ((timeToWait <= 0 || !_eventEvent.WaitOne(timeToWait, false)))
        {
          retVal = new RequestInfo(RequestStatus.ErrorProtocol, new GenericError((Byte)ProtocolErrorCode.RspTimeout, "Timeout waiting for event"), handleId);
          break;
        }
        // An event stored between the wake-up and this Reset is not lost, because the loop checks
        // the dictionary before waiting again.
        _eventEvent.Reset();
      }

      }
      finally
      {
        // Not reached if ReserveHandleId threw; otherwise the handle is freed even if the loop
        // throws.
        FreeHandleId(handleId);
      }
      return retVal;
    }

    #endregion Send / Receive Events
    /// <summary>
    /// Shares the _handleId lock with the reserve and free helpers, so the id returned is never one
    /// reserved at that moment.
    /// </summary>
    public virtual Byte GetNextHandleId()
    {
      Byte retVal;
      lock (_handleId)
      {
        retVal = _handleId.GetNext();
      }
      return retVal;
    }

    #region Convenience methods

    /// <summary>
    /// Returns the last event of exactly type TEvent seen before the handler is removed, or
    /// default(TEvent) on timeout; subclasses of TEvent do not match.
    /// </summary>
    public virtual TEvent WaitForFiEvent<TEvent>(int timeout)
    {
      AutoResetEvent triggerEvent = new AutoResetEvent(false);
      TEvent retVal = default(TEvent);

      // Add a handler to parse the fi message.
      XnpFiEventHandler fiEventHandler = delegate(object sender, FiHeader fi, IEventData data)
      {
        if (data.GetType() == typeof(TEvent))
        {
          retVal = (TEvent)data;
          triggerEvent.Set();
        }
      };
      FiEvent += fiEventHandler;

      // Wait for the specified time.
      WaitForEvent(triggerEvent, timeout);

      // Remove the handler.
      FiEvent -= fiEventHandler;

      return retVal;
    }

    public virtual IRequestInfo WaitForFiEventNoData<TEvent>(int timeout)
    {
      AutoResetEvent triggerEvent = new AutoResetEvent(false);
      // Starts Ok, so the result changes only on a match or on a timeout from the private
      // WaitForEvent.
      IRequestInfo retVal = new RequestInfo(RequestStatus.Ok);

      // Add a handler to parse the fi message.
      XnpFiEventHandler fiEventHandler = delegate(object sender, FiHeader fi, IEventData data)
      {
        if (data.GetType() == typeof(TEvent))
        {
          // On a match the result carries the event's command handle cut to one byte.
          retVal = new RequestInfo(RequestStatus.Ok, null, (Byte)fi.CommandHandle);
          triggerEvent.Set();
        }
      };
      FiEvent += fiEventHandler;

      // Wait for the specified time.
      IRequestInfo validateEventResult = WaitForEvent(triggerEvent, timeout);
      if (!validateEventResult.IsOk)
      {
        retVal = validateEventResult;
      }

      // Remove the handler.
      FiEvent -= fiEventHandler;

      return retVal;
    }

    /// <summary>
    /// Like WaitForFiEventNoData but also returns the event; eventData is default(TEvent) when
    /// nothing matched.
    /// </summary>
    public virtual IRequestInfo WaitForFiEvent<TEvent>(int timeout, out TEvent eventData)
    {
      AutoResetEvent triggerEvent = new AutoResetEvent(false);
      IRequestInfo retVal = new RequestInfo(RequestStatus.Ok);
      TEvent resultData = default(TEvent);

      // Add a handler to parse the fi message.
      XnpFiEventHandler fiEventHandler = delegate(object sender, FiHeader fi, IEventData data)
      {
        if (data.GetType() == typeof(TEvent))
        {
          retVal = new RequestInfo(RequestStatus.Ok, null, (Byte)fi.CommandHandle);
          resultData = (TEvent)data;
          triggerEvent.Set();
        }
      };
      FiEvent += fiEventHandler;

      // Wait for the specified time.
      IRequestInfo validateEventResult = WaitForEvent(triggerEvent, timeout);
      if (!validateEventResult.IsOk)
      {
        retVal = validateEventResult;
      }

      // Remove the handler.
      FiEvent -= fiEventHandler;

      eventData = resultData;
      return retVal;
    }

    /// <summary>
    /// The handler is attached before the request is sent, so events arriving while SendRequest
    /// runs are collected too. validateEvent must accept only TEvent instances, since accepted data
    /// is cast to TEvent inside the event handler. The wait ends when the list reaches exactly
    /// numEventsToReceive, but later matches are still appended until the handler is removed. With
    /// zero or fewer events requested no wait happens, and on timeout the list holds whatever
    /// arrived.
    /// </summary>
    public virtual IRequestInfo SendRequestAndWaitForFiEvent<TResponse, TEvent>(IRequestData requestData, Byte commandHandle, Int32 numEventsToReceive, Int32 timeoutMs, EventValidationDelegate validateEvent, out TResponse responseData, out List<TEvent> receivedEvents) where TResponse : class, IResponseData where TEvent : DeviceEvent
    {
      List<TEvent> eventList = new List<TEvent>();
      AutoResetEvent allEventsReceived = new AutoResetEvent(false);

      // Add a handler to parse the fi message.
      XnpFiEventHandler fiEventHandler = delegate(object sender, FiHeader fi, IEventData data)
      {
        if (validateEvent(this, fi, data))
        {
          TEvent eventToAdd = (TEvent)data;
          eventList.Add(eventToAdd);
          if (eventList.Count == numEventsToReceive)
          {
            allEventsReceived.Set();
          }
        }
      };

      FiEvent += fiEventHandler;

      IRequestInfo retVal = SendRequest(commandHandle, requestData, out responseData);
      // The event wait happens only when the request itself succeeded.
      if (retVal.IsOk && numEventsToReceive > 0 && !allEventsReceived.WaitOne(timeoutMs, false))
      {
        retVal = new RequestInfo(RequestStatus.Error, new GenericError((Byte)0, "Timeout waiting for event(s)"));
      }
      FiEvent -= fiEventHandler;
      receivedEvents = eventList;
      return retVal;
    }

    public virtual IRequestInfo SendRequestAndWaitForFiEvent<TResponse, TEvent>(IRequestData requestData, Int32 numEventsToReceive, Int32 timeoutMs, out TResponse responseData, out List<TEvent> receivedEvents) where TResponse : class, IResponseData where TEvent : DeviceEvent
    {
      // Generate a handle id
      Byte commandHandle = GetNextHandleId();

      // Check responses only.
      EventValidationDelegate eventValidator = delegate(object sender, FiHeader fi, IEventData data)
      {
        // Matches only TEvent events carrying the handle this call sent, so events answering other
        // requests are ignored.
        return (data.GetType() == typeof(TEvent)) && ((UInt32)fi.CommandHandle == commandHandle);
      };

      return SendRequestAndWaitForFiEvent(requestData, commandHandle, numEventsToReceive, timeoutMs, eventValidator, out responseData, out receivedEvents);
    }

    public virtual IRequestInfo SendRequestAndWaitForFiEvent<TResponse, TEvent>(IRequestData requestData, Int32 timeoutMs, out TResponse responseData, out TEvent receivedEvent) where TResponse : class, IResponseData where TEvent : DeviceEvent
    {
      List<TEvent> receivedEvents;
      IRequestInfo retVal = SendRequestAndWaitForFiEvent(requestData, 1, timeoutMs, out responseData, out receivedEvents);
      // receivedEvent stays default(TEvent) unless the call succeeded and at least one event
      // arrived.
      receivedEvent = (retVal.IsOk && receivedEvents != null && receivedEvents.Count >= 1) ? receivedEvents[0] : default(TEvent);
      return retVal;
    }

    #endregion Convenience methods
    #endregion // // // Public Methods

    #region // // // Implementation Jungle :-)
    /// <summary>
    /// Sends an XNP request to that is identified by the <paramref name="requestData"/> 
    /// to the device and then waits for a response to that request.
    /// </summary>
    /// <param name="requestData">Created instance of an XNP request message.</param>
    /// <param name="responseData">The received response</param>
    /// <returns>The status information of the request.</returns>
    private IRequestInfo SendRequest(Byte handleId, IRequestData requestData, out IResponseData responseData)
    {
      responseData = null;
      try
      {
        // Same checks and clearing as SendEvent: a reserved handle is refused, and the handle's
        // old event count is dropped before sending.
        if (HandleIdIsReserved(handleId))
        {
          return new RequestInfo(RequestStatus.ErrorRuntime, new GenericError((Byte)RuntimeErrorCode.RuntimeError, "Trying to send request with a reserved handle!"));
        }

        lock (_eventsReceived)
        {
          if (_eventsReceived.ContainsKey(handleId))
          {
            _eventsReceived.Remove(handleId);
          }
        }
        // Send the request using the low level xnp client implementation.
        return _xnpClient.SendRequest(requestData, handleId, Address, out responseData);
      }
      catch (System.Exception ex)
      {
        return new RequestInfo(RequestStatus.ErrorProtocol, new GenericError((Byte)RuntimeErrorCode.RuntimeError, ex.Message));
      }
    }

    /// <summary>
    /// Resets the handle first, so a signal set before this call is discarded; returns Ok, or
    /// ErrorProtocol with RspTimeout after timeout ms.
    /// </summary>
    private static IRequestInfo WaitForEvent(EventWaitHandle handle, Int32 timeout)
    {
      RequestInfo retVal = new RequestInfo(RequestStatus.Ok);
      handle.Reset();
      if (!handle.WaitOne(timeout))
      {
        retVal = new RequestInfo(RequestStatus.ErrorProtocol, new GenericError((Byte)ProtocolErrorCode.RspTimeout, "Waiting for event timed out!"));
      }

      return retVal;
    }

    #endregion


    #region Event handler
    /// <summary>
    /// Handlers run while _eventsReceived is locked, so WaitForEvent and the send methods on other
    /// threads block until the handlers return.
    /// </summary>
    public event XnpFiEventHandler FiEvent;

    protected virtual void OnHandleDeviceEvent(UInt32 deviceAddress, FiHeader headFi, DeviceFuncBase funcData)
    {
      // Check that the device event is targeted to this instance.
      if (deviceAddress != Address)
      {
        return;
      }

      // Enqueue the event, guarddedly.
      lock (_eventsReceived)
      {
        // Data that is not IEventData is still counted, but stored as null and not passed to
        // FiEvent.
        IEventData eventData = funcData as IEventData;

        // Extract the command handle
        Byte handle = (Byte)headFi.CommandHandle;
        if (!_eventsReceived.ContainsKey(handle))
        {
          EventHolder element = new EventHolder();
          // A new entry starts at count 1 for this first event.
          element.Count += 1;
          element.Data = eventData;
          element.Handle = handle;
          _eventsReceived[handle] = element;
        }
        else
        {
          EventHolder element = _eventsReceived[handle];
          element.Count += 1;
          element.Data = eventData;
        }
        // Set before FiEvent handlers run; a waiter woken now blocks on the lock until they
        // finish.
        _eventEvent.Set();

        // Check if there is someone interested in the result
        if (FiEvent != null && eventData != null)
        {
          FiEvent(this, headFi, eventData);
        }
      }
    }
    #endregion

    #region HandleID help funcs

    /// <summary>
    /// Throws if another id is already reserved, from the inner limit, or if the id could not be
    /// recorded.
    /// </summary>
    void ReserveHandleId(Byte handleId)
    {
      lock (_handleId)
      {
        if (!_handleId.ReserveHandleId(handleId))
        {
          throw new Exception("Failed to reserve handle id");
        }
      }
    }

    /// <summary>
    /// Throws only if the id is still reserved after removal.
    /// </summary>
    void FreeHandleId(Byte handleId)
    {
      lock (_handleId)
      {
        if (!_handleId.FreeHandleId(handleId))
        {
          throw new Exception("Failed to free handle id");
        }
      }
    }

    Boolean HandleIdIsReserved(Byte handleId)
    {
      Boolean retVal;
      lock (_handleId)
      {
        retVal = _handleId.HandleIdIsReserved(handleId);
      }
      return retVal;
    }
    #endregion

    #endregion
  }
}
