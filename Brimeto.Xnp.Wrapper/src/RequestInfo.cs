/*
 * Carries the outcome of one request: its RequestStatus, an optional GenericError and the command
 * handle it belongs to. Every constructor passes its values to the three-argument one, with the
 * error defaulting to null and the handle to 0. IsOk is true only for ReqStatus_OK, whatever
 * ErrorInfo holds.
 */
using System;
using Brimeto.Core.XnpProtocol;


namespace Brimeto.Xnp.Wrapper
{
    public class RequestInfo : IRequestInfo
    {
        public RequestStatus Status
        {
            get;
            protected set;
        }

        public GenericError ErrorInfo
        {
            get;
            protected set;
        }

        public byte CommandHandle
        {
            get;
            set;
        }

        public bool IsOk
        {
            get
            {
                return (Status == RequestStatus.ReqStatus_OK);
            }
        }

        public RequestInfo()
            : this(RequestStatus.ReqStatus_OK, null, 0)
        {
        }

        /// <summary>
        /// Takes the status and handle from the header; the byte cast keeps only the low eight bits
        /// of the handle.
        /// </summary>
        public RequestInfo(FiHeader fiHeader)
            : this(fiHeader.RequestStatus, null, (byte)fiHeader.CommandHandle)
        {
        }

        public RequestInfo(RequestStatus requestStatus)
            : this(requestStatus, null, 0)
        {
        }

        public RequestInfo(RequestStatus requestStatus, GenericError errorInfo)
            : this(requestStatus, errorInfo, 0)
        {
        }

        public RequestInfo(RequestStatus status, GenericError errorInfo, byte commandHandle)
        {
            Status = status;
            ErrorInfo = errorInfo;
            CommandHandle = commandHandle;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            // Example: handle 3 with status ReqStatus_OK and no error gives "[3] [ReqStatus_OK]";
            // when there is an error, its code and string follow the status.
            if (ErrorInfo != null)
            {
                return string.Format("[{0}] [{1}, {2}, {3}]", CommandHandle, Status, ErrorInfo.ErrorCode, ErrorInfo.ErrorString);
            }
            else
            {
                return string.Format("[{0}] [{1}]", CommandHandle, Status);
            }
        }
    }
}
