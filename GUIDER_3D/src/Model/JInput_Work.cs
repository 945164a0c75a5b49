using ProjectSally.DatabaseExtensions;

namespace ProjectSally.Model
{
	/// <summary>
	/// 手簿観測値データ入力用共有データ
	/// </summary>
	public class JInput_Work
	{
		/// <summary>
		/// 手簿観測値データ種別
		/// </summary>
		public JTbl_Knd Knd { get; set; }

		/// <summary>
		/// 手簿観測値データセットアップ情報
		/// </summary>
		public DbJudanSettiJoho SettiJoho { get; set; }

		/// <summary>
		/// 手簿観測値データ順番情報
		/// </summary>
		public DbJudanSijunJoho SijunJoho { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JInput_Work()
		{
			// Both parts are created up front so callers can fill fields without null checks.
			SettiJoho = new DbJudanSettiJoho();
			SijunJoho = new DbJudanSijunJoho();
		}
	}
}
