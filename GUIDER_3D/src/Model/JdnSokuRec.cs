namespace ProjectSally.Model
{
	/// <summary>
	/// 手簿観測値データ測定データ
	/// </summary>
	public class JdnSokuRec
	{
		/// <summary>
		/// 手簿観測値データ種別
		/// </summary>
		public JTbl_Knd Knd { get; set; }

		/// <summary>
		/// 手簿観測値データID
		/// </summary>
		public int TblId { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JdnSokuRec()
		{
			// -1 marks a record that has no table row yet.
			TblId = -1;
		}
	}
}
