namespace Brimeto.Oblerex.Geometry
{
    /// <summary>
    /// Three components read as X, Y and Z; vectors, bivectors and spinors share it.
    /// </summary>
    public interface IVector3D
    {
        double X { get; }

        double Y { get; }

        double Z { get; }
    }
}
