/*
 * Declares a proxy total-station driver whose base class receives the license and a fixed driver
 * name, with identity metadata taken from DriverInformation.
 */
using Brimeto.Ssi.DriverProxy.TotalStation.Windows.Bridge;

using Brimeto.Ssi;

namespace Brimeto.Ssi.Driver.CarpoBased.Driver.Focus3.Windows
{
    /// <summary>
    /// Focus3 driver class.
    /// </summary>
    [SensorDriver(typeof(DriverMetadata.DriverInformation))]
    public class Focus3Driver : ProxyTotalStationDriver
    {
        /// <summary>
        /// Private, so code outside this class cannot create it with new.
        /// </summary>
        private Focus3Driver(IApplicationLicense license)
            : base(license, "Brimeto.Ssi.Driver.CarpoBased.Driver.Focus3")
        {          

        }
    }


}
