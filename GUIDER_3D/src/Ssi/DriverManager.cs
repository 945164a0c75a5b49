/*
 * Keeps one library driver manager for the whole process and, through it, one current driver in
 * Driver. LoadAssembly loads and registers an assembly before building a driver, while
 * ReloadDriver builds a new one from drivers already registered. Both take the first listed driver
 * description and dispose the old driver first. Failures go to SensorManager.ErrorExt and come
 * back as false.
 */
using System;
using System.Linq;
using System.Reflection;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces;

namespace ProjectSally.Ssi
{
	public static class DriverManager
	{
		private static Brimeto.Ssi.DriverManagement.DriverManager _driverManager;
        public static IDriver Driver { get; private set; }

        /// <summary>
        /// The static constructor runs before first use of any member, so _driverManager is set for
        /// every method below.
        /// </summary>
        static DriverManager()
        {
            _driverManager = new Brimeto.Ssi.DriverManagement.DriverManager(App.AppDetails);
        }

		public static bool IsLicensed(string assemblyPath)
		{
			try
			{
				return _driverManager.IsLicensed(assemblyPath);
			}
			catch (Exception e)
			{
                SensorManager.ErrorExt(e);
			}
			return false;
		}

		public static bool LoadAssembly(string assemblyPath)
		{
            try
            {
                var assembly = Assembly.LoadFrom(assemblyPath);
                _driverManager.RegisterDriverAssembly(assembly);

                // First throws when nothing is listed; this happens before Dispose, so the
                // previous Driver survives that failure.
                var ssiDriverInformation = _driverManager.ListAvailableDrivers().First();

                // If CreateDriver then throws, Driver stays null, because it was cleared here.
                Dispose();
                Driver = _driverManager.CreateDriver(ssiDriverInformation);
                return true;
            }
            catch (Exception e)
            {
                SensorManager.ErrorExt(e);
            }
            return false;
		}

		public static bool ReloadDriver()
		{
            try
            {
                var ssiDriverInformation = _driverManager.ListAvailableDrivers().First();

                Dispose();
                Driver = _driverManager.CreateDriver(ssiDriverInformation);
                return true;
            }
            catch (Exception e)
            {
                SensorManager.ErrorExt(e);
            }
            return false;
		}

		public static void Dispose()
		{
            Driver?.Dispose();
            Driver = null;
		}
	}
}
