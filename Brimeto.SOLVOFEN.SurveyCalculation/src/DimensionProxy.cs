/// <summary>
/// Matches Dimension member for member, with underscored names and values 0 to 3.
/// </summary>
public enum DimensionProxy
{
    D_0,
    D_1,
    D_2,
    D_3
}
