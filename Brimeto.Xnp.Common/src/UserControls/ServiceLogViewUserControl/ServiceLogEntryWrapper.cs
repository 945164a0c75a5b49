/*
 * Wraps one service log event for display. It keeps the header, parses the event's payload into a
 * value type chosen by the header's log type id, and converts the header's synchronized time to a
 * UTC DateTime. ToString lays these out as one fixed-width text line. Three log types get a
 * specialized description, and every other type uses the payload's own text.
 */
using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.DeviceCommon;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper.Reflection;

namespace Brimeto.Xnp.Common.UserControls.ServiceLogViewUserControl
{
    public class ServiceLogEntryWrapper
    {
        /// <summary>
        /// Compared against the header's ServiceLogTypeId in ToString to choose a specialized
        /// description.
        /// </summary>
        private const ushort ServiceLogTypeCapabilityChanged = 64624;
        private const ushort ServiceLogTypeVariableChanged = 64625;
        private const ushort ServiceLogTypeMessage = 21;

        public DeviceValueType Data { get; private set; }
        public ServiceLogHeader Header { get; private set; }
        public DateTime TimeStamp { get; private set; }

        public ServiceLogEntryWrapper(ServiceLogEntry_Event  serviceLogEntryEvent)
        {
            Header = serviceLogEntryEvent.ServiceEventHeader;
            // When this lookup gives null, the payload is left unparsed and ToString shows no data
            // text for the generic case.
            Data = DeviceSetupHelper.ValueTypes.GetItem(Header.ServiceLogTypeId);
            if (Data != null)
            {
                Data.ParseBinaryStream(new BinaryReader(new MemoryStream(serviceLogEntryEvent.ServiceEventData)), 1);
                Console.WriteLine(Data);
            }
            TimeStamp = SyncTimeToUtcDateTime(Header.TimeStamp);
        }

        public override string ToString()
        {
            var data = Data != null ? Data.ToString() : string.Empty;
            // The 19-character timestamp is padded to 22 columns. Severity takes 10, the dotted
            // firmware version 19 and the device name with serial 25, and the description comes
            // last.
            var t = string.Format("{0}", TimeStamp.ToString("yyyy-MM-dd HH:mm:ss"));
            var h = string.Format("{0}", Header.Severity);
            var v = string.Format("{0}.{1}.{2}.{3}", Header.FwVersion.Major, Header.FwVersion.Minor, Header.FwVersion.Build, Header.FwVersion.Revision);
            var deviceName = DeviceSetupHelper.GetDeviceName(Header.DeviceType);
            // A device type without a name shows as Unknown followed by the serial.
            var d = string.Format("{0}:{1}", string.IsNullOrEmpty(deviceName) ? "Unknown" : deviceName, Header.DeviceSerial);
            // Type ids other than the three constants keep the payload's own text.
            switch ((ushort)Header.ServiceLogTypeId)
            {
                case ServiceLogTypeCapabilityChanged:
                {
                    // If Data is not of the expected class, the as-cast gives null and the generic
                    // payload text is kept.
                    var capChanged = Data as ServiceLogCapabilityChanged;
                    if (capChanged != null)
                    {
                        data = string.Format("Capability [{0}:{1}] changed", capChanged.CapabilityId, DeviceSetupHelper.GetCapabilityDescriptor(capChanged.CapabilityId).Name);
                        // ExtraInfo is appended in brackets, with trailing whitespace trimmed,
                        // only when it is non-empty.
                        if (!string.IsNullOrEmpty((string)capChanged.ExtraInfo))
                        {
                            data += " [" + ((string)capChanged.ExtraInfo).TrimEnd() + "]";
                        }
                    }
                    break;
                }
                case ServiceLogTypeVariableChanged:
                {
                    var varChanged = Data as ServiceLogVariableChanged;
                    if (varChanged != null)
                    {
                        data = string.Format("Variable [{0}:{1}] changed", varChanged.Variable, DeviceSetupHelper.GetVariableDescriptor(varChanged.Variable.Id).Name);
                        if (!string.IsNullOrEmpty((string)varChanged.ExtraInfo))
                        {
                            data += " [" + ((string)varChanged.ExtraInfo).TrimEnd() + "]";
                        }
                    }
                    break;
                }
                case ServiceLogTypeMessage:
                {
                    // Only trailing newlines are stripped, so the closing bracket follows the text
                    // directly.
                    var message = Data.ToString().TrimEnd('\n');
                    data = string.Format("Message: [{0}]", message);
                    break;
                }
            }

            return string.Format("{0,-22} {1,-10} {2,-19} {3,-25} {4}", t, h, v, d, data);
        }

        #region Synchronized Time Helpers

        /// <summary>
        /// Convert a TSyncTime instance to a .NET Utc DateTime instance.
        /// <param name="syncTime"></param>
        /// <returns></returns>
        /// </summary>
        protected DateTime SyncTimeToUtcDateTime(TSyncTime syncTime)
        {
            try
            {
                // High is shifted into the upper 32 bits and Low fills the lower 32, forming a
                // file time count of 100-nanosecond intervals since the Windows file time epoch.
                // Low is cast to uint so it is zero-extended before the OR. For example, High 1
                // and Low 0 give 4294967296 intervals, about 429.5 seconds past the epoch.
                return DateTime.FromFileTimeUtc((long)(uint)syncTime.High << 32 | (uint)syncTime.Low);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Counts that FromFileTimeUtc rejects map to DateTime.MinValue instead of
                // throwing. One such case is a negative count, which occurs when High's top bit is
                // set.
                return DateTime.MinValue;
            }
        }
        #endregion
    }
}
