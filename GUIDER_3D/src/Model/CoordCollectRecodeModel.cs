/*
 * Holds one coordinate-collection shot (angles, slope distance, target height and recode mode) and
 * computes the new point from it. It shares the CoordCollectModel singleton for the setup points,
 * Hi, Calc3D, RecodeList and the RecodeIndex cursor. Init shows the shot at the cursor through
 * SetData, or a blank entry from DataClear when the list is empty or the cursor is past its end;
 * NextData, PrevData and DeleteData move the cursor and call Init again. CalcCoord turns the DMS
 * angles and the distance into HD, VD and X, Y, Z from the setup. RecodeData saves the shot as a
 * DbCollectData row and writes the point into the coordinate table; it needs the target and
 * measurements that CheckInput verifies.
 */
using Melvovex.Calc;
using Melvovex.Database;
using Melvovex.Survey;
using Melvovex.TotalStation.Calc;
using ProjectSally.DatabaseExtensions;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ProjectSally.Model
{
    public class CoordCollectRecodeModel : BaseModel
    {
        #region 公開定数
        // 記録モード列挙との紐づけ
        public static readonly Dictionary<RecodeType, string> RecodeTypeTexts = new Dictionary<RecodeType, string>()
        {
            {RecodeType.XYZ, "XYZ記録"},
            {RecodeType.XY, "XY記録"},
            {RecodeType.Z,  "Z記録" },
        };
        #endregion 公開定数

        #region 公開プロパティ
        public static System.Collections.Generic.IEnumerable<string> RecodeTypes { get => RecodeTypeTexts.Select(x => x.Value); }

        // ｼｰｹﾝｽ
        public int Seq { get; set; }
        public double TH { get { return _th; } set { Set(ref _th, value); } }
        /// <summary>
        /// StrZ depends on this flag, so its notification is raised along with Is3D's.
        /// </summary>
        public bool Is3D { get { return _is3D; } set { Set(ref _is3D, value); RaisePropertyChanged("StrZ"); } }
        /// <summary>
        /// HA and VA hold degree-minute-second values on the editing instance but radians on
        /// entries built from DbCollectData; SetData and RecodeData convert between the two.
        /// </summary>
        public double HA { get { return _ha; } set { Set(ref _ha, value); } }
        public double VA { get { return _va; } set { Set(ref _va, value); } }
        public double SD { get { return _sd; } set { Set(ref _sd, value); } }
        public RecodeType RecodeType { set { Set(ref _recodeType, value); } get { return _recodeType; } }
        public string StrRecodeType { get => _recodeType.ToString(); }
        public bool RecodeTypeEnabled { set { Set(ref _recodeTypeEnabled, value); } get { return _recodeTypeEnabled; } }
        public string StrPrismConst { get { return _prismConst.ToString(); } }
        public DbCoordinateExt SelectCoord { get { return _selectCoord; } set { Set(ref _selectCoord, value); } }
        public double X { get { return _x; } set { Set(ref _x, value); } }
        /// <summary>
        /// NaN, the not-measured value, shows as empty text; otherwise the value gets four
        /// decimals, so 123.45678 shows as 123.4568.
        /// </summary>
        public string StrX { get { return double.IsNaN(_x) ? "" : _x.ToString("F4"); } }
        public double Y { get { return _y; } set { Set(ref _y, value); } }
        public string StrY { get { return double.IsNaN(_y) ? "" : _y.ToString("F4"); } }
        public double Z { get { return _z; } set { Set(ref _z, value); } }
        public string StrZ
        {
            get
            {
                if (Is3D)
                {
                    return double.IsNaN(_z) ? "" : _z.ToString("F4");
                }
                else
                {
                    // In 2D mode a fixed placeholder is shown instead of the computed Z.
                    return "***************";
                }
            }
        }
        public double HD { get { return _hd; } set { Set(ref _hd, value); } }
        public string StrHD
        {
            get
            {
                // Decimal places come from the project's SlopeDistanceDigit setting: a setting of
                // 3 builds format F3, so 12.34567 shows as 12.346.
                return double.IsNaN(_hd) ? ""
                                         : _hd.ToString("F" + ((int)ProjectManager.GetContainer<RegCalc>().SlopeDistanceDigit).ToString());
            }
        }
        public double VD { get { return _vd; } set { Set(ref _vd, value); } }
        public string StrVD
        {
            get
            {
                // Same scheme as StrHD, with the decimal places taken from HeightDigit.
                return double.IsNaN(_vd) ? ""
                                         : _vd.ToString("F" + ((int)ProjectManager.GetContainer<RegCalc>().HeightDigit).ToString());
            }
        }
        public string Total { get { return _total; } set { Set(ref _total, value); } }
        /// <summary>
        /// True only for an entry loaded from a stored row; blank entries from DataClear have ID 0.
        /// </summary>
        public bool CheckRecodedData { get { return ID != 0; } }
        #endregion 公開プロパティ

        #region 非公開プロパティ
        public int ID { get; private set; } = 0;

        public int CoordCollectID { get; private set; } = 0;

        #endregion 非公開プロパティ

        #region 非公開メンバー
        /// <summary>
        /// Each instance captures the shared CoordCollectModel, through which it reads the setup
        /// and moves the list cursor.
        /// </summary>
        private CoordCollectModel _instance = CoordCollectModel.Instance();
        private double _th = 0;
        private bool _is3D = true;
        private double _ha = double.NaN;
        private double _va = double.NaN;
        private double _sd = double.NaN;
        private RecodeType _recodeType = RecodeType.XYZ;
        private bool _recodeTypeEnabled = true;
        private double _prismConst = 0;
        private double _x = double.NaN;
        private double _y = double.NaN;
        private double _z = double.NaN;
        private double _hd = double.NaN;
        private double _vd = double.NaN;
        /// <summary>
        /// Init replaces this with a spaced counter such as [2 / 3].
        /// </summary>
        private string _total = "[0/0]";
        private DbCoordinateExt _selectCoord;
        #endregion 非公開メンバー

        #region 公開メソッド
        /// <summary>
        /// インスタンス生成
        /// </summary>
        public CoordCollectRecodeModel()
        {
        }

        /// <summary>
        /// Builds a list entry straight from a stored row, keeping the angles in radians and
        /// leaving X, Y, Z and the distances NaN; a null row keeps every default. The target is
        /// looked up by number and stays null if no coordinate has it.
        /// </summary>
        public CoordCollectRecodeModel(DbCollectData data)
        {
            if (data == null)
                return;

            // データ登録
            ID = data.Id;
            _th = data.TH;
            CoordCollectID = data.CoordCollectID;
            _ha = data.HA;
            _va = data.VA;
            _sd = data.SD;
            _prismConst = data.PrismConstant;
            _recodeType = (RecodeType)data.RecodeType;

            // 設置点登録
            WhereSelector where = WhereSelector.Gen("No", data.CoordNo, Comparison.Eq);
            _selectCoord = Database.SelectFirst<DbCoordinateExt>(where);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Three cases: no shots gives a blank entry at index 0; an index inside the list loads
            // that shot; an index past the end gives a blank entry and clamps the cursor to Count.
            // Example with 3 shots and RecodeIndex 5: a blank entry, cursor 3, counter [4 / 3].
            int alert = 0;

            List<CoordCollectRecodeModel> recodeList = _instance.RecodeList;
            if (recodeList.Count == 0)
            {
                // changeType false keeps the current recode mode for the blank entry.
                DataClear(_instance.ID, _instance.Calc3D, false);
                _instance.RecodeIndex = 0;
            }
            else if (_instance.RecodeIndex < recodeList.Count)
            {
                SetData(recodeList[_instance.RecodeIndex], _instance.Calc3D);
            }
            else
            {
                DataClear(_instance.ID, _instance.Calc3D, false);
                _instance.RecodeIndex = recodeList.Count;
            }
            alert = _instance.RecodeIndex + 1;
            // The counter goes to the field, not through the Total setter.
            _total = String.Format("[{0} / {1}]", alert.ToString(), recodeList.Count.ToString());
        }

        /// <summary>
        /// 次のデータへ
        /// </summary>
        public void NextData()
        {
            // The list is reloaded first so a shot saved just before is counted. Stepping past the
            // last shot reaches Count, the blank entry, and any further step is clamped back there
            // by Init.
            _instance.InitRecodeList(CoordCollectID);
            _instance.RecodeIndex++;
            Init();
        }

        /// <summary>
        /// 前のデータへ
        /// </summary>
        /// <returns></returns>
        public bool PrevData()
        {
            // Example: from index 0 the cursor goes to -1, is put back to 0, and false is returned
            // without redrawing; otherwise the previous shot is shown.
            _instance.RecodeIndex--;
            if (_instance.RecodeIndex < 0)
            {
                _instance.RecodeIndex = 0;
                return false;
            }
            Init();
            return true;
        }

        /// <summary>
        /// 記録データの削除
        /// </summary>
        /// <returns></returns>
        public bool DeleteData()
        {
            // Deletes the row with this entry's ID if one exists, then reloads the list and
            // redraws; the result is always true.
            WhereSelector where = WhereSelector.Gen("Id", ID, Comparison.Eq);
            DbCollectData recode = Database.SelectFirst<DbCollectData>(where);
            if (recode != null)
            {
                Database.Delete(recode);
            }

            // When the last shot is deleted the cursor steps back to stay on the list: with 3
            // shots at index 2 it becomes 1 and, after the reload, shows shot 2 of 2. Deleting the
            // only shot gives -1, which Init resets to 0 on the now empty list.
            if (_instance.RecodeIndex == _instance.RecodeList.Count - 1)
            {
                _instance.RecodeIndex--;
            }

            _instance.InitRecodeList(CoordCollectID);

            Init();
            return true;
        }

        /// <summary>
        /// データのクリア
        /// </summary>
        public void ClearData()
        {
            // Resets the shared model's ID and PartID, not this entry.
            _instance.ClearData();
        }

        /// <summary>
        /// チェック処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> CheckInput()
        {
            // エラーチェック 視準点選択
            if (_selectCoord == null)
            {
                // Checks run in order (target, horizontal angle, vertical angle, slope distance)
                // and stop at the first problem with its own message.
                await App.Error(Properties.Resources.InputError, "視準点を指示して下さい。", IconType.Error, true, "");
                return false;
            }
            // エラーチェック 水平角未記録時
            if (double.IsNaN(_ha))
            {
                await App.Error(Properties.Resources.InputError, "水平角を入力して下さい。", IconType.Error, true, "");
                return false;
            }
            // エラーチェック 鉛直角未記録時
            if (double.IsNaN(_va))
            {
                await App.Error(Properties.Resources.InputError, "鉛直角を入力して下さい。", IconType.Error, true, "");
                return false;
            }
            // エラーチェック 斜距離未記録時
            if (double.IsNaN(_sd))
            {
                await App.Error(Properties.Resources.InputError, "斜距離を入力して下さい。", IconType.Error, true, "");
                return false;
            }
            // 更新対象の点名存在チェック
            var searchCoord = CoordDataModel.GetPointFormFull(_selectCoord.No);
            // A target whose stored X and Y are both present counts as existing. With the
            // Overwrite setting on, the user must agree to replace it, and declining returns
            // false. The message left-pads the number to 4 and the name to 16 characters.
            if (searchCoord != null && !searchCoord.X.IsDeleted() && !searchCoord.Y.IsDeleted())
            {
                if (ProjectManager.GetContainer<RegInput>().Overwrite)
                {
                    if (!await App.Warning(Properties.Resources.UpdateConfirm
                        + "(" + _selectCoord.No.ToString().PadLeft(4) + ":" + _selectCoord.Name.PadLeft(16) + ")", Properties.Resources.ConfirmUpdateCoord, IconType.Warning, true))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 記録処理
        /// </summary>
        /// <param name="isRec">記録モード時:ture, 編集モード時:false</param>
        /// <returns></returns>
        public bool RecodeData(bool isRec)
        {
            // 計算の為に度分秒からラジアンに変換
            double ha = AngUtil.DmsToRad(_ha);
            // Storage takes radians converted from the DMS values held here, while the slope
            // distance is stored unchanged.
            double va = AngUtil.DmsToRad(_va);

            double prismConst = _prismConst;
            // A new recording takes the current instrument constant for the target type in use;
            // editing keeps the constant stored with the shot.
            if (isRec)
            {
                prismConst = ProjectSally.Ssi.TargetsManager.IsPrism ? InstrumentDataModel.Instance().PrismConst : InstrumentDataModel.Instance().NonPrismConst;
            }

            // 記録データの作成
            DbCollectData data = new DbCollectData(ID, CoordCollectID, _th, ha, va, _sd, prismConst, _selectCoord.No, (int)_recodeType);

            // 記録データの登録
            if (!Database.InsertOrUpdate(data))
            {
                return false;
            }

            // The shot row is saved before the coordinate, so if adding the coordinate fails,
            // false comes back with the row already written. The stored point with this number, if
            // any, supplies X and Y for Z mode.
            var selcet = CoordDataModel.GetPointFormFull(_selectCoord.No);

            if (selcet == null)
            {
                selcet = new DbCoordinateExt();
            }

            DbCoordinateExt addCoord;
            // XY mode keeps the target's own Z. Z mode keeps the stored X and Y, with empty values
            // replaced by 0, and a default-constructed coordinate passes through the same check
            // when none is stored. XYZ writes all three, falling back to the target's Z when the
            // shared setup is 2D.
            switch (_recodeType)
            {
                case RecodeType.XY:
                    addCoord = new DbCoordinateExt(_selectCoord.No, _selectCoord.Name, _x, _y, _selectCoord.Z);
                    break;
                case RecodeType.Z:
                    selcet.X = selcet.X.IsEmpty() ? 0 : selcet.X;
                    selcet.Y = selcet.Y.IsEmpty() ? 0 : selcet.Y;
                    addCoord = new DbCoordinateExt(_selectCoord.No, _selectCoord.Name, selcet.X, selcet.Y, _z);
                    break;
                case RecodeType.XYZ:
                default:
                    addCoord = new DbCoordinateExt(_selectCoord.No, _selectCoord.Name, _x, _y, _instance.Calc3D ? _z : _selectCoord.Z);
                    break;
            }
            // 座標登録
            if (!CoordDataModel.Instance().AddCoord(addCoord))
            {
                return false;
            }

            // The recorded point number is saved as NextPointNo; DataClear later passes it to
            // CoordDataModel.GetNextPoint to preselect the target of the next blank entry.
            RegCoordCollect regCoordCollect = ProjectManager.GetContainer<RegCoordCollect>();

            // 点番号加算
            regCoordCollect.NextPointNo = addCoord.No;

            ProjectManager.SetContainer(regCoordCollect, false);

            return true;
        }

        /// <summary>
        /// 算出処理
        /// </summary>
        public void CalcCoord()
        {
            // 基準方向角 現在無し
            double baseAngDir = 0;

            // 角度度分秒補正(水平角、鉛直角)
            double ha = RoundUtility.Angle(AngUtil.DmsToRad(_ha));
            // Both angles are converted from DMS to radians and rounded before use. baseAngDir
            // stays 0, so only the setup direction and HA orient the shot.
            double va = RoundUtility.Angle(AngUtil.DmsToRad(_va));

            // 距離度分秒補正(斜距離)
            double sd = RoundUtility.Distance(_sd);

            // 斜距離入力ない時、座標計算しない。(座標結果更新しない)
            if (sd.IsEmpty()) return;

            // 水平距離
            _hd = BasicCalc.HorizontalDistance(sd, va);
            // The horizontal distance is then corrected for curvature and refraction, projection
            // and scale, and rounded. An empty rounded slope distance returns earlier and leaves
            // the previous results in place.
            _hd = CorrectionCalc.CurvatureRefractionToHD(_hd, sd, va);
            _hd = CorrectionCalc.ProjectionToHD(_hd);
            _hd = CorrectionCalc.ScaleToHD(_hd);
            _hd = RoundUtility.Distance(_hd);

            // 高低差
            _vd = BasicCalc.VerticalDistance(sd, va);
            // The height difference gets only the curvature and refraction correction before
            // rounding.
            _vd = CorrectionCalc.CurvatureRefractionToVD(_vd, sd, va);
            _vd = RoundUtility.Height(_vd);

            // 器械点/後視点取得
            DbCoordinateExt instSet = new DbCoordinateExt(0d, 0d, 0d);
            // The real setup points are used only when both are valid; otherwise the shot is
            // placed in a local frame with the instrument at the origin and the backsight 10 units
            // along X.
            DbCoordinateExt backSet = new DbCoordinateExt(10d, 0d, 0d);
            DbCoordinateExt instSelect = _instance.InstSelectCoord;
            DbCoordinateExt backSelect = _instance.BackSelectCoord;
            if (instSelect.IsValid && backSelect.IsValid)
            {
                instSet = instSelect;
                backSet = backSelect;
            }

            // 方向角
            double inputDir = BasicCalc.DirectionAngle(instSet.GetPoint(), backSet.GetPoint());
            // The shot's direction is the setup direction from instrument to backsight plus HA,
            // normalized. Example: HD 10 and direction 0 give X = instrument X + 10 and Y =
            // instrument Y.
            double dir = ha - baseAngDir + inputDir;
            dir = AngUtil.Normalize(dir);

            // 新点座標 X,Y
            DbCoordinateExt point = new DbCoordinateExt()
            {
                X = _hd * Math.Cos(dir) + instSet.X,
                Y = _hd * Math.Sin(dir) + instSet.Y,
            };

            // 新点座標 Z
            instSet.Z = instSet.Z.IsEmpty() ? 0 : instSet.Z;
            // An empty instrument Z counts as 0, and when instSet is the shared setup point that 0
            // is written into it. Heights count only in 3D: VD -1.2, instrument Z 50, Hi 1.5 and
            // TH 1.6 give Z 48.7, while in 2D the same shot gives 48.8.
            double hi = _instance.Calc3D ? _instance.Hi : 0;
            double th = _instance.Calc3D ? _th : 0;
            point.Z = _vd + instSet.Z + RoundUtility.Height(hi) - RoundUtility.Height(th);


            // 丸め込み
            Xyz xyz = RoundUtility.Coordinate(point.GetPoint());

            // The results go through the setters, but the string views read the fields, hence the
            // UpdateCalcData call.
            X = xyz.X;
            Y = xyz.Y;
            Z = xyz.Z;

            UpdateCalcData();
        }

        /// <summary>
        /// 反射鏡定数設定
        /// </summary>
        public void SetPrism()
        {
            // Only an unsaved entry follows the current target type; a stored shot keeps its
            // recorded constant.
            if (ID == 0)
            {
                _prismConst = ProjectSally.Ssi.TargetsManager.IsPrism ? InstrumentDataModel.Instance().PrismConst : InstrumentDataModel.Instance().NonPrismConst;
                RaisePropertyChanged("StrPrismConst");
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            Database.Dispose();
        }
        #endregion 公開メソッド

        #region 非公開メソッド

        /// <summary>
        /// データのクリア
        /// </summary>
        private void DataClear(int collectCoordID, bool calc3D, bool changeType)
        {
            // Turns this into a new, unsaved entry for the shared setup. The 3D mode sets both
            // Is3D and whether the recode mode may be changed. TH is not reset, so the target
            // height carries over to the next shot.
            ID = 0;
            CoordCollectID = collectCoordID;
            _is3D = calc3D;
            _recodeTypeEnabled = calc3D;
            if (changeType)
            {
                _recodeType = calc3D ? RecodeType.XYZ : RecodeType.XY;
            }
            _prismConst = ProjectSally.Ssi.TargetsManager.IsPrism ? InstrumentDataModel.Instance().PrismConst : InstrumentDataModel.Instance().NonPrismConst;
            int nextPointNo = ProjectManager.GetContainer<RegCoordCollect>().NextPointNo;
            // A NextPointNo of 0 leaves no target; otherwise GetNextPoint picks one from the last
            // recorded number.
            if (nextPointNo == 0)
            {
                _selectCoord = null;
            }
            else
            {
                _selectCoord = CoordDataModel.GetNextPoint(nextPointNo);
            }
            // Every measurement and result becomes NaN, the not-measured value that CheckInput and
            // the string views test for.
            _ha = double.NaN;
            _va = double.NaN;
            _sd = double.NaN;
            _x = double.NaN;
            _y = double.NaN;
            _z = double.NaN;
            _sd = double.NaN;
            _vd = double.NaN;
            _hd = double.NaN;
        }

        /// <summary>
        /// データのセット
        /// </summary>
        /// <param name="data">データ</param>
        /// <param name="calc3D">角度距離記録のみ有効か</param>
        private void SetData(CoordCollectRecodeModel data, bool calc3D)
        {
            // Copies from a list entry, whose angles are radians, converting them to DMS for
            // editing. It then recomputes HD, VD and X, Y, Z with CalcCoord, since the entry does
            // not carry them.
            if (data == null)
                return;

            ID = data.ID;
            CoordCollectID = data.CoordCollectID;
            _is3D = calc3D;
            _recodeTypeEnabled = calc3D;
            _recodeType = data.RecodeType;
            _th = data.TH;
            _ha = AngUtil.RadToDms(data.HA);
            _va = AngUtil.RadToDms(data.VA);
            _sd = data.SD;
            _prismConst = data._prismConst;
            _selectCoord = data._selectCoord;
            CalcCoord();
        }

        /// <summary>
        /// データの更新
        /// </summary>
        private void UpdateCalcData()
        {
            // The string views read fields directly, so their notifications are raised here after
            // CalcCoord.
            RaisePropertyChanged("StrX");
            RaisePropertyChanged("StrY");
            RaisePropertyChanged("StrZ");
            RaisePropertyChanged("StrVD");
            RaisePropertyChanged("StrHD");
        }
        #endregion 非公開メソッド
    }
}
