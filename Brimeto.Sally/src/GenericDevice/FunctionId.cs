using Brimeto.Ipc;
using Brimeto.Types;
using Brimeto.Sally.Primitives;

namespace Brimeto.Sally.GenericDevice
{
    #region Enumerations

    /// <summary>
    /// The function id.
    /// </summary>
    public enum FunctionId : byte
    {
        /// <summary>
        /// Scans the one-wire bus for devices.
        /// </summary>
        OneWireScanBus = 1,
        /// <summary>
        /// Read the data from a one-wire device.
        /// </summary>
        OneWireReadData = 2,
        /// <summary>
        /// Read the status of the heap.
        /// </summary>
        GetHeapStatus = 3
    }

    #endregion
}
