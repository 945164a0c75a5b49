/*
 * Plain data row holding a From string and a To string.
 */
namespace ProjectSally.Model
{
    public class ZHenkanGridRow
    {
        public string From { get; set; }
        public string To { get; set; }
    }
}
