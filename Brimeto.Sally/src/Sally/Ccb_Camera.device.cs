using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;

namespace Brimeto.Sally.Sally {
    /// <summary>
    /// A definition of the Ccb Ccb_Camera device.
    /// </summary>
    [DeviceAttribute]
    public class Ccb_Camera_Device : DeviceDefinition {
        /// <summary>
        /// Gets the device type.
        /// </summary>
        public override int DeviceType {
            get {
                // Device type numbers must stay unique across the devices listed in SallyProtocol.
                return 23;
            }
        }
        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        public override string DeviceName {
            get {
                return "Ccb_Camera";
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
        protected InterfaceDefinition[] interfaces = new InterfaceDefinition[]{new InterfaceDefinition(2,"DeviceCommon"),new InterfaceDefinition(1,"XnpInternal"),new InterfaceDefinition(16,"FileTransfer"),new InterfaceDefinition(22,"ServoFocus"),new InterfaceDefinition(25,"Variables"),new InterfaceDefinition(32,"CommonDiagnostics"),new InterfaceDefinition(27,"CameraS"),new InterfaceDefinition(38,"CoordTransform"),new InterfaceDefinition(39,"CameraSTest"),new InterfaceDefinition(51,"CameraDeveloper"),new InterfaceDefinition(24,"OneWireManagement"),new InterfaceDefinition(52,"ServoFocusService")};
    }
}
