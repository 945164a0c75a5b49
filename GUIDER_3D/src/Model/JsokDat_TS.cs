/*
 * Ts part of a JsokDat; Jdn_NulSokDat sets its five doubles to JudanSyubo.NULL_VAL and its Memo to
 * empty.
 */
namespace ProjectSally.Model
{
	public class JsokDat_TS
	{
		public double     Moku       { get; set; }
		public double     Sui_Ang    { get; set; }
		public double     Ens_Ang    { get; set; }
		public double     Kyori      { get; set; }
		public double     Kui_Cho    { get; set; }
		public string Memo       { get; set; }
	};
}
