using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Brimeto.Core.XnpProtocol;
using Brimeto.Sally.DiagnosticManager;
using Brimeto.Sally.Edm;
using Brimeto.Sally.Sally;
using Brimeto.Sally.ServoTest;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Xnp.Wrapper.Reflection;
using Xunit;
using static Tests.Wire;
using SphericalAngle = Brimeto.Sally.InstrumentManager.SphericalAngle;
using CollimationCalibrationMeasurementComplete_Event = Brimeto.Sally.CameraUserCalibration.CollimationCalibrationMeasurementComplete_Event;

namespace Tests.Sally
{
    public class SallyProtocolTests
    {
        private static readonly Assembly SallyAssembly = typeof(SallyProtocol).Assembly;

        [Fact]
        public void SallyProtocolListsItsDevicesAndTheirInterfaces()
        {
            IProtocolDefinition protocol = new SallyProtocol();
            DeviceDefinition[] devices = protocol.ProtocolDevices;

            Assert.Equal(13, devices.Length);
            // Each device is the bus address its name has in the DeviceType table.
            foreach (var device in devices)
                Assert.Equal(device.DeviceName, Enum.GetName(typeof(DeviceType), (byte)device.DeviceType));
            Assert.Equal(devices.Length, devices.Select(d => d.DeviceType).Distinct().Count());

            var edm = devices.Single(d => d.DeviceName == "Edm");
            Assert.Equal((int)DeviceType.Edm, edm.DeviceType);
            Assert.Contains(edm.Interfaces, i => i.InterfaceId == (int)InterfaceId.Edm && i.InterfaceName == "Edm");
            Assert.Contains(edm.Interfaces, i => i.InterfaceId == (int)InterfaceId.DeviceCommon && i.InterfaceName == "DeviceCommon");

            // Every interface a device lists is named as in the InterfaceId table, and is declared
            // either by this assembly or by the core protocol it refers to, so the loader maps it.
            var declared = SallyAssembly.GetCustomAttributes(typeof(ProtocolInterfaceAttribute), false)
                .Concat(typeof(Brimeto.Core.Core.CoreProtocol).Assembly.GetCustomAttributes(typeof(ProtocolInterfaceAttribute), false))
                .Cast<ProtocolInterfaceAttribute>().Select(a => a.Id).ToList();
            foreach (var device in devices)
                foreach (var iface in device.Interfaces)
                {
                    Assert.Equal(iface.InterfaceName, Enum.GetName(typeof(InterfaceId), (byte)iface.InterfaceId));
                    Assert.Contains(iface.InterfaceId, declared);
                }
        }

        [Fact]
        public void EdmFireTimeTableRequestAndResponseRoundTrip()
        {
            var request = new GetDeflectionFireTimeTable_Request(InterleaveLevel.Level3);
            byte[] sent = Write(request);
            Assert.Equal(new byte[] { 3, 0, 0, 0 }, sent);
            Assert.Equal((byte)InterfaceId.Edm, request.Func_InterfaceId);
            Assert.Equal(InterleaveLevel.Level3, GetDeflectionFireTimeTable_Request.UnPack(Reader(sent)).InterleaveLevel);

            var table = new TArray<AddressData>(new[] { new AddressData(new TU32(0), new TU32(3750)), new AddressData(new TU32(159), new TU32(2500)) });
            byte[] answer = Write(new GetDeflectionFireTimeTable_Response(table));
            // Count, then address and delay of each entry.
            Assert.Equal(4 + 2 * 8, answer.Length);

            var reader = Reader(answer);
            var response = GetDeflectionFireTimeTable_Response.UnPack(reader);
            Assert.True(response.ParsedOk);
            Assert.Equal(answer.Length, reader.BaseStream.Position);
            Assert.Equal(new uint[] { 0, 159 }, response.Values.Select(v => (uint)v.Address).ToArray());
            Assert.Equal(new uint[] { 3750, 2500 }, response.Values.Select(v => (uint)v.Data).ToArray());
            Assert.Equal(0xb03, response.Values[0].Type_Id);
        }

