/*
 * Keeps the observation rows of one part's intersection survey in a 300-slot in-memory table that
 * mirrors four database tables, one for each observation kind. It also supplies the distance
 * reductions the screens use. DataLoad must run first: it stores the part ID, reads the condition
 * record and fills the table, and the other methods rely on the table it allocates. KansokuRead
 * returns either a stored row or a new default row built from the previous slot, the current
 * method and the continuous flag. KansokuWrite inserts or updates that row and KansokuDelete
 * removes it; each writes to the database first and changes the table only if that write succeeds.
 * All of this state sits in the one shared instance that Instance returns.
 */
using System;
using ProjectSally.DatabaseExtensions;
using ProjectSally.View;
using ProjectSally.Properties;
using Melvovex.Calc;
using Melvovex.Database;
using System.Threading.Tasks;

namespace ProjectSally.Model
{
	class KyokaiSurveyDataModel
	{
		private static KyokaiSurveyDataModel _instance;
		/// <summary>
		/// Creates the shared model on the first call and returns that same object on every later
		/// call, so the state persists between callers until DataLoad rebuilds it.
		/// </summary>
		public static KyokaiSurveyDataModel Instance()
		{
			if (_instance == null) _instance = new KyokaiSurveyDataModel();
			return _instance;
		}

		/// <summary>
		/// Capacity of the observation table: DataLoad allocates exactly this many slots, and
		/// SetComIdx clamps the selected row to at most HEN_MAX - 1, that is 299.
		/// </summary>
		public static readonly int HEN_MAX = 300;		// 観測登録可能件数

		//---------------------------------------
		// 交会条件情報
		//---------------------------------------
		public DbKyokaiJokenJoho JokenJoho { get; private set; }

		//---------------------------------------
		// 観測対象種別
		//---------------------------------------
		public ObserveType TargetType { get; set; }  //観測対象種別

		//---------------------------------------
		// 観測対象情報
		//---------------------------------------
		public DbKyokaiBaseJoho TargetJoho { get; set; }

		//---------------------------------------
		// 検索インデックス
		//---------------------------------------
		public int SearchedIndex { get; set; }

		//---------------------------------------
		// 定数
		//--------------------------------------- 
		private static readonly double EARTH_R = 6370000.0;			// 地球半径
		public static readonly int INVALID_TEMPERATURE = 999;		// 無効な気温

		//---------------------------------------
		// 観測データ保持構造体
		//---------------------------------------
		private int _HenCnt;	// 観測データ件数
		/// <summary>
		/// DataLoad fills slots from 0 upward and gives every remaining slot the kind Miteigi and a
		/// null row. KansokuRead treats any Miteigi slot as not yet saved.
		/// </summary>
		private HenRec[] _HenTbl;	// 観測データ

		//---------------------------------------
		// 交会計算パラメータ
		//---------------------------------------
		private ObserveType _ComHoho;		// 観測方法
		/// <summary>
		/// When true, a new row takes its A side from the previous row's B side; when false, from
		/// the previous row's A side. DataLoad reads the flag from the RegKyokai container and
		/// SetComRen writes it back.
		/// </summary>
		private bool _ComRen;				// 連続観測

		//---------------------------------------
		// 選択中行データ
		//---------------------------------------
		private int _ComIdx;				// 選択中の観測データ行（０：データ無し）

		/// <summary>
		/// Set by DataLoad and used only when UpsertJokenJoho inserts a new condition record.
		/// </summary>
		private int _partId;				// 部品ID

		//---------------------------------------
		// プライベートコンストラクタ
		//---------------------------------------
		private KyokaiSurveyDataModel()
		{
		}

		//---------------------------------------
		// 観測データ検索一覧対象データ
		//---------------------------------------
		public class SearchGridRow
		{
			/// <summary>
			/// Every column is a string, so numbers must be formatted before a row is filled.
			/// </summary>
			public string Seq { get; set; }
			public string ANo { get; set; }
			public string AName { get; set; }
			public string BNo { get; set; }
			public string BName { get; set; }
			public string SurveyType { get; set; }

			public SearchGridRow()
			{
			}
		}

