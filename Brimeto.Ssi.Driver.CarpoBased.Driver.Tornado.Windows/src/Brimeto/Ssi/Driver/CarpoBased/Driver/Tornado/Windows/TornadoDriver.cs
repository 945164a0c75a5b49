/*
 * Declares a total station driver, tagged with DriverInformation for its metadata, that passes the
 * license and a fixed driver name to the proxy base class.
 */
using System.Diagnostics.Contracts;
using Brimeto.Ssi;
using Brimeto.Ssi.Portable;
using Brimeto.Ssi.Portable.Licensing;
using Brimeto.Ssi.DriverProxy.TotalStation.Windows.Bridge;
using TornadoAssemblyInfo;

namespace Brimeto.Ssi.Driver.CarpoBased.Driver.Tornado.Windows
{
    [SensorDriver(typeof(DriverInformation))]
    public class TornadoDriver : ProxyTotalStationDriver
    {
        /// <summary>
        /// Private, so outside code can only create instances through reflection.
        /// </summary>
        private
        TornadoDriver(IApplicationLicense license) :
           base(license, "Brimeto.Ssi.Driver.CarpoBased.Driver.Tornado")
        {
        }
    }
}
