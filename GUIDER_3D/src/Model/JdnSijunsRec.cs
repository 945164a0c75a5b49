namespace ProjectSally.Model
{
	/// <summary>
	/// 手簿観測値データセットアップ順番名定義情報取得データ
	/// </summary>
	public class JdnSijunsRec
	{
		/// <summary>
		/// セットアップ情報ID
		/// </summary>
		public int SettiId { get; set; }

		/// <summary>
		/// 順番情報ID
		/// </summary>
		public int SijunId { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JdnSijunsRec()
		{
			// -1 in either field means that link has not been set.
			SettiId = -1;
			SijunId = -1;
		}
	}
}