		//===================================================================
		// パブリックメソッド
		//===================================================================
		//---------------------------------------
		// プロジェクトデータ読込
		//---------------------------------------
		public void DataLoad(int partId)
		{
			// Each call rebuilds all state from the database and discards whatever the table held
			// for the previous part.
			_partId = partId;

			// 観測計算パラメータ
			_ComHoho = ObserveType.Kyokaku;
			_ComIdx = 0;
			// The continuous flag comes from the stored project settings, so it carries over
			// between loads, while the method always restarts at Kyokaku.
			RegKyokai CompMode = ProjectManager.GetContainer<RegKyokai>();
			_ComRen = CompMode.Renzoku;
			
			// 観測データ管理テーブル
			_HenCnt = 0;
			// Every slot starts empty, so KansokuRead sees Miteigi for any row that is not loaded
			// below.
			_HenTbl = new HenRec[HEN_MAX];
			for (int i = 0; i < HEN_MAX; i++)
			{
				HenRec rec = new HenRec();
				rec.Knd = ObserveType.Miteigi;
				rec.Joho = null;
				_HenTbl[i] = rec;
			}

			//---------------------------------------
			// 交会条件情報
			//---------------------------------------
			JokenJoho = Melvovex.Database.Database.SelectFirst<DbKyokaiJokenJoho>(WhereSelector.Gen("PartId", partId, Comparison.Equal));
			// Without a condition record no observation rows are read and the table stays empty;
			// the record's Id is the key used for all four observation tables.
			if (JokenJoho != null)
			{
				//---------------------------------------
				// 交会計測データテーブルリード
				//---------------------------------------
				foreach (var row in Melvovex.Database.Database.Select<DbKyokaiKyokakuJoho>(WhereSelector.Gen("JokenId", JokenJoho.Id, Comparison.Equal)))
				{
					// Rows are appended kind by kind in the fixed order Kyokaku, Chokusetsu,
					// Hensin, Tape, so after a reload the table lists rows grouped by kind in that
					// order, whatever order they were written in.
					_HenTbl[_HenCnt].Knd = ObserveType.Kyokaku;
					_HenTbl[_HenCnt].Joho = row;
					_HenCnt++;
				}
				foreach (var row in Melvovex.Database.Database.Select<DbKyokaiChokusetsuJoho>(WhereSelector.Gen("JokenId", JokenJoho.Id, Comparison.Equal)))
				{
					_HenTbl[_HenCnt].Knd = ObserveType.Chokusetsu;
					_HenTbl[_HenCnt].Joho = row;
					_HenCnt++;
				}
				foreach (var row in Melvovex.Database.Database.Select<DbKyokaiHensinJoho>(WhereSelector.Gen("JokenId", JokenJoho.Id, Comparison.Equal)))
				{
					_HenTbl[_HenCnt].Knd = ObserveType.Hensin;
					_HenTbl[_HenCnt].Joho = row;
					_HenCnt++;
				}
				foreach (var row in Melvovex.Database.Database.Select<DbKyokaiTapeJoho>(WhereSelector.Gen("JokenId", JokenJoho.Id, Comparison.Equal)))
				{
					_HenTbl[_HenCnt].Knd = ObserveType.Tape;
					_HenTbl[_HenCnt].Joho = row;
					_HenCnt++;
				}
				// 最後のデータを選択状態に
				_ComIdx = _HenCnt;
			}
		}

		//---------------------------------------
		// 交会条件情報登録更新
		//---------------------------------------
		public void UpsertJokenJoho(DbKyokaiJokenJoho joho)
		{
			// With no condition record loaded, the passed object is inserted and kept as
			// JokenJoho. Later calls copy only the seven fields below onto that kept object and
			// update it; the other fields of joho are ignored.
			if (JokenJoho == null)
			{
				//insert
				joho.PartId = _partId;
				Melvovex.Database.Database.Insert<DbKyokaiJokenJoho>(joho);
				JokenJoho = joho;
			}
			else
			{
				//update
				JokenJoho.CorrectionValue = joho.CorrectionValue;
				JokenJoho.Elevation = joho.Elevation;
				JokenJoho.Expansion = joho.Expansion;
				JokenJoho.FixedValue = joho.FixedValue;
				JokenJoho.Scale = joho.Scale;
				JokenJoho.Temperature = joho.Temperature;
				JokenJoho.Tolerance = joho.Tolerance;
				Melvovex.Database.Database.Update<DbKyokaiJokenJoho>(JokenJoho);
			}
		}

