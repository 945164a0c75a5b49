/*
 * Plain pair of title and value strings, one row of progress status.
 */
namespace ProjectSally.Model
{
    public class ProgressStatusItem
    {
        public string Title { get; set; }
        public string Value { get; set; }
    }
}
