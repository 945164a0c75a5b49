using ProjectSally.DatabaseExtensions;

namespace ProjectSally.Controls
{
    public class KoutenVisualData
    {
        public int Index { get; set; }
        public string Caption { get; set; }
        public DbCoordinateExt Coordinate { get; set; }
        public KoutenDesign Design { get; set; }
        public KoutenConnect Line { get; set; }
        public int LineIndex { get; set; }
        public int RadiusIndex { get; set; }

        /// <summary>
        /// Starts LineIndex and RadiusIndex at -1 instead of the default 0, so a new instance holds
        /// -1 in both until a caller sets them; the other properties keep their defaults.
        /// </summary>
        public KoutenVisualData()
        {
            this.LineIndex = -1;
            this.RadiusIndex = -1;
        }
    }
}