		//---------------------------------------
		// デフォルト点番号設定
		//---------------------------------------
		private void SetDefaultPno(int idx, DbKyokaiBaseJoho joho)
		{
			// Slot 0 has no previous row, so both point numbers start at 0. Any later slot
			// requires a row in slot idx - 1. Example: a previous row with A = 5 and B = 7 gives A
			// = 7 when continuous and A = 5 otherwise; B always starts at 0.
			if (idx == 0)
			{
				joho.ANo = 0;
				joho.BNo = 0;
			}
			else
			{
				if (_ComRen)
				{
					// 連続観測の時は前の点のA→Bを次回Aに
					joho.ANo = _HenTbl[idx - 1].Joho.BNo;
					joho.BNo = 0;

				}
				else
				{
					// 単回観測の時は前回と同じ点のAをAに
					joho.ANo = _HenTbl[idx - 1].Joho.ANo;
					joho.BNo = 0;
				}
			}

		}
		//---------------------------------------
		// 観測読込
		// ■処理概要
		//    1. 指定行の観測結果があればリード
		//    2. 観測結果がなければ初期値の新規データを返す
		//---------------------------------------
		public bool KansokuRead(int idx, out ObserveType type, out DbKyokaiBaseJoho joho)
		{
			// An empty slot yields a new, unsaved row of the current method _ComHoho, and the
			// method returns false. A filled slot yields its stored row, returns true and makes
			// the row's kind the current method. If _ComHoho matches none of the four cases, type
			// stays Miteigi and joho stays null.
			if (_HenTbl[idx].Knd == ObserveType.Miteigi)
			{
				type = ObserveType.Miteigi;
				joho = null;

				switch (_ComHoho)
				{
					case ObserveType.Kyokaku:			// 交会計測
						{
							var newrow = new DbKyokaiKyokakuJoho();
							SetDefaultPno(idx, newrow);

							// 独自項目
							newrow.AHa = double.NaN;
							// NaN marks each reading as not yet measured, as in the other three
							// cases.
							newrow.AVa = double.NaN;
							newrow.ASd1 = double.NaN;
							newrow.ASd2 = double.NaN;
							newrow.BHa = double.NaN;
							newrow.BVa = double.NaN;
							newrow.BSd1 = double.NaN;
							newrow.BSd2 = double.NaN;

							type = ObserveType.Kyokaku;

							if (idx > 0)
							{
								// Readings are carried over only from a previous row of the same
								// kind; SetDefaultPno has already set the point numbers whatever
								// the previous kind was.
								if (_HenTbl[idx - 1].Knd == type)
								{
									var refrow = _HenTbl[idx - 1].Joho as DbKyokaiKyokakuJoho;
									if (refrow != null)
									{
										// 連続観測の時は前の点のA→Bを次回Aに
										if (_ComRen)
										{
											newrow.AHa = refrow.BHa;
											newrow.AVa = refrow.BVa;
											newrow.ASd1 = refrow.BSd1;
											newrow.ASd2 = refrow.BSd2;
										}
										else
										{
											// 単回観測の時は前回と同じ点のAをAに
											newrow.AHa = refrow.AHa;
											newrow.AVa = refrow.AVa;
											newrow.ASd1 = refrow.ASd1;
											newrow.ASd2 = refrow.ASd2;
										}
									}
									else
									{
										// The previous slot has kind Kyokaku but its row is not a
										// DbKyokaiKyokakuJoho, so the point numbers set by
										// SetDefaultPno are reset to 0.
										newrow.ANo = 0;
										newrow.BNo = 0;
									}
								}
							}
							joho = newrow;
							break;
						}
					case ObserveType.Chokusetsu:		// 直接水準
						{
							// Chokusetsu rows, like Hensin rows, get default point numbers but
							// carry no readings over from the previous row.
							var newrow = new DbKyokaiChokusetsuJoho();
							SetDefaultPno(idx, newrow);
							type = ObserveType.Chokusetsu;

							// 独自項目
							newrow.BHa = double.NaN;
							newrow.BVa = double.NaN;
							newrow.BSd1 = double.NaN;
							newrow.BSd2 = double.NaN;

							joho = newrow;
							break;
						}
					case ObserveType.Hensin:			// 偏心
						{
							var newrow = new DbKyokaiHensinJoho();
							SetDefaultPno(idx, newrow);
							type = ObserveType.Hensin;

							// 独自項目
							newrow.AHa = double.NaN;
							newrow.AVa = double.NaN;
							newrow.ASd1 = double.NaN;
							newrow.ASd2 = double.NaN;
							newrow.HHa = double.NaN;
							newrow.HVa = double.NaN;
							newrow.HSd1 = double.NaN;
							newrow.HSd2 = double.NaN;
							newrow.KHa = double.NaN;
							newrow.BHa = double.NaN;
							newrow.BVa = double.NaN;
							newrow.BSd1 = double.NaN;
							newrow.BSd2 = double.NaN;

							joho = newrow;
							break;
						}
					case ObserveType.Tape:				// テープ
						{
							var newrow = new DbKyokaiTapeJoho();
							SetDefaultPno(idx, newrow);

							// 独自項目
							newrow.AH = double.NaN;
							newrow.BH = double.NaN;
							newrow.Hd = double.NaN;

							type = ObserveType.Tape;

							if (idx > 0)
							{
								// As for Kyokaku, only a previous Tape row passes a value on: its
								// BH when continuous, its AH otherwise.
								if (_HenTbl[idx - 1].Knd == type)
								{
									var refrow = _HenTbl[idx - 1].Joho as DbKyokaiTapeJoho;
									if (refrow != null)
									{
										// 連続観測の時は前の点のA→Bを次回Aに
										if (_ComRen)
										{
											newrow.AH = refrow.BH;
										}
										else
										{
											// 単回観測の時は前回と同じ点のAをAに
											newrow.AH = refrow.AH;
										}
									}
									else
									{
										newrow.ANo = 0;
										newrow.BNo = 0;
									}
								}
							}
							joho = newrow;
							break;
						}
				}
				// false tells the caller the row is new and not yet in the database.
				return false;
			}
			else
			{
				type = _HenTbl[idx].Knd;
				// Reading a saved row switches the current method to that row's kind, which
				// decides the kind of the next default row.
				_ComHoho = type;
				joho = _HenTbl[idx].Joho;
				return true;
			}
		}
		//---------------------------------------
		// 観測結果登録
		//---------------------------------------
		public async Task<int> KansokuWrite(int idx, ObserveType type, DbKyokaiBaseJoho joho)
		{
			// 条件IDを設定
			joho.JokenId = JokenJoho.Id;

			// JokenJoho must already be set by DataLoad or UpsertJokenJoho, because its Id is
			// copied into the row first. An empty slot is inserted into the table for type and
			// raises the count by one; a filled slot is updated in the table for type.
			if (_HenTbl[idx].Knd == ObserveType.Miteigi)
			{
				bool ret = false;
				switch (type)
				{
					case ObserveType.Kyokaku:			// 交会計測
						var row1 = joho as DbKyokaiKyokakuJoho;
						ret = Melvovex.Database.Database.Insert<DbKyokaiKyokakuJoho>(row1);
						break;
					case ObserveType.Chokusetsu:		// 直接水準
						var row2 = joho as DbKyokaiChokusetsuJoho;
						ret = Melvovex.Database.Database.Insert<DbKyokaiChokusetsuJoho>(row2);
						break;
					case ObserveType.Hensin:			// 偏心
						var row3 = joho as DbKyokaiHensinJoho;
						ret = Melvovex.Database.Database.Insert<DbKyokaiHensinJoho>(row3);
						break;
					case ObserveType.Tape:				// テープ
						var row4 = joho as DbKyokaiTapeJoho;
						ret = Melvovex.Database.Database.Insert<DbKyokaiTapeJoho>(row4);
						break;
				}

				// If the write fails, an error dialog is awaited and the table and current method
				// stay as they were.
				if (!ret)
				{
					await App.Error(Resources.WritingError, Resources.AlertFailedToWritingData, IconType.Error, true);
					return _HenCnt;		//データ書き込み処理エラー
				}

				_HenTbl[idx].Joho = joho;
				_HenCnt++;
			}
			else
			{
				bool ret = false;
				switch (type)
				{
					case ObserveType.Kyokaku:			// 交会計測
						var row1 = joho as DbKyokaiKyokakuJoho;
						ret = Melvovex.Database.Database.Update<DbKyokaiKyokakuJoho>(row1);
						break;
					case ObserveType.Chokusetsu:		// 直接水準
						var row2 = joho as DbKyokaiChokusetsuJoho;
						ret = Melvovex.Database.Database.Update<DbKyokaiChokusetsuJoho>(row2);
						break;
					case ObserveType.Hensin:			// 偏心
						var row3 = joho as DbKyokaiHensinJoho;
						ret = Melvovex.Database.Database.Update<DbKyokaiHensinJoho>(row3);
						break;
					case ObserveType.Tape:				// テープ
						var row4 = joho as DbKyokaiTapeJoho;
						ret = Melvovex.Database.Database.Update<DbKyokaiTapeJoho>(row4);
						break;
				}

				if (!ret)
				{
					await App.Error(Resources.WritingError, Resources.AlertFailedToWritingData, IconType.Error, true);
					return _HenCnt;		//データ書き込み処理エラー
				}

				_HenTbl[idx].Joho = joho;
			}
			// The kind and the current method change only after the database write has succeeded.
			_HenTbl[idx].Knd = type;
			_ComHoho = type;
			return _HenCnt;
		}

