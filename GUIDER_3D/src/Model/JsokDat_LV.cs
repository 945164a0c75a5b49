/*
 * Lv part of a JsokDat: Staff, the Is_Kui flag, Kui_Cho and Memo.
 */
namespace ProjectSally.Model
{
	public class JsokDat_LV
	{
		public double     Staff { get; set; }

		public bool       Is_Kui { get; set; }
		public double     Kui_Cho { get; set; }
		public string Memo { get; set; }
	};
}
