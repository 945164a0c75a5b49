/*
 * Holds one search-grid row as plain strings (Seq, APt, BPt, CPt and Area) with no logic.
 */
namespace ProjectSally.Model
{
    public class D3SearchGridRow
    {
        public string Seq { get; set; }

        public string APt { get; set; }

        public string BPt { get; set; }

        public string CPt { get; set; }

        public string Area { get; set; }
    }
}