		//---------------------------------------
		// 観測削除
		//---------------------------------------
		public int KansokuDelete(int idx)
		{
			// Deletes the slot's row from the table for its kind. An empty slot matches no case,
			// so nothing is deleted and the count comes back unchanged.
			var type = _HenTbl[idx].Knd;
			bool ret = false;

			switch (type)
			{
				case ObserveType.Kyokaku:			// 交会計測
					var row1 = _HenTbl[idx].Joho as DbKyokaiKyokakuJoho;
					ret = Melvovex.Database.Database.Delete<DbKyokaiKyokakuJoho>(row1);
					break;
				case ObserveType.Chokusetsu:		// 直接水準
					var row2 = _HenTbl[idx].Joho as DbKyokaiChokusetsuJoho;
					ret = Melvovex.Database.Database.Delete<DbKyokaiChokusetsuJoho>(row2);
					break;
				case ObserveType.Hensin:			// 偏心
					var row3 = _HenTbl[idx].Joho as DbKyokaiHensinJoho;
					ret = Melvovex.Database.Database.Delete<DbKyokaiHensinJoho>(row3);
					break;
				case ObserveType.Tape:				// テープ
					var row4 = _HenTbl[idx].Joho as DbKyokaiTapeJoho;
					ret = Melvovex.Database.Database.Delete<DbKyokaiTapeJoho>(row4);
					break;
			}

			if (ret)
			{
				// Rows after idx move up one slot and the last used slot is emptied. Example: with
				// 4 rows, deleting idx 1 moves rows 2 and 3 into slots 1 and 2, clears slot 3 and
				// returns 3. The selected row _ComIdx is not adjusted.
				for (int i = idx; i < _HenCnt - 1; i++)
				{
					_HenTbl[i] = _HenTbl[i + 1];
				}
				_HenTbl[_HenCnt - 1] = new HenRec();
				_HenTbl[_HenCnt - 1].Knd = ObserveType.Miteigi;
				_HenTbl[_HenCnt - 1].Joho = null;
				_HenCnt--;
			}
			return _HenCnt;

		}

