using System;
using Brimeto.Ssi.Interfaces.Portable;
using Brimeto.Ssi.Interfaces.TotalStation.Portable;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries
{
    /// <summary>
    /// This class contains information about the driver.
    /// </summary>
    internal class DriverMetadata : IDriverInformation
    {
        /// <summary>
        /// The Sensor driver's unique identification code.
        /// </summary>
        public Guid UniqueId
        {
            // The same fixed value is returned on every call, so this identifier must stay
            // unchanged across releases to keep naming the same driver.
            get { return new Guid("CCB8D6D3-841D-43D7-AC07-6E68E6353DEA"); }
        }

        /// <summary>
        /// Gets the name of the driver.
        /// </summary>
        public string DisplayName
        {
            get { return "Brimeto X-Series Driver"; }
        }

        /// <summary>
        /// Gets the driver version.
        /// </summary>
        public string Version
        {
            get
            {
                // The version is a fixed four-part dotted string and does not come from the
                // assembly attributes.
                return "2020.2.70.21248";
            }
        }

        /// <summary>
        /// Gets the driver copyright.
        /// </summary>
        public string Copyright
        {
            get { return "Copyright (c) 2020, Brimeto Inc."; }
        }

        /// <summary>
        /// Gets the name of the driver license.
        /// </summary>
        public string LicenseName
        {
            // This is the license name reported by the driver, separate from the display name.
            get { return "BrimetoXSeries"; }
        }
    }
}
