/*
 * Keeps one shared list of clients and devices and raises events when that list or a device's
 * handler changes. Each read and write locks the list, and the list instance itself is the lock
 * object. Devices are identified by device type plus serial number, and clients by address.
 * UpdateClients and UpdateDevices bring the list in line with a full snapshot: they drop missing
 * entries and add new ones, but leave matching entries untouched. XnpListChanged is raised after
 * the lock is released, so handlers can call back into the list without contention.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Core.Supervisor;
using Brimeto.Types;
using Brimeto.Xnp.Wrapper;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public class XnpTypeList
    {
        /// <summary>
        /// Holds both Client and Device entries; it is never replaced, so locking on it is stable.
        /// </summary>
        private List<XnpType> _xnpTypeList;
        public event EventHandler XnpListChanged;
        public event EventHandler<DeviceHandlerChangedEventArgs> DeviceHandlerChanged;
        public event EventHandler<DeviceHandlerChangingEventArgs> DeviceHandlerChanging;
        public XnpTypeList()
        {
            _xnpTypeList = new List<XnpType>();
        }
        public void Add(XnpType xnpType)
        {
            lock (_xnpTypeList)
            {
                //If the xnptype already exists in list we must remove the old one first!
                if (xnpType is Device)
                {

                    Device deviceXnpType = xnpType as Device;
                    // Only the first device with the same type and serial is removed. The break is
                    // required because removing from a list during foreach makes the next
                    // iteration throw.
                    foreach (XnpType type in _xnpTypeList)
                    {
                        if (type is Device)
                        {
                            Device deviceXnpTypeInList = type as Device;
                            if (deviceXnpType.DeviceType == deviceXnpTypeInList.DeviceType && deviceXnpType.SerialNumber == deviceXnpTypeInList.SerialNumber)
                            {
                                _xnpTypeList.Remove(deviceXnpTypeInList);
                                break;
                            }
                        }
                    }
                    _xnpTypeList.Add(xnpType);
                }
                else
                {
                    // Non-device entries are appended with no duplicate check, so calling Add
                    // twice with the same client stores it twice.
                    _xnpTypeList.Add(xnpType);
                }
            }
            OnXnpListChanged();
        }
        public void Remove(TU16 address, TStringA name)
        {
            int index;
            lock (_xnpTypeList)
            {
                // Only the first entry matching both address and name is removed. The change event
                // fires even when nothing matched.
                index = _xnpTypeList.FindIndex(x => x.Address == address && (TStringA)x.Name == name);
                if (index != -1)
                {
                    _xnpTypeList.RemoveAt(index);
                }
            }
            OnXnpListChanged();
        }
        public void UpdateClients(ClientInfo[] clientInfoArray)
        {
            // A client's identity here is its address alone; names in the incoming array are used
            // only for newly created clients, and existing clients keep their old names.
            List<ClientInfo> clientInfoList = clientInfoArray.ToList<ClientInfo>();
            lock (_xnpTypeList)
            {
                // Iterating over a copy lets the loop remove clients from the real list without
                // invalidating the enumerator.
                foreach (XnpType type in _xnpTypeList.ToArray())
                {
                    if (type is Client)
                    {
                        Client client = type as Client;
                        int index = clientInfoList.FindIndex(x => x.Address == client.Address);
                        if (index == -1)
                        {
                            _xnpTypeList.Remove(client);
                        }
                    }
                }
                foreach (ClientInfo CI in clientInfoList)
                {
                    // Matches any entry type, so a device sharing the address also gives a hit;
                    // the else branch then adds a client only if no Client holds that address.
                    // GetClient re-enters the same lock, which is allowed on the same thread. If
                    // the array repeats an address, the second occurrence finds the client just
                    // added and is skipped.
                    int index = _xnpTypeList.FindIndex(x => x.Address == CI.Address);
                    if (index == -1)
                    {
                        Client client = new Client(CI.Address, CI.Name);
                        _xnpTypeList.Add(client);
                    }
                    else
                        if (GetClient(CI.Address) == null)
                        {
                            Client ciNew = new Client(CI.Address, CI.Name);
                            _xnpTypeList.Add(ciNew);
                        }
                }
            }
            OnXnpListChanged();
        }
        public void UpdateDevices(DeviceInfo[] deviceInfoArray)
        {
            lock (_xnpTypeList)
            {
                List<DeviceInfo> deviceInfoList = deviceInfoArray.ToList<DeviceInfo>();
                foreach (XnpType type in _xnpTypeList.ToArray())
                {
                    if (type is Device)
                    {
                        Device device = type as Device;
                        // Devices are matched on serial number and type, not address, so a device
                        // whose address or name changed stays as the old object with stale values.
                        int index = deviceInfoList.FindIndex(x => x.SerialNumber == device.SerialNumber && x.DeviceType == device.DeviceType);
                        if (index == -1)
                        {
                            _xnpTypeList.Remove(device);
                        }
                    }
                }
                foreach (DeviceInfo DI in deviceInfoList)
                {
                    // The x is Device test guards the casts; clients never match here.
                    int index = _xnpTypeList.FindIndex(x => x is Device && (x as Device).SerialNumber == DI.SerialNumber && (x as Device).DeviceType == DI.DeviceType);
                    if (index == -1)
                    {
                        Device device = new Device(DI.DeviceType, DI.SerialNumber, DI.Address, DI.Name);
                        _xnpTypeList.Add(device);
                    }
                }
            }
            OnXnpListChanged();
        }
        public Device GetDevice(TU8 deviceType, TU32 deviceSerial)
        {
            Device devfind = null;
            lock (_xnpTypeList)
            {
                foreach (XnpType type in _xnpTypeList)
                {
                    if (type is Device)
                    {
                        Device device = type as Device;
                        if (device.DeviceType == deviceType)
                        {
                            // A serial of 0 acts as a wildcard. For example, GetDevice(type, 0)
                            // returns the first device of that type in list order.
                            if (deviceSerial == 0 || device.SerialNumber == deviceSerial)
                            {
                                devfind = device;
                                break;
                            }
                        }
                    }
                }
            }
            return devfind;
        }
        /// <summary>
        /// Returns the first device at the address or null; clients at the same address are
        /// ignored.
        /// </summary>
        public Device GetDevice(TU16 adress)
        {
            Device devfind = null;
            lock (_xnpTypeList)
            {
                foreach (XnpType type in _xnpTypeList)
                {
                    if (type is Device)
                    {
                        Device device = type as Device;
                        if (device.Address == adress)
                        {
                            devfind = device;
                            break;
                        }
                    }
                }
            }
            return devfind;
        }
        public XnpType[] GetXnpType(TU16 address)
        {
            List<XnpType> tmplist = new List<XnpType>();
            XnpType[] devlist = null;
            lock (_xnpTypeList)
            {
                foreach (XnpType type in _xnpTypeList)
                {
                    // The break limits the result to at most one entry, even when a client and a
                    // device share the address.
                    if (type.Address == address)
                    {
                        tmplist.Add(type);
                        break;
                    }
                }
                // When nothing matches, the method returns null rather than an empty array, so
                // callers must null-check.
                if (tmplist.Count > 0)
                {
                    devlist = tmplist.ToArray();
                }
            }
            return devlist;
        }
        public Client GetClient(TU16 address)
        {
            Client devfind = null;
            lock (_xnpTypeList)
            {
                foreach (XnpType type in _xnpTypeList)
                {
                    if (type is Client)
                    {
                        Client client = type as Client;
                        if (client.Address == address)
                        {
                            devfind = client;
                            break;
                        }
                    }
                }
            }
            return devfind;
        }
        public Device[] GetAllDevices()
        {
            List<Device> devs = new List<Device>();
            lock (_xnpTypeList)
            {
                foreach (XnpType type in _xnpTypeList)
                {
                    if (type is Device)
                    {
                        Device device = type as Device;
                        devs.Add(device);
                    }
                }
            }
            return devs.ToArray();
        }
        /// <summary>
        /// The result is a separate array, so callers can iterate it while other threads change the
        /// list.
        /// </summary>
        public XnpType[] GetAllClientsAndDevices()
        {
            lock (_xnpTypeList)
            {
                return _xnpTypeList.ToArray();
            }
        }
        /// <summary>
        /// WARNING, do not modify this list or it will stop the intended workings of XnpTypeList!
        /// </summary>
        public List<XnpType> GetWholeList()
        {
            // Unlike GetAllClientsAndDevices, this returns the live list that also serves as the
            // lock object, and the lock is released as soon as the method returns. Any access
            // through the returned reference bypasses both locking and XnpListChanged.
            lock (_xnpTypeList)
            {
                return _xnpTypeList;
            }
        }
        public void Clear()
        {
            lock (_xnpTypeList)
            {
                _xnpTypeList.Clear();
            }
            OnXnpListChanged();
        }

        /// <summary>
        /// Does nothing, and raises no event, when no device has this address. The handler
        /// assignment itself happens outside the list lock.
        /// </summary>
        public void SetDeviceHandler(TU16 address, IXnpDeviceHandler newDeviceHandler)
        {
            var device = GetDevice(address);
            if (device != null)
            {
                // Raised before the assignment, so subscribers can read the old handler from the
                // device and the new one from the event args.
                OnDeviceHandlerChanging(device, newDeviceHandler);
                device.DeviceHandler = newDeviceHandler;
                // Raised after the assignment, so the device already carries the new handler.
                OnDeviceHandlerChanged(device);
            }
        }

        private void OnDeviceHandlerChanging(Device device, IXnpDeviceHandler newDeviceHandler)
        {
            if (DeviceHandlerChanging != null)
            {
                DeviceHandlerChanging(this, new DeviceHandlerChangingEventArgs(device, newDeviceHandler));
            }
        }

        private void OnDeviceHandlerChanged(Device device)
        {
            if (DeviceHandlerChanged != null)
            {
                DeviceHandlerChanged(this, new DeviceHandlerChangedEventArgs(device));
            }
        }

        private void OnXnpListChanged()
        {
            // The null check skips raising when nothing is subscribed, since invoking a null
            // delegate would throw.
            if (XnpListChanged != null)
            {
                XnpListChanged(this, new EventArgs());
            }
        }

        public class DeviceHandlerChangedEventArgs : EventArgs
        {
            public Device Device { get; set; }
            public DeviceHandlerChangedEventArgs(Device device)
                : base()
            {
                Device = device;
            }
        }

        /// <summary>
        /// Derives from the changed args, so Device is available in both events, and the changing
        /// event adds only the handler about to be set.
        /// </summary>
        public class DeviceHandlerChangingEventArgs : DeviceHandlerChangedEventArgs
        {
            public IXnpDeviceHandler NewDeviceHandler;
            public DeviceHandlerChangingEventArgs(Device device, IXnpDeviceHandler newDeviceHandler)
                : base(device)
            {
                NewDeviceHandler = newDeviceHandler;
            }
        }
    }
}
