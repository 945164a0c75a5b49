/*
 * Plain property bag for one section record, with distance, height, name, memo and integer Kbn,
 * Zok, LR and Syu codes.
 */
namespace ProjectSally.Model
{
    internal class OdnKsnRec
    {
        public double Kyori { get; set; }
        public double Hyoko { get; set; }
        public double KHyoko { get; set; }
        public string Name { get; set; }
        public string Memo { get; set; }
        public int Kbn { get; set; }
        public int Zok { get; set; }
        public int LR { get; set; }
        public int Syu { get; set; }
    }
}
