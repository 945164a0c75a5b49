/*
 * Keeps the coordinate list in memory, mirroring the coordinate table, and handles adding,
 * renaming and deleting coordinates and finding them by No, Id or name. Every write goes straight
 * to the database and then reloads both lists through InitCoordList, so the cached lists match the
 * table after each successful change. The full list holds every row sorted by No; the current list
 * is the subset whose X, Y and Z are all not deleted. Existence and overwrite checks query the
 * database through GetExistCoord, while the static lookups only scan the cached lists, so
 * InitCoordList must have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Melvovex.Database;
using Database = Melvovex.Database;
using Melvovex.Calc;
using ProjectSally.DatabaseExtensions;
using ProjectSally.View;
using ProjectSally.Properties;

namespace ProjectSally.Model
{
	public class CoordDataModel :BaseModel
	{
		#region INSTANCE 

		static CoordDataModel _instance;

		private CoordDataModel()
		{

		}

		/// <summary>
		/// Creates the single shared instance on first call and returns that same object on every
		/// later call; the static lookups below all go through it.
		/// </summary>
		public static CoordDataModel Instance()
		{
			if (_instance == null) _instance = new CoordDataModel();

			return _instance;
		}
		#endregion


		/// <summary>
		/// 全座標取得
		/// </summary>
		public List<DbCoordinateExt> FullCoordinates{
			get {
				return _fullCoordinates;
			}
			private set {
				Set(ref _fullCoordinates, value);
			}
		}
		/// <summary>
		/// 表示中座標取得
		/// </summary>
		public List<DbCoordinateExt> CurrentCoordinates {
			get {
				return _currentCoordinates;
			}
			private set {
				Set(ref _currentCoordinates, value);
			}
		}

		/// <summary>
		/// 全座標格納先
		/// </summary>
		List<DbCoordinateExt> _fullCoordinates = new List<DbCoordinateExt>();

		/// <summary>
		/// 表示中座標格納先
		/// </summary>
		List<DbCoordinateExt> _currentCoordinates = new List<DbCoordinateExt>();



		#region PUBLIC METHOD 		

		/// <summary>
		/// 座標リスト初期化
		/// </summary>
		/// <returns></returns>
		public bool InitCoordList()
		{
			// Reloads both lists from the table; the full list is assigned to its field without a
			// change event, and only the current list raises one.
			var selected = Database.Database.Select<DbCoordinateExt>();

			_fullCoordinates = selected.ToList();

			if (_fullCoordinates.Count > 1) {
				// Sorts ascending by No; lists of zero or one entry are already ordered.
				_fullCoordinates.Sort((a, b) =>(a.No - b.No));
			}

			 // ToList always yields a new list, so Set sees a different reference and raises
			 // PropertyChanged on each reload.
			 CurrentCoordinates = _fullCoordinates.Where(x => !x.X.IsDeleted() && !x.Y.IsDeleted() && !x.Z.IsDeleted()).ToList();

			return true;
		}
		


		/// <summary>
		/// 座標名更新
		/// （お知らせから入力確認ダイアログから）
		/// </summary>
		/// <param name="coord"></param>
		/// <returns></returns>
		public bool UpdateCoordName(DbCoordinateExt coord)
		{
			// Looks up the stored row by No in the database rather than the cached list, so rows
			// whose axes are deleted are found too.
			var updateTarget = GetExistCoord(coord.No);

			// A missing No or an unchanged name writes nothing and still returns true; the cached
			// lists are not reloaded here.
			if (updateTarget != null) {
				if (updateTarget.Name != coord.Name) {
					updateTarget.Name = coord.Name;
					if (!Database.Database.InsertOrUpdate(updateTarget)) {
						//（えらー）
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// 座標を追加
		/// </summary>
		/// <param name="coord"></param>
		/// <returns></returns>
		public bool AddCoord(DbCoordinateExt coord)
		{
			if (coord == null) {
				//（えらー）
				return false;
			}

			// Deleted axes are replaced with the empty constant before saving; this changes the
			// caller's object as well.
			if (coord.X.IsDeleted()) coord.X = Melvovex.Constant.Empty;
			if (coord.Y.IsDeleted()) coord.Y = Melvovex.Constant.Empty;
			if (coord.Z.IsDeleted()) coord.Z = Melvovex.Constant.Empty;

			DbCoordinateExt updateTarget = GetExistCoord(coord.No);

			// An existing row for this No is overwritten field by field, so its stored identity is
			// kept; otherwise a new row is built from the values.
			if (updateTarget != null) {
				updateTarget.Name = coord.Name;
				updateTarget.X = coord.X;
				updateTarget.Y = coord.Y;
				updateTarget.Z = coord.Z;
			} else {
				updateTarget = new DbCoordinateExt(coord.No, coord.Name, coord.X, coord.Y, coord.Z);
			}

			if (!Database.Database.InsertOrUpdate(updateTarget)) {
				//（えらー）
				return false;
			}

			// Reloads so both cached lists show the saved coordinate.
			InitCoordList();

			return true;
		}

        public async Task<bool> AddCoordListWithConfirm(List<DbCoordinateExt> coordList)
        {
            bool ret = true;
            // The overwrite-check flag is carried from one item to the next, so ticking the "don't
            // show again" box on one prompt stops prompts for the rest of the list.
            bool doCheckOverwirte = ProjectManager.GetContainer<RegInput>().Overwrite;

            foreach (var coord in coordList) {
                var result = await AddCoordWithConfirm(coord, doCheckOverwirte, false);
                // The overall result is the AND of every item, so one failed save makes the whole
                // call return false.
                ret &= result.Item1;
                doCheckOverwirte = result.Item3;
                if (!result.Item2) {
                    //こけたら or 上書きを許可しない
                    return ret;
                }
            }
            return ret;
        }


        /// <summary>
        /// 確認メッセージ付き座標追加
        /// </summary>
        /// <param name="coord">追加座標</param>
        /// <returns>追加できたか。上書きしなかったりしたときは falseが返る。</returns>
        public async Task<bool> AddCoordWithConfirm(DbCoordinateExt coord)
        {
            bool doCheckOverwirte = ProjectManager.GetContainer<RegInput>().Overwrite;
            var result = await AddCoordWithConfirm(coord, doCheckOverwirte, true);
            return result.Item1;
        }

        async Task<(bool addResult, bool toBeContinued, bool doCheckOverwirte)> AddCoordWithConfirm(DbCoordinateExt coord, bool doCheckOverwirte, bool isOneShot)
        {
            bool ret = true;
            bool isToBeContinued = true;

            // Saving happens straight away when checking is off or CanOverWrite allows it;
            // otherwise the user is asked and a declined prompt leaves the coordinate unsaved.
            if (doCheckOverwirte) {
                if (!Instance().CanOverWrite(coord.No)) {
                    //上書き確認
                    var original = GetExistCoord(coord.No);
                    // Only reached when CanOverWrite is false, which means a stored row exists, so
                    // original is not null here.
                    var title = Resources.UpdateConfirm + $"({original.No}:{original.Name})";

                    if (isOneShot) {
                        //一回こっきり
                        bool res = await App.Confirm(title, Resources.ConfirmUpdateCoord, IconType.Warning, true);
                        if (res) {
                            ret = Instance().AddCoord(coord);
                        }
                    } else {
                        //繰り返し
                        var res = await App.YesNo(title, Resources.ConfirmUpdateCoord, IconType.Warning, false, Resources.NotShowFromNow);

                        if (res.Ret) {
                            ret = Instance().AddCoord(coord);
                            if (res.IsChecked) {
                                doCheckOverwirte = false;
                            }
                        }
                    }
                } else {
                    //そのまま登録
                    ret = Instance().AddCoord(coord);
                }
            } else {
                //上書き確認しない
                ret = Instance().AddCoord(coord);
            }

            return (ret, isToBeContinued, doCheckOverwirte);
        }

        /// <summary>
        /// 座標を削除
        /// </summary>
        /// <param name="coords">消す座標</param>
        /// <returns></returns>
        public bool DeleteCoord(IEnumerable<DbCoordinateExt> coords)
		{
			return DeleteCoord(coords.ToArray());
		}
		/// <summary>
		/// 座標を削除
		/// </summary>
		/// <param name="coords">消す座標</param>
		/// <returns></returns>
		public bool DeleteCoord(params DbCoordinateExt[] coords)
		{
			if (coords == null) {
				return false;
			} 

			// Deletion blanks the name and writes the value below to each axis of the given
			// objects, then saves them all in one database call.
			foreach (var d in coords) {
				d.Name = "";
				d.X = -1e-37;
				d.Y = -1e-37;
				d.Z = -1e-37;
			}

			// An empty array skips the database and the reload and still returns true; a null
			// array returns false.
			if (coords.Count() > 0) {
				if (!Database.Database.InsertOrUpdate(coords)) {
					//（えらー）
					return false;
				}

				InitCoordList();
			}

			return true;
		}

		/// <summary>
		/// 座標が既に登録されているか YES⇒ ID  NO⇒0
		/// </summary>
		/// <param name="no">座標番号</param>
		/// <returns>YES⇒ ID  NO⇒0</returns>
        public int IsExistCoord(int no)
		{
			var c = GetExistCoord(no);
			// Returns the stored row's Id, or 0 when no row has this No.
			return (c != null) ? c.Id : 0;
		}


		/// <summary>
		/// 座標を上書きしてよいかを判断
		/// </summary>
		/// <param name="no">座標番号</param>
		/// <returns>上書きしてよい Yes True</returns>
		public bool CanOverWrite(int no)
		{
			var target = GetExistCoord(no);

			bool ret = false;

			// Overwriting is allowed when no row exists, when any axis is deleted, or when the row
			// is not visible; for example a visible row with X, Y and Z all present returns false.
			if (target != null) {
				if (target.X.IsDeleted() || target.Y.IsDeleted() || target.Z.IsDeleted()) {
					ret = true;
				} else {
					if (!target.IsVisible) {
						ret = true;
					}
				}
			} else {
				ret = true;
			}
			return ret;
		}

		/// <summary>
		/// 表示中の座標から 有効な座標で最大のNo
		/// </summary>
		/// <returns></returns>
		public int GetMaxValidPointNo()
		{
			// Scans only the displayed list and returns 0 when none of its entries is valid.
			int ret = 0;
			foreach (var d in CurrentCoordinates) {
				if (d.IsValid) {
					if (d.No > ret) {
						ret = d.No;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// 有効な座標があるか
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public bool ExistValidCoord(int no)
		{
			var target = GetExistCoord(no);

			return (target != null) && target.IsValid;
		}
		#endregion

		public void Dispose()
		{
			Database.Database.Dispose();

			_fullCoordinates = null;
			
			CurrentCoordinates = null;

		}

		/// <summary>
		/// Returns the smallest No from 1 upward that is absent from the displayed list; with Nos
		/// 1, 2 and 4 shown it returns 3. A No whose row has deleted axes is not displayed, so it
		/// counts as empty.
		/// </summary>
		public static int GetEmptyPointNo()
		{
			int pointNo = 1;
			while (GetPoint(pointNo) != null) {
				pointNo++;
			}
			return pointNo;
		}

		public static DbCoordinateExt GetPointById(int id)
		{
			foreach (var d in Instance().CurrentCoordinates) {
				if (d.Id == id) {
					return d;
				}
			}
			return null;
		}

		public static DbCoordinateExt GetPoint(int no)
		{
			foreach (var d in Instance().CurrentCoordinates) {
				if (d.No == no) {
					return d;
				}
			}
			return null;
		}

		/// <summary>
		/// The "Full" lookups also search rows whose axes are deleted, unlike the ones over
		/// CurrentCoordinates.
		/// </summary>
		public static DbCoordinateExt GetPointFormFullById(int id)
		{
			foreach (var d in Instance()._fullCoordinates) {
				if (d.Id == id) {
					return d;
				}
			}
			return null;
		}

		public static DbCoordinateExt GetPointFormFull(int no)
		{
			foreach (var d in Instance()._fullCoordinates) {
				if (d.No == no) {
					return d;
				}
			}
			return null;
		}

		public static DbCoordinateExt GetPoint(string name)
		{
			if (string.IsNullOrEmpty(name)) {
				return null;
			}

			foreach (var d in Instance().CurrentCoordinates) {
				if (d.Name == name) {
					return d;
				}
			}
			return null;
		}

		public static DbCoordinateExt GetNextPoint(int pointNo)
		{
			// The step is the displacement setting, signed by the count direction; for example
			// pointNo 10 with displacement 2 counting down gives nextNo 8.
			int dir = (ProjectManager.GetContainer<RegInput>().Count == ViewModel.CountType.UP) ? 1 : -1;
			int displacement = dir * ProjectManager.GetContainer<RegInput>().Displacement;

			int nextNo = pointNo + displacement;

			var thisCoord = CoordDataModel.GetPointFormFull(pointNo);

			DbCoordinateExt coord = null;

			// A result outside the range above 0 and below MaxNo returns null.
			if (nextNo > 0 && nextNo < RegInput.MaxNo) {

				coord = CoordDataModel.GetPointFormFull(nextNo);

				if (coord == null) {
					// A No with no row gets a fresh coordinate object holding only that No.
					coord = new DbCoordinateExt(nextNo);
				}

				string name = coord.Name;


				// A name is derived from the current point's name and the step only when the
				// target has an Id of 0 and the current point exists.
				if (coord.Id == 0 && thisCoord != null) {
					Melvovex.NameMaker.MakeIncrementName(thisCoord.Name, displacement, ref name);
				}

				coord.Name = name;
			}

			return coord;
		}

		public static void GetNextNoName(ref int no, ref string name)
		{
			int dir = (ProjectManager.GetContainer<RegInput>().Count == ViewModel.CountType.UP) ? 1 : -1;
			int displacement = dir * ProjectManager.GetContainer<RegInput>().Displacement;

			int nextNo = no + displacement;

			var thisCoord = CoordDataModel.GetPointFormFull(no);

			// Out of range, both ref arguments are left as they were; in range, no always moves to
			// nextNo.
			if (nextNo > 0 && nextNo < RegInput.MaxNo) {
				var coord = CoordDataModel.GetPointFormFull(nextNo);

				if (coord != null) {
					name = coord.Name;
				} else {
					// When neither point exists, name keeps whatever value the caller passed in.
					if (thisCoord != null) {
						Melvovex.NameMaker.MakeIncrementName(thisCoord.Name, displacement, ref name);
					}
				}
				no = nextNo;
			}
		}

		private DbCoordinateExt GetExistCoord(int no)
		{
			// Queries the table for the first row whose No equals the argument, or null when there
			// is none.
			WhereSelector ws = WhereSelector.Gen("No", no, Comparison.EqualTo);

			return Database.Database.SelectFirst<DbCoordinateExt>(ws);
		}
	}
}
