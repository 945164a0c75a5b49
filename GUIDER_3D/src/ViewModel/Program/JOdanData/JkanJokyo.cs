/*
 * Holds two integer properties and one string property, with no logic.
 */
namespace ProjectSally.ViewModel.Program.JOdanData
{
	public class JkanJokyo
	{
		public int Sta_Pic { get; set; }

		public int Cal_Pic { get; set; }

		public string Sok_Name { get; set; }
	}
}
