using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;

namespace Brimeto.Sally.Sally {
    /// <summary>
    /// A definition of the Ccb DiagnosticManager device.
    /// </summary>
    [DeviceAttribute]
    public class DiagnosticManager_Device : DeviceDefinition {
        /// <summary>
        /// Gets the device type.
        /// </summary>
        public override int DeviceType {
            get {
                return 20;
            }
        }
        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        public override string DeviceName {
            get {
                return "DiagnosticManager";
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
        protected InterfaceDefinition[] interfaces = new InterfaceDefinition[]{new InterfaceDefinition(2,"DeviceCommon"),new InterfaceDefinition(1,"XnpInternal"),new InterfaceDefinition(25,"Variables"),new InterfaceDefinition(32,"CommonDiagnostics"),new InterfaceDefinition(26,"DiagnosticManager"),new InterfaceDefinition(16,"FileTransfer")};
    }
}
