using ProjectSally.DatabaseExtensions;
using System;

namespace ProjectSally.Model
{
	/// <summary>
	/// 構成点のデータ
	/// </summary>
	public class KoutenPartInfo
	{
		/// <summary>
		/// 構成点情報
		/// </summary>
		public DbKoutenInfoData Info { get; set; }

		/// <summary>
		/// 構成点データ種別（ベースデータ or 追加データ）
		/// </summary>
		public KoutenType Type { get; set; }

		/// <summary>
		/// 構成点座標データ
		/// </summary>
		public DbKoutenBaseData Data { get; set; }
	}
}
