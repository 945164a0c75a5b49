/*
 * Holds one grid row of side-length area results as display text: a sequence label, the three
 * sides HenA, HenB and HenC, and the area, all as strings.
 */
namespace ProjectSally.Model
{
    /// <summary>
    /// ヘロン図形面積計算データ
    /// </summary>
    public class HeronSearchGridRow
    {
        public string Seq
        {
            get;
            set;
        }

        public string HenA
        {
            get;
            set;
        }

        public string HenB
        {
            get;
            set;
        }

        public string HenC
        {
            get;
            set;
        }

        public string Area
        {
            get;
            set;
        }
    }
}
