/*
 * Holds one collimation point row of a Tsuikai survey. It keeps the display values, computes the
 * point's X, Y and Z from the measured angles and slope distances relative to the instrument point
 * and back sight, and stores, shifts or removes DbCollimationData rows by Order. It also drives
 * the servo to the back sight and back again. TrunToBack saves the current angles in
 * _turnHA/_turnVA, and TrunTo consumes them, so TrunToBack must run before TrunTo. The DataType
 * setter and the IsSDChecked setter both route through SetTsuikaiInfo, which sets the prism
 * constant, decides which distance cells stay editable and, when asked, replaces SelectCoord.
 */
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Ssi;
using ProjectSally.View;
using ProjectSally.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Melvovex.TotalStation.Calc;
using Melvovex.Database;
using Melvovex.Calc;
using Brimeto.Ssi.Core.Angles;
using System.Windows.Forms;
using MessageDefine;
using System.Windows;
using ProjectSally.DataEdit.ExportData;

namespace ProjectSally.Model
{
    public class PlaneSurveyPointInfoCollimationModel : PlaneSurveyPointInfoBaseModel
    {
        #region 変数

        /// <summary>延辺内容の日本語文字と入力情報の辞書</summary>
        public static readonly Dictionary<TsuikaiType, string> TsuikaiTypeTexts
            = new Dictionary<TsuikaiType, string>()
            {
                { ViewModel.TsuikaiType.Multilateral,     Properties.Resources.MultilateralPoint  },
                { ViewModel.TsuikaiType.Boundary,        Properties.Resources.BoundaryPoint      },
                { ViewModel.TsuikaiType.Protruding,       Properties.Resources.ProtrudingPoint    },
                { ViewModel.TsuikaiType.Situation,        Properties.Resources.SituationPoint     }
            };

        /// <summary>延辺内容の日本語文字と入力情報の辞書の値</summary>
        public static IEnumerable<string> TsuikaiTypes
        {
            // Yields the four resource texts; TsuikaiType.None has no entry, so no text is
            // produced for it.
            get { return TsuikaiTypeTexts.Select(x => x.Value); }
        }
        /// <summary>旋回前の水平角</summary>
        private double _turnHA = double.NaN;
        /// <summary>旋回前の鉛直角</summary>
        private double _turnVA = double.NaN;
        /// <summary>旋回完了フラグ</summary>
        private bool _isTrunFinsh = true;
        /// <summary>測点X座標値</summary>
        private double _x = double.NaN;
        /// <summary>測点Y座標値</summary>
        private double _y = double.NaN;
        /// <summary>測点Z座標値</summary>
        private double _z = double.NaN;
        /// <summary>水平距離</summary>
        private double _hd = double.NaN;
        /// <summary>高低差</summary>
        private double _vd = double.NaN;
        /// <summary>距離入力(チックボックス)</summary>
        private bool _isSDChecked;
        /// <summary>SD1入力可能か</summary>
        private bool _isSD1ReadOnly;
        /// <summary>SD2入力可能か</summary>
        private bool _isSD2ReadOnly;

        #endregion

        #region 表示用プロパティ

        #region TableCell 左に必要となるプロパティ

        /// <summary>距離入力(チックボックス)</summary>
        public bool IsSDChecked
        {
            get
            {
                return _isSDChecked;
            }
            set
            {
                Set(ref _isSDChecked, value);
                // Unchecking locks both distance cells; checking unlocks them here, but
                // SetTsuikaiInfo below locks SD2 again when the type's distance setting is not
                // Full.
                IsSD1ReadOnly = !_isSDChecked;
                IsSD2ReadOnly = !_isSDChecked;

                // Unchecking wipes SD1, SD2 and every derived coordinate and distance value;
                // checking reapplies the type rules with isPointUpdate false, so SelectCoord is
                // left as it is.
                if (!_isSDChecked)
                {
                    DistanceDataClear();
                }
                else
                {
                    SetTsuikaiInfo(_dataType, false);
                }
            }
        }

        /// <summary>SD1入力可能か</summary>
        public bool IsSD1ReadOnly
        {
            get
            {
                return _isSD1ReadOnly;
            }
            set
            {
                Set(ref _isSD1ReadOnly, value);
            }
        }

        /// <summary>SD2入力可能か</summary>
        public bool IsSD2ReadOnly
        {
            get
            {
                return _isSD2ReadOnly;
            }
            set
            {
                Set(ref _isSD2ReadOnly, value);
            }
        }

