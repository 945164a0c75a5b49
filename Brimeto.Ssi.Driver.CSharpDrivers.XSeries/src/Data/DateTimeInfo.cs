using System;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
    /// <summary>
    /// The time on the instrument
    /// </summary>
    internal class DateTimeInfo
    {
        /// <summary>
        /// Instrument clock value; it is not mapped to any JSON name.
        /// </summary>
        public DateTime DateTime { get; set; }
    }
}
