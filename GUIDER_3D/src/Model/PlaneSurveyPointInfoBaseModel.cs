/*
 * Holds one measurement point (backsight or collimation, each with a re-measure variant) with its
 * angles, distances, prism data and selected coordinate, and steps the survey through its
 * TsuikaiNumber indexes. All navigation state lives in PlaneSurveyInstPointModel. Its
 * TsuikaiNumber is the current index (0–5, grouped in pairs 0/1, 2/3 and 4/5), and its
 * CurrentPointList is the set of recorded points that every lookup searches. RecodeData saves the
 * coordinate and a DbCollimationData row, then reloads that list. CheckNextTsuikai, SetNextTsuikai
 * and CheckNoEndNextTsuikai move the index forward and call ServoManager.ChangeFace when the
 * camera image flip state does not suit the new index. The string properties build list labels
 * from the point type, DataType and coordinate.
 */
#pragma warning disable CS1591
#pragma warning disable SA1600
using System;
using System.Collections.Generic;
using System.Linq;
using Melvovex.Calc;
using Melvovex.Database;
using static Melvovex.Extensions;
using ProjectSally.DatabaseExtensions;
using ProjectSally.ViewModel;

namespace ProjectSally.Model
{
    /// <summary>
    /// 追開測量データベースモデル親クラス
    /// </summary>
    public abstract class PlaneSurveyPointInfoBaseModel : BaseModel
    {
        // 基底クラスでしか使用しないので、フィールドに追加
        // プロパティを追加すると、DBやCSV処理で使用したり、session.csvに出力されてしまう
        protected double _fCode = double.NaN;
        /// <summary>
        /// NaN marks a value not yet entered. RecodeData writes such values as 1E-37, and Compare
        /// treats two NaNs as equal. HA and VA hold DMS-form angles, which are converted to radians
        /// only when the row is recorded.
        /// </summary>
        protected double _ha = double.NaN;
        protected double _va = double.NaN;
        protected double _sd1 = double.NaN;
        protected double _sd2 = double.NaN;

        protected TsuikaiType _dataType;

        protected TsuikaiPointType _tsuikaiType;

        protected int _tsuikaiNumber;

        protected DbCoordinateExt _selectCoord;
        protected double _th;
        protected double _prismConstant;

        private bool _isDataExist = false;

        /// <summary>
        /// Resolved through Instance() on each access. The parent's TsuikaiNumber and
        /// CurrentPointList are the state that the navigation methods below read and change.
        /// </summary>
        protected PlaneSurveyInstPointModel ParentModel => PlaneSurveyInstPointModel.Instance();

        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 追開測量局ID
        /// </summary>
        public int TsuikaiStationID { get; set; }

        /// <summary>
        /// 測点の入力順序
        /// </summary>
        public int Seq { get; set; }

        /// <summary>
        /// 入力方法
        /// </summary>
        public int InputType { get; set; } = 1;

        /// <summary>
        /// データタイプ
        /// </summary>
        public TsuikaiType DataType
        {
            get => _dataType;
            set => Set(ref _dataType, value, nameof(DataType));
        }

        /// <summary>
        /// 計測タイプ
        /// </summary>
        public TsuikaiPointType TsuikaiType
        {
            get => _tsuikaiType;
            set => Set(ref _tsuikaiType, value, nameof(TsuikaiType));
        }

