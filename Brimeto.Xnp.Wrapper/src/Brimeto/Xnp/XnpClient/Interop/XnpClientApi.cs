/*
 * Declares P/Invoke bindings to the native XnpClient.dll, plus thin static helpers that turn
 * managed delegates into function pointers before calling it. Each Call* helper turns a null
 * delegate into IntPtr.Zero and any other into a pointer from
 * Marshal.GetFunctionPointerForDelegate, then forwards the remaining arguments to the matching
 * extern and returns its integer status unchanged. The Cirronet helpers also prefix the port name,
 * the protocol info helper sizes a string buffer in up to two calls, and ParseXnpClientResult
 * turns a status code into text. The connect and create calls take linkHandle by ref, and the
 * other calls take that handle as their first argument.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Brimeto.Xnp.XnpClient.Interop
{
    /// <summary>
    /// Managed interface to Xnp Client DLL
    /// </summary>
    public class XnpClientApi
    {
        /// <summary>
        /// tcpPingTimeout constant for DefaultTcpClientPingTimeout
        /// Used for XnpConnectLink function.
        /// </summary>
        public const int DefaultTcpClientPing = 9000;

        /// <summary>
        /// Native code calls this with a device address and a pointer. SizeParamIndex = 1 makes the
        /// marshaler build the byte[] using the length in the second parameter, so length and
        /// buffer.Length agree on entry.
        /// </summary>
        public delegate void XnpEventCallback(uint deviceAddress, int length, 
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] buffer);

        public delegate void XnpConnectCallback(uint clientAddress);
        /// <summary>
        /// The raw callbacks get a buffer sized by their first parameter and return a length and a
        /// buffer through the two out parameters.
        /// </summary>
        public delegate void XnpRawReceiveCallback(int receivedLength, 
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] byte[] receivedBuffer, 
            out int modifiedLength, out byte[] modifiedBuffer);
        public delegate void XnpRawSendCallback(int sendLength,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] byte[] sendBuffer, 
            out int modifiedLength, out byte[] modifiedBuffer);
        /// <summary>
        /// The bool return is marshaled with the default Win32 BOOL mapping, which is a 4-byte
        /// integer on the native side.
        /// </summary>
        public delegate bool XnpClientIsTraceActiveCallback(uint traceMask, ushort channel);
        public delegate void XnpClientTraceEventCallback(uint traceMask, ushort channel, int traceEventLength, 
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] traceEventBuffer);

        /// <summary>
        /// Every extern here uses Cdecl, so the caller pops the arguments. Strings marked LPStr are
        /// converted to ANSI bytes for the duration of the call.
        /// </summary>
        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int XnpConnectLink(
            [In] [MarshalAs(UnmanagedType.LPStr)] String ipAddress, 
            [In] [MarshalAs(UnmanagedType.LPStr)] String ipPort, 
            uint timeout,
            IntPtr eventCallback, 
            IntPtr connectCallback,
            ref uint linkHandle, 
            ref uint clientAddress);

        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int XnpConnectLinkEx(
            [In] [MarshalAs(UnmanagedType.LPStr)] String ipAddress,
            [In] [MarshalAs(UnmanagedType.LPStr)] String ipPort,
            uint timeout,
            IntPtr eventCallback,
            IntPtr connectCallback,
            ref uint linkHandle,
            ref uint clientAddress,
            uint tcpPingTimeout);


        /// <summary>
        /// Unlike the TCP bindings, the port name is marshaled as LPWStr (UTF-16). The helpers pass
        /// it already prefixed.
        /// </summary>
        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int XnpConnectLinkCirronet(
        [In][MarshalAs(UnmanagedType.LPWStr)] String comPortName,
        sbyte networkNumber,
        byte lockoutKey,
        uint timeout,
        IntPtr eventCallback,
        IntPtr connectCallback,
        ref uint linkHandle,
        ref uint clientAddress,
        uint pingTimeout,
        XnpClientCirronetCarrierDetectMethod carrierDetectMethod);

        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int XnpDisconnectLink(uint linkHandle);
        
        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int XnpSetupConnection(uint linkHandle, uint deviceAddress, IntPtr eventCallback);

        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int XnpDeleteConnection(uint linkHandle, uint deviceAddress);

        /// <summary>
        /// Each length is tied to its buffer through SizeParamIndex. responseBuffer is a byte array
        /// the caller allocates. Because byte is blittable, the array is pinned for the call rather
        /// than copied, and responseLength comes back as a separate out value.
        /// </summary>
        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int XnpSendRequest(uint linkHandle, uint deviceAddress,
            		int requestLength,
			        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)]
                        byte[] requestBuffer,
                    		out int responseLength, 
			        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)]
                        byte[] responseBuffer, int useXnpCounter);

        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int XnpSendEvent(uint linkHandle, uint deviceAddress, int eventLength,
			    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)]
                    byte[] eventBuffer,
                int useXnpCounter);

        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetRawCallbacks(uint linkHandle, IntPtr rawReceiveCallback, IntPtr rawSendCallback);


        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetClientTraceCallbacks(uint linkHandle, IntPtr isTraceActiveCallback,
            IntPtr traceEventCallback);
        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int XnpCreateLinkCirronet(
          [In][MarshalAs(UnmanagedType.LPWStr)] String comPortName,
          sbyte networkNumber,
          byte lockoutKey,
          IntPtr eventCallback,
          IntPtr connectCallback,
          ref uint link_handle,
          uint ping_tmo, 
          XnpClientCirronetCarrierDetectMethod carrierDetectMethod);

        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int XnpCreateLinkTcp(
            [In][MarshalAs(UnmanagedType.LPStr)] String ipAddress,
            [In][MarshalAs(UnmanagedType.LPStr)] String ipPort,
            IntPtr eventCallback,
            IntPtr connectCallback,
            ref uint linkHandle,
            uint pingTimeout);

        /// <summary>
        /// Both SwitchLinkTo* calls act on an existing linkHandle and take their own connect and
        /// ping timeouts. They do not return a new handle.
        /// </summary>
        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SwitchLinkToTcp(uint linkHandle,
                    [In] [MarshalAs(UnmanagedType.LPStr)] string ipAddress,
                    [In] [MarshalAs(UnmanagedType.LPStr)] string ipPort,
                    uint connectTimeout,
                    uint pingTimeout);

        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SwitchLinkToCirronet(uint linkHandle,
                [In] [MarshalAs(UnmanagedType.LPWStr)] string comPortName,
                sbyte networkNumber,
                byte lockoutKey,
                uint connectTimeout,
                uint pingTimeout,
                XnpClientCirronetCarrierDetectMethod carrierDetectMethod);

        /// <summary>
        /// Takes a link handle and a timeout and returns the client address by ref. This is the
        /// same output the XnpConnectLink* calls give alongside the handle.
        /// </summary>
        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int XnpActivateLink(
		        uint linkHandle, 
		        uint timeout, 
			    ref uint clientAddress);

        /// <summary>
        /// protocolTagSize is in/out. The helper passes the StringBuilder capacity in and reads a
        /// size back.
        /// </summary>
        [DllImport("XnpClient.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int XnpGetServerProtocolInfo(uint linkHandle,
                [Out] [MarshalAs(UnmanagedType.LPStr)] StringBuilder protocolTag,
                ref int protocolTagSize, 
                    out UInt16 protocolVersion);

        /// <summary>
        /// Helper function to call XnpConnectLink with a tcpPingTimeout value set to
        /// default (9000). This function calls the DLL function XnpConnectLinkEx.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="ipPort"></param>
        /// <param name="timeout"></param>
        /// <param name="eventCallback"></param>
        /// <param name="connectCallback"></param>
        /// <param name="linkHandle"></param>
        /// <param name="clientAddress"></param>
        /// <returns></returns>
        public static int CallXnpConnectLink(String ipAddress, String ipPort, uint timeout, 
                XnpEventCallback eventCallback, XnpConnectCallback connectCallback,
                ref uint linkHandle, ref uint clientAddress)
        {
            // Forwards with DefaultTcpClientPing (9000), so both overloads end in
            // XnpConnectLinkEx.
            return CallXnpConnectLink(ipAddress, ipPort, timeout, eventCallback, connectCallback,
                                      ref linkHandle, ref clientAddress,
                                      DefaultTcpClientPing);
        }

        public static int CallXnpConnectLink(String ipAddress, String ipPort, uint timeout,
        XnpEventCallback eventCallback, XnpConnectCallback connectCallback,
        ref uint linkHandle, ref uint clientAddress, uint tcpPingTimeout)
        {
            // GetFunctionPointerForDelegate does not keep the delegate alive. The caller must
            // therefore hold a reference to each delegate for as long as the native side may
            // invoke it, or the pointer is left dangling once the delegate is collected.
            IntPtr pEventCallback = IntPtr.Zero;
            IntPtr pConnectCallback = IntPtr.Zero;

            if (eventCallback != null)
            {
                pEventCallback = Marshal.GetFunctionPointerForDelegate(eventCallback);
            }
            if (connectCallback != null)
            {
                pConnectCallback = Marshal.GetFunctionPointerForDelegate(connectCallback);
            }

            return XnpConnectLinkEx(ipAddress, ipPort, 
                timeout, pEventCallback, pConnectCallback, ref linkHandle, ref clientAddress,
                tcpPingTimeout);
        }

        /// <summary>
        /// Helper function to call Winmod's XnpConnectLinkCirronet
        /// </summary>
        /// <param name="comPortName"></param>
        /// <param name="networkNumber"></param>
        /// <param name="lockoutKey"></param>
        /// <param name="timeout"></param>
        /// <param name="eventCallback"></param>
        /// <param name="connectCallback"></param>
        /// <param name="linkHandle"></param>
        /// <param name="clientAddress"></param>
        /// <returns></returns>
        public static int CallXnpConnectLinkCirronet(string comPortName, 
                                                  sbyte networkNumber, 
                                                  byte lockoutKey,
                                                  uint timeout, 
                                                  XnpEventCallback eventCallback,
                                                  XnpConnectCallback connectCallback,
                                                  ref uint linkHandle, ref uint clientAddress,
                                                  uint pingTimeout,
                                                  XnpClientCirronetCarrierDetectMethod carrierDetectMethod)
        {
            // Same null-to-zero conversion and delegate lifetime rule as the TCP helper.
            IntPtr pEventCallback = IntPtr.Zero;
            IntPtr pConnectCallback = IntPtr.Zero;

            if (eventCallback != null)
            {
                pEventCallback = Marshal.GetFunctionPointerForDelegate(eventCallback);
            }
            if (connectCallback != null)
            {
                pConnectCallback = Marshal.GetFunctionPointerForDelegate(connectCallback);
            }

            // Winmod requires the comport to be in format: \\.\COM2 (for example)
            var comPortIdentifier = String.Format(@"\\.\{0}", comPortName);

            // The prefix is added unconditionally, so comPortName must be the bare name. "COM2"
            // becomes \\.\COM2, but an already prefixed name would be prefixed twice.
            return XnpConnectLinkCirronet(comPortIdentifier, networkNumber, lockoutKey,
                timeout, pEventCallback,
                pConnectCallback, ref linkHandle, ref clientAddress, pingTimeout, carrierDetectMethod);
            
        }

        /// <summary>
        /// Helper function to Call XnpSetupConnection()
        /// </summary>
        /// <param name="linkHandle"></param>
        /// <param name="deviceAddress"></param>
        /// <param name="eventCallback"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static int CallXnpSetupConnection(uint linkHandle, uint deviceAddress, XnpEventCallback eventCallback)
        {
            // The check runs before any pointer conversion or native call, so a zero address never
            // reaches XnpSetupConnection.
            if (deviceAddress == 0)
            {
                throw new ArgumentOutOfRangeException("deviceAddress", "deviceAddress value of 0 is not valid");
            }

            IntPtr pCallback = IntPtr.Zero;

            if (eventCallback != null)
            {
                pCallback = Marshal.GetFunctionPointerForDelegate(eventCallback);
            }

            // A null eventCallback sends IntPtr.Zero as this device's handler.
            return XnpSetupConnection(linkHandle, deviceAddress, pCallback);
        }

       
        /// <summary>
        /// A helper function to call SetRawCallbacks
        /// </summary>
        /// <param name="linkHandle"></param>
        /// <param name="rawReceiveCallback"></param>
        /// <param name="rawSendCallback"></param>
        /// <returns></returns>
        public static int CallSetRawCallbacks(uint linkHandle, XnpRawReceiveCallback rawReceiveCallback, 
            XnpRawSendCallback rawSendCallback)
        {
            
            // Either callback may be null on its own; each null becomes IntPtr.Zero in its own
            // slot.
            IntPtr pRawReceiveCallback = IntPtr.Zero;
            IntPtr pRawSendCallback = IntPtr.Zero;

            if (rawReceiveCallback != null)
            {
                pRawReceiveCallback = Marshal.GetFunctionPointerForDelegate(rawReceiveCallback);
            }

            if (rawSendCallback != null)
            {
                pRawSendCallback = Marshal.GetFunctionPointerForDelegate(rawSendCallback);
            }

            return SetRawCallbacks(linkHandle, pRawReceiveCallback, pRawSendCallback);
        }

       

        /// <summary>
        /// Helper function for calling XnpCreateLinkCirronet()
        /// </summary>
        /// <param name="comPortName"></param>
        /// <param name="networkNumber"></param>
        /// <param name="lockoutKey"></param>
        /// <param name="eventCallback"></param>
        /// <param name="connectCallback"></param>
        /// <param name="linkHandle"></param>
        /// <param name="pingTimeout"></param>
        /// <param name="carrierDetectMethod"></param>
        /// <returns></returns>
        public static int CallXnpCreateLinkCirronet(string comPortName,
                                                  sbyte networkNumber,
                                                  byte lockoutKey,
                                                  XnpEventCallback eventCallback,
                                                  XnpConnectCallback connectCallback,
                                                  ref uint linkHandle,
                                                  uint pingTimeout,
                                                  XnpClientCirronetCarrierDetectMethod carrierDetectMethod)
        {
            // Same conversion as CallXnpConnectLinkCirronet. The delegates must outlive the link
            // in the same way.
            IntPtr pEventCallback = IntPtr.Zero;
            IntPtr pConnectCallback = IntPtr.Zero;

            if (eventCallback != null)
            {
                pEventCallback = Marshal.GetFunctionPointerForDelegate(eventCallback);
            }
            if (connectCallback != null)
            {
                pConnectCallback = Marshal.GetFunctionPointerForDelegate(connectCallback);
            }

            // Winmod requires the comport to be in format: \\.\COM2 (for example)
            var comPortIdentifier = String.Format(@"\\.\{0}", comPortName);

            // Unlike CallXnpConnectLinkCirronet, there is no connect timeout and no client address
            // here; only the link handle comes back by ref.
            return XnpCreateLinkCirronet(comPortIdentifier, networkNumber, lockoutKey,
                pEventCallback,
                pConnectCallback, ref linkHandle, pingTimeout, carrierDetectMethod);
        }


        /// <summary>
        /// Helper function for calling XnpCreateLinkTcp
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="ipPort"></param>
        /// <param name="eventCallback"></param>
        /// <param name="connectCallback"></param>
        /// <param name="linkHandle"></param>
        /// <param name="tcpPingTimeout"></param>
        /// <returns></returns>
        public static int CallXnpCreateLinkTcp(String ipAddress, String ipPort,
            XnpEventCallback eventCallback, XnpConnectCallback connectCallback,
            ref uint linkHandle, uint tcpPingTimeout)
        {
            IntPtr pEventCallback = IntPtr.Zero;
            IntPtr pConnectCallback = IntPtr.Zero;

            if (eventCallback != null)
            {
                pEventCallback = Marshal.GetFunctionPointerForDelegate(eventCallback);
            }
            if (connectCallback != null)
            {
                pConnectCallback = Marshal.GetFunctionPointerForDelegate(connectCallback);
            }


            // Like CallXnpConnectLinkEx without the connect timeout and client address. The
            // address and port strings are passed unchanged.
            return XnpCreateLinkTcp(ipAddress, ipPort,
                pEventCallback,
                pConnectCallback, ref linkHandle, tcpPingTimeout);
        }


        /// <summary>
        /// Helper function for calling XnpGetServerProtocolInfo
        /// </summary>
        /// <param name="linkHandle"></param>
        /// <param name="protocolTag"></param>
        /// <param name="protocolVersion"></param>
        /// <returns></returns>
        public static int CallXnpGetServerProtocolInfo(uint linkHandle,  out string protocolTag, out UInt16 protocolVersion)
        {
            // Starts with a 10-character buffer and passes its capacity as the size argument,
            // which the native call may change.
            StringBuilder tag = new StringBuilder(10);
            int capacity = tag.Capacity;

            int result = XnpGetServerProtocolInfo(linkHandle, tag, ref capacity, out protocolVersion);

            // If the first call fails, the out values are reset to an empty tag and version 0.
            // This overrides anything the native call wrote to protocolVersion.
            if (result != (int)XnpClientResult.Ok)
            {
                protocolTag = String.Empty;
                protocolVersion = 0;
                return result;
            }

            // A reported size at or above the buffer capacity is treated as "did not fit with a
            // terminator". For example, with capacity 10 and a reported 14, the size becomes 15,
            // the buffer grows to at least 15, and the call is repeated, which also refreshes
            // protocolVersion.
            if (capacity >= tag.Capacity)
            {
                // Ensure it's null terminated!
                capacity++;

                tag.EnsureCapacity(capacity);

                result = XnpGetServerProtocolInfo(linkHandle, tag, ref capacity, out protocolVersion);
            }

            // Length is cut to the size from the last call, so the string drops capacity padding.
            // The second call's result is returned as is, even if it is not Ok.
            tag.Length = capacity;

            protocolTag = tag.ToString();

            return result;
        }

        /// <summary>
        /// Wraps the two trace delegates the same way as the other helpers; either may be null.
        /// </summary>
        public static int CallSetClientTraceCallbacks(uint linkHandle, XnpClientIsTraceActiveCallback isTraceActiveCallback, XnpClientTraceEventCallback traceEventCallback)
        {
            IntPtr pTraceActiveCallback = IntPtr.Zero;
            IntPtr pTraceEventCallback = IntPtr.Zero;

            if (isTraceActiveCallback != null)
            {
                pTraceActiveCallback = Marshal.GetFunctionPointerForDelegate(isTraceActiveCallback);
            }
            if (traceEventCallback != null)
            {
                pTraceEventCallback = Marshal.GetFunctionPointerForDelegate(traceEventCallback);
            }


            return SetClientTraceCallbacks(linkHandle, pTraceActiveCallback, pTraceEventCallback);
        }

        /// <summary>
        /// Casts any int to the enum, including values that match no member, and formats it.
        /// </summary>
        public static string ParseXnpClientResult(int result)
        {
            return ParseXnpClientResult((XnpClientResult)result);
        }

        public static string ParseXnpClientResult(XnpClientResult result)
        {
            // Kept when no enum member equals result.
            string retVal = "Unknown error";

            // Scans every defined member without breaking early. If two members share a value, the
            // last one in GetValues order supplies the name.
            var values = Enum.GetValues(typeof(XnpClientResult));
            if(values != null && values.Length > 0)
            {
                foreach(XnpClientResult enumValue in values)
                {
                    if(enumValue == result)
                    {
                        retVal = String.Format("{0}", enumValue);
                    }
                }
            }

            // The first slot holds the member name or "Unknown error". The second is the enum as
            // String.Format renders it, which for a defined value is also its name, for example
            // "XnpClientResult: Ok (Ok)".
            return String.Format("XnpClientResult: {0} ({1})", retVal, result);
        }
        
    }


}