        [Fact]
        public void DiagnosticManagerBounceEventsCarryTheirFields()
        {
            var failure = new BounceFailure_Event(new TU16(0x0205), FailureCause.ChecksumError, new TU16(64), FailureDirection.FromSensorDevice);
            byte[] bytes = Write(failure);
            // Address, 4-byte cause, size, 4-byte direction.
            Assert.Equal(new byte[] { 5, 2, 2, 0, 0, 0, 64, 0, 2, 0, 0, 0 }, bytes);

            var parsed = BounceFailure_Event.UnPack(Reader(bytes));
            Assert.True(parsed.ParsedOk);
            Assert.Equal((ushort)0x0205, (ushort)parsed.TargetDeviceAddr);
            Assert.Equal(FailureCause.ChecksumError, parsed.Cause);
            Assert.Equal((ushort)64, (ushort)parsed.PacketSize);
            Assert.Equal(FailureDirection.FromSensorDevice, parsed.Direction);

            // A default event reports a timeout on the way out to the device.
            var unset = new BounceFailure_Event();
            Assert.Equal(FailureCause.Timeout, unset.Cause);
            Assert.Equal(FailureDirection.ToSensorDevice, unset.Direction);

            var complete = new BounceComplete_Event(new BounceStat(new TU32(10), new TU16(8)), new BounceStat(new TU32(900), new TU16(512)),
                new TD64(45.5), new TU32(1000), new TU16(260), new TD64(45500.0), new TU32(3));
            byte[] summary = Write(complete);
            Assert.Equal(6 + 6 + 8 + 4 + 2 + 8 + 4, summary.Length);

            var reader = Reader(summary);
            var back = BounceComplete_Event.UnPack(reader);
            Assert.True(back.ParsedOk);
            Assert.Equal(summary.Length, reader.BaseStream.Position);
            Assert.Equal(complete.Minimum, back.Minimum);
            Assert.Equal((uint)900, (uint)back.Maximum.BounceTime);
            Assert.Equal(45.5, (double)back.BounceTimeAverage);
            Assert.Equal((uint)1000, (uint)back.PacketsInTotal);
            Assert.Equal((ushort)260, (ushort)back.PacketSizeAverage);
            Assert.Equal(45500.0, (double)back.BounceTimeTotal);
            Assert.Equal((uint)3, (uint)back.TimeOutsTotal);
        }

        [Fact]
        public void BounceFailureCutShortIsMarkedFailed()
        {
            byte[] bytes = Write(new BounceFailure_Event(new TU16(1), FailureCause.Timeout, new TU16(2), FailureDirection.Both));
            var cut = new BounceFailure_Event();

            Assert.Throws<EndOfStreamException>(() => cut.ParseBinaryStream(Reader(bytes.Take(9).ToArray()), 9));
            Assert.False(cut.ParsedOk);
        }

        [Fact]
        public void ServoTestTrackerCommandGoesAsSixteenBits()
        {
            // The default request carries no command.
            Assert.Equal(TrackerUartCmd.NOP, new SendTrackerUartCmd_Request().Cmd);

            var request = new SendTrackerUartCmd_Request(TrackerUartCmd.Follow, new TS16(-1), new TS16(2), new TS16(3), new TS16(4), new TBool(true));
            byte[] sent = Write(request);
            Assert.Equal(2 + 4 * 2 + 1, sent.Length);
            Assert.Equal(new byte[] { 3, 0, 0xFF, 0xFF }, sent.Take(4).ToArray());

            var back = SendTrackerUartCmd_Request.UnPack(Reader(sent));
            Assert.Equal(TrackerUartCmd.Follow, back.Cmd);
            Assert.Equal((short)-1, (short)back.Arg1);
            Assert.Equal((short)4, (short)back.Arg4);
            Assert.True((bool)back.VerifyTransfer);
        }

        [Fact]
        public void CameraUserCalibrationEventCarriesTheAnglesOfBothFaces()
        {
            var measured = new CollimationCalibrationMeasurementComplete_Event(
                new SphericalAngle(new TD64(0.5), new TD64(1.5)), new SphericalAngle(new TD64(3.6), new TD64(4.7)));
            byte[] bytes = Write(measured);
            Assert.Equal(4 * 8, bytes.Length);

            var back = CollimationCalibrationMeasurementComplete_Event.UnPack(Reader(bytes));
            Assert.True(back.ParsedOk);
            Assert.Equal(0.5, (double)back.MeasurementF1.Ha);
            Assert.Equal(4.7, (double)back.MeasurementF2.Va);
            Assert.Equal((byte)InterfaceId.CameraUserCalibration, back.Func_InterfaceId);
        }
    }

