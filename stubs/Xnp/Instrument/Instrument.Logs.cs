// Stand-in for the instrument: its service log (what happened to it: clients, unlocks, state
// changes) and its locally stored trace (the requests it answered), read back through the
// DeviceCommon interface as events; plus battery and temperatures.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Core.Battery;
using Brimeto.Core.CommonDiagnostics;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.DeviceCommon;
using Brimeto.Core.Supervisor;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Instrument
{
    public partial class Instrument
    {
        /// <summary>Type id of TStringA, the payload type of text entries.</summary>
        private const ushort StringTypeId = 21;

        private readonly Dictionary<ushort, List<ServiceLogEntry_Event>> _serviceLogs = new Dictionary<ushort, List<ServiceLogEntry_Event>>();
        private readonly Dictionary<ushort, List<Trace_Event>> _traces = new Dictionary<ushort, List<Trace_Event>>();
        private byte _batteryLevel = 100;

        /// <summary>Battery charge in percent, as reported by BatteryStatus; a change is sent to PowerChange subscribers.</summary>
        public byte BatteryLevel
        {
            get { return _batteryLevel; }
            set
            {
                lock (_lock)
                {
                    _batteryLevel = value;
                    Publish(SubscriptionType.PowerChange, new PowerChanged_Event(Battery()));
                }
            }
        }

        /// <summary>The service log of a device (each device keeps its own).</summary>
        public List<ServiceLogEntry_Event> ServiceLogOf(Device device)
        {
            return Log(_serviceLogs, device);
        }

        /// <summary>The locally stored trace of a device.</summary>
        public List<Trace_Event> TraceOf(Device device)
        {
            return Log(_traces, device);
        }

        private static List<T> Log<T>(Dictionary<ushort, List<T>> logs, Device device)
        {
            List<T> log;
            if (!logs.TryGetValue(device.Address, out log)) logs[device.Address] = log = new List<T>();
            return log;
        }

        private void RegisterLogs()
        {
            On<SendServiceLogEntries_Request>((call, r) =>
            {
                var log = ServiceLogOf(call.Device);
                var entries = Range(log, r.StartIndex, r.StopIndex);
                AfterResponse(() => entries.ForEach(e => SendEvent(call.Connection, call.Device.Address, call.Header.CommandHandle, e)));
                return new SendServiceLogEntries_Response((uint)log.Count);
            });
            On<ClearServiceLogEntries_Request>((call, r) =>
            {
                ServiceLogOf(call.Device).Clear();
                return new ClearServiceLogEntries_Response();
            });
            On<SendLocallyStoredTrace_Request>((call, r) =>
            {
                var trace = TraceOf(call.Device);
                var entries = Range(trace, r.StartIndex, r.StopIndex);
                AfterResponse(() => entries.ForEach(e => SendEvent(call.Connection, call.Device.Address, call.Header.CommandHandle, e)));
                return new SendLocallyStoredTrace_Response((uint)trace.Count);
            });
            On<ClearLocallyStoredTrace_Request>((call, r) =>
            {
                TraceOf(call.Device).Clear();
                return new ClearLocallyStoredTrace_Response();
            });
        }

        private void RegisterDiagnostics()
        {
            On<BatteryStatus_Request>((call, r) => new BatteryStatus_Response(Battery()));
            // The supervisor's board temperature is the host's own reading; the devices report their sensors.
            On<GetTemperatures_Request>((call, r) => new GetTemperatures_Response(new TArray<Temperature>(call.Device.Address == SupervisorAddress
                ? new[] { new Temperature((ushort)0, (ushort)1, "Board", (float)BoardTemperature()) }
                : call.Device.Temperatures.Select((t, i) => new Temperature((ushort)call.Device.Type, (ushort)(i + 1), t.Key, t.Value)).ToArray())));
        }

        private BatteryStatus Battery()
        {
            return new BatteryStatus { BatteryLifePercent = (uint)_batteryLevel };
        }

        private static double BoardTemperature()
        {
            try
            {
                var zone = Directory.GetFiles("/sys/class/thermal", "temp", SearchOption.AllDirectories).FirstOrDefault();
                if (zone != null) return int.Parse(File.ReadAllText(zone).Trim()) / 1000.0;
            }
            catch (Exception)
            {
            }
            return 25.0;
        }

        private static List<T> Range<T>(List<T> list, uint start, uint stop)
        {
            if (start >= list.Count) return new List<T>();
            return list.Skip((int)start).Take((int)(Math.Min(stop, (uint)list.Count - 1) - start + 1)).ToList();
        }

        /// <summary>Adds a text entry to the supervisor's service log.</summary>
        public void ServiceLog(Severity severity, string text)
        {
            ServiceLog(Devices[0], severity, text);
        }

        /// <summary>Adds a text entry to a device's service log.</summary>
        public void ServiceLog(Device device, Severity severity, string text)
        {
            ServiceLogOf(device).Add(new ServiceLogEntry_Event(
                new ServiceLogHeader(device.Serial, ToSyncTime(Now), device.Firmware, severity, StringTypeId, device.Type),
                new TBlob(Bytes(new TStringA(text)))));
        }

        /// <summary>Adds a text record to a device's locally stored trace.</summary>
        public void Trace(Device device, string text)
        {
            TraceOf(device).Add(new Trace_Event(new TraceHeader(device.Serial, ToSyncTime(Now), StringTypeId, (ushort)0, (ushort)0, (ushort)0,
                device.Type, false, (ushort)0, 0u), new TBlob(Bytes(new TStringA(text)))));
        }

        private static byte[] Bytes(ICalrivoTypeSerialize value)
        {
            var stream = new MemoryStream();
            value.ToBinaryStream(new BinaryWriter(stream));
            return stream.ToArray();
        }
    }
}
