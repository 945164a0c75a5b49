/// <summary>
/// Matches StationingType member for member in the same order, with names prefixed ST_.
/// </summary>
public enum StationingTypeProxy
{
    ST_KnownStation,
    ST_Resection_Helmert,
    ST_Resection_SinglePointAdjustment,
    ST_Eccentric_Station,
}
