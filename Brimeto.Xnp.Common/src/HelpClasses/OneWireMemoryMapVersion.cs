namespace Brimeto.Xnp.Common.HelpClasses
{
    /// <summary>
    /// None comes first, so it is the default before any memory map version is known.
    /// </summary>
    public enum OneWireMemoryMapVersion
    {
        None, VersionA, VersionB, VersionC
    }

    /// <summary>
    /// Failed comes first, so a LogFormat left at its default value is Failed.
    /// </summary>
    public enum LogFormat
    {
        Failed, OK, None, Connected, Disconnected, CurrentXnpType,
        // Errors are logged as Failed; plain messages (LogCollector) as None.
        Error = Failed, Common = None
    }
}
