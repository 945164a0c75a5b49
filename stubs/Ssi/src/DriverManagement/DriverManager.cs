// Stand-in for the maker's SSI SDK (Brimeto.Ssi.DriverManagement): registers driver assemblies, lists their
// drivers and creates them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Brimeto.Ssi.Core.Portable;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Portable;
using Brimeto.Ssi.Portable.Licensing;

namespace Brimeto.Ssi.DriverManagement
{
    public class DriverManager
    {
        private readonly IIsvDetails _isvDetails;
        private readonly IApplicationLicense _license;
        private readonly List<SensorDriverType> _drivers = new List<SensorDriverType>();
        private readonly object _lock = new object();

        public DriverManager(IIsvDetails isvDetails)
        {
            _isvDetails = isvDetails;
            _license = new ApplicationLicense(isvDetails);
        }

        /// <summary>
        /// Adds the drivers of the assembly to the list; an assembly registered twice adds nothing new.
        /// </summary>
        public void RegisterDriverAssembly(Assembly assembly)
        {
            var found = SensorDriverType.FromAssembly(assembly);
            lock (_lock)
            {
                foreach (var driver in found)
                {
                    if (_drivers.All(d => d.DriverType != driver.DriverType))
                        _drivers.Add(driver);
                }
            }
        }

        /// <summary>
        /// The drivers of all registered assemblies, in registration order.
        /// </summary>
        public IList<IDriverInformation> ListAvailableDrivers()
        {
            lock (_lock)
            {
                return _drivers.Select(d => d.Information).ToList();
            }
        }

        /// <summary>
        /// Creates the registered driver that the information names (by its unique id), handing it the application.
        /// </summary>
        public IDriver CreateDriver(IDriverInformation driverInformation)
        {
            if (driverInformation == null)
                throw new ArgumentNullException(nameof(driverInformation));
            SensorDriverType driver;
            lock (_lock)
            {
                driver = _drivers.FirstOrDefault(d => d.Information.UniqueId == driverInformation.UniqueId);
            }
            if (driver == null)
                throw new ArgumentException("Driver not registered: " + driverInformation.DisplayName, nameof(driverInformation));
            try
            {
                return (IDriver)Activator.CreateInstance(driver.DriverType,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, new object[] { _license }, null);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// True when the drivers of the assembly at the path are licensed to the application.
        /// </summary>
        public bool IsLicensed(string assemblyPath)
        {
            var drivers = SensorDriverType.FromAssembly(Assembly.LoadFrom(assemblyPath));
            return drivers.Count > 0 && drivers.All(d => LicenseStore.IsGranted(_isvDetails, d.Information.LicenseName));
        }

        /// <summary>The licence handed to the drivers this manager creates.</summary>
        private sealed class ApplicationLicense : IApplicationLicense
        {
            public ApplicationLicense(IIsvDetails isvDetails)
            {
                IsvDetails = isvDetails;
            }

            public IIsvDetails IsvDetails { get; }
        }
    }
}
