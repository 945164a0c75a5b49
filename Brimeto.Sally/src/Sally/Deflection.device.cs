using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;

namespace Brimeto.Sally.Sally {
    /// <summary>
    /// A definition of the TS Deflection device.
    /// </summary>
    [DeviceAttribute]
    public class Deflection_Device : DeviceDefinition {
        /// <summary>
        /// Gets the device type.
        /// </summary>
        public override int DeviceType {
            get {
                // The device type must stay unique; DeflectionLoader uses the next number, 19.
                return 18;
            }
        }
        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        public override string DeviceName {
            get {
                return "Deflection";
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
        protected InterfaceDefinition[] interfaces = new InterfaceDefinition[]{new InterfaceDefinition(1,"XnpInternal"),new InterfaceDefinition(2,"DeviceCommon"),new InterfaceDefinition(17,"Deflection"),new InterfaceDefinition(18,"DeflectionTest"),new InterfaceDefinition(25,"Variables"),new InterfaceDefinition(19,"Stm32"),new InterfaceDefinition(35,"GenericFirmwareUpdate"),new InterfaceDefinition(32,"CommonDiagnostics"),new InterfaceDefinition(42,"GenericDevice")};
    }
}
