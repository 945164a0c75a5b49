using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;

namespace Brimeto.Sally.Sally {
    /// <summary>
    /// A definition of the TS CoordTransformImpl device.
    /// </summary>
    [DeviceAttribute]
    public class CoordTransformImpl_Device : DeviceDefinition {
        /// <summary>
        /// Gets the device type.
        /// </summary>
        public override int DeviceType {
            get {
                // This device type number must not collide with any other device in SallyProtocol.
                return 26;
            }
        }
        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        public override string DeviceName {
            get {
                return "CoordTransformImpl";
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
        protected InterfaceDefinition[] interfaces = new InterfaceDefinition[]{new InterfaceDefinition(38,"CoordTransform")};
    }
}
