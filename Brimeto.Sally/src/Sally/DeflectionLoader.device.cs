using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;

namespace Brimeto.Sally.Sally {
    /// <summary>
    /// A definition of the Ccb DeflectionLoader device.
    /// </summary>
    [DeviceAttribute]
    public class DeflectionLoader_Device : DeviceDefinition {
        /// <summary>
        /// Gets the device type.
        /// </summary>
        public override int DeviceType {
            get {
                // The device type must not collide with Deflection's 18.
                return 19;
            }
        }
        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        public override string DeviceName {
            get {
                return "DeflectionLoader";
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
        protected InterfaceDefinition[] interfaces = new InterfaceDefinition[]{new InterfaceDefinition(1,"XnpInternal"),new InterfaceDefinition(2,"DeviceCommon"),new InterfaceDefinition(19,"Stm32"),new InterfaceDefinition(35,"GenericFirmwareUpdate")};
    }
}
