namespace Brimeto.Xnp.Wrapper
{
    using System;
    using System.Linq;
    using Brimeto.Core.XnpProtocol;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Generic Xnp error event that is used to relay errors to the caller. Whenever
    /// there is no response available from a request, the generic error is constructed
    /// and given to the caller in its internal representation.
    /// </summary>
  public class ErrorEvent : DeviceFuncBase, IEventData
  {
    #region Constructors
    public ErrorEvent() : this(null, null) { }
    public ErrorEvent(FiHeader fiHeader) : this(fiHeader, null) { }
    public ErrorEvent(FiHeader fiHeader, GenericError errorInfo)
    {
      this.EventFiHeader = fiHeader;
      this.ErrorInfo = errorInfo;
    }
    #endregion Constructors

    #region IXnpEventData members

    public FiHeader EventFiHeader { get; protected set; }

    public GenericError ErrorInfo { get; protected set; }

    /// <summary>
    /// Throws NullReferenceException when the instance was built without a header.
    /// </summary>
    public Boolean IsOk
    {
        get
        {
            return (EventFiHeader.RequestStatus == RequestStatus.Ok);
        }
    }

    public override bool IsInternal
    {
        get
        {
            return false;
        }
    }
  
    #endregion

    public override String ToString()
    {
      Object status = (EventFiHeader != null) ? (Object)EventFiHeader.RequestStatus : null;
      if (ErrorInfo != null)
        return String.Format("[{0}, {1}] {2}", status, 
            (UInt16)(Byte)ErrorInfo.ErrorCode, ErrorInfo.ErrorString);
      else
        return String.Format("[{0}] No additional info.", status);
    }

      #region Member overrides
      /// <summary>
      /// The ids are those of the message the error stands for, 0 when there is no header.
      /// </summary>
      public override byte Func_Id
      {
          get { return EventFiHeader != null ? (byte)EventFiHeader.MessageId : (byte)0; }
      }

      public override string Func_Name
      {
          get { return "ErrorEvent"; }
      }

      public override byte Func_InterfaceId
      {
          get { return EventFiHeader != null ? (byte)EventFiHeader.InterfaceId : (byte)0; }
      }

      public override CalrivoFIMessageType MessageType
      {
          get
          {
              return CalrivoFIMessageType.Event;
          }
      }

      #endregion
    }
}
