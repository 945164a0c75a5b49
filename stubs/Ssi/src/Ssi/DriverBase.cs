// Stand-in for the maker's SSI SDK (Brimeto.Ssi): base class of drivers.
using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces;

namespace Brimeto.Ssi
{
    public abstract class DriverBase : IDriver
    {
        private readonly List<ISensor> _sensors = new List<ISensor>();
        private IDriverInformation _information;
        private bool _disposed;

        protected DriverBase(IApplicationLicense license)
        {
            License = license;
        }

        /// <summary>The application the driver was created for.</summary>
        protected IApplicationLicense License { get; }

        public IDriverInformation Information => _information ?? (_information = CreateDriverInformation());

        /// <summary>Name of the licence of this driver.</summary>
        public string LicenseName => Information.LicenseName;

        protected abstract IDriverInformation CreateDriverInformation();

        protected abstract ISensor CreateSensorInternal();

        public ISensor CreateSensor()
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().Name);
            var sensor = CreateSensorInternal();
            lock (_sensors)
            {
                _sensors.Add(sensor);
            }
            return sensor;
        }

        /// <summary>Disposes the sensors the driver created.</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            _disposed = true;
            if (!disposing)
                return;
            ISensor[] sensors;
            lock (_sensors)
            {
                sensors = _sensors.ToArray();
                _sensors.Clear();
            }
            foreach (var sensor in sensors)
                sensor.Dispose();
        }
    }
}
