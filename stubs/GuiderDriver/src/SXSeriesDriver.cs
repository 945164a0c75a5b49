// Stand-in for the maker's instrument driver (Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows): the driver the SSI
// driver manager lists and creates. Its sensor is a simulated instrument (see SXSeriesSensor).
using System;
using Brimeto.Ssi;

namespace Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows
{
    /// <summary>
    /// The SX series driver. The driver manager creates it through its private constructor.
    /// </summary>
    [SensorDriver(typeof(SXSeriesDriverInformation))]
    public class SXSeriesDriver : DriverBase
    {
        private SXSeriesDriver(IApplicationLicense license) : base(license)
        {
        }

        protected override IDriverInformation CreateDriverInformation()
        {
            return new SXSeriesDriverInformation();
        }

        protected override ISensor CreateSensorInternal()
        {
            return new SXSeriesSensor(Instrument.Shared);
        }
    }

    /// <summary>
    /// What the driver manager lists for this driver.
    /// </summary>
    internal class SXSeriesDriverInformation : IDriverInformation
    {
        public Guid UniqueId => new Guid("5B0F7C1E-3D52-4E0A-9C61-2B8E7A4D9F13");

        public string DisplayName => "SX Series Driver (stand-in)";

        public string Version => typeof(SXSeriesDriverInformation).Assembly.GetName().Version.ToString();

        public string Copyright => "Stand-in driver";

        public string LicenseName => "BrimetoSXSeries";
    }
}
