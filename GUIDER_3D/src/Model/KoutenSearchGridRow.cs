namespace ProjectSally.Model
{
	/// <summary>
	/// 構成点検索ウィンドウのデータグリッドの行クラスです
	/// </summary>
	public class KoutenSearchGridRow
	{
		/// <summary>
		/// 構成点の主キー
		/// </summary>
		public string Seq { get; set; }

		/// <summary>
		/// 構成点の表示名称
		/// </summary>
		public string No { get; set; }

		/// <summary>
		/// 構成点の名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 構成点の追加方法
		/// </summary>
		public string Hoho { get; set; }
	}
}
