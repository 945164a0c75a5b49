using System;

namespace Melvovex.Communicate
{
    /// <summary>
    /// Describe to common information of request/response/event message
    /// </summary>
    public interface IMessage
    {
        /// <summary>
        /// Request code
        /// </summary>
        long Code { get; }

        /// <summary>
        /// Information object that need to convey to event process
        /// </summary>
        object Data { get; }

        /// <summary>
        /// Cast generic type object
        /// </summary>
        /// <typeparam name="T">Type of object</typeparam>
        /// <returns></returns>
        T DataAs<T>();

        /// <summary>
        /// Generate request message to string
        /// </summary>
        /// <returns></returns>
        string Print();
    }

    /// <summary>
    /// Define request message class. 
    /// </summary>
    [Serializable]
    public sealed class RequestMessage : IMessage
    {
        /// <summary>
        /// Request code
        /// </summary>
        public long Code { get; private set; }

        /// <summary>
        /// Information object that need to convey process
        /// </summary>
        public object Data { get; private set; }

        /// <summary>
        /// Exacute query that there is no data.
        /// </summary>
        /// <param name="code"></param>
        public RequestMessage(long code) : this(code, null) { }

        internal string _requestedBy = string.Empty;

        /// <summary>
        /// Initializes a new instance of the RequestMessage class 
        /// with the specified data.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="data"></param>
        public RequestMessage(long code, object data)
        {
            this.Code = code;
            this.Data = data;
        }

        /// <summary>
        /// Cast generic type object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T DataAs<T>()
        {
            if (this.Data != null &&
                this.Data is T)
            {
                return (T)this.Data;
            }

            return default(T);
        }

        /// <summary>
        /// Generate request message to string
        /// </summary>
        /// <returns></returns>
        public string Print()
        {
            var s = $"[REQ] code=[0x{this.Code:X8}]";

            if (this.Data != null)
            {
                return $"{s},data=[{this.Data}]";
            }

            return s;
        }
    }

    /// <summary>
    /// Define response message class. 
    /// </summary>
    [Serializable]
    public sealed class ResponseMessage : IMessage
    {
        /// <summary>
        /// Request code
        /// </summary>
        public long Code { get; private set; }

        /// <summary>
        /// Information object that need to convey event process
        /// </summary>
        public object Data { get; private set; }

        /// <summary>
        /// Processing result code.
        /// 0x0 is success, other value is failure
        /// </summary>
        public long Status { get; private set; }

        /// <summary>
        /// Initializes a new instance of the ResponseMessage class 
        /// with the specified request-message and result code.
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <param name="status"></param>
        public ResponseMessage(RequestMessage requestMessage, long status) : this(requestMessage, status, requestMessage.Data) { }

        /// <summary>Answers the request-message with success (status 0) and its data.</summary>
        public ResponseMessage(RequestMessage requestMessage) : this(requestMessage, 0) { }

        /// <summary>
        /// Initializes a new instance of the ResponseMessage class 
        /// with the specified request-message and result code.
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <param name="status"></param>
        public ResponseMessage(RequestMessage requestMessage, bool status) : this(requestMessage, status ? 0 : 1, requestMessage.Data) { }

        /// <summary>
        /// Initializes a new instance of the ResponseMessage class 
        /// with the specified request-message, result code and information object.
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <param name="status"></param>
        /// <param name="data"></param>
        public ResponseMessage(RequestMessage requestMessage, bool status, object data) : this(requestMessage, status ? 0 : 1, data) { }

        internal string _requestedBy = string.Empty;

        /// <summary>
        /// Initializes a new instance of the ResponseMessage class 
        /// with the specified request-message, result-code and information object.
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <param name="status"></param>
        /// <param name="data"></param>
        public ResponseMessage(RequestMessage requestMessage, long status, object data)
        {
            this.Code = requestMessage.Code;
            this.Data = data;
            this.Status = status;
            _requestedBy = requestMessage._requestedBy;
        }

        /// <summary>
        /// Cast generic type object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T DataAs<T>()
        {
            if (this.Data != null &&
                this.Data is T)
            {
                return (T)this.Data;
            }

            return default(T);
        }

        /// <summary>
        /// Generate response message to string
        /// </summary>
        /// <returns></returns>
        public string Print()
        {
            var s = $"[RES] code=[0x{this.Code:X8}],status=[{this.Status}]";

            if (this.Data != null)
            {
                return $"{s},data=[{this.Data}]";
            }

            return s;
        }
    }


    /// <summary>
    /// Define event message class. 
    /// </summary>
    [Serializable]
    public sealed class EventMessage : IMessage
    {
        /// <summary>
        /// Request code
        /// </summary>
        public long Code { get; private set; }

        /// <summary>
        /// Information object that need to convey event process
        /// </summary>
        public object Data { get; private set; }

        /// <summary>
        /// Initializes a new instance of the EventMessage class 
        /// with the specified event-code
        /// </summary>
        public EventMessage(long code) : this(code, null) { }

        /// <summary>
        /// Initializes a new instance of the EventMessage class 
        /// with the specified event-code and information object.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="data"></param>
        public EventMessage(long code, object data)
        {
            this.Code = code;
            this.Data = data;
        }

        /// <summary>
        /// Cast generic type object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T DataAs<T>()
        {
            if (this.Data != null &&
                this.Data is T)
            {
                return (T)this.Data;
            }

            return default(T);
        }

        /// <summary>
        /// Generate event message to string
        /// </summary>
        /// <returns></returns>
        public string Print()
        {
            var s = $"[EVE] code=[0x{this.Code:X8}]";

            if (this.Data != null)
            {
                return $"{s},data=[{this.Data}]";
            }

            return s;
        }
    }
}