        /// <summary>延辺の種類</summary>
        public TsuikaiType DataType
        {
            get
            {
                return _dataType;
            }
            set
            {
                Set(ref _dataType, value);
                // Runs regardless of what Set reports, so assigning the same type still reapplies
                // the prism constant and distance rules and replaces SelectCoord with the type's
                // registered point.
                SetTsuikaiInfo(_dataType, true);
            }
        }

        /// <summary>
        /// 延辺の種類設定
        /// </summary>
        /// <param name="dataType">延辺の種類</param>
        public void SetDataType(TsuikaiType dataType)
        {
            // Unlike the DataType setter, this writes the field directly, bypassing Set, and never
            // touches SelectCoord.
            _dataType = dataType;
            var tsuikaiSettyle = TsuikaiSet.Half;
            var tsuikaNingInfo = ParentModel.CurrentTsuikaiInfo;
            // Without current Tsuikai info the type is stored but nothing else changes, including
            // the distance cells.
            if (tsuikaNingInfo == null)
            {
                return;
            }
            // None and Multilateral take the multilateral distance setting, Boundary and
            // Protruding their own, and Situation is fixed to Half. For Tsuikai number 0 with
            // prism checking on, the type's registered prism is also sent to the instrument
            // together with its non-prism constant.
            switch (_dataType)
            {
                case ViewModel.TsuikaiType.None:
                    tsuikaiSettyle = (TsuikaiSet)tsuikaNingInfo.MultilateralDistance;
                    break;
                case ViewModel.TsuikaiType.Multilateral:
                    tsuikaiSettyle = (TsuikaiSet)tsuikaNingInfo.MultilateralDistance;
                    if (TsuikaiNumber == 0)
                    {
                        if (ProjectManager.GetContainer<RegTsuikai>().IsPrismCheck)
                        {
                            InstrumentDataModel.Instance().SetPrismConstant(ProjectManager.GetContainer<RegTsuikai>().MultilateralPointPrism, InstrumentDataModel.Instance().NonPrismConst);
                        }
                    }
                    break;
                case ViewModel.TsuikaiType.Boundary:
                    tsuikaiSettyle = (TsuikaiSet)tsuikaNingInfo.BoundaryDistance;
                    if (TsuikaiNumber == 0)
                    {
                        if (ProjectManager.GetContainer<RegTsuikai>().IsPrismCheck)
                        {
                            InstrumentDataModel.Instance().SetPrismConstant(ProjectManager.GetContainer<RegTsuikai>().BoundaryPointPrism, InstrumentDataModel.Instance().NonPrismConst);
                        }
                    }
                    break;
                case ViewModel.TsuikaiType.Protruding:
                    tsuikaiSettyle = (TsuikaiSet)tsuikaNingInfo.ProtrudingDistance;
                    if (TsuikaiNumber == 0)
                    {
                        if (ProjectManager.GetContainer<RegTsuikai>().IsPrismCheck)
                        {
                            InstrumentDataModel.Instance().SetPrismConstant(ProjectManager.GetContainer<RegTsuikai>().ProtrudingPointPrism, InstrumentDataModel.Instance().NonPrismConst);
                        }
                    }
                    break;
                case ViewModel.TsuikaiType.Situation:
                    tsuikaiSettyle = TsuikaiSet.Half;
                    if (TsuikaiNumber == 0)
                    {
                        if (ProjectManager.GetContainer<RegTsuikai>().IsPrismCheck)
                        {
                            InstrumentDataModel.Instance().SetPrismConstant(ProjectManager.GetContainer<RegTsuikai>().SituationPointPrism, InstrumentDataModel.Instance().NonPrismConst);
                        }
                    }
                    break;
                default:
                    break;
            }

            // Example: with SD checked and a Half setting, SD1 stays editable while SD2 is locked
            // and set to NaN; with Full both stay editable and SD2 keeps its value. Any type the
            // switch does not set keeps the Half default.
            if (_isSDChecked)
            {
                IsSD1ReadOnly = false;
                IsSD2ReadOnly = tsuikaiSettyle == TsuikaiSet.Full ? false : true;
                SD2 = tsuikaiSettyle == TsuikaiSet.Full ? SD2 : double.NaN;
            }
            else
            {
                SD1 = double.NaN;
                SD2 = double.NaN;
                IsSD1ReadOnly = IsSD2ReadOnly = true;
            }
        }

