using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Sally {
    /// <summary>
	/// Defines the interfaces and devices of the protocol SallyProtocol
	/// </summary>
	public class SallyProtocol : IProtocolDefinition {
        /// <summary>
        /// The devices for the current protocol
        /// </summary>
        private static DeviceDefinition[] device = new DeviceDefinition[]{
            new Brimeto.Sally.Sally.Ccb_Camera_Device(),
            new Brimeto.Sally.Sally.CoordTransformImpl_Device(),
            new Brimeto.Sally.Sally.Deflection_Device(),
            new Brimeto.Sally.Sally.DeflectionLoader_Device(),
            new Brimeto.Sally.Sally.DiagnosticManager_Device(),
            new Brimeto.Sally.Sally.Edm_Device(),
            new Brimeto.Sally.Sally.ImDebugImpl_Device(),
            new Brimeto.Sally.Sally.InstrumentManager_Device(),
            new Brimeto.Sally.Sally.Pcs_Device(),
            new Brimeto.Sally.Sally.Plummet_Camera_Device(),
            new Brimeto.Sally.Sally.Tilt_Device(),
            new Brimeto.Sally.Sally.Tracker_Device(),
            new Brimeto.Sally.Sally.TrackerLoader_Device(),};

	    /// <summary>
	    /// Gets the devices of for the protocol.
	    /// </summary>
        public static DeviceDefinition[] Devices {
            get {
                // The same static array is returned on every call, so a caller that changes an
                // element changes it for every user of the protocol.
                return device;
            }
        }
	    /// <summary>
	    /// Gets the devices of for the protocol.
	    /// </summary>
        public virtual DeviceDefinition[] ProtocolDevices {
            get {
                // Returns the same shared array as Devices, so both views always agree.
                return device;
            }
        }
    }
}
