/*
 * Plain record: a Sok_Name, three doubles Tuika, Jiban and Hyoko, and an integer Henka.
 */
namespace ProjectSally.Model
{
	public class JksnDat
	{
		public string Sok_Name { get; set; }
		public double     Tuika    { get; set; }
		public double     Jiban    { get; set; }
		public double     Hyoko    { get; set; }
		public int        Henka    { get; set; }
	};
}
