using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Brimeto.Core.FileTransfer;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Xunit;
using static Tests.Wire;

namespace Tests.Core
{
    public class CoreProtocolTests
    {
        private static readonly Assembly CoreAssembly = typeof(GetDeviceInfo_Request).Assembly;

        [Fact]
        public void SupervisorGetDeviceInfoRequestAndResponseCrossTheWire()
        {
            // The client writes an FI header followed by the request, as the XNP client does.
            var request = new GetDeviceInfo_Request(new TU8(3), new TU16(0x0102), new TU32(777));
            var header = new FiHeader(new TU8(request.Func_InterfaceId), FiMessageType.Request, new TU8(request.Func_Id),
                request.DefaultTimeOut, new TU8(5), RequestStatus.Ok, new TU8(0));
            byte[] sent = Write(header, request);

            var reader = Reader(sent);
            var headerIn = new FiHeader();
            headerIn.ParseBinaryStream(reader, 1);
            Assert.Equal(header, headerIn);
            Assert.Equal((byte)255, (byte)headerIn.InterfaceId);
            Assert.Equal((byte)GetDeviceInfo_Request.Id, (byte)headerIn.MessageId);
            var requestIn = GetDeviceInfo_Request.UnPack(reader);
            Assert.Equal((byte)3, (byte)requestIn.DeviceType);
            Assert.Equal((ushort)0x0102, (ushort)requestIn.DeviceAddress);
            Assert.Equal(777u, (uint)requestIn.DeviceSerial);
            Assert.True(requestIn.ParsedOk);
            Assert.Equal(sent.Length, reader.BaseStream.Position);

            // The instrument answers with two devices; the client reads them back.
            var devices = new TArray<DeviceInfo>(new[]
            {
                new DeviceInfo(new TU8(255), new TU16(1), new TU32(1001), new TStringA("Supervisor"), new TArray<TU16>(new[] { new TU16(7) })),
                new DeviceInfo(new TU8(100), new TU16(2), new TU32(1002), new TStringA("Test"), new TArray<TU16>()),
            });
            byte[] answer = Write(new GetDeviceInfo_Response(devices));

            var answerReader = Reader(answer);
            var response = GetDeviceInfo_Response.UnPack(answerReader);
            Assert.True(response.ParsedOk);
            Assert.Equal(2, response.Devices.Length);
            Assert.Equal("Supervisor", (string)response.Devices[0].Name);
            Assert.Equal(new ushort[] { 7 }, response.Devices[0].RegisteredClientsAddresses.Select(a => (ushort)a).ToArray());
            Assert.Equal(1002u, (uint)response.Devices[1].SerialNumber);
            Assert.Empty(response.Devices[1].RegisteredClientsAddresses);
            Assert.Equal(answer.Length, answerReader.BaseStream.Position);
        }

        [Fact]
        public void SupervisorResponseCutShortIsMarkedFailed()
        {
            byte[] answer = Write(new RegisterClientToSupervisor_Response(new TU32(0x01020304)));
            var response = new RegisterClientToSupervisor_Response();

            Assert.Throws<EndOfStreamException>(() => response.ParseBinaryStream(Reader(answer.Take(3).ToArray()), 1));
            Assert.False(response.ParsedOk);

            var whole = RegisterClientToSupervisor_Response.UnPack(Reader(answer));
            Assert.True(whole.ParsedOk);
            Assert.Equal(0x01020304u, (uint)whole.SupervisorSerial);
        }

        [Fact]
        public void FileTransferReadFileRequestAndResponseRoundTrip()
        {
            var request = new ReadFile_Request(new TU32(4096), FileArea.Service, new TStringA("service.log"), new TU32(8192));
            byte[] sent = Write(request);

            // count, one byte of file area, then the name and the offset.
            Assert.Equal((byte)FileArea.Service, sent[4]);
            var requestIn = ReadFile_Request.UnPack(Reader(sent));
            Assert.Equal(FileArea.Service, requestIn.FileArea);
            Assert.Equal("service.log", (string)requestIn.FileName);
            Assert.Equal(4096u, (uint)requestIn.Count);
            Assert.Equal(8192u, (uint)requestIn.Offset);

            var data = new byte[] { 1, 2, 3, 4, 5 };
            var responseIn = ReadFile_Response.UnPack(Reader(Write(new ReadFile_Response(new TU32(5), new TBlob(data)))));
            Assert.True(responseIn.ParsedOk);
            Assert.Equal(5u, (uint)responseIn.Count);
            Assert.Equal(data, (byte[])responseIn.Buffer);
        }

        [Fact]
        public void XnpHeaderCarriesTheChecksumInItsLastFourBytes()
        {
            var header = new XnpHeader(new TU8(1), PackageType.Xnp, new TU16(0x0010), new TU16(0x0020),
                new TU16(40), new TU16(1), new TU32(0x00012345));
            byte[] bytes = Write(header);

            Assert.Equal(14, bytes.Length);
            Assert.Equal(new byte[] { 0x45, 0x23, 0x01, 0x00 }, bytes.Skip(10).ToArray());

            var parsed = new XnpHeader();
            parsed.ParseBinaryStream(Reader(bytes), 1);
            Assert.Equal(header, parsed);
            Assert.True(parsed.ParsedOk);

            // A header missing its checksum bytes is rejected.
            var cut = new XnpHeader();
            Assert.Throws<EndOfStreamException>(() => cut.ParseBinaryStream(Reader(bytes.Take(12).ToArray()), 1));
            Assert.False(cut.ParsedOk);
        }

