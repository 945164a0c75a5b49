namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// What a scan shot was taken for: the station setup, a resection sighting or a collected
    /// point.
    /// </summary>
    public enum ShotType
    {
        StationSetup,
        Resection,
        Collect,
    }
}
