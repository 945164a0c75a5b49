/*
 * Holds a device's type number, name and interface list behind an abstract read-only contract. The
 * general subclass stores these in fields set by its constructors, and interfaces can be appended
 * later one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Types.Devices
{
	public abstract class DeviceDefinition
	{
		public abstract Int32 DeviceType { get; }
		public abstract string DeviceName { get; }
		public abstract InterfaceDefinition[] Interfaces { get; }
	}

	public class DeviceDefinitionGeneral : DeviceDefinition
	{
		protected List<InterfaceDefinition> interfaces = new List<InterfaceDefinition>();
		protected Int32 deviceType = -1;
		protected string deviceName = string.Empty;

		public DeviceDefinitionGeneral(Int32 deviceType, string deviceName) : base()
		{
			this.deviceType = deviceType;
			this.deviceName = deviceName;
		}


		/// <summary>
		/// A null interfaces array makes AddRange throw ArgumentNullException.
		/// </summary>
		public DeviceDefinitionGeneral(Int32 deviceType, string deviceName, InterfaceDefinition[] interfaces)
			: this(deviceType, deviceName)
		{
			this.interfaces.AddRange(interfaces);
		}

		public override Int32 DeviceType
		{
			get { return deviceType; }
		}

		public override string DeviceName
		{
			get { return deviceName; }
		}

        public override InterfaceDefinition[] Interfaces
        {
            // ToArray builds a new array on each read, so changing a returned array leaves the
            // stored list untouched.
            get { return interfaces.ToArray(); }
        }

        public void AddInferface(Int32 interfaceId, string interfaceName)
        {
            interfaces.Add(new InterfaceDefinition(interfaceId, interfaceName));
        }
	}
}
