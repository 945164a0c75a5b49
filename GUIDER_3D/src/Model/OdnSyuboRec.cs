/*
 * Plain property bag for one record with setup, side and observation method as enums, plus
 * distances, heights, angles and text fields. It has no logic; each property is an automatic
 * get/set.
 */
using System.Xml.Serialization;

namespace ProjectSally.Model
{
    internal class OdnSyuboRec
    {
        public SettiType Shoho { get; set; }
        public string Name { get; set; }
        public SayuType LR { get; set; }
        public double SKyori { get; set; }
        public double Fs { get; set; }
        public double Kikai { get; set; }
        public double Vd { get; set; }
        public double Kyori { get; set; }
        public double Hyoko { get; set; }
        public double Kh { get; set; }
        public KansokuType Hoho { get; set; }
        public double Ha { get; set; }
        public double Va { get; set; }
        public double Sd { get; set; }
        public string Memo { get; set; }
    }
}
