using System;
using System.Linq;
using System.Reflection;
using Brimeto.Ssi;
using Brimeto.Ssi.Driver.CarpoBased.Driver.EvroLor.Windows;
using Brimeto.Ssi.Driver.CarpoBased.Driver.Focus3.Windows;
using Brimeto.Ssi.Driver.CarpoBased.Driver.Tornado.Windows;
using Brimeto.Ssi.Core.Portable;
using Brimeto.Ssi.DriverManagement;
using Xunit;

namespace Tests.Ssi
{
    public class DriverManagerTests
    {
        private sealed class TestApplication : IIsvDetails
        {
            public string IsvName => "Tests";

            public string ApplicationId => "Tests";
        }

        private static readonly Assembly[] DriverAssemblies =
        {
            typeof(EvroLorDriver).Assembly, typeof(Focus3Driver).Assembly, typeof(TornadoDriver).Assembly,
        };

        [Fact]
        public void ListsTheRegisteredDriversAndCreatesThem()
        {
            var manager = new DriverManager(new TestApplication());
            foreach (var assembly in DriverAssemblies)
                manager.RegisterDriverAssembly(assembly);

            var drivers = manager.ListAvailableDrivers();
            Assert.Equal(
                new[]
                {
                    "c723592e-bc88-4704-9358-8533c2f53b82 EvroLor Proxy Driver EvroLor",
                    "37d0bf9c-66e1-443b-9245-8c05c5d898b9 Brimeto Focus3 Proxy Driver BrimetoFocus3",
                    "296b6b7b-ce7e-42d8-8307-f361c07da8c4 C++ Brimeto Tornado Proxy Driver BrimetoTornado",
                },
                drivers.Select(d => d.UniqueId + " " + d.DisplayName + " " + d.LicenseName));

            using (var driver = manager.CreateDriver(drivers[2]))
            {
                Assert.IsType<TornadoDriver>(driver);
                Assert.Equal("BrimetoTornado", driver.Information.LicenseName);
            }
        }

        [Fact]
        public void RefusesTheLicenceOfEveryDriverAssembly()
        {
            var manager = new DriverManager(new TestApplication());
            foreach (var assembly in DriverAssemblies)
                Assert.False(manager.IsLicensed(assembly.Location));
        }
    }
}
