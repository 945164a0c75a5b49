// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Portable): finds the [SensorDriver] classes of an assembly.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Brimeto.Ssi.Portable
{
    /// <summary>
    /// A driver class found in an assembly together with the information its [SensorDriver] attribute names.
    /// </summary>
    internal sealed class SensorDriverType
    {
        private SensorDriverType(Type driverType, IDriverInformation information)
        {
            DriverType = driverType;
            Information = information;
        }

        public Type DriverType { get; }

        public IDriverInformation Information { get; }

        /// <summary>
        /// Lists the classes of the assembly that carry [SensorDriver], in the order the assembly declares them.
        /// </summary>
        public static IList<SensorDriverType> FromAssembly(Assembly assembly)
        {
            if (assembly == null)
                throw new ArgumentNullException(nameof(assembly));
            var result = new List<SensorDriverType>();
            foreach (var type in assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract))
            {
                var attribute = type.GetCustomAttribute<SensorDriverAttribute>(false);
                if (attribute == null)
                    continue;
                var information = (IDriverInformation)Activator.CreateInstance(attribute.DriverInformationType, true);
                result.Add(new SensorDriverType(type, information));
            }
            return result;
        }
    }
}
