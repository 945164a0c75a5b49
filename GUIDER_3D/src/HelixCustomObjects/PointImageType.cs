namespace ProjectSally.HelixCustomObjects
{
    /// <summary>
    /// Marker image of a point in the 3D view: ring, rectangle, triangle, or the ring of a scan
    /// station.
    /// </summary>
    public enum PointImageType
    {
        Ring,
        Rect,
        Triangle,
        Scan,
    }
}