        #endregion

        #region TableCell 右に必要となるプロパティ

        /// <summary>測点X座標値</summary>
        public double X
        {
            get
            {
                return _x;
            }
            set
            {
                Set(ref _x, value);
            }
        }

        /// <summary>測点X座標値(文字列)</summary>
        public string StrX
        {
            get
            {
                // The X setter does not notify this property; DisplayData raises it. NaN shows as
                // an empty cell, otherwise four decimals and an m suffix, e.g. 1234.5 becomes
                // 1234.5000m.
                return double.IsNaN(_x) ? "" : _x.ToString("F4") + "m";
            }
        }

        /// <summary>測点Y座標値</summary>
        public double Y
        {
            get
            {
                return _y;
            }
            set
            {
                Set(ref _y, value);
            }
        }

        /// <summary>測点Y座標値(文字列)</summary>
        public string StrY
        {
            get
            {
                return double.IsNaN(_y) ? "" : _y.ToString("F4") + "m";
            }
        }

        /// <summary>測点Z座標値</summary>
        public double Z
        {
            get
            {
                return _z;
            }
            set
            {
                Set(ref _z, value);
            }
        }

        /// <summary>測点Z座標値(文字列)</summary>
        public string StrZ
        {
            get
            {
                return double.IsNaN(_z) ? "" : _z.ToString("F4") + "m";
            }
        }

        /// <summary>水平距離</summary>
        public double HD
        {
            get
            {
                return _hd;
            }
            set
            {
                Set(ref _hd, value);
            }
        }

        /// <summary>水平距離(文字列)</summary>
        public string StrHD
        {
            get
            {
                // Distances use three decimals, e.g. 12.3456 becomes 12.346m.
                return double.IsNaN(_hd) ? "" : _hd.ToString("F3") + "m";
            }
        }

        /// <summary>高低差</summary>
        public double VD
        {
            get
            {
                return _vd;
            }
            set
            {
                Set(ref _vd, value);
            }
        }

        /// <summary>高低差(文字列)</summary>
        public string StrVD
        {
            get
            {
                return double.IsNaN(_vd) ? "" : _vd.ToString("F3") + "m";
            }
        }

        #endregion

        #endregion

        #region メソッド
        #region 延辺記録

        /// <summary>
        /// 延辺記録(多角点・髙測点・境界辺点・出入辺設定)
        /// </summary>
        /// <param name="inputType"></param>
        public bool RecodeCollimationData(int inputType)
        {
            // Uses the parent's current Tsuikai number and this row's DataType, and records the
            // row as a Collimation point.
            return RecodeData(ParentModel.TsuikaiNumber, inputType, DataType, TsuikaiPointType.Collimation);
        }

        /// <summary>
        /// 延辺記録(多角点・髙測点・境界辺点・出入辺設定)
        /// </summary>
        /// <param name="inputType"></param>
        public bool RecodeCollimationData(int inputType, TsuikaiPointType type)
        {
            // Same as above, but the caller chooses the point type.
            return RecodeData(ParentModel.TsuikaiNumber, inputType, DataType, type);
        }

        /// <summary>
        /// 延辺記録(多角点・髙測点・境界辺点・出入辺設定)
        /// </summary>
        /// <param name="inputType"></param>
        public bool RecodeCollimationData(int tsuikaiNumber, int inputType, TsuikaiPointType type)
        {
            // Here the caller also chooses the Tsuikai number instead of taking the parent's.
            return RecodeData(tsuikaiNumber, inputType, DataType, type);
        }

        #endregion

        #region INSERT/DELETE

        /// <summary>
        /// レコードInsert
        /// </summary>
        public bool InsertCollimationData()
        {
            // Opens a slot at this row's Order: every stored row of the current station at or
            // above that Order moves up by one, across all Tsuikai numbers, and then the parent's
            // point list reloads. This method itself writes no new record.
            if (ParentModel.CurrentStation == null) return false;
            var where = WhereSelector.Gen("TsuikaiStationID", ParentModel.CurrentStation.Id, Comparison.Equal);
            var all = Database.Select<DbCollimationData>(where);
            // Example: with Orders 1, 2, 3 and this Order 2, rows 2 and 3 become 3 and 4.
            var list = all.Where(x => x.Order >= this.Order).ToList();
            foreach (var item in list)
            {
                item.Order += 1;
                Database.InsertOrUpdate<DbCollimationData>(item);
            }
            ParentModel.InitCurrentPointList();

            return true;
        }