		//---------------------------------------
		// 観測データ件数取得
		//---------------------------------------
		public int GetHenCnt()
		{
			return _HenCnt;
		}

		//---------------------------------------
		// 観測データ一覧保持構造体指定行参照
		//---------------------------------------
		public HenRec GetHenTblData(int idx)
		{
			// idx must lie between 0 and HEN_MAX - 1; any other value makes the array access throw
			// IndexOutOfRangeException.
			return _HenTbl[idx];
		}


		//---------------------------------------
		// 観測方法取得
		//---------------------------------------
		public ObserveType GetComHoho()
		{
			return _ComHoho;
		}
		//---------------------------------------
		// 観測方法設定
		//---------------------------------------
		public void SetComHoho(ObserveType type)
		{
			// Changes only the kind of the next default row that KansokuRead builds; stored rows
			// are not touched.
			_ComHoho = type;
		}

		//---------------------------------------
		// 観測条件（単回・連続）取得
		//---------------------------------------
		public bool GetComRen()
		{
			return _ComRen;
		}

		//---------------------------------------
		// 観測条件（単回・連続）設定
		//---------------------------------------
		public void SetComRen(bool ren)
		{
			// The flag is also written back to the RegKyokai container, so the next DataLoad
			// starts with it.
			_ComRen = ren;
			RegKyokai CompMode = ProjectManager.GetContainer<RegKyokai>();
			CompMode.Renzoku = ren;
			ProjectManager.SetContainer<RegKyokai>(CompMode);
		}

