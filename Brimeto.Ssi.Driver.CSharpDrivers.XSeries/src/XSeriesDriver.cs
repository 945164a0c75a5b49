using Brimeto.Ssi.DriverCommon.Core.Windows;
using Brimeto.Ssi.DriverCommon.Interfaces.Windows;
using Brimeto.Ssi.Interfaces.Portable;
using Brimeto.Ssi.Interfaces.Vision.Portable;
using Brimeto.Ssi.Interfaces.TotalStation.Portable;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Windows;
using Brimeto.Ssi.Interfaces.Scanner.Portable;
using System.Runtime.CompilerServices;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries
{
    /// <summary>
    /// This class contains methods required to manage the driver successfully.
    /// </summary>
    [SensorDriverAttribute(typeof(DriverMetadata))]
    public class XSeriesDriver : DriverBase
    {
        /// <summary>
        /// The constructor is private, so this class never creates the driver with new.
        /// </summary>
        private XSeriesDriver(IApplicationLicense license) : base(license)
        {
        }

        /// <summary>
        /// For creating information about the driver
        /// </summary>
        /// <returns>Information about the driver</returns>
        protected override IDriverInformation CreateDriverInformation()
        {
            // A new metadata object is created on each call; all its values are constants.
            return new DriverMetadata();
        }

        /// <summary>
        /// This method creates a new sensor instance
        /// </summary>
        /// <returns>An instance of the sensor</returns>
        protected override ISensor CreateSensorInternal()
        {
            // The sensor gets a reference to this driver instance.
            return new XSeriesSensorImpl(this);
        }
    }
}
