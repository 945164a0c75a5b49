using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using Brimeto.Core.Error;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Xnp.Wrapper.Reflection;
using Xunit;

namespace Tests.Xnp
{
    /// <summary>
    /// The XNP client's own bookkeeping: what it makes of a received frame and how requests fail
    /// while there is no link. None of these calls reaches the native XnpClient library.
    /// </summary>
    public class XnpWrapperTests
    {
        private static FiHeader Header(FiMessageType type, byte interfaceId, byte messageId, RequestStatus status)
        {
            return new FiHeader(interfaceId, type, messageId, 0, 9, status, 0);
        }

        [Fact]
        public void ReceivedFrameIsReadAsTheMessageItsHeaderNames()
        {
            DeviceSetupHelper.Load(typeof(GetState_Response).Assembly);

            // A GetState reply as it comes from the supervisor: FI header, then the state.
            var sent = new GetState_Response(new TU8((byte)StateId.Run));
            var frame = XnpStreamHelper.MakeStream(new ICalrivoTypeSerialize[]
                { Header(FiMessageType.Response, 255, GetState_Response.Id, RequestStatus.Ok), sent });
            frame.Position = 0;
            var reader = new BinaryReader(frame);
            var header = new FiHeader();
            header.ParseBinaryStream(reader);

            var response = Assert.IsType<GetState_Response>(header.GetDeviceFuncBase());
            response.ParseBinaryStream(reader);
            Assert.Equal((byte)StateId.Run, (byte)response.StateId);
            Assert.Equal(frame.Length, reader.BaseStream.Position);

            // The same ids under another message type pick that type's class, and an event is
            // found in the event map.
            Assert.IsType<GetState_Request>(Header(FiMessageType.Request, 255, GetState_Request.Id, RequestStatus.Ok).GetDeviceFuncBase());
            Assert.IsType<StateChange_Event>(Header(FiMessageType.DeviceEvent, 255, (byte)EventId.StateChange, RequestStatus.Ok).GetDeviceFuncBase());

            // A message no loaded protocol knows gives nothing, which the client reports as a
            // parse error instead of throwing.
            Assert.Null(Header(FiMessageType.Response, 255, 200, RequestStatus.Ok).GetDeviceFuncBase());
            Assert.Null(Header(FiMessageType.None, 255, GetState_Response.Id, RequestStatus.Ok).GetDeviceFuncBase());
        }

        [Fact]
        public void FrameBuiltFromPartsHoldsTheirBytesInOrder()
        {
            var header = Header(FiMessageType.Request, 255, GetState_Request.Id, RequestStatus.Ok);
            var request = new GetClientInfo_Request(3);
            byte[] headerBytes = XnpStreamHelper.ToByteArray(header);
            byte[] requestBytes = XnpStreamHelper.ToByteArray(request);

            // A null part is skipped.
            byte[] frame = XnpStreamHelper.MakeStream(new ICalrivoTypeSerialize[] { header, null, request }).ToArray();
            Assert.Equal(headerBytes.Length + requestBytes.Length, frame.Length);
            Assert.Equal(headerBytes, frame.Take(headerBytes.Length));
            Assert.Equal(requestBytes, frame.Skip(headerBytes.Length));

            uint sum = 0;
            foreach (byte b in frame)
                sum += b;
            Assert.Equal(sum, XnpStreamHelper.CalculateChecksum(ref frame));

            // The copy keeps offset zero bytes in front and is read from the stream's position,
            // which is left as it was.
            var stream = new MemoryStream(new byte[] { 1, 2, 3, 4, 5 }) { Position = 1 };
            Assert.Equal(new byte[] { 0, 0, 2, 3, 4 }, XnpStreamHelper.MakeStreamCopy(stream, 2, 3).ToArray());
            Assert.Equal(1, stream.Position);
        }

        [Fact]
        public void RequestsWithoutALinkFailAtOnceWithAReason()
        {
            using (var client = new XnpClientHandler("tests"))
            {
                IXnpSupervisorDeviceHandler supervisor = client.SupervisorHandler;

                // GetState repeats only while the supervisor is busy; a missing link fails the
                // first try, well within the timeout.
                var timer = Stopwatch.StartNew();
                IRequestInfo result = supervisor.GetState(out StateId state, 5000);
                Assert.True(timer.ElapsedMilliseconds < 2000);
                Assert.False(result.IsOk);
                Assert.Equal(RequestStatus.Failed, result.Status);
                Assert.Contains("link is not connected", result.ErrorInfo.ErrorString.ToString());
                Assert.Equal(default(StateId), state);

                // Unregistering a handler that is not there is reported, not thrown.
                result = supervisor.UnregisterClientFromDevice(null);
                Assert.Equal(RequestStatus.ClientSoftwareError, result.Status);

                // The PIN/PUK callback is only asked once the status could be read.
                bool asked = false;
                result = supervisor.UnlockPinPuk((status, tries) => { asked = true; return "1234"; });
                Assert.False(result.IsOk);
                Assert.False(asked);
                Assert.Equal(XnpConnectionState.NotDefined, client.ConnectionState);
            }
        }

        [Fact]
        public void HandleWaitedOnIsRefusedUntilTheWaitTimesOut()
        {
            using (var client = new XnpClientHandler("tests"))
            {
                IXnpSupervisorDeviceHandler supervisor = client.SupervisorHandler;
                var waiting = Task.Run(() =>
                {
                    IEventData none;
                    return supervisor.WaitForEvent(7, 4000, out none);
                });
                System.Threading.Thread.Sleep(1000);

                IRequestInfo refused = supervisor.SendEvent(7, new StateChange_Event());
                Assert.Equal(RequestStatus.RuntimeError, refused.Status);
                Assert.Contains("reserved handle", refused.ErrorInfo.ErrorString.ToString());
                IRequestInfo refusedRequest = supervisor.SendRequest(7, new GetState_Request(), out GetState_Response _);
                Assert.Equal(RequestStatus.RuntimeError, refusedRequest.Status);

                IRequestInfo waited = waiting.Result;
                Assert.Equal(RequestStatus.ProtocolError, waited.Status);
                Assert.Equal((byte)ProtocolErrorCode.Timeout, (byte)waited.ErrorInfo.ErrorCode);
                Assert.Equal((byte)7, waited.CommandHandle);

                // After the wait the handle is free again: the send now gets as far as the link.
                IRequestInfo sent = supervisor.SendEvent(7, new StateChange_Event());
                Assert.Equal(RequestStatus.Failed, sent.Status);
                Assert.Contains("link is not connected", sent.ErrorInfo.ErrorString.ToString());
            }
        }

        private sealed class EventDevice : GenericDeviceHandler
        {
            public void Receive(FiHeader header)
            {
                OnHandleDeviceEvent(Address, header, new StateChange_Event());
            }
        }

        [Fact]
        public void HandleIsFreedWhenTheEventCallbackOfAWaitThrows()
        {
            var device = new EventDevice();
            device.Receive(Header(FiMessageType.DeviceEvent, 255, (byte)EventId.StateChange, RequestStatus.Ok));
            IEventData data;
            Assert.Throws<System.InvalidOperationException>(() => device.WaitForEvent(9, 2, 1000, out data,
                (int count, IEventData received, out bool done) => { throw new System.InvalidOperationException(); }));

            // A later wait on the handle runs to its timeout instead of failing to reserve it.
            IRequestInfo waited = device.WaitForEvent(9, 2, 100, out data);
            Assert.Equal(RequestStatus.ProtocolError, waited.Status);
        }
    }
}