		//---------------------------------------
		// 選択中の観測データ行取得
		//---------------------------------------
		public int GetComIdx()
		{
			return _ComIdx;
		}

		//---------------------------------------
		// 選択中の観測データ行設定
		//---------------------------------------
		public void SetComIdx(int idx)
		{
			// Only the upper end is clamped: 300 or more becomes 299, and negative values are
			// stored as given.
			if (idx < HEN_MAX)
				_ComIdx = idx;
			else
				_ComIdx = HEN_MAX - 1;
		}

		//---------------------------------------
		// 距離補正計算
		//---------------------------------------
		public double Comp_Hosei(double scl, double hyoko, double hd)
		{
			// 標高補正
			if (hyoko != 0)
			{
				// Reduces the distance to sea level by the factor R / (R + hyoko), with hyoko in
				// the same unit as EARTH_R. For hd = 1000 and hyoko = 100 this gives about
				// 999.9843 before rounding. An elevation of zero skips the factor.
				hd *= EARTH_R / (EARTH_R + hyoko);
			}
			// 四捨五入
			hd = RoundUtility.Height(hd);

			// 縮尺補正
			if (scl > 0)
			{
				// The scale factor applies only when scl is positive, and the result is rounded
				// again; scl of 0 or below leaves the rounded sea-level distance.
				hd = RoundUtility.Height(hd * scl);
			}

			return hd;
		}

		//---------------------------------------
		// 観測水平距離
		//---------------------------------------
		public double Comp_Hd(double scl, double hyoko, double va, double sd)
		{
			double hd = 0;

			var ccs = ProjectManager.GetContainer<RegInst>();
			// va is in radians. With T0 the horizontal distance is sd·sin(va), with H0 it is
			// sd·cos(va); for sd = 100 and va = π/3 that is about 86.603 or 50.0. Any other
			// setting leaves hd at 0 before correction.
			var minsai = ccs.VerticalAngleOffset;          //鉛直角の基準

			// 水平距離計算
			switch (minsai)
			{
				case VerticalOffset.T0:
					hd = sd * Math.Sin(va);
					break;
				case VerticalOffset.H0:
					hd = sd * Math.Cos(va);
					break;
			}
			return this.Comp_Hosei(scl, hyoko, hd);
		}

		//---------------------------------------
		// 測点データ読込
		//---------------------------------------
		public DbCoordinateExt GetCoord(int pno)
		{

			// The database is queried only when CoordDataModel reports a valid coordinate for pno;
			// otherwise the result is null, which MakeSokuten turns into an empty label.
			if (CoordDataModel.Instance().ExistValidCoord(pno))
			{
				return Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", pno, Comparison.Equal));
			}
			else
			{
				return null;
			}
		}
		//---------------------------------------
		// 測点ラベル作成
		//---------------------------------------
		public string MakeSokuten(int pno)
		{
			string line = string.Empty;
			var rec = GetCoord(pno);
			if (rec != null)
			{
				// The point number is right-aligned in 5 characters, followed by a comma and the
				// name left-aligned in 16. For pno 12 and name P1 that is three spaces, 12, a
				// comma, P1 and 14 spaces.
				line = $"{pno,5},{rec.Name,-16}";
			}
			return line;
		}

	}
}
