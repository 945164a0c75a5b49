// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces): a driver creates sensors.
using System;

namespace Brimeto.Ssi.Interfaces
{
    public interface IDriver : IDisposable
    {
        /// <summary>Information about the driver.</summary>
        IDriverInformation Information { get; }

        /// <summary>Creates a sensor that stands for one device of this driver.</summary>
        ISensor CreateSensor();
    }
}
