using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;

namespace Brimeto.Sally.Sally {
    /// <summary>
    /// A definition of the Ccb Pcs device.
    /// </summary>
    [DeviceAttribute]
    public class Pcs_Device : DeviceDefinition {
        /// <summary>
        /// Gets the device type.
        /// </summary>
        public override int DeviceType {
            get {
                // The device type must stay unique among the SallyProtocol devices.
                return 3;
            }
        }
        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        public override string DeviceName {
            get {
                return "Pcs";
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
        protected InterfaceDefinition[] interfaces = new InterfaceDefinition[]{new InterfaceDefinition(2,"DeviceCommon"),new InterfaceDefinition(15,"PcsTest"),new InterfaceDefinition(1,"XnpInternal"),new InterfaceDefinition(23,"Serial"),new InterfaceDefinition(3,"Pcs"),new InterfaceDefinition(50,"Mx35"),new InterfaceDefinition(12,"AngleTest"),new InterfaceDefinition(25,"Variables"),new InterfaceDefinition(20,"ServoTest"),new InterfaceDefinition(32,"CommonDiagnostics"),new InterfaceDefinition(36,"PcsService"),new InterfaceDefinition(46,"Mx35Service"),new InterfaceDefinition(47,"Mx35Test")};
    }
}
