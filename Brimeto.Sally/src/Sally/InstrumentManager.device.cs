using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;

namespace Brimeto.Sally.Sally {
    /// <summary>
    /// A definition of the TS InstrumentManager device.
    /// </summary>
    [DeviceAttribute]
    public class InstrumentManager_Device : DeviceDefinition {
        /// <summary>
        /// Gets the device type.
        /// </summary>
        public override int DeviceType {
            get {
                // The device type must stay unique among the SallyProtocol devices.
                return 16;
            }
        }
        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        public override string DeviceName {
            get {
                return "InstrumentManager";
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
        protected InterfaceDefinition[] interfaces = new InterfaceDefinition[]{new InterfaceDefinition(2,"DeviceCommon"),new InterfaceDefinition(1,"XnpInternal"),new InterfaceDefinition(14,"InstrumentManager"),new InterfaceDefinition(25,"Variables"),new InterfaceDefinition(16,"FileTransfer"),new InterfaceDefinition(32,"CommonDiagnostics"),new InterfaceDefinition(37,"ImDebug"),new InterfaceDefinition(48,"InstrumentManagerService"),new InterfaceDefinition(49,"Panorama"),new InterfaceDefinition(54,"CameraUserCalibration")};
    }
}
