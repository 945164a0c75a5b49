using EvroLorDriverMetadata;
using Brimeto.Ssi;
using Brimeto.Ssi.DriverProxy.TotalStation.Windows.Bridge;

namespace Brimeto.Ssi.Driver.CarpoBased.Driver.EvroLor.Windows
{
    /// <summary>
    /// TS driver for EvroLor
    /// </summary>
    [SensorDriver(typeof(EvroLorDriverInformation))]
    public class EvroLorDriver : ProxyTotalStationDriver
    {
        /// <summary>
        /// Constructor
        /// </summary>
        private EvroLorDriver(IApplicationLicense license)
            : base(license, "Brimeto.Ssi.Driver.CarpoBased.Driver.EvroLor")
        {
        }
    }
}