        [Fact]
        public void TcpHeaderFramesWithTheTwoKeyBytes()
        {
            byte[] bytes = Write(new TcpHeader());
            Assert.Equal(new byte[] { 0x4D, 0x53, 0x00, 0x00 }, bytes);

            var parsed = new TcpHeader();
            parsed.ParseBinaryStream(Reader(new byte[] { 0x4D, 0x53, 0x02, 0x01 }), 1);
            Assert.True(parsed.ParsedOk);
            Assert.Equal(new TcpHeader(new TU8(0x4D), new TU8(0x53), new TU8(2), new TU8(1)), parsed);

            var cut = new TcpHeader();
            Assert.Throws<EndOfStreamException>(() => cut.ParseBinaryStream(Reader(new byte[] { 0x4D, 0x53, 0x02 }), 1));
            Assert.False(cut.ParsedOk);
        }

        /// <summary>
        /// Builds the interface/message map the way the protocol loader does: only interfaces the
        /// assembly declares, only classes carrying the given message attribute.
        /// </summary>
        private static MyMap<uint, DeviceFuncBase> MapOf<TAttribute>()
        {
            var map = new MyMap<uint, DeviceFuncBase>();
            var declared = CoreAssembly.GetCustomAttributes(typeof(ProtocolInterfaceAttribute), false)
                .Cast<ProtocolInterfaceAttribute>().Select(a => (byte)a.Id).ToList();
            foreach (var t in CoreAssembly.GetTypes())
            {
                if (t.IsAbstract || !t.IsSubclassOf(typeof(DeviceFuncBase)) || t.GetCustomAttributes(typeof(TAttribute), false).Length == 0)
                    continue;
                var f = (DeviceFuncBase)Activator.CreateInstance(t);
                if (declared.Contains(f.Func_InterfaceId))
                    map.AddOrAssign((uint)((f.Func_InterfaceId << 16) | f.Func_Id), f, false);
            }
            return map;
        }

        [Fact]
        public void CoreAssemblyIsFoundAsTheCoreProtocolAndItsMessagesByInterfaceAndId()
        {
            // What the loader asks of a protocol assembly.
            Assert.NotEmpty(CoreAssembly.GetCustomAttributes(typeof(ProtocolAttribute), true));
            var platform = (FrameworkPlatformAttribute)CoreAssembly.GetCustomAttributes(typeof(FrameworkPlatformAttribute), false).Single();
            Assert.Equal(FrameworkPlatforms.Net45, platform.Platform);
            var tag = (VersionTagAttribute)CoreAssembly.GetCustomAttributes(typeof(VersionTagAttribute), false).Single();
            Assert.Equal("A", tag.Tag);
            Assert.Equal(0, tag.Number);

            var requests = MapOf<RequestAttribute>();
            var responses = MapOf<ResponseAttribute>();
            Assert.IsType<GetDeviceInfo_Request>(requests[(255u << 16) | GetDeviceInfo_Request.Id]);
            Assert.IsType<RegisterClientToSupervisor_Response>(responses[(255u << 16) | RegisterClientToSupervisor_Response.Id]);
            Assert.IsType<ReadFile_Request>(requests[(0x10u << 16) | ReadFile_Request.Id]);
            Assert.IsType<ReadFile_Response>(responses[(0x10u << 16) | ReadFile_Response.Id]);

            // Every interface of the protocol's devices, and of every message class, is declared,
            // so none of them is left out of the map.
            var declared = CoreAssembly.GetCustomAttributes(typeof(ProtocolInterfaceAttribute), false)
                .Cast<ProtocolInterfaceAttribute>().Select(a => a.Id).ToList();
            IProtocolDefinition protocol = new Brimeto.Core.Core.CoreProtocol();
            foreach (var device in protocol.ProtocolDevices)
                foreach (var iface in device.Interfaces)
                    Assert.Contains(iface.InterfaceId, declared);
            var undeclared = CoreAssembly.GetTypes()
                .Where(t => !t.IsAbstract && t.IsSubclassOf(typeof(DeviceFuncBase)) && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => (DeviceFuncBase)Activator.CreateInstance(t))
                .Where(f => !declared.Contains(f.Func_InterfaceId))
                .Select(f => f.GetType().Name + ":" + f.Func_InterfaceId)
                .ToList();
            Assert.Empty(undeclared);

            // The loader also builds one of each data value type and variable; each must build.
            var built = CoreAssembly.GetTypes()
                .Where(t => !t.IsAbstract && ((t.IsSubclassOf(typeof(DeviceValueType)) && t.GetCustomAttributes(typeof(DataAttribute), false).Length > 0)
                    || t.BaseType == typeof(VariableType)))
                .Select(t => Activator.CreateInstance(t))
                .ToList();
            Assert.Contains(built, o => o is XnpHeader);
            Assert.Contains(built, o => o is VariableType);
            // The Supervisor's variables are grouped under one category.
            Assert.Equal(new Var_Links().Category, new Var_ActiveRadio().Category);
        }
    }
}
