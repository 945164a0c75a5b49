/*
 * Device entry that extends XnpType with a type, a serial number and an optional handler; the
 * handler's presence alone makes IsRegistered true.
 */
using Brimeto.Types;
using Brimeto.Xnp.Wrapper;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public class Device : XnpType
    {
        IXnpDeviceHandler _deviceHandler;

        public IXnpDeviceHandler DeviceHandler
        {
            get { return _deviceHandler; }
            set { _deviceHandler = value; }
        }

        public TU8 DeviceType { get; set; }
        
        public TU32 SerialNumber { get; set; }

        public Device()
        {
            _deviceHandler = null;
            DeviceType = null;
        }
        
        /// <summary>
        /// DeviceHandler stays null, so a new device reports unregistered until a handler is
        /// assigned.
        /// </summary>
        public Device(TU8 deviceType, TU32 serialNumber, TU16 adress, string name) : base(adress, name)
        {
            SerialNumber = serialNumber;
            DeviceType = deviceType;
        }

        /// <summary>
        /// Formats as type:serial, name.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}:{1}, {2}", DeviceType, SerialNumber, Name);
        }

        public bool IsRegistered()
        {
            bool ret = false;
            if (DeviceHandler != null)
            {
                ret = true;
            }
            return ret;
        }
    }
}
