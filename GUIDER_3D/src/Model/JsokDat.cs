/*
 * Record for one Sok_Name entry, tagged with J_KKND and J_SKND kinds, with an Lv part and a Ts
 * part.
 */
using ProjectSally.DatabaseExtensions;

namespace ProjectSally.Model
{
	public class JsokDat
	{
		public J_KKND     Kan_Knd   { get; set; }
		public J_SKND     Sok_Knd   { get; set; }
		public string Sok_Name  { get; set; }
		public double     Tuika     { get; set; }
        /// <summary>
        /// Both parts are created up front, so Jdn_NulSokDat can fill either one without a null
        /// check.
        /// </summary>
        public JsokDat_LV      Lv        { get; set; } = new JsokDat_LV();
		public JsokDat_TS	   Ts	     { get; set; } = new JsokDat_TS();
	};
}