        /// <summary>
        /// データ種類
        /// </summary>
        public string StrDataType
        {
            get
            {
                // Both backsight types share one label, and every other point type, Collimation
                // included, is labelled by DataType. An unlisted DataType gives an empty string,
                // unlike MakeStr, which returns empty for any type other than backsight and
                // collimation.
                if (TsuikaiType == TsuikaiPointType.BackSight || TsuikaiType == TsuikaiPointType.BackSightReMeasure)
                {
                    return Properties.Resources.BacksightPoint;
                }
                else
                {
                    switch (DataType)
                    {
                        case ViewModel.TsuikaiType.Multilateral:
                            return Properties.Resources.MultilateralPoint;
                        case ViewModel.TsuikaiType.Boundary:
                            return Properties.Resources.BoundaryPoint;
                        case ViewModel.TsuikaiType.Protruding:
                            return Properties.Resources.ProtrudingPoint;
                        case ViewModel.TsuikaiType.Situation:
                            return Properties.Resources.SituationPoint;
                    }

                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// 再測可能チェック
        /// </summary>
        public string Chk => IsRemeasure() ? "×" : string.Empty;

        /// <summary>
        /// 追開回数
        /// </summary>
        public int TsuikaiNumber
        {
            get => _tsuikaiNumber;
            set => Set(ref _tsuikaiNumber, value, nameof(TsuikaiNumber));
        }

        /// <summary>
        /// 座標情報
        /// </summary>
        public DbCoordinateExt SelectCoord
        {
            get => _selectCoord;
            set => Set(ref _selectCoord, value, nameof(SelectCoord));
        }

        /// <summary>
        /// 地物コード
        /// </summary>
        public double FCode
        {
            get => _fCode;
            set => Set(ref _fCode, value, nameof(FCode));
        }

        /// <summary>
        /// 水平角
        /// </summary>
        public double HA
        {
            get => _ha;
            set => Set(ref _ha, value, nameof(HA));
        }

        /// <summary>
        /// 鉛直角
        /// </summary>
        public double VA
        {
            get => _va;
            set => Set(ref _va, value, nameof(VA));
        }

        /// <summary>
        /// 第1斜距
        /// </summary>
        public double SD1
        {
            get => _sd1;
            set => Set(ref _sd1, value, nameof(SD1));
        }

        /// <summary>
        /// 第2斜距
        /// </summary>
        public double SD2
        {
            get => _sd2;
            set => Set(ref _sd2, value, nameof(SD2));
        }

        /// <summary>
        /// 反射鏡高
        /// </summary>
        public double TH
        {
            get => _th;
            set => Set(ref _th, value, nameof(TH));
        }

        /// <summary>
        /// プリズム定数
        /// </summary>
        public double PrismConstant
        {
            get => _prismConstant;
            set => Set(ref _prismConstant, value, nameof(PrismConstant));
        }

        /// <summary>
        /// データ取得チェック
        /// </summary>
        public bool IsDataExist
        {
            get => _isDataExist;
            set => Set(ref _isDataExist, value, nameof(IsDataExist));
        }

        /// <summary>
        /// 順序
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 内角
        /// </summary>
        public double InteriorAngle { get; set; }

        /// <summary>
        /// 測点名称
        /// </summary>
        public string Indexstr => MakeStr();

        /// <summary>
        /// 作業検索ListView用の測点名称
        /// </summary>
        public string SearchIndexStr
        {
            get
            {
                var index = MakeStr();
                // Only original BackSight and Collimation entries can get the "× " prefix, and
                // only when IsRemeasure finds a re-measure row for the same index, DataType and
                // point number.
                if (TsuikaiType == TsuikaiPointType.BackSight || TsuikaiType == TsuikaiPointType.Collimation)
                {
                    index = IsRemeasure() ? "× " + MakeStr() : index;
                }

                return index;
            }
        }

        /// <summary>
        /// 計測データ記録
        /// </summary>
        /// <param name="tsukainumber">追開回数</param>
        /// <param name="inputType">入力タイプ</param>
        /// <param name="tsuikaiType">追開データの種類</param>
        /// <param name="tsuikaipointType">計測点の種類</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool RecodeData(int tsukainumber, int inputType, TsuikaiType tsuikaiType, TsuikaiPointType tsuikaipointType)
        {
            // Recording needs a current station from the parent; without one nothing is written,
            // not even the coordinate.
            DbTsuikaiStation tsuikaistation = ParentModel.CurrentStation;
            if (tsuikaistation == null)
            {
                return false;
            }

            // 計算座標が未登録なら追加、登録済なら更新
            if (CoordDataModel.GetPoint(_selectCoord.No) == null)
            {
                // The coordinate is stored before the measurement row, so the row's point number
                // refers to a saved coordinate; a point that already exists only has its name
                // updated. A failure here returns false before any measurement row is written.
                if (!CoordDataModel.Instance().AddCoord(_selectCoord))
                {
                    return false;
                }
            }
            else
            {
                if (!CoordDataModel.Instance().UpdateCoordName(_selectCoord))
                {
                    return false;
                }
            }

            // Unset values are written as 1E-37 instead of NaN. Set angles are converted from DMS
            // to radians, so the stored row holds radians while this model keeps DMS.
            var ha = double.IsNaN(_ha) ? 1E-37 : AngUtil.DmsToRad(_ha);
            var va = double.IsNaN(_va) ? 1E-37 : AngUtil.DmsToRad(_va);
            var sd1 = double.IsNaN(_sd1) ? 1E-37 : _sd1;
            var sd2 = double.IsNaN(_sd2) ? 1E-37 : _sd2;
            var fcode = double.IsNaN(_fCode) ? 1E-37 : _fCode;

            //// 反射プリズムのプリズム定数を取得
            _prismConstant = (ProjectSally.Ssi.TargetsManager.IsDirectReflex) ? InstrumentDataModel.Instance().NonPrismConst : InstrumentDataModel.Instance().PrismConst;
            // The row carries the prism constant chosen just above from
            // TargetsManager.IsDirectReflex, which replaces whatever PrismConstant held before.
            // InsertOrUpdate receives this model's ID and Order together with the caller's index,
            // input type and types.
            DbCollimationData data = new DbCollimationData(ID, tsuikaistation.Id, (int)tsuikaiType, (int)tsuikaipointType, tsukainumber, _selectCoord.No, fcode, ha, va, sd1, sd2, _th, _prismConstant, inputType, Order);
            if (Database.InsertOrUpdate(data))
            {
                // Reloading the parent's list lets IsRemeasure, CheckTsuikai and the navigation
                // lookups see the row just written.
                ParentModel.InitCurrentPointList();
                return true;
            }

            return false;
        }

        /// <summary>
        /// 再測データ存在チェック
        /// </summary>
        /// <returns>true:データあり false:データなし</returns>
        public bool IsExistRemeasure()
        {
            var ret = false;

            // Only original BackSight and Collimation points are checked; re-measure rows and any
            // other type report false.
            if (TsuikaiType == TsuikaiPointType.BackSight || TsuikaiType == TsuikaiPointType.Collimation)
            {
                return IsRemeasure();
            }

            return ret;
        }

        /// <summary>
        /// データ比較
        /// </summary>
        /// <param name="model">変更設定した情報</param>
        /// <returns>true:データ変更あり、false:データ変更なし</returns>
        public bool DataCompare(PlaneSurveyPointInfoBaseModel model)
        {
            // Returns true only when every checked field matches, and false on null or at the
            // first difference. This model's DMS angles are compared with the other model's angles
            // passed through RadToDms, so the other model is expected to carry radians.
            if (model == null)
            {
                return false;
            }

            if (this.ID != model.ID)
            {
                return false;
            }

            if (this.TsuikaiStationID != model.TsuikaiStationID)
            {
                return false;
            }

            if (this.DataType != model.DataType)
            {
                return false;
            }

            if (this.TsuikaiType != model.TsuikaiType)
            {
                return false;
            }

            if (this.TsuikaiNumber != model.TsuikaiNumber)
            {
                return false;
            }

            // TH, PrismConstant and HA use plain inequality, so a NaN in this model's value always
            // makes the result false. The later fields go through Compare, where two NaNs count as
            // equal.
            if (this.TH != model.TH)
            {
                return false;
            }

            // SelectCoord is dereferenced on both models, so both must have one set.
            if (this.SelectCoord.No != model.SelectCoord.No)
            {
                return false;
            }

            if (this.SelectCoord.Name != model.SelectCoord.Name)
            {
                return false;
            }

            if (this.PrismConstant != model.PrismConstant)
            {
                return false;
            }

            if (this.HA != AngUtil.RadToDms(model.HA))
            {
                return false;
            }

            if (!Compare(this.VA, AngUtil.RadToDms(model.VA)))
            {
                return false;
            }

            if (!Compare(this.FCode, model.FCode))
            {
                return false;
            }

            if (!Compare(this.SD1, model.SD1))
            {
                return false;
            }

            if (!Compare(this.SD2, model.SD2))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// F1データか
        /// </summary>
        /// <returns>true:F1データ false:F2データ</returns>
        public bool CheckF1Data()
        {
            // Only index 0 is actually tested; at any other index this returns true without
            // looking at VA. At index 0, VA is converted from DMS, normalized, then checked
            // against the face-1 range in CheckF1.
            if (ParentModel.TsuikaiNumber != 0)
            {
                return true;
            }

            var va = AngUtil.DmsToRad(_va);
            va = AngUtil.Normalize(va);
            return CheckF1(va);
        }

        /// <summary>
        /// F2データか
        /// </summary>
        /// <returns>true:F2データ false:F1データ</returns>
        public bool CheckF2Data()
        {
            // Mirror of CheckF1Data. Only index 1 is tested, and there VA must lie outside the
            // face-1 range; every other index returns true.
            if (ParentModel.TsuikaiNumber != 1)
            {
                return true;
            }

            var va = AngUtil.DmsToRad(_va);
            va = AngUtil.Normalize(va);
            return !CheckF1(va);
        }

        /// <summary>
        /// 次の追開データ存在確認
        /// </summary>
        /// <returns>true:データあり false:データなし</returns>
        public bool CheckNextTsuikai()
        {
            // 計測の本取りの個数 = 再測の個数の場合、次の追開へ進む
            // 計測の本取りの個数 = 再測の個数 + 未計測の追開データの個数、で計算
            int number = 0;
            // Maps the current index to its partner in the same pair (0↔1, 2↔3); index 4 and
            // above, or a negative index, returns false at once.
            switch (ParentModel.TsuikaiNumber)
            {
                case 0:
                    number = 1;
                    break;
                case 1:
                    number = 0;
                    break;
                case 2:
                    number = 3;
                    break;
                case 3:
                    number = 2;
                    break;
                default: return false;
            }

            // Both lists prefer re-measure rows whenever any exist. For example, at index 0 with
            // three rows on 0 and three on 1, the counts match and the run moves on.
            var onData = this.GetTsuikaiNumberList(ParentModel.TsuikaiNumber, true);
            var offData = this.GetTsuikaiNumberList(number, true);
            if (onData.Count == offData.Count)
            {
                // Indexes 0 and 2 first step to their partner so that the +1 inside SetNextTsuikai
                // lands on 2 or 4; from 1 or 3 that +1 already does. Passing false lets the face
                // turn but sets no horizontal angle.
                switch (ParentModel.TsuikaiNumber)
                {
                    case 0:
                        ParentModel.TsuikaiNumber = 1;
                        break;
                    case 2:
                        ParentModel.TsuikaiNumber = 3;
                        break;
                }

                return this.SetNextTsuikai(false);
            }

            return false;
        }

        /// <summary>
        /// 追開回数の計測データリスト取得
        /// </summary>
        /// <param name="tsuikaiNumer">追開回数</param>
        /// <param name="isRemasure">再測データを優先するか</param>
        /// <returns>計測データリスト</returns>
        public List<PlaneSurveyPointInfoBaseModel> GetTsuikaiNumberList(int tsuikaiNumer, bool isRemasure)
        {
            // Rows are kept only when their DataType is registered for at least this index's pair
            // number (GetTsuikaiNumber: 0/1→1, 2/3→2, 4/5→3).
            var list = ParentModel.GetTsuikaiNumberList(tsuikaiNumer);
            var num = GetTsuikaiNumber(tsuikaiNumer);
            List<PlaneSurveyPointInfoBaseModel> retLsit = new List<PlaneSurveyPointInfoBaseModel>();
            foreach (var l in list)
            {
                if (this.CheckHTsuikai(l.DataType, num))
                {
                    retLsit.Add(l);
                }
            }

            // When isRemasure is set, re-measure rows win whenever any exist, ordered by
            // TsuikaiType value. Otherwise, or when none exist, only BackSight and Collimation
            // rows remain, ordered by Order.
            if (isRemasure)
            {
                list.Clear();
                list = retLsit.Where(x => x.TsuikaiType == TsuikaiPointType.BackSightReMeasure || x.TsuikaiType == TsuikaiPointType.CollimationReMeasure).ToList();
                if (list.Count != 0)
                {
                    return list.OrderBy(p => p.TsuikaiType).ToList();
                }
            }

            retLsit = retLsit.Where(x => x.TsuikaiType == TsuikaiPointType.BackSight || x.TsuikaiType == TsuikaiPointType.Collimation).ToList();
            return retLsit.OrderBy(p => p.Order).ToList();
        }

        /// <summary>
        /// 次の追開へ進む
        /// </summary>
        /// <param name="isChangeHA">水平角を設定するか</param>
        /// <returns>true:データあり false:データなし</returns>
        public bool SetNextTsuikai(bool isChangeHA)
        {
            // Takes the current index's original rows without the backsight, which leaves only
            // Collimation points, before the index changes.
            var list = this.GetTsuikaiNumberList(ParentModel.TsuikaiNumber, false).Where(x => x.TsuikaiType != TsuikaiPointType.BackSight);
            // The index is incremented before any check and stays incremented even when the method
            // then returns false.
            ParentModel.TsuikaiNumber += 1;
            var checkTsuikai = this.GetTsuikaiNumber(ParentModel.TsuikaiNumber);
            // Continues only if some collimation point's DataType is registered for the new
            // index's pair. For example, moving from 3 to 4 needs a horizontal count of at least
            // 3.
            var checkList = list.Where(x => this.CheckHTsuikai(x.DataType, checkTsuikai)).ToList();
            if (0 == checkList.Count)
            {
                return false;
            }

            switch (ParentModel.TsuikaiNumber)
            {
                // Reaching 1 means the step stayed inside the first pair, which is reported as
                // false.
                case 1:
                    return false;
                case 2:
                    // Indexes 2 and 5 want a flipped camera image, and 3 and 4 an unflipped one.
                    // ChangeFace runs only when the current flip state differs, and nothing turns
                    // when there is no vision container.
                    if (ProjectSally.Ssi.VisionManager.Container != null)
                    {
                        if (!ProjectSally.Ssi.VisionManager.Container.IsImageFlipped)
                        {
                            Ssi.ServoManager.ChangeFace();
                        }
                    }

                    // When isChangeHA is set, a registered DMS angle converted to radians is
                    // applied against the current measured HA. Index 2 uses HorizontalAngle2L and
                    // index 4 uses HorizontalAngle3r.
                    if (isChangeHA)
                    {
                        RegTsuikai regTsuikai = ProjectManager.GetContainer<RegTsuikai>();
                        double angle = AngUtil.DmsToRad(regTsuikai.HorizontalAngle2L);
                        Ssi.AngleManager.SetHorizontalAngle(MeasureDataModel.Instance().HA, angle, false);
                    }

                    break;
                case 3:
                    if (ProjectSally.Ssi.VisionManager.Container != null)
                    {
                        if (ProjectSally.Ssi.VisionManager.Container.IsImageFlipped)
                        {
                            Ssi.ServoManager.ChangeFace();
                        }
                    }

                    break;
                case 4:
                    if (ProjectSally.Ssi.VisionManager.Container != null)
                    {
                        if (ProjectSally.Ssi.VisionManager.Container.IsImageFlipped)
                        {
                            Ssi.ServoManager.ChangeFace();
                        }
                    }

                    if (isChangeHA)
                    {
                        RegTsuikai regTsuikai = ProjectManager.GetContainer<RegTsuikai>();
                        double angle = AngUtil.DmsToRad(regTsuikai.HorizontalAngle3r);
                        Ssi.AngleManager.SetHorizontalAngle(MeasureDataModel.Instance().HA, angle, false);
                    }

                    break;
                case 5:
                    if (ProjectSally.Ssi.VisionManager.Container != null)
                    {
                        if (!ProjectSally.Ssi.VisionManager.Container.IsImageFlipped)
                        {
                            Ssi.ServoManager.ChangeFace();
                        }
                    }

                    break;
                // Any index above 5 ends with false, with the increment already applied.
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 次の追開データの存在チェック
        /// </summary>
        /// <returns>true:次の追開データあり false:なし</returns>
        public bool CheckNoEndNextTsuikai()
        {
            // Advances only when some recorded point already carries the next index, and unlike
            // SetNextTsuikai it turns no face and sets no angle.
            var num = ParentModel.TsuikaiNumber + 1;
            if (ParentModel.CurrentPointList.Any(x => x.TsuikaiNumber == num) == true)
            {
                ParentModel.TsuikaiNumber = num;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 横引きポイントのチェック
        /// </summary>
        /// <param name="type">データタイプ</param>
        /// <param name="tsuikaiNumber">追開回数</param>
        /// <returns>true:Horizontalデータあり false:Horizontalデータなし</returns>
        protected bool CheckHTsuikai(TsuikaiType type, int tsuikaiNumber)
        {
            // The registered horizontal count for this DataType must reach tsuikaiNumber. For
            // example, a count of 2 accepts pair numbers 1 and 2 but not 3.
            return (ContainerUtility.GetRegTsuikaiData(type, TsuikaiDataType.Horizontal) >= tsuikaiNumber) ? true : false;
        }

        /// <summary>
        /// 角抜きポイントのチェック
        /// </summary>
        /// <param name="type">データタイプ</param>
        /// <param name="tsuikaiNumber">追開回数</param>
        /// <returns>true:Verticalデータあり false:Verticalデータなし</returns>
        protected bool CheckVTsuikai(TsuikaiType type, int tsuikaiNumber)
        {
            // Same test as CheckHTsuikai, but against the registered vertical count.
            return (ContainerUtility.GetRegTsuikaiData(type, TsuikaiDataType.Vertical) >= tsuikaiNumber) ? true : false;
        }

        protected int GetTsuikaiNumber(int tsuikaiNumer)
        {
            // 追開回数ごとにコリメ側のデータを決める
            switch (tsuikaiNumer)
            {
                case 0: return 1;
                case 1: return 1;
                case 2: return 2;
                case 3: return 2;
                case 4: return 3;
                case 5: return 3;
            }

            // Negative indexes and indexes above 5 fall back to pair 1.
            return 1;
        }

        protected bool CheckF1(double va)
        {
            // With offset T0, face 1 is [0, π); otherwise it is [3π/2, 2π) or [0, π/2), since &&
            // binds tighter than ||. For example, va = 2.0 rad is face 1 only under T0, and 5.0
            // rad is face 1 only without T0.
            if (ProjectManager.GetContainer<RegInst>().VerticalAngleOffset == VerticalOffset.T0)
            {
                return (0 <= va) && (va < Math.PI);
            }

            return (Math.PI * 3 / 2 <= va) && (va < Math.PI * 2) || (0 <= va) && (va < Math.PI / 2);
        }

        private string MakeStr()
        {
            string datatype = string.Empty;

            // Labels only backsight and collimation types, original or re-measure; every other
            // type gets an empty string.
            if (TsuikaiType == TsuikaiPointType.BackSight || TsuikaiType == TsuikaiPointType.BackSightReMeasure)
            {
                datatype = Properties.Resources.BacksightPoint;
            }
            else if (TsuikaiType == TsuikaiPointType.Collimation || TsuikaiType == TsuikaiPointType.CollimationReMeasure)
            {
                switch (DataType)
                {
                    case ViewModel.TsuikaiType.Multilateral:
                        datatype = Properties.Resources.MultilateralPoint;
                        break;
                    case ViewModel.TsuikaiType.Boundary:
                        datatype = Properties.Resources.BoundaryPoint;
                        break;
                    case ViewModel.TsuikaiType.Protruding:
                        datatype = Properties.Resources.ProtrudingPoint;
                        break;
                    case ViewModel.TsuikaiType.Situation:
                        datatype = Properties.Resources.SituationPoint;
                        break;
                }
            }
            else
            {
                return string.Empty;
            }

            // Produces "No：Name (label)" with a full-width colon, and an unlisted DataType leaves
            // the parentheses empty. SelectCoord must be set.
            return $"{SelectCoord.No}：{SelectCoord.Name} ({datatype})";
        }

        private bool IsRemeasure()
        {
            // A re-measure row never counts as having a re-measure of its own.
            if (_tsuikaiType == TsuikaiPointType.BackSightReMeasure || _tsuikaiType == TsuikaiPointType.CollimationReMeasure)
            {
                return false;
            }

            // Collimation looks for CollimationReMeasure, while BackSight and any other original
            // type look for BackSightReMeasure.
            var type = TsuikaiPointType.BackSightReMeasure;
            if (_tsuikaiType == TsuikaiPointType.Collimation)
            {
                type = TsuikaiPointType.CollimationReMeasure;
            }

            // A match needs the same index, DataType and point number in the parent's current
            // list. The backing fields are read directly.
            var remeasure = this.ParentModel.CurrentPointList.Where(x => x.TsuikaiNumber == _tsuikaiNumber && x.DataType == _dataType && x.TsuikaiType == type && x.SelectCoord.No == _selectCoord.No).FirstOrDefault();
            return remeasure != null;
        }

        private bool Compare(double val1, double val2)
        {
            // Exact comparison with no tolerance. Two NaNs count as equal, but a NaN against a
            // number does not.
            if (! double.IsNaN(val1) && ! double.IsNaN(val2))
            {
                if (val1 != val2)
                {
                    return false;
                }
            }
            else if (double.IsNaN(val1) && double.IsNaN(val2))
            {
            }
            else
            {
                return false;
            }

            return true;
        }
    }
}
