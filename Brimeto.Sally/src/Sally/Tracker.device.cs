using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;

namespace Brimeto.Sally.Sally {
    /// <summary>
    /// A definition of the TS Tracker device.
    /// </summary>
    [DeviceAttribute]
    public class Tracker_Device : DeviceDefinition {
        /// <summary>
        /// Gets the device type.
        /// </summary>
        public override int DeviceType {
            get {
                // The device type must stay unique; TrackerLoader uses 22.
                return 21;
            }
        }
        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        public override string DeviceName {
            get {
                return "Tracker";
            }
        }
        /// <summary>
        /// Gets the interfaces of the device.
        /// </summary>
        public override InterfaceDefinition[] Interfaces {
            get {
                return interfaces;
            }
        }
        /// <summary>
        /// The interfaces of the device
        /// </summary>
        protected InterfaceDefinition[] interfaces = new InterfaceDefinition[]{new InterfaceDefinition(5,"Tracker"),new InterfaceDefinition(1,"XnpInternal"),new InterfaceDefinition(2,"DeviceCommon"),new InterfaceDefinition(25,"Variables"),new InterfaceDefinition(34,"TrackerTest"),new InterfaceDefinition(35,"GenericFirmwareUpdate"),new InterfaceDefinition(32,"CommonDiagnostics"),new InterfaceDefinition(40,"CtcPcaTest"),new InterfaceDefinition(42,"GenericDevice")};
    }
}
