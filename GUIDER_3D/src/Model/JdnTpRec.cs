using System;

namespace ProjectSally.Model
{
	/// <summary>
	/// 手簿観測値データ取得データ
	/// </summary>
	public class JdnTpRec : ICloneable
	{
		/// <summary>
		/// 手簿観測値データ種別
		/// </summary>
		public JTbl_Knd Knd { get; set; }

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
		/// セットアップ情報id
		/// </summary>
		public int SettiId { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JdnTpRec()
		{
			// -1 marks a record that is not yet linked to setup information.
			SettiId = -1;
		}

		/// <summary>
		/// クローン作成
		/// </summary>
		/// <returns>クローンインスタンス</returns>
		public object Clone()
		{
			// Every member is a value type or an immutable string, so this copy is fully
			// independent.
			var dup = new JdnTpRec();

			dup.Knd = Knd;
			dup.Kan_Knd = Kan_Knd;
			dup.Sok_Knd = Sok_Knd;
			dup.Sok_Name = Sok_Name;
			dup.Tuika = Tuika;
			dup.SettiId = SettiId;
			return dup;
		}
	}
}
