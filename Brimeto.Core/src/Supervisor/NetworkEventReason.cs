using System.Linq;
using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// Which kind of event
	/// </summary>
	[Description("The reason why a network event was registered.")]
	public enum NetworkEventReason : byte
	{
		/// <summary>
		/// Values after None are implicit: DeviceRegisteredToSupervisor 1,
		/// ClientRegisteredToSupervisor 2, DeviceUnregisteredFromSupervisor 3,
		/// ClientUnregisteredFromSupervisor 4, ClientRegisteredToDevice 5 and
		/// ClientUnregisteredFromDevice 6. DeviceReachedInstrumentState is pinned at 9, leaving 7
		/// and 8 unassigned. Inserting a member before it renumbers the implicit ones but not 9.
		/// </summary>
		None = 0,
		/// <summary>
		/// A device has registered with the supervisor.
		/// </summary>
		[Description("A device has registered with the supervisor.")]
		DeviceRegisteredToSupervisor,

		/// <summary>
		/// A client has registered with the supervisor. 
		/// Device parameter holds client information with an updaten list of registered client to the device.
		/// </summary>
		[Description("A client has registered with the supervisor. "
			+ "Device parameter holds client information with an updaten list of registered client to the device.")]
		ClientRegisteredToSupervisor,

		/// <summary>
		/// A device has unregistered from the supervisor.
		/// </summary>
		[Description("A device has unregistered from the supervisor.")]
		DeviceUnregisteredFromSupervisor,

		/// <summary>
		/// A client has unregistered from the supervisor.
		/// </summary>
		[Description("A client has unregistered from the supervisor.")]
		ClientUnregisteredFromSupervisor,

		/// <summary>
		/// A client registered to a device. How to use device parameter in event TBD.
		/// </summary>
		[Description("A client registered to a device. How to use device parameter in event TBD.")]
		ClientRegisteredToDevice,

		/// <summary>
		/// A client unregistered from a device. How to use device parameter in event TBD.
		/// </summary>
		[Description("A client unregistered from a device. How to use device parameter in event TBD.")]
		ClientUnregisteredFromDevice,


		/// <summary>
		/// This event is generated when a device reaches the state 
		/// corresponding to current state for the instrument. 
		/// (e.g. if a device is rebooted when the instrument is in run state an event will be generated
		/// when the device has reached the device run state)
		/// </summary>
		[Description("This event is generated when a device reaches the state "
			+ "corresponding to current state for the instrument. "
			+ "(e.g. if a device is rebooted when the instrument is in run state an event will be generated "
			+ "when the device has reached the device run state)")]
		DeviceReachedInstrumentState = 9,
		// Names the XNP controls (Brimeto.Xnp.Common) read these reasons under.
		ClientAdded = ClientRegisteredToSupervisor, ClientRemoved = ClientUnregisteredFromSupervisor,
		DeviceAdded = DeviceRegisteredToSupervisor, DeviceRemoved = DeviceUnregisteredFromSupervisor,
		REASON_DEVICE_ADDED = DeviceRegisteredToSupervisor, REASON_DEVICES_UPDATED = DeviceUnregisteredFromSupervisor,
	}
}