        /// <summary>
        /// レコードDelete
        /// </summary>
        public bool DeleteCollimationData()
        {
            if (ParentModel.CurrentStation == null) return false;
            var where = WhereSelector.Gen("TsuikaiStationID", ParentModel.CurrentStation.Id, Comparison.Equal);
            var all = Database.Select<DbCollimationData>(where);

            // Removes the row at this Order for Tsuikai numbers 0 upward, at most 0 through 5, and
            // stops at the first number that has no row there.
            for (int i = 0; i <= 5; i++)
            {
                var data = all.Where(x => x.TsuikaiNumber == i && x.Order == this.Order).FirstOrDefault();
                if (data != null)
                {
                    Database.Delete<DbCollimationData>(data);
                }
                else
                {
                    break;
                }
            }

            // Closes the gap by moving later rows down one, e.g. with this Order 2, Orders 3 and 4
            // become 2 and 3. The deleted rows share this Order and are not matched.
            var list = all.Where(x => x.Order > this.Order).ToList();
            foreach (var item in list)
            {
                item.Order -= 1;
                Database.InsertOrUpdate<DbCollimationData>(item);
            }
            ParentModel.InitCurrentPointList();

            return true;
        }

        #endregion

        /// <summary>
        /// 後視方向へ旋回
        /// </summary>
        public async Task<bool> TrunToBack(bool isReMeasure)
        {
            if (!ConnectionManager.IsConnected)
            {
                return false;
            }


            // The current angles are saved before anything else, so they are kept even when the
            // back-sight lookup or the turn fails afterwards.
            _turnHA = MeasureDataModel.Instance().HA;
            // VA is stored after VerticalAngleOffset, which is the form TrunTo later passes to
            // TurnToAngles.
            _turnVA = AngUtil.VerticalAngleOffset(MeasureDataModel.Instance().VA);

            var bsInfo = ParentModel.GetDataBackSight(ParentModel.TsuikaiNumber,isReMeasure);
            if (bsInfo == null)
                return false;

            // The flag is cleared before the turn starts. TrunFinish, passed as the completion
            // callback, sets it again, and the loop below polls every 100 ms until that happens.
            _isTrunFinsh = false;
            // If TurnToAngles reports failure, the method returns false at once and never waits.
            if (!ServoManager.TurnToAngles(bsInfo.HA, bsInfo.VA, TrunFinish)) return false;
            while (!_isTrunFinsh) { await Task.Run(() => Thread.Sleep(100)); }
            return true;
        }

        /// <summary>
        /// 延辺計算・入力まで戻る前の位置へ移動する
        /// </summary>
        public async Task<bool> TrunTo()
        {
            if (!ConnectionManager.IsConnected)
            {
                return false;
            }

            // Works only after TrunToBack has stored a position.
            if (double.IsNaN(_turnHA) || double.IsNaN(_turnVA))
            {
                return false;
            }

            _isTrunFinsh = false;
            bool result = ServoManager.TurnToAngles(_turnHA, _turnVA, TrunFinish);
            // The stored angles are cleared right after the command is issued, even on failure, so
            // a second TrunTo without a new TrunToBack returns false.
            _turnHA = double.NaN;
            _turnVA = double.NaN;
            if (!result) return result;
            while (!_isTrunFinsh) { await Task.Run(() => Thread.Sleep(100)); }
            return result;
        }

        /// <summary>
        /// Completion callback for ServoManager.TurnToAngles; it ends the polling loops in
        /// TrunToBack and TrunTo.
        /// </summary>
        private void TrunFinish() { _isTrunFinsh = true; }

