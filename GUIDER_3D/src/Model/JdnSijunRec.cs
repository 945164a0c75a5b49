using System;

namespace ProjectSally.Model
{
	/// <summary>
	/// 手簿観測値データ順番取得データ
	/// </summary>
	public class JdnSijunRec : ICloneable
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
		/// 観測順番データ
		/// </summary>
		public int OrderNo { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JdnSijunRec()
		{
			// -1 means no table row and no order assigned yet.
			TblId = -1;
			OrderNo = -1;
		}

		/// <summary>
		/// 参照渡しを防ぐため。クローンを作成する。
		/// </summary>
		/// <returns>クローンインスタンス</returns>
		public object Clone()
		{
			var dup = new JdnSijunRec();

			dup.Knd = Knd;
			dup.TblId = TblId;
			dup.OrderNo = OrderNo;
			return dup;
		}
	}
}
