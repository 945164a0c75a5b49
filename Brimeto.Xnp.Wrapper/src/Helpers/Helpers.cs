namespace Brimeto.Xnp.Wrapper.Helpers
{
    using Brimeto.Core.Error;
    using Brimeto.Core.XnpProtocol;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using Brimeto.Xnp.Wrapper.Reflection;
    using Brimeto.Xnp.XnpClient.Interop;
    using System;
    using System.IO;
    using System.Collections.Generic;

    public static class XnpStreamHelper
    {
        #region Constants
        private const int PackageMax = 65535;
        #endregion

        #region Methods (5)
        /// <summary>
        /// A plain unsigned byte sum that wraps modulo 2^32. For example, bytes {1, 2, 255} give
        /// 258. Reordering the bytes does not change the result.
        /// </summary>
        public static uint CalculateChecksum(ref Byte[] data)
        {
            UInt32 checksum = 0;
            foreach (byte element in data)
            {
                checksum += (UInt32)element;
            }
            return checksum;
        }
        public static uint CalculateChecksum(TBlob data)
        {
            UInt32 checksum = 0;
            foreach (byte element in data.Data)
            {
                checksum += (UInt32)element;
            }
            return checksum;
        }
        /// <summary>
        /// Makes new stream from the original except that all preceding data is removed.
        /// The original marked by its current position.
        /// </summary>
        /// <param name="stream">The original stream which to copy.</param>
        /// <param name="offset">Start location when copying into new array member wise.</param>
        /// <param name="count">Used to calculate end copying index.</param>
        /// <returns>Returns stream containing all data from then marker and onwards.</returns>
        public static MemoryStream MakeStreamCopy(Stream stream, Int32 offset, Int32 count)
        {
            //Save position.
            long position = stream.Position;
            
            // The first offset bytes of the result stay zero. Data is read from the current
            // position. For example, offset 2 and count 3 at position 1 give {0, 0, s1, s2, s3}.
            byte[] buffer = new byte[offset + count];
            // Stream.Read may return fewer than count bytes; the rest of the buffer remains zero.
            stream.Read(buffer, offset, count);

            stream.Seek(position, SeekOrigin.Begin);
            return new MemoryStream(buffer);
        }
        /// <summary>
        /// Helper method to derive an ICalrivoTypeSerialize into an array of bytes.
        /// </summary>
        /// <param name="data">Data that should be serialized.</param>
        /// <returns>The byte array written.</returns>
        public static Byte[] ToByteArray(ICalrivoTypeSerialize data)
        {
          MemoryStream mem = new MemoryStream();
          BinaryWriter w = new BinaryWriter(mem);
          try
          {
            data.ToBinaryStream(w);
            w.Flush();
            return mem.ToArray();
          }
          finally
          {
            w.Close();
            mem.Close();
          }
        }
        /// <summary>
        /// Creates a stream with encapsulated type with the given set of data.
        /// </summary>
        /// <param name="segments">Data to encapsulate, must be instance of ICalrivoTypeSerialize.</param>
        /// <returns>Returns stream containing encapsulated data.</returns>
        public static MemoryStream MakeStream(IEnumerable<ICalrivoTypeSerialize> segments)
        {
            BinaryWriter writer = null;
            try
            {
                // The initial capacity only; the stream still grows past 65535 bytes if needed.
                MemoryStream returnStream = new MemoryStream(PackageMax);
                writer = new BinaryWriter(returnStream);

                //Write all segmentsn to stream of data.
                foreach (var segment in segments)
                {
                    if (segment != null) segment.ToBinaryStream(writer);
                }
                // The returned stream is positioned at its end, so callers must seek to 0 before
                // reading. The writer is flushed but not closed, so the stream stays open.
                return returnStream;
            }
            catch (System.Exception) { }
            finally
            {
                if (writer != null) writer.Flush();
            }
            // Any serialization failure yields null rather than an exception.
            return null;
        }
        #endregion Methods
    }
    public static class XnpExtensions
    {
        public static String Dump(this FiHeader fiHead)
        {
            return String.Format("Status: {0}, Type: {1}, hdl: {2}, ifId: {3}, msgId: {4}, TimeOut: {5}, Off: {6}",
                            fiHead.RequestStatus, fiHead.MessageType, fiHead.CommandHandle,
                            fiHead.InterfaceId, fiHead.MessageId, fiHead.Timeout, fiHead.DataOffset);
        }

        /// <summary>
        /// Returns the device function data that is referenced by the XNP IDs in the FI Header.
        /// Needs the function interface lookup to be set up.
        /// </summary>
        public static DeviceFuncBase GetDeviceFuncBase(this FiHeader fiHeader)
        {
            DeviceFuncBase retVal = null;

            Type classType = GetDeviceFuncBaseType(fiHeader);
            if (classType != null)
            {
                // Needs a public parameterless constructor on the mapped type; the table instance
                // acts only as a type template.
                retVal = (DeviceFuncBase)Activator.CreateInstance(classType);
            }

            return retVal;
        }

        /// <summary>
        /// Returns the type of the device function data that is referenced by the XNP IDs in the FI Header.
        /// Needs the function interface lookup to be set up.
        /// </summary>
        public static Type GetDeviceFuncBaseType(this FiHeader fiHeader)
        {
            Type retVal = null;
            if (fiHeader != null)
            {
                DeviceFuncBase classInstance = null;
                Boolean success = false;
                // Each message type uses its own lookup table, and the key combines interface id
                // and message id. Unknown types, or ids not in the table, give null.
                switch (fiHeader.MessageType)
                {
                    case FiMessageType.Request:	// Request
                        success = DeviceSetupHelper.RequestFunctions.TryGetValue(FunctionMap.GetKey((Byte)fiHeader.InterfaceId, (Byte)fiHeader.MessageId), out classInstance);
                        break;
                    case FiMessageType.Response:	// Response
                        success = DeviceSetupHelper.ResponseFunctions.TryGetValue(FunctionMap.GetKey((Byte)fiHeader.InterfaceId, (Byte)fiHeader.MessageId), out classInstance);
                        break;
                    case FiMessageType.DeviceEvent:	// Device event
                        success = DeviceSetupHelper.DeviceEventFunctions.TryGetValue(FunctionMap.GetKey((Byte)fiHeader.InterfaceId, (Byte)fiHeader.MessageId), out classInstance);
                        break;
                    case FiMessageType.ClientEvent:	// Client event
                        success = DeviceSetupHelper.ClientEventFunctions.TryGetValue(FunctionMap.GetKey((Byte)fiHeader.InterfaceId, (Byte)fiHeader.MessageId), out classInstance);
                        break;
                    default:
                        break;
                }
                if (success)
                {
                    retVal = classInstance.GetType();
                }
            }
            return retVal;
        }

        public static String ErrorCodeToString(this IRequestInfo requestInfo)
        {
            return ErrorCodeToString(requestInfo.Status, requestInfo.ErrorInfo);
        }

        /// <summary>
        /// Reads the code as the enum that matches the status. For Ok, other statuses, or a null
        /// error, it returns an empty string.
        /// </summary>
        public static String ErrorCodeToString(RequestStatus status, GenericError error)
        {
            if (error != null)
            {
                switch (status)
                {
                    case RequestStatus.ErrorClientSoftware:
                        return ((ClientSwErrorCode)(Byte)error.ErrorCode).ToString();
                    case RequestStatus.ErrorCriticalException:
                        return ((CriticalExceptionErrorCode)(Byte)error.ErrorCode).ToString();
                    case RequestStatus.ErrorProtocol:
                        return ((ProtocolErrorCode)(Byte)error.ErrorCode).ToString();
                    case RequestStatus.ErrorRuntime:
                        return ((RuntimeErrorCode)(Byte)error.ErrorCode).ToString();

                    case RequestStatus.ErrorExternalClient:
                        return ((XnpClientResult)(Byte)error.ErrorCode).ToString();
                }
            }

            return String.Empty;
        }

        public static String Dump(this IRequestInfo requestInfo)
        {
            if (requestInfo == null)
            {
                return String.Empty;
            }

            if (requestInfo.IsOk)
            {
                return String.Format("RequestStatus: {0}", requestInfo.Status);
            }

            return DumpError(requestInfo.Status, requestInfo.ErrorInfo);
        }

        public static String DumpError(RequestStatus status, GenericError error)
        {
            return String.Format("RequestStatus: {0}, ErrorCode: ({1}) {2}, Message: {3}",
                                status,
                                error != null ? error.ErrorCode.ToString() : "Unknown",
                                ErrorCodeToString(status, error),
                                error != null ? error.ErrorString.ToString() : "Unknown"
                                );
        }

    }
}
