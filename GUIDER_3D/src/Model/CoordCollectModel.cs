/*
 * Keeps the single shared setup for coordinate collection: instrument point, backsight point,
 * instrument height and the 3D/2D switch, plus the list of recorded shots and the RecodeIndex
 * cursor that CoordCollectRecodeModel walks. Init(partid) fills this state either from the last
 * instrument setup in InstrumentDataModel or from a part's DbCoordCollect row, and then loads that
 * row's DbCollectData shots. CheckInput validates the selection and asks for confirmation through
 * dialogs. RecodeData writes both points into the coordinate table before saving the setup row and
 * remembering its ID and part. ClearData resets ID and PartID, so the next Init(0) starts from the
 * instrument defaults.
 */
using Melvovex.Calc;
using Melvovex.Database;
using Melvovex.Survey;
using Melvovex.TotalStation.Calc;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Ssi;
using ProjectSally.View;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ProjectSally.Model
{
    public class CoordCollectModel : BaseModel
    {
        #region 公開プロパティ

        /// <summary>
        /// Instrument height; CoordCollectRecodeModel.CalcCoord adds it to the new point's Z only
        /// while Calc3D is true.
        /// </summary>
        public double Hi
        {
            get { return _hi; }
            set { Set(ref _hi, value); }
        }

        public DbCoordinateExt InstSelectCoord
        {
            get { return _instSelectCoord; }
            set { Set(ref _instSelectCoord, value); }
        }

        public DbCoordinateExt BackSelectCoord
        {
            get { return _backSelectCoord; }
            set { Set(ref _backSelectCoord, value); }
        }

        /// <summary>
        /// Derived from _calc3D with no field of its own, so the Calc3D setter raises its change
        /// notification by hand.
        /// </summary>
        public bool Is2D { get { return !_calc3D; } }

        public bool Calc3D
        {
            get { return _calc3D; }
            set
            {
                Set(ref _calc3D, value);
                RaisePropertyChanged("Is2D");
            }
        }

        public CoordCollectRecodeModel ForOverall { get; set; }

        #endregion 公開プロパティ

        #region 非公開プロパティ

        public int ID { get; private set; } = 0;

        public int PartID { get; private set; } = 0;

        #endregion 非公開プロパティ

        #region 非公開メンバー

        private static CoordCollectModel _instance;
        private double _hi = 0;
        private bool _calc3D = true;
        private DbCoordinateExt _instSelectCoord;
        private DbCoordinateExt _backSelectCoord;

        public List<CoordCollectRecodeModel> RecodeList { get; set; } = new List<CoordCollectRecodeModel>();

        /// <summary>
        /// Cursor into RecodeList moved by CoordCollectRecodeModel; it equals RecodeList.Count
        /// while a new, unsaved shot is shown.
        /// </summary>
        public int RecodeIndex { get; set; } = 0;

        public DbTsuikaiInfo CurrentTsuikaiInfo { get; set; } = null;

        public DbTsuikaiStation CurrentStation { get; set; } = null;

        #endregion 非公開メンバー

        #region 公開メソッド

        /// <summary>
        /// インスタンス生成
        /// </summary>
        private CoordCollectModel()
        {
        }

        /// <summary>
        /// Lazily creates the one shared instance. The private constructor makes this the only way
        /// to get one, so every CoordCollectRecodeModel sees the same setup and list.
        /// </summary>
        public static CoordCollectModel Instance()
        {
            if (_instance == null)
                _instance = new CoordCollectModel();

            return _instance;
        }

        /// <summary>
        /// The shot list is always emptied and the cursor rewound first, so an early return on a
        /// missing row keeps the old setup values but leaves no shots.
        /// </summary>
        public void Init(int partid)
        {
            RecodeList.Clear();
            RecodeIndex = 0;

            // Defaults path, taken only when both the requested and the loaded part are 0, as
            // after ClearData. Fields are written directly rather than through the property
            // setters.
            if (partid == 0 && PartID == 0)
            {
                ID = 0;
                PartID = partid;

                // 機械高初期化
                _hi = InstrumentDataModel.Instance().LastInstrumentHeight;

                // 器械点初期化
                _instSelectCoord = InstrumentDataModel.Instance().LastInstrumentPoint;

                // 後視点初期化
                _backSelectCoord = InstrumentDataModel.Instance().LastBacksightPoint;

                // 3D or 2Dチェック初期化
                _calc3D = true;
            }
            else
            {
                var collect = Database.Select<DbCoordCollect>(WhereSelector.Gen("PartId", partid, Comparison.Eq)).FirstOrDefault();
                bool otherPart = false;
                if (collect == null)
                {
                    // If no row exists for the requested part, it takes the setup values of the part
                    // already loaded (not its row ID or shots); if that also has none, the previous
                    // setup values stay untouched.
                    collect = Database.Select<DbCoordCollect>(WhereSelector.Gen("PartId", PartID, Comparison.Eq)).FirstOrDefault();
                    if (collect == null)
                        return;
                    // Example: asking for part 5 with no row while part 3 is loaded gives
                    // otherPart true, so part 3's height, mode and points are used under PartID 5
                    // with ID 0 and no shots. Asking for part 0 while part 3 is loaded gives
                    // otherPart false, so part 3's ID and shots are kept.
                    otherPart = partid != 0;
                }

                ID = otherPart ? 0 : collect.Id;
                PartID = otherPart ? partid : collect.PartId;
                _hi = collect.Hi;
                _calc3D = collect.Calc3D;

                // 器械点登録
                var inst = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", collect.InstCoordNo, Comparison.Eq)).FirstOrDefault();
                // A number with no coordinate row still yields a selection built from that number
                // alone, so the setup keeps its point numbers.
                _instSelectCoord = inst ?? new DbCoordinateExt(collect.InstCoordNo);

                // 後視点登録
                var back = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", collect.BackCoordNo, Comparison.Eq)).FirstOrDefault();
                _backSelectCoord = back ?? new DbCoordinateExt(collect.BackCoordNo);

                // 記録データ取得登録
                if (!otherPart)
                    InitRecodeList(ID);
            }
        }

        /// <summary>
        /// Rebuilds RecodeList from every DbCollectData row whose CoordCollectID matches, in the
        /// order Select returns them; callers adjust RecodeIndex themselves.
        /// </summary>
        public void InitRecodeList(int coordCollectID)
        {
            RecodeList.Clear();
            WhereSelector where = WhereSelector.Gen("CoordCollectID", coordCollectID, Comparison.Eq);
            List<DbCollectData> list = Database.Select<DbCollectData>(where).ToList();
            foreach (DbCollectData data in list)
            {
                CoordCollectRecodeModel recode = new CoordCollectRecodeModel(data);
                if (recode != null)
                    RecodeList.Add(recode);
            }
        }

        /// <summary>
        /// Returns false after an error dialog when a point is missing. When a point is not a valid
        /// fixed point, or in 3D the instrument point has no elevation, the user's answer to the
        /// confirm dialog becomes the result.
        /// </summary>
        public async Task<bool> CheckInput()
        {
            // エラーチェック 器械点選択
            if (_instSelectCoord == null)
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertSelectInstrumentPoint, IconType.Error, true);
                return false;
            }
            // エラーチェック 後視点選択
            if (_backSelectCoord == null)
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertSelectBacksightPoint, IconType.Error, true);
                return false;
            }
            if (_calc3D)
            {
                // 3D時の処理
                // 器械点or後視点に固定点がない
                if (!_instSelectCoord.IsValid || !_backSelectCoord.IsValid)
                {
                    return await App.Confirm(Properties.Resources.Confirm, Properties.Resources.AlertCoordCollectConfirm3D, IconType.Confirm, true);
                }
                // 器械点に標高がない
                else if (!_instSelectCoord.IsValid3D)
                {
                    return await App.Confirm(Properties.Resources.Confirm, Properties.Resources.AlertCoordCollectConfirmHeight, IconType.Confirm, true);
                }
            }
            else
            {
                // 2D時の処理
                // 器械点or後視点に固定点がない
                if (!_instSelectCoord.IsValid || !_backSelectCoord.IsValid)
                {
                    return await App.Confirm(Properties.Resources.Confirm, Properties.Resources.AlertCoordCollectConfirm2D, IconType.Confirm, true);
                }
            }
            return true;
        }

        /// <summary>
        /// A part number of 0 is refused before anything is written. Both points go into the
        /// coordinate table before the setup row, so a failure on the backsight leaves the
        /// instrument point already added or renamed.
        /// </summary>
        public bool RecodeData(int partID)
        {
            // エラーチェック
            if (partID == 0)
            {
                return false;
            }

            // 器械点追加登録
            if (!AddCoord(_instSelectCoord))
                return false;

            // 後視点追加登録
            if (!AddCoord(_backSelectCoord))
                return false;

            // データベースに登録
            DbCoordCollect data = new DbCoordCollect(ID, partID, _instSelectCoord.No, _backSelectCoord.No, _hi, _calc3D);
            if (!Database.InsertOrUpdate(data))
            {
                return false;
            }

            // Copies back the row's ID so later saves and Init's InitRecodeList(ID) refer to this
            // row.
            ID = data.Id;
            PartID = partID;

            return true;
        }

        /// <summary>
        /// Zeroes only the identity; points, height and shots stay until the next Init, which with
        /// both part numbers at 0 takes the instrument defaults.
        /// </summary>
        public void ClearData()
        {
            ID = 0;
            PartID = 0;
        }

        public void Dispose()
        {
            Database.Dispose();
        }

        #endregion 公開メソッド

        #region 非公開メソッド

        /// <summary>
        /// Null yields false. A number not found by GetPointFormFull is added and the coordinate
        /// list reloaded; a known number goes through UpdateCoordName instead, without a reload.
        /// </summary>
        private bool AddCoord(DbCoordinateExt coord)
        {
            if (coord == null)
                return false;

            // CoordinateTable操作
            var point = CoordDataModel.GetPointFormFull(coord.No);
            if (point == null)
            {

                // 既存の座標に点番号がない場合は座標を新規登録する
                if (!CoordDataModel.Instance().AddCoord(coord))
                {
                    // 座標データ追加失敗
                    return false;
                }
                CoordDataModel.Instance().InitCoordList();
            }
            else
            {
                // 点名更新
                if (!CoordDataModel.Instance().UpdateCoordName(coord))
                {
                    // 座標データ追加失敗
                    return false;
                }
            }
            return true;
        }

        #endregion 非公開メソッド
    }
}
