/*
 * Plain settable record holding a Sok_Name string and two integer values.
 */
namespace ProjectSally.Model
{
	public class JdnKanJokyo
	{
		public int Sta_Pic { get; set; }
		public int Cal_Pic { get; set; }

		public string Sok_Name { get; set; }
	};
}
