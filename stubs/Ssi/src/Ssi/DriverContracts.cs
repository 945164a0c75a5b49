// Stand-in for the maker's SSI SDK (Brimeto.Ssi): driver attribute, driver information and application licence contracts.
using System;

namespace Brimeto.Ssi
{
    /// <summary>
    /// Marks a class as an SSI sensor driver and names the class that describes it (an IDriverInformation).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class SensorDriverAttribute : Attribute
    {
        public SensorDriverAttribute(Type driverInformationType)
        {
            if (driverInformationType == null)
                throw new ArgumentNullException(nameof(driverInformationType));
            DriverInformationType = driverInformationType;
        }

        public Type DriverInformationType { get; }
    }

    /// <summary>
    /// Description of a driver: identifier, display name, version, copyright and the name of its licence.
    /// </summary>
    public interface IDriverInformation
    {
        Guid UniqueId { get; }
        string DisplayName { get; }
        string Version { get; }
        string Copyright { get; }
        string LicenseName { get; }
    }

    /// <summary>
    /// The licence an application holds for the drivers; drivers receive it in their constructor.
    /// </summary>
    public interface IApplicationLicense
    {
        /// <summary>The application the licence belongs to.</summary>
        Brimeto.Ssi.Core.Portable.IIsvDetails IsvDetails { get; }
    }
}

namespace Brimeto.Ssi.Core.Portable
{
    /// <summary>Identifies an application (its vendor and id) to the SDK.</summary>
    public interface IIsvDetails
    {
        string IsvName { get; }

        string ApplicationId { get; }
    }
}
