/*
 * Holds the two 3D endpoints of one connection that is drawn as a line.
 */
using Melvovex.Calc;

namespace ProjectSally.Controls
{
    public class ConnectionPoint
    {
        public Xyz Point1 { get; set; }

        public Xyz Point2 { get; set; }
    }
}
