/*
 * Plain holder that ties a database coordinate to a Design, a Connect line and that line's index;
 * it has no behaviour.
 */
using HelixToolkit.Wpf.SharpDX;

using ProjectSally.DatabaseExtensions;

using SharpDX;

namespace ProjectSally.Controls
{
    public class VisualData
    {
        public DbCoordinateExt Coordinate { get; set; }
        public Design Design { get; set; }
        public Connect Line { get; set; }
        public int LineIndex { get; set; }
    }

}