    /// <summary>
    /// The loader's catalogue is process-wide and a load rebuilds it, so this runs apart from the
    /// tests that read it in parallel.
    /// </summary>
    [CollectionDefinition("Sally.ProtocolLoader", DisableParallelization = true)]
    public class SallyProtocolLoaderCollection
    {
    }

    [Collection("Sally.ProtocolLoader")]
    public class SallyProtocolLoaderTests
    {
        private static readonly Assembly SallyAssembly = typeof(SallyProtocol).Assembly;

        [Fact]
        public void RunTimeLoaderFindsSallyAsTheInstrumentProtocolWithItsVersionTag()
        {
            var tag = (VersionTagAttribute)SallyAssembly.GetCustomAttributes(typeof(VersionTagAttribute), false).Single();
            var core = typeof(Brimeto.Core.Core.CoreProtocol).Assembly;
            string folder = Path.GetDirectoryName(SallyAssembly.Location);
            if (!DeviceSetupHelper.AdditionalAssemblyPaths.Contains(folder))
                DeviceSetupHelper.AdditionalAssemblyPaths.Add(folder);

            // Another number under the same tag is not this protocol.
            Assert.False(XnpClientHandlerBase.LoadProtocolAssembly(tag.Tag, tag.Number + 1));

            // The tag the instrument reports loads this assembly, and the core protocol it refers to.
            Assert.True(XnpClientHandlerBase.LoadProtocolAssembly(tag.Tag, tag.Number));
            Assert.Equal("S", tag.Tag);
            var loaded = DeviceSetupHelper.LoadedAssemblies.Select(a => a.GetName().Name).ToList();
            Assert.Contains(SallyAssembly.GetName().Name, loaded);
            Assert.Contains(core.GetName().Name, loaded);

            // An event the instrument sends is decoded into the Sally class its header names.
            var header = new FiHeader(new TU8((byte)InterfaceId.DiagnosticManager), FiMessageType.DeviceEvent, new TU8(BounceFailure_Event.Id),
                new TU16(0), new TU8(9), RequestStatus.Ok, new TU8(0));
            byte[] received = Write(header, new BounceFailure_Event(new TU16(7), FailureCause.ChecksumError, new TU16(16), FailureDirection.Both));
            var reader = Reader(received);
            var headerIn = new FiHeader();
            headerIn.ParseBinaryStream(reader, 1);
            DeviceFuncBase message = headerIn.GetDeviceFuncBase();
            Assert.IsType<BounceFailure_Event>(message);
            message.ParseBinaryStream(reader, 1);
            Assert.Equal(FailureCause.ChecksumError, ((BounceFailure_Event)message).Cause);

            // PcsService requests are keyed under the PcsService interface (36), and Sally's
            // variables are catalogued by id.
            Assert.IsType<Brimeto.Sally.PcsService.StartPcs_Request>(
                DeviceSetupHelper.RequestFunctions[FunctionMap.GetKey((byte)InterfaceId.PcsService, Brimeto.Sally.PcsService.StartPcs_Request.Id)]);
            var variable = DeviceSetupHelper.Variables[Brimeto.Sally.CameraS.Var_UserCollimationCalibrationMeas.VariableId];
            Assert.Equal((byte)InterfaceId.CameraS, variable.Func_InterfaceId);
            Assert.Equal((ushort)Brimeto.Core.Variables.VariableCategory.UserCalibration, variable.Category);
            // The coarse-line rows are found by interface, id and category, all four under one category.
            Assert.Equal(DeviceSetupHelper.Variables[Brimeto.Sally.PcsService.CoarseLineVert2.VariableId].Category,
                DeviceSetupHelper.Variables[Brimeto.Sally.PcsService.CoarseLineVert1.VariableId].Category);
        }
    }
}
