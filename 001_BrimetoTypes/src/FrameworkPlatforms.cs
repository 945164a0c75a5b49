namespace Brimeto.Types
{
    public enum FrameworkPlatforms
    {
        /// <summary>
        /// None is the zero value, so it is also the default for unassigned fields.
        /// </summary>
        None,
        DesktopFramework,
    }
}
