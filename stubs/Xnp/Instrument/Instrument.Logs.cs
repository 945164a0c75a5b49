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

        private readonly List<ServiceLogEntry_Event> _serviceLog = new List<ServiceLogEntry_Event>();
        private readonly List<Trace_Event> _trace = new List<Trace_Event>();

        /// <summary>Battery charge in percent, as reported by BatteryStatus.</summary>
        public byte BatteryLevel { get; set; }

        private void RegisterLogs()
        {
            On<SendServiceLogEntries_Request>((call, r) =>
            {
                var entries = Range(_serviceLog, r.StartIndex, r.StopIndex);
                AfterResponse(() => entries.ForEach(e => SendEvent(call.Connection, call.Device.Address, call.Header.CommandHandle, e)));
                return new SendServiceLogEntries_Response((uint)_serviceLog.Count);
            });
            On<ClearServiceLogEntries_Request>((call, r) =>
            {
                _serviceLog.Clear();
                return new ClearServiceLogEntries_Response();
            });
            On<SendLocallyStoredTrace_Request>((call, r) =>
            {
                var entries = Range(_trace, r.StartIndex, r.StopIndex);
                AfterResponse(() => entries.ForEach(e => SendEvent(call.Connection, call.Device.Address, call.Header.CommandHandle, e)));
                return new SendLocallyStoredTrace_Response((uint)_trace.Count);
            });
            On<ClearLocallyStoredTrace_Request>((call, r) =>
            {
                _trace.Clear();
                return new ClearLocallyStoredTrace_Response();
            });
        }

        private void RegisterDiagnostics()
        {
            BatteryLevel = 100;
            On<BatteryStatus_Request>((call, r) => new BatteryStatus_Response(new BatteryStatus { BatteryLifePercent = (uint)BatteryLevel }));
            // The host's own reading stands for the instrument's board temperature.
            On<GetTemperatures_Request>((call, r) => new GetTemperatures_Response(new TArray<Temperature>(new[]
            {
                new Temperature((ushort)0, (ushort)1, "Board", (float)BoardTemperature())
            })));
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

        /// <summary>Adds a text entry to the service log.</summary>
        public void ServiceLog(Severity severity, string text)
        {
            _serviceLog.Add(new ServiceLogEntry_Event(
                new ServiceLogHeader(Devices[0].Serial, ToSyncTime(Now), Devices[0].Firmware, severity, StringTypeId, Devices[0].Type),
                new TBlob(Bytes(new TStringA(text)))));
        }

        /// <summary>Adds a text record to the locally stored trace.</summary>
        public void Trace(string text)
        {
            _trace.Add(new Trace_Event(new TraceHeader(Devices[0].Serial, ToSyncTime(Now), StringTypeId, (ushort)0, (ushort)0, (ushort)0,
                Devices[0].Type, false, (ushort)0, 0u), new TBlob(Bytes(new TStringA(text)))));
        }

        private static byte[] Bytes(ICalrivoTypeSerialize value)
        {
            var stream = new MemoryStream();
            value.ToBinaryStream(new BinaryWriter(stream));
            return stream.ToArray();
        }
    }
}
