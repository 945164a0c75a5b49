namespace Brimeto.Types
{
    public enum FrameworkPlatforms
    {
        /// <summary>
        /// None is the zero value, so it is also the default for unassigned fields.
        /// </summary>
        None,
        DesktopFramework,
        /// <summary>
        /// The desktop .NET 4.5 (and later) build; the protocol loader accepts only assemblies marked with it.
        /// </summary>
        Net45,
    }
}