        /// <summary>
        /// 算出
        /// </summary>
        public void SetMeasureInfo()
        {
            // Computes this point's X, Y, Z, HD and VD from the current station, the back sight
            // and this row's angles and distances, then raises the text notifications. Nothing
            // changes when the averaged distance tests as IsEmpty.
            var station = PlaneSurveyInstPointModel.Instance().CurrentStation;
            DbCoordinateExt backA = new DbCoordinateExt(0, 0, 0);
            DbCoordinateExt backB;

            // _ha and _va are converted with DmsToRad, while the back-sight HA below is used
            // without conversion.
            double haRad = AngUtil.DmsToRad(_ha);
            double vaRad = AngUtil.DmsToRad(_va);

            double realSdD = CalcDistance(_sd1, _sd2);
            if (realSdD.IsEmpty()) return;

            // HD gets the forced projection correction for the station elevation and then the
            // forced scale correction for the station scale, with rounding after each step. No
            // curvature/refraction step is applied here, unlike in CheckDistance.
            _hd = BasicCalc.HorizontalDistance(realSdD, vaRad);
            _hd = RoundUtility.Distance(
                        CorrectionCalc.ForceProjectionToHD(_hd, station.Elevation));
            _hd = RoundUtility.Distance(
                        CorrectionCalc.ForceScaleToHD(_hd, station.Scale));
            _hd = RoundUtility.Distance(_hd);


            // VD comes from the same averaged slope distance and vertical angle, with no
            // corrections.
            _vd = BasicCalc.VerticalDistance(realSdD, vaRad);
            _vd = RoundUtility.Distance(_vd);

            var instA = CoordDataModel.GetPointFormFull(station.InstCoordNo);
            // Looks up the Tsuikai 0 back sight with the re-measure flag first, and falls back to
            // the ordinary one when that lookup has ID 0.
            var bsInfo = PlaneSurveyInstPointModel.Instance().GetDataBackSight(0, true);
            if (bsInfo.ID == 0)
            {
                bsInfo = PlaneSurveyInstPointModel.Instance().GetDataBackSight(0, false);
            }
            DbCoordinateExt bsInfoA = bsInfo.SelectCoord;

            // 器機設置点
            if (instA.IsValid)
            {
                // If the instrument point is invalid, backA stays at (0, 0, 0).
                backA = instA;
            }
            // 後視
            if (bsInfoA.IsValid)
            {
                backB = bsInfoA;
            }
            else
            {
                // Without a valid back-sight coordinate, the back-sight direction is taken toward
                // backA shifted by 10 in X.
                backB = new DbCoordinateExt(backA.X + 10, backA.Y, backA.Z);
            }

            // 器機→後視の方位角
            double realDA = BasicCalc.DirectionAngle(backA.GetPoint(0), backB.GetPoint(0));
            // 器機→後視の方位角と水平角の差分
            realDA = haRad - bsInfo.HA + realDA;
            // The point's azimuth is the back-sight azimuth plus the angle turned from the back
            // sight, normalised. Example: back-sight azimuth 1.0 rad, bsInfo.HA 0.5 and this HA
            // 1.2 rad give 1.2 - 0.5 + 1.0 = 1.7 rad.
            realDA = AngUtil.Normalize(realDA);
            // X uses the cosine and Y the sine, offset from backA, e.g. HD 10 at azimuth 0 adds 10
            // to X only.
            var result = new DbCoordinateExt
            {
                X = _hd * Math.Cos(realDA) + backA.X,
                Y = _hd * Math.Sin(realDA) + backA.Y
            };

            // A Z that tests as IsEmpty is set to 0 so that the heights below can be added.
            if (backA.Z.IsEmpty()) { backA.Z = 0; }
            // Z = VD + instrument Z + station Hi - _th, e.g. 1.200 + 50.000 + 1.500 - 1.600 =
            // 51.100.
            result.Z = _vd + backA.Z + station.Hi - _th;

            // Rounds all three coordinates together before they are copied into the displayed
            // properties.
            var cod = RoundUtility.Coordinate(result.GetPoint(0));
            result.X = cod.X;
            result.Y = cod.Y;
            result.Z = cod.Z;

            X = result.X;
            Y = result.Y;
            Z = result.Z;
            // X, Y and Z notify through Set, but the text cells depend on DisplayData.
            DisplayData();
        }
        #region Check
        /// <summary>
        /// 変化点・追加点判断
        /// </summary>
        public bool CheckData()
        {
            // Only Tsuikai number 0 is checked; any other number passes.
            if (ParentModel.TsuikaiNumber != 0)
            {
                return true;
            }

            // The angle tolerance is compared with radian differences and the distance tolerance
            // with the rounded SD1 difference.
            double angEpsilon = 0.00014544410433286;
            double distEpsilon = 0.01;

            var dataList = ParentModel.GetDataCollimationList(0);
            PlaneSurveyPointInfoBaseModel lastData = null;

            // With no collimation rows yet, the comparison uses the back sight; if that has ID 0
            // there is nothing to compare and the check passes.
            if (dataList.Count == 0)
            {
                lastData = ParentModel.GetDataBackSight(0);
                if (lastData.ID == 0)
                {
                    return true;
                }

            }
            else
            {
                lastData = dataList.LastOrDefault();
            }

            if (lastData != null)
            {
                double haDiff = Math.Abs(lastData.HA - AngUtil.DmsToRad(_ha));
                double vaDiff = Math.Abs(lastData.VA - AngUtil.DmsToRad(_va));

                // A NaN or empty SD1 counts as 0 on either side, so two sightings without
                // distances count as equal in distance; SD2 is not compared.
                double sdd1 = double.IsNaN(lastData.SD1) || lastData.SD1.IsEmpty() ? 0 : lastData.SD1;
                double sdd2 = double.IsNaN(_sd1) || _sd1.IsEmpty() ? 0 : _sd1;
                double diffDist = Math.Abs(sdd1 - sdd2);
                diffDist = RoundUtility.Distance(diffDist);

                // Returns false only when all three differences are within tolerance and the
                // compared row is a different record, so re-saving the same row still passes.
                if (haDiff < angEpsilon && vaDiff < angEpsilon && diffDist < distEpsilon)
                {
                    if (ID != lastData.ID)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 開始点のCHW改測定した距離差異データの確認
        /// </summary>
        public bool CheckDistance()
        {
            // Passes at once when the parent's collimation check is off.
            if (!ParentModel.IsCollimationCheck)
            {
                return true;
            }

            // The back sight belongs to the parent's current Tsuikai number; its VA is used as
            // stored, while this row's _va is converted from DMS.
            var bsInfo = ParentModel.GetDataBackSight(ParentModel.TsuikaiNumber, false);
            if (bsInfo == null) return false;

            double backSDDist = CalcDistance(bsInfo.SD1, bsInfo.SD2);
            double curSDDist = CalcDistance(_sd1, _sd2);
            // Fails when either averaged distance tests as IsEmpty.
            if (backSDDist.IsEmpty() || curSDDist.IsEmpty())
            {
                return false;
            }

            // Both sides go through the same curvature/refraction, projection and scale
            // corrections and rounding, so only the raw measurements differ.
            double backHD = BasicCalc.HorizontalDistance(backSDDist, bsInfo.VA);
            backHD = CorrectionCalc.CurvatureRefractionToHD(backHD, backSDDist, bsInfo.VA);
            backHD = CorrectionCalc.ProjectionToHD(backHD);
            backHD = CorrectionCalc.ScaleToHD(backHD);
            backHD = RoundUtility.Distance(backHD);

            double curVA = AngUtil.DmsToRad(_va);
            double curHD = BasicCalc.HorizontalDistance(curSDDist, curVA);
            curHD = CorrectionCalc.CurvatureRefractionToHD(curHD, curSDDist, curVA);
            curHD = CorrectionCalc.ProjectionToHD(curHD);
            curHD = CorrectionCalc.ScaleToHD(curHD);
            curHD = RoundUtility.Distance(curHD);

            // Passes only when the back-sight HD is strictly greater; equal distances fail.
            return backHD > curHD;
        }

        #endregion
        /// <summary>
        /// 校対距離算出
        /// </summary>
        private double CalcDistance(double sd1, double sd2)
        {
            // Averages whichever of the two slope distances is not NaN and rounds the result, e.g.
            // 100.004 with NaN gives 100.004, and 100.002 with 100.006 gives 100.004. When both
            // are NaN it returns 1e-37, which callers then test with IsEmpty().
            int denom = 0;
            double numer = 0.0;

            if (double.IsNaN(sd1) && double.IsNaN(sd2))
            {
                return 1e-37;
            }

            denom += double.IsNaN(sd1) ? 0 : 1;
            numer += double.IsNaN(sd1) ? 0 : sd1;
            denom += double.IsNaN(sd2) ? 0 : 1;
            numer += double.IsNaN(sd2) ? 0 : sd2;

            numer = numer / denom;
            return RoundUtility.Distance(numer);
        }
        #region 初期化

        /// <summary>
        ///  観測値指定
        /// </summary>
        public void DataInit()
        {
            // Prepares the row for the next point. It sets ID to 0, advances SelectCoord past the
            // current point number, and clears the angles, distances and F code. Setting
            // IsSDChecked reapplies the type rules, then Order moves to the next slot.
            ID = 0;
            SelectCoord = CoordDataModel.GetNextPoint(_selectCoord.No);
            AngleDataClear();
            DistanceDataClear();
            FCodeClear();
            IsSDChecked = true;

            Order++;
            IsDataExist = false;
        }
        #endregion

        #region 再表示
        public void DataSet(PlaneSurveyPointInfoCollimationModel model)
        {
            if (model == null) return;
            // DataType goes through its setter, so the type rules run and SelectCoord is first
            // replaced by the type's point; the model's SelectCoord, assigned afterwards, wins.
            ID = model.ID;
            TsuikaiStationID = model.TsuikaiStationID;
            DataType = model.DataType;
            TsuikaiType = model.TsuikaiType;
            TsuikaiNumber = model.TsuikaiNumber;
            TH = model.TH;
            FCode = model.FCode;
            SelectCoord = model.SelectCoord;
            PrismConstant = model.PrismConstant;
            Order = model.Order;
            InputType = model.InputType;
            HA = AngUtil.RadToDms(model._ha);
            VA = AngUtil.RadToDms(model._va);
            SetDistanceData(model._sd1, model._sd2);
            // A present SD1 turns distance entry on and recomputes the coordinates. IsSDChecked
            // runs SetTsuikaiInfo before SD2 is tested, so the type's distance setting can already
            // have changed SD2.
            if (!double.IsNaN(_sd1))
            {
                IsSDChecked = true;
                IsSD1ReadOnly = false;
                SetMeasureInfo();
                if (!double.IsNaN(_sd2))
                {
                    IsSD2ReadOnly = false;
                }
                else
                {
                    IsSD2ReadOnly = true;
                }
            }
            else
            {
                // Turning the flag off also runs DistanceDataClear, so the row keeps only its
                // angles.
                IsSDChecked = false;
                IsSD1ReadOnly = true;
                IsSD2ReadOnly = true;
            }
            // True when the parent's list already holds a Collimation row with this Order under
            // the next Tsuikai number.
            IsDataExist = ParentModel.CurrentPointList.Any(
                x => x.TsuikaiNumber == ParentModel.TsuikaiNumber + 1 &&
                x.TsuikaiType == TsuikaiPointType.Collimation &&
                x.Order == Order);
        }

        #endregion

        #region 観測値初期化
        /// <summary>
        /// 水平角および鉛直角初期化
        /// </summary>
        protected void AngleDataClear()
        {
            HA = double.NaN;
            VA = double.NaN;
        }

        /// <summary>
        /// 水平角および鉛直角指定
        /// </summary>
        protected void SetAngleData(double ha, double va)
        {
            // NaN is stored unconverted; any other value goes from radians to DMS.
            if (!double.IsNaN(ha)) HA = AngUtil.RadToDms(ha); else HA = ha;
            if (!double.IsNaN(va)) VA = AngUtil.RadToDms(va); else VA = va;
        }


        /// <summary>
        /// 距離データ初期化
        /// </summary>
        protected void DistanceDataClear()
        {
            // Angles are kept; only the measured distances and the values derived from them are
            // cleared, and their text cells are refreshed.
            SD1 = double.NaN;
            SD2 = double.NaN;
            X = double.NaN;
            Y = double.NaN;
            Z = double.NaN;
            HD = double.NaN;
            VD = double.NaN;
            DisplayData();
        }

        /// <summary>
        /// 距離データ指定
        /// </summary>
        protected void SetDistanceData(double sd1, double sd2)
        {
            SD1 = sd1;
            SD2 = sd2;
        }


        /// <summary>
        /// 算出データ表示
        /// </summary>
        private void DisplayData()
        {
            // The Str* getters read the backing fields directly, and no setter notifies them, so
            // every path that changes those values must end here.
            RaisePropertyChanged("StrX");
            RaisePropertyChanged("StrY");
            RaisePropertyChanged("StrZ");
            RaisePropertyChanged("StrHD");
            RaisePropertyChanged("StrVD");
        }

        /// <summary>
        /// Fコード観測値初期化
        /// </summary>
        protected void FCodeClear()
        {
            FCode = double.NaN;
        }

        /// <summary>
        /// 延辺による右上の座標データ・指定なら、延辺名情報
        /// </summary>
        protected void SetTsuikaiInfo(TsuikaiType type, bool isPointUpdate)
        {
            // Applies the same distance and prism rules as SetDataType and also picks the
            // registered number and name for the type. None keeps number 0 and an empty name.
            int no = 0;
            string name = String.Empty;
            var tsuikaiSettype = TsuikaiSet.Half;
            var tsuikaiNingInfo = ParentModel.CurrentTsuikaiInfo;
            if (tsuikaiNingInfo == null)
            {
                return;
            }
            switch (type)
            {
                case ViewModel.TsuikaiType.None:
                    tsuikaiSettype = (TsuikaiSet)tsuikaiNingInfo.MultilateralDistance;
                    break;
                case ViewModel.TsuikaiType.Multilateral:
                    no = ProjectManager.GetContainer<RegTsuikai>().Multilateral.No;
                    name = ProjectManager.GetContainer<RegTsuikai>().Multilateral.Name;
                    tsuikaiSettype = (TsuikaiSet)tsuikaiNingInfo.MultilateralDistance;
                    if (TsuikaiNumber == 0)
                    {
                        if (ProjectManager.GetContainer<RegTsuikai>().IsPrismCheck)
                        {
                            InstrumentDataModel.Instance().SetPrismConstant(ProjectManager.GetContainer<RegTsuikai>().MultilateralPointPrism, InstrumentDataModel.Instance().NonPrismConst);
                        }
                    }
                    break;
                case ViewModel.TsuikaiType.Boundary:
                    no = ProjectManager.GetContainer<RegTsuikai>().Boundary.No;
                    name = ProjectManager.GetContainer<RegTsuikai>().Boundary.Name;
                    tsuikaiSettype = (TsuikaiSet)tsuikaiNingInfo.BoundaryDistance;
                    if (TsuikaiNumber == 0)
                    {
                        if (ProjectManager.GetContainer<RegTsuikai>().IsPrismCheck)
                        {
                            InstrumentDataModel.Instance().SetPrismConstant(ProjectManager.GetContainer<RegTsuikai>().BoundaryPointPrism, InstrumentDataModel.Instance().NonPrismConst);
                        }
                    }
                    break;
                case ViewModel.TsuikaiType.Protruding:
                    no = ProjectManager.GetContainer<RegTsuikai>().Protruding.No;
                    name = ProjectManager.GetContainer<RegTsuikai>().Protruding.Name;
                    tsuikaiSettype = (TsuikaiSet)tsuikaiNingInfo.ProtrudingDistance;
                    if (TsuikaiNumber == 0)
                    {
                        if (ProjectManager.GetContainer<RegTsuikai>().IsPrismCheck)
                        {
                            InstrumentDataModel.Instance().SetPrismConstant(ProjectManager.GetContainer<RegTsuikai>().ProtrudingPointPrism, InstrumentDataModel.Instance().NonPrismConst);
                        }
                    }
                    break;
                case ViewModel.TsuikaiType.Situation:
                    no = ProjectManager.GetContainer<RegTsuikai>().Situation.No;
                    name = ProjectManager.GetContainer<RegTsuikai>().Situation.Name;
                    tsuikaiSettype = TsuikaiSet.Half;
                    if (TsuikaiNumber == 0)
                    {
                        if (ProjectManager.GetContainer<RegTsuikai>().IsPrismCheck)
                        {
                            InstrumentDataModel.Instance().SetPrismConstant(ProjectManager.GetContainer<RegTsuikai>().SituationPointPrism, InstrumentDataModel.Instance().NonPrismConst);
                        }
                    }
                    break;
                default:
                    break;
            }

            // Same rule as in SetDataType: under Half, SD2 is locked and cleared, and unchecking
            // clears and locks both cells.
            if (_isSDChecked)
            {
                IsSD1ReadOnly = false;
                IsSD2ReadOnly = tsuikaiSettype == TsuikaiSet.Full ? false : true;
                SD2 = tsuikaiSettype == TsuikaiSet.Full ? SD2 : double.NaN;
            }
            else
            {
                SD1 = double.NaN;
                SD2 = double.NaN;
                IsSD1ReadOnly = IsSD2ReadOnly = true;
            }

            // With isPointUpdate, SelectCoord becomes the stored point with that number, given the
            // registered name. If no such point exists, it becomes a new coordinate carrying the
            // number and name with Melvovex.Constant.Empty for X, Y and Z.
            if (isPointUpdate)
            {
                var p = CoordDataModel.GetPoint(no);
                if (p == null)
                {
                    SelectCoord = new DbCoordinateExt(no, name, Melvovex.Constant.Empty, Melvovex.Constant.Empty, Melvovex.Constant.Empty);
                }
                else
                {
                    p.Name = name;
                    SelectCoord = p;
                }
            }
        }

        #endregion
        #endregion
    }
}
