/*
 * Holds the placement height, position and semicolon-separated data file names of one scan
 * overlay.
 */
using System.Windows.Media.Media3D;

namespace ProjectSally.Controls
{
    public class OverlayScanDataItem
    {
        public double Height { get; set; }

        public Point3D Position { get; set; }

        public string DataFile { get; set; }
    }
}
