namespace ProjectSally.Model
{
	/// <summary>
	/// 手簿観測値データ名称データ
	/// </summary>
	public class JdnNameRec
	{
		/// <summary>
		/// 名称データ種類
		/// </summary>
		public int TpIdx { get; set; }

		/// <summary>
		/// 観業値読込データ種別
		/// </summary>
		public int Kan_Knd { get; set; }

		/// <summary>
		/// 測定値読込データ種別
		/// </summary>
		public int Sok_Knd { get; set; }

		/// <summary>
		/// 測定値読込データ名
		/// </summary>
		public string Sok_Name { get; set; }

		/// <summary>
		/// セットアップ高読込データ
		/// </summary>
		public double Tuika { get; set; }

		/// <summary>
		/// 名称ID
		/// </summary>
		public int SijunId { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JdnNameRec()
		{
			// -1 marks a name record that is not yet linked to an order entry.
			SijunId = -1;
		}
	}
}
