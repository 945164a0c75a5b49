/*
 * Extends the collimation point model for an addition screen. It matches a sighting against
 * observations in the parent model's current point list and fills this model's fields from a
 * chosen record. GetTsuikaiNumber turns the parent's TsuikaiNumber (1 to 5; other values fail)
 * into search numbers. It then filters either by horizontal angle, with an optional vertical-angle
 * step, or by a back-sight shortcut and an interior-angle test, and returns the matches through
 * the ref sameList. SetNewData, SetNextData and CopyData fill fields from another record, and
 * SetNextData derives the input flags from registered settings before SetTitle sets the labels.
 * Every search reads ParentModel, so it must be set first.
 */
using Melvovex.Calc;
using Melvovex.Sde.Container.Registration;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Properties;
using ProjectSally.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ProjectSally.Model
{
    /// <summary>
    /// 視準点情報モデルクラス(Fシリーズ)
    /// </summary>
    public class PlaneSurveyPointInfoCollimationF2Model : PlaneSurveyPointInfoCollimationModel
    {
        /// <summary>
        /// 点名(「1L」や「2r」)
        /// </summary>
        public string PointType
        {
            get
            {
                return _pointType;
            }
            set
            {
                Set(ref _pointType, value);
            }
        }
        /// <summary>
        /// The label stays "1L" until SetTitle assigns one of its mapped values.
        /// </summary>
        string _pointType = "1L";

        /// <summary>
        /// 追加点情報(「後視点」や「対辺」)
        /// </summary>
        public string StrTsuikaiType
        {
            get
            {
                return _strTsuikaiType;
            }
            set
            {
                Set(ref _strTsuikaiType, value);
            }
        }
        string _strTsuikaiType;

        /// <summary>
        /// 鉛直角情報が必要かどうか
        /// </summary>
        public bool IsNeedVertical
        {
            get
            {
                return _isNeedVertical;
            }
            set
            {
                Set(ref _isNeedVertical, value);
            }
        }
        bool _isNeedVertical;

        /// <summary>
        /// 観測距離情報が必要かどうか
        /// </summary>
        public bool IsNeedDistance
        {
            get
            {
                return _isNeedDistance;
            }
            set
            {
                Set(ref _isNeedDistance, value);
            }
        }
        bool _isNeedDistance;

        /// <summary>
        /// 多角形/境界点/突出突出点/状況点、後視点の区分
        /// </summary>
        public TsuikaiType DataType
        {
            get
            {
                return _dataType;
            }
            set
            {
                Set(ref _dataType, value);
            }
        }

        /// <summary>
        /// 追加画面Fシリーズ用の追加点番号を返す
        /// </summary>
        /// <param name="ha">視準点 水平角</param>
        /// <param name="va">視準点 鉛直角</param>
        /// <param name="sameList">水平角、鉛直角情報が一致した追加点番号リスト</param>
        /// <param name="checkList">現在追加画面でチェックされた観測データリスト</param>
        public bool GetTsuikaiNumber(double ha, double va, ref List<PlaneSurveyPointInfoBaseModel> sameList, List<PlaneSurveyPointInfoBaseModel> checkList)
        {
            // 水平角/内角情報がない場合は処理を抜ける
            if (double.IsNaN(ha)) return false;

            // 順横断なしの場合は処理を抜ける
            if (ParentModel.TsuikaiNumber == 0) { return true; }

            // By the time these are read, B holds the parent's TsuikaiNumber, A the TsuikaiNumber
            // that candidates must carry, and C the number whose check settings are consulted. The
            // two early exits above return false for a missing horizontal angle and true, with
            // sameList untouched, when the parent's number is 0.
            int tsuikaiA = 0; // 追加点番号
            int tsuikaiB = 0; // 追加点番号
            int tsuikaiC = 0; // 追加点番号

            // 鉛直角情報が必要かどうかチェック
            if (IsNeedVertical)
            {
                // A missing vertical angle fails the search only when this point needs one;
                // otherwise va may be NaN and CheckVA later returns early on it.
                if (double.IsNaN(va)) return false;
                // The CheckF1 result must match the addition number. Numbers 1, 2 and 5 need it
                // false, numbers 3 and 4 need it true, and any other number is rejected outright.
                bool isOutParam = CheckF1(va);

                // 追加点番号と視準点の鉛直角を判定する
                switch (ParentModel.TsuikaiNumber)
                {
                    case 1: // 1L横断
                    case 2: // 2L横断
                    case 5: // 3L横断
                        if (isOutParam) return false;
                        break;
                    case 3: // 2r横断
                    case 4: // 3r横断
                        if (!isOutParam) return false;
                        break;
                    default:
                        return false;
                }
            }

            // Local helper so each case sets all three numbers in one call; note the order:
            // current goes to B, search to A, check to C.
            void SetTsuikaiNumber(int tn_current, int tn_serch, int tn_check)
            {
                tsuikaiB = tn_current;
                tsuikaiA = tn_serch;
                tsuikaiC = tn_check;
            }

            // 追加点番号と視準点の水平角を判定する
            switch (ParentModel.TsuikaiNumber)
            {
                // Example: for number 4 this gives B=4 and A=3, so only records whose
                // TsuikaiNumber is 3 are candidates later.
                case 1: // 1L横断
                    SetTsuikaiNumber(1, 1, 1);
                    break;
                case 2: // 2L横断
                    SetTsuikaiNumber(2, 2, 1);
                    break;
                case 3: // 2r横断
                    SetTsuikaiNumber(3, 2, 2);
                    break;
                case 4: // 3r横断
                    SetTsuikaiNumber(4, 3, 2);
                    break;
                case 5: // 3L横断
                    SetTsuikaiNumber(5, 3, 1);
                    break;
                default:
                    return false;
            }

            // 追加順と視準点の順序を取得
            if (tsuikaiB % 2 == 1) tsuikaiC = tsuikaiB - 1;
            else tsuikaiC = tsuikaiB + 1;

            // 追加データの種類によって処理を変える
            if (tsuikaiB % 2 == 1)
            {
                // 1L,3L横断用の処理
                CheckHA(ha, tsuikaiB, tsuikaiC, tsuikaiA, ref sameList, checkList);

                // 鉛直角チェック
                CheckVA(va, tsuikaiB, tsuikaiC, tsuikaiA, ref sameList);
            }
            else
            {
                // 「後視」がチェックされている場合
                if (!CheckBackSight(ref sameList))
                {
                    // 2r,3r横断用の処理
                    CheckInteriorAngle(ha, tsuikaiB, tsuikaiA, ref sameList, checkList);
                }
            }

            // Success means at least one candidate survived. A back-sight point counts as its own
            // match, because CheckBackSight adds this model.
            return sameList.Count > 0;
        }

        /// <summary>
        /// 視準方法Fシリーズの鉛直角情報を返す
        /// </summary>
        /// <returns>正常終了：true、異常終了：false</returns>
        public bool GetVA()
        {
            // For parent numbers 0 and 1, _va is left unchanged and the call still reports
            // success.
            if (ParentModel.TsuikaiNumber < 2) return true;

            // Vertical data is looked up under addition number 1 for parent numbers 2 and 5, and
            // under 0 for every other number (3, 4 and above).
            int ta = 0;

            switch (ParentModel.TsuikaiNumber)
            {
                case 2:
                case 5:
                    ta = 1;
                    break;
            }

            // Candidates must share this point's coordinate number, tsuikai type and data type;
            // the first match wins.
            var list = ParentModel.GetTsuikaiNumberList(ta);
            var vam = list.Where(x => (x.SelectCoord.No == _selectCoord.No)
                                   && (x.TsuikaiType == _tsuikaiType)
                                   && (x.DataType == _dataType)).FirstOrDefault();
            if (vam != null)
            {
                // The stored vertical angle is converted with AngUtil.RadToDms before being put in
                // _va.
                _va = AngUtil.RadToDms(vam.VA);
                return true;
            }
            else
            {
                // With no direct match, the re-measure types fall back to their original
                // observation. Back-sight re-measure reads the back-sight record, and collimation
                // re-measure reads the collimation record. Any other type stays without a value.
                if (_tsuikaiType == TsuikaiPointType.BackSightReMeasure)
                {
                    //「後視再測」の場合、後視点から鉛直角データを持ってくる
                    vam = list.Where(x => (x.SelectCoord.No == _selectCoord.No)
                                             && (x.TsuikaiType == TsuikaiPointType.BackSight)
                                             && (x.DataType == _dataType)).FirstOrDefault();
                }
                else if (_tsuikaiType == TsuikaiPointType.CollimationReMeasure)
                {
                    //「視準再測」の場合、n追加の「視準」から鉛直角データを持ってくる
                    vam = list.Where(x => (x.SelectCoord.No == _selectCoord.No)
                                             && (x.TsuikaiType == TsuikaiPointType.Collimation)
                                             && (x.DataType == _dataType)).FirstOrDefault();
                }
                if (vam != null)
                {
                    _va = AngUtil.RadToDms(vam.VA);
                }

                // False tells the caller no vertical angle could be found; _va then keeps its
                // previous content.
                return (vam != null);
            }
        }

        /// <summary>
        /// 後視点判定
        /// </summary>
        bool CheckBackSight(ref List<PlaneSurveyPointInfoBaseModel> sameList)
        {
            // A back-sight point is its own match: it is added to sameList, and the true result
            // makes the caller skip the interior-angle search.
            if (_tsuikaiType == TsuikaiPointType.BackSight)
            {
                sameList.Add(this);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 水平角判定
        /// </summary>
        /// <param name="ha">検索の視準点 水平角</param>
        /// <param name="currentTsuikai">検索に使用する追加点種別(1L/2L/3L)</param>
        /// <param name="serchTsuikai">検索する追加点種別(1L/2L/3L)</param>
        /// <param name="checkTsuikai">チェックの状態を見る追加点種別(1L/2L/3L)</param>
        bool CheckHA(double ha, int currentTsuikai, int serchTsuikai, int checkTsuikai, ref List<PlaneSurveyPointInfoBaseModel> sameList, List<PlaneSurveyPointInfoBaseModel> checkList)
        {
            // 水平角情報がない場合は処理を抜ける
            if (double.IsNaN(ha)) return false;

            // Re-measure records take priority. If any exist, original back-sight and collimation
            // records are not searched at all.
            var serchList = ParentModel.CurrentPointList.Where(x => (x.TsuikaiType == TsuikaiPointType.BackSightReMeasure) 
                                                                 || (x.TsuikaiType == TsuikaiPointType.CollimationReMeasure)).ToList();

            if (serchList.Count == 0)
            {
                serchList = ParentModel.CurrentPointList.Where(x => (x.TsuikaiType == TsuikaiPointType.BackSight) 
                                                                 || (x.TsuikaiType == TsuikaiPointType.Collimation)).ToList();
            };

            // If there are no candidates of either kind, the method returns before clearing, so
            // sameList keeps whatever it held.
            if (serchList.Count == 0) return false;

            // Sorting by Order means matches are added to sameList in observation order.
            serchList = serchList.OrderBy(x => x.Order).ToList();

            // 検索データの取得
            sameList = sameList ?? new List<PlaneSurveyPointInfoBaseModel>();
            // The list is cleared in place, so earlier results from the caller's list are
            // discarded.
            sameList.Clear();

            // 水平角の許容範囲
            double tHA = ha - Math.PI;
            tHA = AngUtil.Normalize(tHA);
            // The tolerance comes from the registered AutoHorizontal setting in seconds. A setting
            // of 0 means the default of 480 seconds, i.e. 8 minutes of arc, which is about 0.00233
            // rad.
            double hLimit = ProjectManager.GetContainer<RegTsuikai>().AutoHorizontal == 0 ? 480 : ProjectManager.GetContainer<RegTsuikai>().AutoHorizontal;
            hLimit = AngUtil.SecToRad((long)hLimit);

            // 新規データの追加
            foreach (var model in serchList)
            {
                // A candidate must carry the search number, have its data type enabled for
                // horizontal checking under the check number, and not already be used in this
                // session's check list.
                if (model.TsuikaiNumber != serchTsuikai) continue;
                if (!CheckHTsuikai(model.DataType, checkTsuikai)) continue; // 本数チェック状態
                if (CheckSameData(model, checkList)) continue; // 現在のセッション内で、すでに他の観測データを使っているかチェック

                // The difference is wrapped across the 0/2π seam. For example, model.HA = 6.280
                // and tHA = 0.001 give a raw difference of 6.279, and 2π − 6.279 ≈ 0.004, which
                // can fall within the limit.
                double hmargin = Math.Abs(model.HA - tHA);
                if (hmargin > Math.PI / 2)
                {
                    hmargin = Math.PI * 2 - hmargin;
                    hmargin = AngUtil.Normalize(hmargin);
                }
                // Every candidate within the tolerance is kept, so several records may match one
                // sighting.
                if (hmargin <= hLimit)
                {
                    sameList.Add(model);
                }

            }
            return true;
        }

        /// <summary>
        /// 鉛直角判定
        /// </summary>
        bool CheckVA(double va, int currentTsuikai, int serchTsuikai, int checkTsuikai, ref List<PlaneSurveyPointInfoBaseModel> sameList)
        {
            // 鉛直角情報がない場合は処理を抜ける
            if (double.IsNaN(va)) return false;

            // The vertical filter applies only when the current number is 1; for every other
            // number the horizontal matches stand unchanged.
            if (currentTsuikai != 1)
            {
                // 追加点番号が1L以外の場合は処理を抜ける
                return true;
            }

            // With nothing from the horizontal step there is nothing to refine, and sameList stays
            // empty.
            if (sameList.Count == 0)
            {
                // 水平角が一致するデータがない場合は処理を抜ける
                return false;
            }

            // 追加点番号が1のデータの鉛直角データの整合判定

            // 許容範囲
            double tVA = (Math.PI * 2 - AngUtil.VerticalAngleOffset(va));
            tVA = AngUtil.VerticalAngleOffset(tVA);
            tVA = AngUtil.Normalize(tVA);

            bool hasCheckData = false;
            // As for the horizontal limit, a setting of 0 falls back to 480 seconds before
            // conversion to radians.
            double vLimit = ProjectManager.GetContainer<RegTsuikai>().AutoVertical == 0 ? 480 : ProjectManager.GetContainer<RegTsuikai>().AutoVertical;
            vLimit = AngUtil.SecToRad((long)vLimit);
            var sameCheckList = new List<PlaneSurveyPointInfoBaseModel>();

            // hasCheckData becomes true if any match's data type is enabled for vertical checking,
            // whatever its TsuikaiNumber. Only matches with the search number are actually
            // compared against tVA.
            foreach (var model in sameList)
            {
                var hasCheckTsuikai = CheckVTsuikai(model.DataType, checkTsuikai);
                if (hasCheckTsuikai)
                {
                    hasCheckData = true;
                }
                if ((model.TsuikaiNumber == serchTsuikai) && hasCheckTsuikai)
                {
                    double temp = AngUtil.Normalize(model.VA);
                    double margin = Math.Abs(temp - tVA);
                    if (margin <= vLimit)
                    {
                        sameCheckList.Add(model);
                    }
                }
            }

            // If no data type is enabled for vertical checking, the horizontal matches are kept.
            // Otherwise the list is replaced by the vertical survivors, which may be empty, and
            // the caller sees this through ref.
            if (hasCheckData)
            {
                sameList = sameCheckList;
            }

            return true;
        }

        /// <summary>
        /// 内角判定
        /// </summary>
        /// <param name="ha">検索の視準点 水平角</param>
        /// <param name="currentTsuikai">検索に使用する追加点種別(2R/3R)</param>
        /// <param name="checkTsuikai">チェックの状態を見る追加点種別(1L/2L/3L)</param>
        bool CheckInteriorAngle(double ha, int currentTsuikai, int checkTsuikai, ref List<PlaneSurveyPointInfoBaseModel> sameList, List<PlaneSurveyPointInfoBaseModel> checkList)
        {
            // 水平角情報がない場合は処理を抜ける
            if (double.IsNaN(ha)) return false;

            // 検索データの取得
            sameList = sameList ?? new List<PlaneSurveyPointInfoBaseModel>();
            // The caller's list is emptied before any early exit below, so a false return leaves
            // it empty.
            sameList.Clear();

            // ==================================================
            // 同じ追加順、「後視」または「後視再測」の観測データを取得

            // 順横断設定に基づいて追加点番号を取得
            var serchT = ParentModel.GetDataBackSight(ParentModel.TsuikaiNumber, true);

            // 追加画面で選択された番号の後視点情報がない場合は後視点[0]を使う
            if (serchT.ID == 0)
            {
                serchT = ParentModel.GetDataBackSight(ParentModel.TsuikaiNumber, false);
            }

            // 水平角情報がない場合は処理を抜ける
            if (double.IsNaN(serchT.HA)) return false;

            // ==================================================
            // 自動判定の基準値を取得
            double limit = ProjectManager.GetContainer<RegTsuikai>().AutoHorizontal == 0 ? 480 : ProjectManager.GetContainer<RegTsuikai>().AutoHorizontal;
            limit = AngUtil.SecToRad((long)limit);

            // 取得した後視点の観測データから、内角を算出して水平角チェック項目の値と比較する
            var serchList = ParentModel.CurrentPointList.Where(x => (x.TsuikaiType == TsuikaiPointType.BackSightReMeasure) 
                                                                 || (x.TsuikaiType == TsuikaiPointType.CollimationReMeasure)).ToList();

            if (serchList.Count == 0)
            {
                serchList = ParentModel.CurrentPointList.Where(x => (x.TsuikaiType == TsuikaiPointType.BackSight) 
                                                                 || (x.TsuikaiType == TsuikaiPointType.Collimation)).ToList();
            }

            // 追加データの内角を取得
            foreach (var model in serchList)
            {
                // チェックで使われている水平角が満たしていれば判定
                if (model.TsuikaiNumber == 0 && CheckHTsuikai(model.DataType, checkTsuikai))
                {
                    if (CheckSameData(model, checkList)) continue; // 現在のセッション内で、すでに他の観測データを使っているかチェック

                    // PairwiseCalc.DirectionAngle combines the sighted angle, the back-sight angle
                    // and the candidate's interior angle. The normalised result must lie within
                    // the limit of the candidate's stored InteriorAngle.
                    double tempHA = AngUtil.Normalize(Melvovex.TotalStation.Calc.Pairwise.PairwiseCalc.DirectionAngle(ha, serchT.HA, model.InteriorAngle));
                    double tempMargin = Math.Abs(model.InteriorAngle - tempHA);
                    if (tempMargin <= limit)
                    {
                        sameList.Add(model);
                    }
                }

            }

            return true;
        }

        /// <summary>
        /// 同じ観測データを持っているかチェック
        /// </summary>
        bool CheckSameData(PlaneSurveyPointInfoBaseModel point, List<PlaneSurveyPointInfoBaseModel> checkList)
        {
            // Missing input or an empty check list means nothing is in use, so the candidate is
            // allowed.
            if (point == null || checkList == null)
            {
                return false;
            }

            if (checkList.Count == 0)
            {
                return false;
            }

            foreach (PlaneSurveyPointInfoBaseModel model in checkList)
            {
                // Two records count as the same observation when data type and coordinate number
                // both match; other fields are ignored.
                if (model.DataType == point.DataType && model.SelectCoord.No == point.SelectCoord.No)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 指定追加データをベースに事前にデータを設定する
        /// </summary>
        public void SetNewData(PlaneSurveyPointInfoBaseModel model, int tsuikaiNumber)
        {
            // Fields are reset only when the parent already has records with its current
            // TsuikaiNumber. Otherwise the model is left unchanged.
            if (model == null) return;

            var list = ParentModel.CurrentPointList.Where(x => x.TsuikaiNumber == ParentModel.TsuikaiNumber).ToList();
            if (list.Count > 0)
            {
                // The coordinate and ID are cleared and IsDataExist set false, so the model stands
                // for a new observation with the template's classification.
                SelectCoord = null;
                DataType = model.DataType;
                TsuikaiType = model.TsuikaiType;
                TsuikaiNumber = tsuikaiNumber;
                TsuikaiStationID = model.TsuikaiStationID;
                ID = 0;
                IsDataExist = false;

                // The new point goes after the existing ones; for example, existing orders 1, 2
                // and 5 give 6.
                Order = list.Max(x => x.Order) + 1;

                AngleDataClear();
                DistanceDataClear();
                FCodeClear();
                // InputType 1 is the same value SetNextData uses when it starts a record from
                // scratch.
                InputType = 1;
            }
        }

        /// <summary>
        /// 指定追加データからコピーを取得
        /// </summary>
        public PlaneSurveyPointInfoBaseModel CopyData(PlaneSurveyPointInfoBaseModel model)
        {
            if (model == null) return null;
            // The new instance receives only the listed fields. PointType stays "1L",
            // IsNeedVertical and IsNeedDistance stay false, and ParentModel is not assigned here.
            var instance = new PlaneSurveyPointInfoCollimationF2Model()
            {
                SelectCoord = model.SelectCoord,
                DataType = model.DataType,
                TsuikaiType = model.TsuikaiType,
                TsuikaiNumber = model.TsuikaiNumber,
                TsuikaiStationID = model.TsuikaiStationID,
                ID = model.ID,
                Order = model.Order,
                InputType = model.InputType,
                HA = model.HA,
                VA = model.VA,
                SD1 = model.SD1,
                SD2 = model.SD2,
                FCode = model.FCode,
                PrismConstant = model.PrismConstant,
                TH = model.TH
            };

            return instance;
        }

        /// <summary>
        /// 指定追加データをベースに指定追加順のデータを再度取得して追加設定を適用する
        /// </summary>
        public void SetNextData(PlaneSurveyPointInfoBaseModel model, int tsuikaiNumber)
        {
            if (model == null) return;

            // 次の追加順を取得する
            var tt = model.TsuikaiType;
            // The re-measure counterpart of the source type is tried first. Types other than
            // back-sight and collimation are searched as they are.
            if (model.TsuikaiType == TsuikaiPointType.BackSight)
            {
                tt = TsuikaiPointType.BackSightReMeasure;
            }
            else if (model.TsuikaiType == TsuikaiPointType.Collimation)
            {
                tt = TsuikaiPointType.CollimationReMeasure;
            }

            // The record must match data type, coordinate number and the requested addition number
            // as well as the type.
            var newModel = ParentModel.CurrentPointList.Where(x => (x.DataType == model.DataType) 
                                                                && (x.TsuikaiType == tt) 
                                                                && (x.SelectCoord.No == model.SelectCoord.No)
                                                                && (x.TsuikaiNumber == tsuikaiNumber)).FirstOrDefault();
            if (newModel == null)
            {
                newModel = ParentModel.CurrentPointList.Where(x => (x.DataType == model.DataType)
                                                                && (x.TsuikaiType == model.TsuikaiType)
                                                                && (x.SelectCoord.No == model.SelectCoord.No)
                                                                && (x.TsuikaiNumber == tsuikaiNumber)).FirstOrDefault();
            }

            // Without a matching record, fields are filled from the source model but marked new,
            // so ID, angles and distances are cleared.
            if (newModel == null)
            {
                // 残りのデータをセット
                SetNextData(model, tsuikaiNumber, false);
            }
            else
            {
                SetNextData(newModel, tsuikaiNumber, true);
            }


            // 固定する項目はここで
            TsuikaiNumber = tsuikaiNumber;
            TsuikaiStationID = model.TsuikaiStationID;
            Order = model.Order;
        }

        /// <summary>
        /// 各データをセットする
        /// </summary>
        public void SetNextData(PlaneSurveyPointInfoBaseModel model, int tsuikaiNumber, bool isupdate)
        {
            if (model == null) return;

            // When updating, the record's ID is kept and IsDataExist reflects whether a companion
            // record exists. A new record has ID 0 and no existing data.
            if (isupdate)
            {
                ID = model.ID;
                IsDataExist = IsExistNextData(model);
            }
            else
            {
                ID = 0;
                IsDataExist = false;
            }

            // A fresh DbCoordinateExt is built from the record's number and name instead of
            // assigning the record's coordinate object.
            var so = new DbCoordinateExt(model.SelectCoord.No)
            {
                Name = model.SelectCoord.Name
            };
            SelectCoord = so;
            // DataType must be set before the settings lookups below, because they read _dataType.
            DataType = model.DataType;
            TsuikaiType = model.TsuikaiType;

            // 順横断向けの設定部分
            if (tsuikaiNumber == 0)
            {
                // ※ここではTHの自動的な表示切替はしない
                IsNeedVertical = true;
                // For number 0 both vertical and distance are needed. SD1 is editable only when
                // IsSDChecked is set, and SD2 also needs a distance setting other than 0.
                IsNeedDistance = true;

                var sd = ContainerUtility.GetRegTsuikaiData(_dataType, TsuikaiDataType.Distance);
                if (!IsSDChecked)
                {
                    IsSD1ReadOnly = IsSD2ReadOnly = true;
                }
                else
                {
                    IsSD1ReadOnly = false;
                    IsSD2ReadOnly = ((sd == 0 ? true : false));
                }
            }
            else if (tsuikaiNumber == 1)
            {
                // Number 1 needs a vertical angle only when the vertical setting is 1.
                var vt = ContainerUtility.GetRegTsuikaiData(_dataType, TsuikaiDataType.Vertical);
                IsNeedVertical = vt == 1 ? true : false;

                var sd = ContainerUtility.GetRegTsuikaiData(_dataType, TsuikaiDataType.Distance);
                // Distance setting 2 always requires distance. If the distance check is off but
                // SD1 holds a value, the check is switched on and both fields become editable;
                // with no SD1 both stay read-only.
                if (sd == 2)
                {
                    IsNeedDistance = true; // 2辺共通なので使用できる場合は常にチェック
                    // チェック済みフラグ無しかつ1辺目の情報がある場合は仕方ないので強制的にチェックして数値を入れる
                    if (!IsSDChecked)
                    {
                        if (!double.IsNaN(model.SD1))
                        {
                            IsSDChecked = true;

                            // 読取専用の変更
                            IsSD1ReadOnly = IsSD2ReadOnly = false;
                        }
                        else
                        {
                            IsSD1ReadOnly = IsSD2ReadOnly = true;
                        }

                    }
                    else
                    {
                        // With the check on, a new record (ID 0) makes both fields editable. An
                        // existing record without an SD1 value turns the check off and locks both
                        // fields.
                        if (model.ID == 0) // 新規データの場合は双方を入力可能
                        {
                            IsSD1ReadOnly = IsSD2ReadOnly = false;
                        }
                        else // 設定したTHがこの追加点種別でも有効かどうかを見る
                        {
                            if (double.IsNaN(model.SD1))
                            {
                                IsSDChecked = false;
                                IsSD1ReadOnly = IsSD2ReadOnly = true;
                            }
                        }
                    }
                }
                else if (sd == 1)
                {
                    // Distance setting 1 asks for a distance only when SD1 is NaN or IsEmpty()
                    // holds, and then SetTsuikaiInfo is applied for the data type.
                    IsNeedDistance = (double.IsNaN(model.SD1) || model.SD1.IsEmpty()) ? true : false;
                    if (IsNeedDistance)
                    {
                        SetTsuikaiInfo(model.DataType, false);
                    }
                }
                else
                {
                    // Any other distance setting means no distance is taken for number 1.
                    IsNeedDistance = false; // 辺長測定をしない場合
                }
            }
            else
            {
                // Addition numbers other than 0 and 1 need neither vertical angle nor distance.
                IsNeedVertical = false;
                IsNeedDistance = false;
            }

            // クラスタイトルの取得
            SetTitle(tsuikaiNumber);

            // データ展開は追加データ取得
            if (isupdate)
            {
                // An existing record supplies angles, distances and input type. FCode is left as
                // it was in this branch.
                SetAngleData(model.HA, model.VA);
                SetDistanceData(model.SD1, model.SD2);
                InputType = model.InputType;
            }
            else
            {
                // A new record starts with cleared angles, distances and feature code, and
                // InputType 1.
                AngleDataClear();
                DistanceDataClear();
                FCodeClear();
                InputType = 1;
            }
        }

        /// <summary>
        /// 追加画面用の表示名称を設定
        /// </summary>
        protected void SetTitle(int tsuikaiNumber)
        {
            // Numbers outside 0 to 5 leave PointType at its current value.
            switch (tsuikaiNumber)
            {
                case 0: // 追加0
                    PointType = "1r";
                    break;
                case 1: // 追加1
                    PointType = "1L";
                    break;
                case 2: // 追加2
                    PointType = "2L";
                    break;
                case 3: // 追加3
                    PointType = "2r";
                    break;
                case 4: // 追加4
                    PointType = "3r";
                    break;
                case 5: // 追加5
                    PointType = "3L";
                    break;
            }

            // Back-sight and back-sight re-measure share one label whatever the data type. Other
            // points are labelled by DataType, and an unlisted DataType leaves StrTsuikaiType
            // unchanged.
            if (TsuikaiType == TsuikaiPointType.BackSight || TsuikaiType == TsuikaiPointType.BackSightReMeasure)
            {
                StrTsuikaiType = ProjectSally.Properties.Resources.BacksightPoint;
            }
            else
            {
                switch (DataType)
                {
                    case ViewModel.TsuikaiType.Multilateral:
                        StrTsuikaiType = ProjectSally.Properties.Resources.MultilateralPoint;
                        break;
                    case ViewModel.TsuikaiType.Boundary:
                        StrTsuikaiType = ProjectSally.Properties.Resources.BoundaryPoint;
                        break;
                    case ViewModel.TsuikaiType.Protruding:
                        StrTsuikaiType = ProjectSally.Properties.Resources.ProtrudingPoint;
                        break;
                    case ViewModel.TsuikaiType.Situation:
                        StrTsuikaiType = ProjectSally.Properties.Resources.SituationPoint;
                        break;
                }
            }
        }

        /// <summary>
        /// 指定追加データから、対辺情報等2辺目情報が存在しているか
        /// </summary>
        bool IsExistNextData(PlaneSurveyPointInfoBaseModel model)
        {
            if (ParentModel == null) return false;
            if (model == null) return false;
            // A companion exists if a record with the same type and order is found under the
            // parent's next addition number or under number 0.
            if (ParentModel.CurrentPointList.Any(x => (x.TsuikaiNumber == ParentModel.TsuikaiNumber + 1) &&
                                                      (x.TsuikaiType == model.TsuikaiType) &&
                                                      (x.Order == model.Order)))
            {
                return true;
            }
            else if (ParentModel.CurrentPointList.Any(x => (x.TsuikaiNumber == 0) &&
                                                            (x.TsuikaiType == model.TsuikaiType) &&
                                                            (x.Order == model.Order)))
            {
                return true;
            }


            return false;
        }

    }
}
