/*
 * Bundles a data stream with three boolean flags and a double array into one serializable object
 * whose properties are all freely settable.
 */
using System.IO;

namespace MessageDefine
{
    [ System.Serializable ]
    public class VisionStreamData
    {
        public Stream Stream { get; set; }

        public bool IsFlipped { get; set; }

        public bool IsLocked { get; set; }

        public bool IsPrism { get; set; }

        public double[] TelescopeBeam { get; set; }
    }
}
