/*
 * Presents a DeviceFirmwareVersion as four read-only string properties, each with a Description
 * attribute. Each getter reads the wrapped object on every call, so nothing is cached.
 */
using System.ComponentModel;
using Brimeto.Core.Supervisor;

namespace Brimeto.Xnp.Common.UserControls.FirmwareVersionUserControl
{
    public class DeviceFirmwareVersionWrapper
    {
        private readonly DeviceFirmwareVersion _deviceFirmwareVersion;

        public DeviceFirmwareVersionWrapper(DeviceFirmwareVersion deviceFirmwareVersion)
        {
            // There is no null check, so a null argument fails only when a property is read.
            _deviceFirmwareVersion = deviceFirmwareVersion;
        }

        [Description("The name of the device")]
        public string DeviceName { get { return _deviceFirmwareVersion.Name.ToString(); } }

        [Description("The device type of the device")]
        public string DeviceType { get { return _deviceFirmwareVersion.DeviceType.ToString(); } }

        [Description("The serial number of the device")]
        public string SerialNumber { get { return _deviceFirmwareVersion.SerialNumber.ToString(); }}

        [Description("The version number for the device firmware")]
        public string FirmwareVersion
        {
            get
            {
                return string.Format("{0}.{1}.{2}.{3}", _deviceFirmwareVersion.FirmwareVersion.Major,
                    _deviceFirmwareVersion.FirmwareVersion.Minor,
                    _deviceFirmwareVersion.FirmwareVersion.Build,
                    _deviceFirmwareVersion.FirmwareVersion.Revision);
            }
        }
    }
}
