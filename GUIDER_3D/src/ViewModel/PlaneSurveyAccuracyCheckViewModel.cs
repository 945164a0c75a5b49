/*
 * Builds the accuracy check popup for a plane survey station. It reads the observations held by
 * PlaneSurveyInstPointModel, derives per-point observation differences, double-angle differences,
 * distance differences and vertical constants, and marks rows against registered limits. OnShown
 * runs the whole pass in a fixed order: it clears the row list and the ConstInfo slots, builds the
 * backsight row, then the collimation rows, enables the re-measure buttons and selects the All
 * filter. The five filter flags behave as one radio group, and each choice rebuilds MeasureList
 * from _baseMeasureList and refreshes the min/max constant summary from the matching ConstInfo
 * slot. SelectPoint and the set re-measure commands close the popup with result true after telling
 * the model what to re-measure, while accept and close report false.
 */
using Melvovex.Calc;
using Melvovex.TotalStation.Calc.Pairwise;
using Melvovex.WPF;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Brimeto.Csi.IO;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 精度チェック画面
    /// </summary>
    public class PlaneSurveyAccuracyCheckViewModel : BasePopupViewModel
    {
        #region メンバ変数

        /// <summary>
        /// Row bound to the grid selection; SelectPoint reads it to find the observation to
        /// re-measure, and a null value there is reported as an input error.
        /// </summary>
        private AccuracyCheckViewModel _selectData;

        /// <summary>
        /// One min/max slot per filter: index 0 gathers constants of all data, and each point type
        /// uses index (int)type + 1, the mapping used by ShowConstInfo and the typed SetConstInfo.
        /// Slots start null and are created on first use.
        /// </summary>
        private ConstInfo[] _ConstInfo = new ConstInfo[5];

        /// <summary>
        /// Every row built during OnShown: the backsight row first, then one row per collimated
        /// point. Filtering never removes anything from here.
        /// </summary>
        private ObservableCollection<AccuracyCheckViewModel> _baseMeasureList = new ObservableCollection<AccuracyCheckViewModel>();
        /// <summary>
        /// Rows currently shown. Under the All filter this is the _baseMeasureList object itself;
        /// under any other filter it is a new filtered copy.
        /// </summary>
        private ObservableCollection<AccuracyCheckViewModel> _measureList = new ObservableCollection<AccuracyCheckViewModel>();

        /// <summary>
        /// Selection flags for the five filters. Each selection made through SetData leaves only
        /// the chosen flag true, but at construction both _isAllData and _isMultilateralPoint start
        /// true.
        /// </summary>
        private bool _isAllData = true;

        private bool _isMultilateralPoint = true;

        private bool _isBoundaryPoint = false;

        private bool _isProtrudingPoint = false;

        private bool _isSituationPoint = false;

        private bool _isSituation = false;

        private bool _isDisSituation = false;

        /// <summary>
        /// Summary texts for the constant spread; "------" is the same placeholder ShowConstInfo
        /// writes back when the selected slot holds no value.
        /// </summary>
        private string _maxNo = "------";
        private string _minNo = "------";
        /// <summary>
        /// Summary verdict text: "○", "×" or empty, written by ShowConstInfo.
        /// </summary>
        private string _isVaild = string.Empty;
        private string _maxConst = "------";
        private string _minConst = "------";
        private string _diffConst = "------";

        /// <summary>
        /// Enable flags for the three set re-measure buttons. SetReMeasureButton recomputes them
        /// from the latest collimation entry.
        /// </summary>
        private bool _isButtonEnable1 = false;
        private bool _isButtonEnable2 = false;
        private bool _isButtonEnable3 = false;
        #endregion メンバ変数

        #region プロパティ


        /// <summary> 観測差の範囲設定画面を呼ぶためのCommand </summary>
        public SyncCommand LimitChangeCommand { get; }

        /// <summary> 選択した点の再観測を開始するためのCommand </summary>
        public SyncCommand SelectPointCommand { get; }

        /// <summary> 1対回目の再測を開始するためのCommand </summary>
        public SyncCommand TsuikaiReMeasure1Command { get; }

       /// <summary> 2対回目の再測を開始するためのCommand </summary>
        public SyncCommand TsuikaiReMeasure2Command { get; }

       /// <summary> 3対回目の再測を開始するためのCommand </summary>
        public SyncCommand TsuikaiReMeasure3Command { get; }
 
        /// <summary> 測定リスト </summary>
        public ObservableCollection<AccuracyCheckViewModel> MeasureList
        {
            get
            {
                return _measureList;
            }
            set
            {
                Set(ref _measureList, value, nameof(MeasureList));
            }
        }

        /// <summary> 選択データ </summary>
        public AccuracyCheckViewModel SelectData
        {
            get
            {
                return _selectData;
            }
            set
            {
                Set(ref _selectData, value, nameof(SelectData));
            }
        }


        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public bool IsAllData
        {
            get { return _isAllData; }
            set
            {
                // The value is not stored here: SetData updates the field, the shown list and the
                // summary. A false value is ignored, so the choice cannot be cleared from the
                // view.
                SetData(TsuikaiType.None, value);
            }
        }

        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public bool IsMultilateralPoint
        {
            get { return _isMultilateralPoint; }
            set
            {
                // Same path as IsAllData, selecting the Multilateral filter.
                SetData(TsuikaiType.Multilateral, value);
            }
        }

        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public bool IsBoundaryPoint
        {
            get { return _isBoundaryPoint; }
            set
            {
                // Same path as IsAllData, selecting the Boundary filter.
                SetData(TsuikaiType.Boundary, value);
            }
        }

        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public bool IsProtrudingPoint
        {
            get { return _isProtrudingPoint; }
            set
            {
                // Same path as IsAllData, selecting the Protruding filter.
                SetData(TsuikaiType.Protruding, value);
            }
        }

        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public bool IsSituationPoint
        {
            get { return _isSituationPoint; }
            set
            {
                // Same path as IsAllData, selecting the Situation filter.
                SetData(TsuikaiType.Situation, value);
            }
        }

        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public bool IsSituation
        {
            get { return _isSituation; }
            set
            {
                Set(ref _isSituation, value, nameof(IsSituation));
                // IsDisSituation is announced as changed as well, so bindings re-read it, but its
                // own value is not changed here.
                RaisePropertyChanged(nameof(IsDisSituation));
            }
        }

        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public bool IsDisSituation
        {
            get { return _isDisSituation; }
            set
            {
                Set(ref _isDisSituation, value, nameof(IsDisSituation));
            }
        }


        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public string MaxNo
        {
            get { return _maxNo; }
            set
            {
                Set(ref _maxNo, value, nameof(MaxNo));
            }
        }


        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public string MinNo
        {
            get { return _minNo; }
            set
            {
                Set(ref _minNo, value, nameof(MinNo));
            }
        }

        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public string IsVaild
        {
            get { return _isVaild; }
            set
            {
                Set(ref _isVaild, value, nameof(IsVaild));
            }
        }


        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public string MaxConst
        {
            get { return _maxConst; }
            set
            {
                Set(ref _maxConst, value, nameof(MaxConst));
            }
        }


        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public string MinConst
        {
            get { return _minConst; }
            set
            {
                Set(ref _minConst, value, nameof(MinConst));
            }
        }


        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public string DiffConst
        {
            get { return _diffConst; }
            set
            {
                Set(ref _diffConst, value, nameof(DiffConst));
            }
        }

        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public bool IsButtonEnable1
        {
            get { return _isButtonEnable1; }
            set
            {
                Set(ref _isButtonEnable1, value, nameof(IsButtonEnable1));
            }
        }

        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public bool IsButtonEnable2
        {
            get { return _isButtonEnable2; }
            set
            {
                Set(ref _isButtonEnable2, value, nameof(IsButtonEnable2));
            }
        }

        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public bool IsButtonEnable3
        {
            get { return _isButtonEnable3; }
            set
            {
                Set(ref _isButtonEnable3, value, nameof(IsButtonEnable3));
            }
        }
        #endregion プロパティ

        /// <summary>
        /// 整準差格納クラス
        /// +---------+---------+---------+---------+---------+
        /// |         | 全取データ | 多角点 | 境界点 | 突出点 | 現況点 |
        /// +---------+---------+---------+---------+---------+
        /// |  最小値  |         |         |         |         |        
        /// +---------+---------+---------+---------+---------+
        /// |  最大値  |         |         |         |         |        
        /// +---------+---------+---------+---------+---------+
        /// </summary>
        private class ConstInfo
        {
            /// <summary>
            /// Gets or sets value.
            /// </summary>
            public int MinNo { get; set; } = 0;

            /// <summary>
            /// Gets or sets value.
            /// </summary>
            public int MaxNo { get; set; } = 0;

            /// <summary>
            /// Gets or sets value.
            /// </summary>
            public double MinConst { get; set; } = 4 * Math.PI;

            /// <summary>
            /// Gets or sets value.
            /// </summary>
            public double MaxConst { get; set; } = -4 * Math.PI;
        }

        /// <summary>
        /// constructor
        /// </summary>
        public PlaneSurveyAccuracyCheckViewModel()
            : base(PopupType.PlaneSurveyAccuracyCheck)
        {
            // Each command wraps a private handler below. The three set re-measure handlers differ
            // only in the set number and flag they write.
            LimitChangeCommand = new SyncCommand(LimitChange);
            SelectPointCommand = new SyncCommand(SelectPoint);
            TsuikaiReMeasure1Command = new SyncCommand(TsuikaiReMeasure1);
            TsuikaiReMeasure2Command = new SyncCommand(TsuikaiReMeasure2);
            TsuikaiReMeasure3Command = new SyncCommand(TsuikaiReMeasure3);
        }

        /// <summary>画面展開処理</summary>
        public async override void OnShown()
        {
            // Both stores are reset so that showing the popup again recomputes everything from the
            // model's current observations instead of adding to earlier rows or earlier min/max
            // values.
            _baseMeasureList.Clear();
            ClearConstInfo();
            // SetAccuracyBackSightData returns false only when no set-0 backsight observation
            // exists. In that case the error is shown and the popup closes without computing any
            // collimation rows.
            if (SetAccuracyBackSightData())
            {
                // 後視点より結果が取れたら
                // コリメーション計算
                SetAccuracyCollimationData();
                // The result of SetAccuracyCollimationData is not read. If no collimation data is
                // found, the screen opens with only the backsight row.
                SetReMeasureButton();
                // Selecting All fills MeasureList with every row and fills the summary from slot
                // 0.
                IsAllData = true;
            }
            else
            {
                await App.Error(Resources.Confirm, Resources.AlertErrorTsuikaiBackSight, IconType.Error);
                BaseViewModel.Popup.Hide();
                return;
            }

            // 再読込
            RaisePropertyChanged(nameof(MeasureList));
            IsAllData = true;
        }

        /// <summary>
        /// 確定ボタンを押した時の挙動
        /// </summary>
        public override bool OnAccept()
        {
            // False here means nothing is to be re-measured. Only SelectPoint and the set
            // re-measure commands report true.
            BaseViewModel.Popup.SetPopupResult(false);
            return base.OnAccept();
        }

        /// <summary>
        /// 閉じるボタン押した時の挙動
        /// </summary>
        public override bool OnClose()
        {
            BaseViewModel.Popup.SetPopupResult(false);
            return base.OnClose();
        }

        //以下精度計算
        private bool SetAccuracyBackSightData()
        {
            // Builds the backsight row from the set-0 and set-1 backsight observations, with a
            // re-measure of a set taking the place of its first observation. It returns false only
            // when set 0 is missing. SetDistance returns true on every path, so once set 0 is
            // found the row is always added and true is returned.
            var instance = PlaneSurveyInstPointModel.Instance();

            // 計算に利用出来る観測か?
            var item = instance.CurrentPointList.Where(x=> ((x.TsuikaiType == TsuikaiPointType.BackSightReMeasure) && x.TsuikaiNumber == 0)).FirstOrDefault();
            // Set-0 backsight: a BackSightReMeasure entry is preferred over the original BackSight
            // entry.
            if (item == null)
            {
                item = instance.CurrentPointList.Where(x => ((x.TsuikaiType == TsuikaiPointType.BackSight) && (x.TsuikaiNumber == 0))).FirstOrDefault();
                if (item == null)
                {
                    return false;
                }
            }

            // Set-1 backsight is chosen the same way. It may be missing, for example when only set
            // 0 has been observed.
            var item1 = instance.CurrentPointList.Where(x => ((x.TsuikaiType == TsuikaiPointType.BackSightReMeasure) && (x.TsuikaiNumber == 1))).FirstOrDefault();
            if (item1 == null)
            {
                item1 = instance.CurrentPointList.Where(x => ((x.TsuikaiType == TsuikaiPointType.BackSight) && (x.TsuikaiNumber == 1))).FirstOrDefault();
            }


            // データ格納
            // 、整準差の算出に利用するのでこの値はモデルとして保持
            var model = new AccuracyCheckViewModel()
            {
                No = item.SelectCoord.No,
                Name = item.SelectCoord.Name,
                PointType = item.TsuikaiType,
                DataType = item.DataType,
                Order = item.Order,
            };

            // The vertical constant needs both faces, so it is computed only when a set-1
            // observation exists. The backsight row is classed as Multilateral for the limit
            // lookup, and its constant is fed into every ConstInfo slot.
            if (item1 != null)
            {
                var constValue = SetConstant(TsuikaiType.Multilateral, item.VA, item1.VA, ref model);

                if (double.IsNaN(constValue) == false)
                {
                    // 結果整合を取る
                    SetConstInfo(model.No, constValue);
                }
            }
            else
            {
                // A new empty model is used so that its SD1 and SD2 can still be passed as the
                // second-face distances. SetDistance counts them only when both are non-NaN.
                item1 = new PlaneSurveyPointInfoCollimationModel();
            }
                
            // The set-0 distances are the first pair and the set-1 distances the second pair,
            // checked against the Multilateral limit.
            var result = SetDistance(TsuikaiType.Multilateral, item.SD1, item.SD2, item1.SD1, item1.SD2, ref model);
            if (result)
            {
                _baseMeasureList.Add(model);
            }
            return result;
        }

        /// <summary>
        /// コリメーション測定精度チェック
        /// </summary>
        /// <returns></returns>
        private bool SetAccuracyCollimationData()
        {
            // 精度チェックデータ取得
            if (GetAccuracyData() == false)
            {
                // GetAccuracyData fails when there is no backsight or no set-0 collimation, and in
                // both cases it adds no rows. This false goes back to OnShown, which ignores it.
                return false;
            }
            // An empty list is treated as success with nothing left to compute.
            if (_baseMeasureList.Count() == 0)
            {
                return true;
            }

            // Each collimation row passes through four calculations in a fixed order: observation
            // difference, double-angle difference, distance difference, then constant. A 1 in
            // IsVaild stops every later check from changing it, so this order decides which
            // verdict stands. For example, a pass (0) from the observation difference can be
            // replaced by a 1 from the double-angle check, but a 1 is never replaced.
            for(int i = 0; i < _baseMeasureList.Count(); i++)
            {
                // 後視点のため、変更しない
                if (_baseMeasureList[i].PointType == TsuikaiPointType.BackSight ||
                     _baseMeasureList[i].PointType == TsuikaiPointType.BackSightReMeasure)
                {
                    continue;
                }

                // model refers to the object already in the list. Each write-back therefore puts
                // the same object into slot i, which ObservableCollection reports as a
                // replacement.
                var model = _baseMeasureList[i];

                // 観測差
                if (SetDiffMeasure(ref model))
                {
                    // 成功時は書き込み
                    _baseMeasureList[i] = model;
                }
                // 倍角差
                if (SetDiffAngle(ref model))
                {
                    // 成功時は書き込み
                    _baseMeasureList[i] = model;
                }
                // 距離差
                if (SetDistance(ref model))
                {
                    // 成功時は書き込み
                    _baseMeasureList[i] = model;
                }
                // 整準差
                var constValue = SetConstant(ref model);
                // Only a real constant, meaning the vertical setting is active and both faces are
                // present, updates the All slot and the row's own type slot.
                if (double.IsNaN(constValue) == false)
                {
                    _baseMeasureList[i] = model;
                    // 結果整合を取る
                    SetConstInfo(model.DataType, model.No, constValue);
                }
            }

            return true;
        }

        /// <summary>距離差計算</summary>
        private bool SetDistance(ref AccuracyCheckViewModel data)
        {
            // Uses the face-r and face-L distance pairs that GetAccuracyData filled from the
            // TsuikaiNumber 0 and 1 observations. The row's DataType selects the limit.
            return SetDistance(data.DataType, data.CheckData.SD1r[0], data.CheckData.SD1r[1], data.CheckData.SD1L[0], data.CheckData.SD1L[1], ref data);
        }
        /// <summary>距離差計算</summary>
        private bool SetDistance(TsuikaiType type, double sd1r_1, double sd1r_2, double sd1L_1,double sd1L_2,ref AccuracyCheckViewModel data)
        {
            // A null row is replaced by a new one, and the caller's variable receives it through
            // ref.
            if (data == null)
            {
                data = new AccuracyCheckViewModel();
            }

            double[] sd1L = new double[2];
            int measure = 0;

            // Without both first-face distances nothing is computed and the row keeps its fields.
            // True is still returned, as on every path in this method.
            if ((!double.IsNaN(sd1r_1)) && (!double.IsNaN(sd1r_2)))
            {
                measure++;
            }
            else
            {
                return true;
            }

            // 途中で計算終了したときはブランク
            if ((!double.IsNaN(sd1L_1)) && (!double.IsNaN(sd1L_2)))
            {
                // The second pair counts only when both values are present. Otherwise zeros are
                // passed and measure stays 1, so DistanceGap and DistanceRange are told that only
                // one pair exists.
                sd1L[0] = sd1L_1;
                sd1L[1] = sd1L_2;
                measure += 1;
            }

            data.DiffDistance = PairwiseCalc.DistanceGap(measure, new double[] { sd1r_1, sd1r_2, sd1L[0], sd1L[1] });
            // A negative gap from DistanceGap becomes NaN, and CheckLimitDistance returns -1 for a
            // NaN gap.
            data.DiffDistance = (((data.DiffDistance) >= 0) ? data.DiffDistance : double.NaN);

            // DistanceRange yields three values: two in-set differences, shown as "a/b", and a
            // between-set difference. A negative entry marks a value that could not be computed.
            long[] chkDist = PairwiseCalc.DistanceRange(measure, new double[] { sd1r_1, sd1r_2, sd1L[0], sd1L[1] });

            // Example: chkDist {3, -1, 5} gives SetDiff "3/---" and SetbetweenDiff "5". A negative
            // third value leaves the previous SetbetweenDiff in place.
            string setDiff1 = (chkDist[0] >= 0) ? chkDist[0].ToString("D") : "---";
            string setDiff2 = (chkDist[1] >= 0) ? chkDist[1].ToString("D") : "---";

            data.SetDiff = string.Format("{0}/{1}", setDiff1, setDiff2);
            data.SetbetweenDiff = (chkDist[2] >= 0) ? chkDist[2].ToString("D") : data.SetbetweenDiff;

            // A row that has already failed (1) keeps that verdict; a 0 or -1 is recomputed here.
            if (data.IsVaild != 1)
            {
                data.IsVaild = CheckLimitDistance(type, data.DiffDistance, chkDist[0], chkDist[1], chkDist[2]);
            }
            return true;
        }

        /// <summary>
        /// 整準差計断
        /// </summary>
        private double SetConstant(ref AccuracyCheckViewModel data)
        {
            // Uses the set-1 face-r and face-L vertical angles that GetAccuracyData stored in
            // CheckData.
            return SetConstant(data.DataType, data.CheckData.VA1r, data.CheckData.VA1L, ref data);
        }

        /// <summary>
        /// 整準差計断
        /// </summary>
        private double SetConstant(TsuikaiType type, double va1r, double va1l, ref AccuracyCheckViewModel data)
        {
            // If either vertical angle is missing there is no constant, and data is left as
            // passed, even when it is null.
            if (double.IsNaN(va1r) || double.IsNaN(va1l))
            {
                return double.NaN;
            }
            if (va1r.IsEmpty() || va1l.IsEmpty())
            {
                return double.NaN;
            }

            if (data == null)
            {
                data = new AccuracyCheckViewModel();
            }

            // 器械点からの視準でのみ有効
            if (ContainerUtility.GetRegTsuikaiData(type, TsuikaiDataType.Vertical) > 0)
            {
                // This branch runs only when the registered Vertical setting for the type is
                // positive. Both angles are normalized before PairwiseCalc.Constant combines them,
                // and the result is normalized again when the instrument's vertical angle offset
                // is Center.
                double r = AngUtil.Normalize(va1r);
                double l = AngUtil.Normalize(va1l);
                double dConst = PairwiseCalc.Constant(r, l);

                // 中央
                if (ProjectManager.GetContainer<RegInst>().VerticalAngleOffset == Melvovex.Calc.VerticalOffset.Center)
                {
                    dConst = AngUtil.Normalize(dConst);
                }

                // The row shows the constant as hyphenated DMS, while the radian value is returned
                // for the ConstInfo min/max tracking.
                data.Const = AngUtil.RadToDmsHyphen(dConst);
                return dConst;
            }
            else
                return double.NaN;
        }

        /// <summary>
        /// 観測差の算出
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private bool SetDiffMeasure(ref AccuracyCheckViewModel model)
        {
            // A null row or missing CheckData yields false, and the caller's loop leaves the row
            // unchanged.
            if (model == null)
            {
                return false;
            }
            if (model.CheckData == null)
            {
                return false;
            }

            // 観測差の設定
            int measure = 0;
            var checkData = model.CheckData;

            // Set 1 must have both faces; without them the row gets no observation difference at
            // all.
            if ((!double.IsNaN(checkData.DirectionAngle1r)) && (!double.IsNaN(checkData.DirectionAngle1L)))
            {
                model.Kakusa1 = PairwiseCalc.DirectionAngleGap(checkData.DirectionAngle1r, checkData.DirectionAngle1L);
                measure += 1;
            }
            else
            {
                return false;
            }

            // Sets 2 and 3 are optional. Each complete pair adds one to measure and sets its
            // Kakusa value, while an incomplete pair leaves the earlier value in place.
            if ((!double.IsNaN(checkData.DirectionAngle2r)) && (!double.IsNaN(checkData.DirectionAngle2L)))
            {
                model.Kakusa2 = PairwiseCalc.DirectionAngleGap(checkData.DirectionAngle2r, checkData.DirectionAngle2L);
                measure += 1;
            }
            if ((!double.IsNaN(checkData.DirectionAngle3L)) && (!double.IsNaN(checkData.DirectionAngle3r)))
            {
                model.Kakusa3 = PairwiseCalc.DirectionAngleGap(checkData.DirectionAngle3r, checkData.DirectionAngle3L);
                measure += 1;
            }

            double diffJikan;
            // The number of sets used is the smaller of the pairs found and the model's horizontal
            // set count for the row's type. For example, 3 complete pairs with a setting of 2 give
            // hCycle 2.
            int hCycle = PlaneSurveyInstPointModel.Instance().GetHTsuikai(model.DataType);
            hCycle = ((measure < hCycle) ? measure : hCycle);


            // ObservationGap receives all three Kakusa values but only the count hCycle.
            // GetLimitValue turns its result into the integer that the limit check compares.
            diffJikan = PairwiseCalc.ObservationGap(hCycle, new double[] { model.Kakusa1, model.Kakusa2, model.Kakusa3 });
            int dif = AccuracyCheckViewModel.GetLimitValue(diffJikan);

            model.DiffMeasure = dif;

            // A row that has already failed keeps its 1; otherwise the observation-difference
            // verdict replaces it.
            if (model.IsVaild != 1)
            {
                model.IsVaild = CheckLimitMeasure(model.DataType, dif);
            }

            return true;
        }

        /// <summary>
        /// 倍角差の算出
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private bool SetDiffAngle(ref AccuracyCheckViewModel model)
        {
            if (model == null)
            {
                return false;
            }
            if (model.CheckData == null)
            {
                return false;
            }

            // 観測差の設定
            int measure = 0;
            // The double angles of sets that are missing stay 0.
            double a1 = 0;
            double a2 = 0;
            double a3 = 0;

            var checkData = model.CheckData;

            if ((!double.IsNaN(checkData.DirectionAngle1r)) && (!double.IsNaN(checkData.DirectionAngle1L)))
            {
                a1 = PairwiseCalc.DoubleAngle(checkData.DirectionAngle1r, checkData.DirectionAngle1L);
                measure += 1;
            }
            else
            {
                return false;
            }

            if ((!double.IsNaN(checkData.DirectionAngle2r)) && (!double.IsNaN(checkData.DirectionAngle2L)))
            {
                a2 = PairwiseCalc.DoubleAngle(checkData.DirectionAngle2r, checkData.DirectionAngle2L);
                measure += 1;
            }
            if ((!double.IsNaN(checkData.DirectionAngle3L)) && (!double.IsNaN(checkData.DirectionAngle3r)))
            {
                a3 = PairwiseCalc.DoubleAngle(checkData.DirectionAngle3r, checkData.DirectionAngle3L);
                measure += 1;
            }

            double diffAngle;
            int hCycle = PlaneSurveyInstPointModel.Instance().GetHTsuikai(model.DataType);
            hCycle = ((measure < hCycle ) ? measure : hCycle);


            // 差が求められないとき
            if (hCycle <= 1)
            {
                // With one usable set there is no difference between sets. The row keeps its
                // earlier double-angle values and verdict, and true is still returned.
                return true;
            }
            else
            {
                // DoubleAngleGap over hCycle sets gives the spread, which is stored as
                // DiifDoubleAngle and checked against the DiffAngle limit.
                diffAngle = PairwiseCalc.DoubleAngleGap(hCycle, new double[] { a1, a2, a3 });

                int dif = AccuracyCheckViewModel.GetLimitValue(diffAngle);

                model.DiifDoubleAngle = dif;

                if (model.IsVaild != 1)
                {
                    model.IsVaild = CheckLimitAngle(model.DataType, dif);
                }

                // 数値の補正
                PairwiseCalc.DoubleAngleGap(hCycle, ref a1, ref a2, ref a3);

                // The ref overload of DoubleAngleGap has just rewritten a1, a2 and a3 in place,
                // and those rewritten values are what the row shows.
                model.Baikakusa1 = a1;
                model.Baikakusa2 = a2;
                // The third value is shown only when three sets are used; with hCycle 2 it is NaN.
                model.Baikakusa3 = ((hCycle > 2) ? a3 : double.NaN);
            }

            return true;
        }

        /// <summary>観測差範囲チェック</summary>
        private int CheckLimitMeasure(TsuikaiType type, int diffMeasure)
        {
            // Limits come from the registered settings for each type. A limit of 0 gives -1, the
            // unchecked verdict. Otherwise the sign of the difference is ignored: with limit 5, a
            // difference of -4 passes (0) and 6 fails (1).
            double value = ContainerUtility.GetRegTsuikaiData(type, TsuikaiDataType.DiffMeasure);
            if (value == 0)
            {
                return -1;
            }

            return Math.Abs(diffMeasure) <= value ? 0 : 1;
        }

        /// <summary>倍角差範囲チェック</summary>
        private int CheckLimitAngle(TsuikaiType type, double diffAngle)
        {
            // Same rule as CheckLimitMeasure but without Math.Abs, so any negative difference
            // passes when a limit is set.
            double value = ContainerUtility.GetRegTsuikaiData(type, TsuikaiDataType.DiffAngle);
            if (value == 0)
            {
                return -1; 
            }

            return diffAngle <= value ? 0 : 1;
        }

        /// <summary>距離差範囲チェック</summary>
        private int CheckLimitDistance(TsuikaiType type, double diffDistance, long setnai1, long setnai2, long setkan)
        {
            // -1 results whenever no distance verdict can be made: no limit, a NaN gap, or all
            // three partial differences negative.
            int ret = -1;

            int value = ContainerUtility.GetRegTsuikaiData(type, TsuikaiDataType.DiffDistance);
            if (value == 0)
            {
                return ret;
            }

            if (double.IsNaN(diffDistance))
            {
                return ret;
            }

            // A total gap over the limit returns 1. A failure found for setnai1, setnai2 or
            // setkan is kept, so a later check that passes cannot clear it.
            if (diffDistance > value)
            {
                return 1;
            }

            // Example with limit 5: gap 3, setnai1 2, setnai2 -1 and setkan 7 give 0 after
            // setnai1, skip setnai2, then give 1 from setkan.
            if (setnai1 >= 0)
            {
                ret = setnai1 <= value ? 0 : 1;
            }
            if (setnai2 >= 0 && ret != 1)
            {
                ret = setnai2 <= value ? 0 : 1;
            }
            if (setkan >= 0 && ret != 1)
            {
                ret = setkan <= value ? 0 : 1;
            }

            return ret;
        }

        /// <summary>整準差範囲チェック</summary>
        private int CheckLimitConst(TsuikaiType type, double diffConst)
        {
            // Called from ShowConstInfo with the integer from GetValue. A limit of 0 returns -1,
            // which is shown as an empty verdict.
            double value = ContainerUtility.GetRegTsuikaiData(type, TsuikaiDataType.DiffConstant);
            if (value == 0)
            {
                return -1;
            }

            return diffConst <= value ? 0 : 1;
        }

        /// <summary>精度チェックデータ取得</summary>
        private bool GetAccuracyData()
        {
            var instance = PlaneSurveyInstPointModel.Instance();

            // 後視点算出
            var backSightList = GetBackSightList();
            // Every collimation direction is taken relative to a backsight of the same set, so
            // nothing is built when there is no backsight.
            if (backSightList.Count == 0)
            {
                // 出来ないときは算出しない
                return false;
            }

            // コリメーション視準点算出
            var list = instance.GetTsuikaiNumberList(0).Where(x => (x.TsuikaiType == TsuikaiPointType.Collimation)).ToList();
            // Points are taken from the model's set-0 list, so a point with no set-0 collimation
            // gets no row.
            if (list.Count() == 0)
            {
                return false;
            }

            foreach (PlaneSurveyPointInfoBaseModel item in list)
            {
                // 後視点の場合はスキップ
                if (item.TsuikaiType == TsuikaiPointType.BackSight || item.TsuikaiType == TsuikaiPointType.BackSightReMeasure)
                {
                    continue;
                }

                // 各1ペアのリストを算出
                var pairwiseList = GetCollimationList(item);
                // A point for which no matching observation can be found is skipped.
                if (pairwiseList.Count() == 0)
                {
                    continue;
                }

                // 初期化
                // 、整準差の算出に利用するのでこの値はモデルとして保持
                var model = new AccuracyCheckViewModel()
                {
                    No = item.SelectCoord.No,
                    Name = item.SelectCoord.Name,
                    PointType = item.TsuikaiType,
                    DataType = item.DataType,
                    Order = item.Order,
                };

                // ペアで視準した場合
                foreach (PlaneSurveyPointInfoBaseModel point in pairwiseList)
                {
                    // Each observation is paired with the backsight that has the same
                    // TsuikaiNumber. If there is none, that part of CheckData keeps its initial
                    // value.
                    var backSight = backSightList.Where(x => (x.TsuikaiNumber == point.TsuikaiNumber)).FirstOrDefault();

                    if (backSight != null)
                    {
                        // TsuikaiNumber maps to set and face as follows: 0→1r, 1→1L, 2→2L, 3→2r,
                        // 4→3r, 5→3L. Numbers above 5 are ignored, and distances and the vertical
                        // angle are read only from 0 and 1.
                        switch (point.TsuikaiNumber)
                        {
                            case 0:
                                // Set 1 r is computed with 1e-37 as the third argument, and every
                                // later direction gets DirectionAngle1r as that argument. This
                                // needs the number-0 entry to come before the others in
                                // pairwiseList, whose order follows CurrentPointList.
                                model.CheckData.DirectionAngle1r = PairwiseCalc.DirectionAngle(point.HA, backSight.HA, 1e-37);
                                model.CheckData.SD1r[0] = point.SD1;
                                model.CheckData.SD1r[1] = point.SD2;
                                model.CheckData.VA1r = point.VA;
                                break;
                            case 1:
                                model.CheckData.DirectionAngle1L = PairwiseCalc.DirectionAngle(point.HA, backSight.HA, model.CheckData.DirectionAngle1r);
                                model.CheckData.SD1L[0] = point.SD1;
                                model.CheckData.SD1L[1] = point.SD2;
                                model.CheckData.VA1L = point.VA;
                                break;
                            case 2:
                                model.CheckData.DirectionAngle2L = PairwiseCalc.DirectionAngle(point.HA, backSight.HA, model.CheckData.DirectionAngle1r);
                                break;
                            case 3:
                                model.CheckData.DirectionAngle2r = PairwiseCalc.DirectionAngle(point.HA, backSight.HA, model.CheckData.DirectionAngle1r);
                                break;
                            case 4:
                                model.CheckData.DirectionAngle3r = PairwiseCalc.DirectionAngle(point.HA, backSight.HA, model.CheckData.DirectionAngle1r);
                                break;
                            case 5:
                                model.CheckData.DirectionAngle3L = PairwiseCalc.DirectionAngle(point.HA, backSight.HA, model.CheckData.DirectionAngle1r);
                                break;
                            default:
                                break;
                            }
                    }
                }
                // リストに追加
                _baseMeasureList.Add(model);
            }
            return true;
        }

        /// <summary> 器械点視準(ペア角観測)データの有効リストアップ </summary>
        /// <param name="item">
        /// 視準点リスト
        /// </param>
        /// <returns></returns>
        private List<PlaneSurveyPointInfoBaseModel> GetCollimationList(PlaneSurveyPointInfoBaseModel item)
        {
            // 対象外
            List<PlaneSurveyPointInfoBaseModel> retList = new List<PlaneSurveyPointInfoBaseModel>();

            // A null point gives an empty list.
            if (item == null)
            {
                return retList;
            }

            var instance = PlaneSurveyInstPointModel.Instance();

            // 対象外
            var list = instance.CurrentPointList.Where(x => (x.DataType == item.DataType && x.SelectCoord.No == item.SelectCoord.No && x.TsuikaiType == TsuikaiPointType.Collimation)).ToList();
            // These are all Collimation observations with the same point number and data type,
            // across every set.
            if (list.Count() == 0)
            {
                // 対象外
                return retList;
            }

            var listReMeasure = instance.CurrentPointList.Where(x => (x.DataType == item.DataType && x.SelectCoord.No == item.SelectCoord.No && x.TsuikaiType == TsuikaiPointType.CollimationReMeasure)).ToList();
            if (listReMeasure.Count() == 0)
            {
                // Without any re-measure, the original list itself is returned.
                return list;
            }

            // 再測を探す
            foreach (var itm in list)
            {
                // For each original observation, the first re-measure with the same TsuikaiNumber
                // replaces it. A re-measure with no matching original is not included, and the
                // result keeps the originals' order.
                var none = listReMeasure.Where(x => (x.TsuikaiNumber == itm.TsuikaiNumber)).FirstOrDefault();
                if (none == null)
                {
                    // 再測が無い場合が観測したものを格納
                    retList.Add(itm);
                }
                else
                {
                    // 再測したものを格納
                    retList.Add(none);
                }
            }

            return retList;
        }

        /// <summary> 器械点視準(ペア角観測)の後視点リストアップ </summary>
        /// <returns></returns>
        private List<PlaneSurveyPointInfoBaseModel> GetBackSightList()
        {
            List<PlaneSurveyPointInfoBaseModel> retList = new List<PlaneSurveyPointInfoBaseModel>();

            var instance = PlaneSurveyInstPointModel.Instance();

            // Applies the same substitution as GetCollimationList to all backsight observations,
            // regardless of point, giving one entry per original backsight.
            var list = instance.CurrentPointList.Where(x => (x.TsuikaiType == TsuikaiPointType.BackSight)).ToList();
            if (list.Count() == 0)
            {
                return retList;
            }

            var listReMeasure = instance.CurrentPointList.Where(x => (x.TsuikaiType == TsuikaiPointType.BackSightReMeasure)).ToList();
            if (listReMeasure.Count() == 0)
            {
                return list;
            }

            // 再測を探す
            foreach (var itm in list)
            {
                var none = listReMeasure.Where(x => (x.TsuikaiNumber == itm.TsuikaiNumber)).FirstOrDefault();
                if (none == null)
                {
                    // 再測が無い場合が観測したものを格納
                    retList.Add(itm);
                }
                else
                {
                    // 再測したものを格納
                    retList.Add(none);
                }
            }

            return retList;
        }

        /// <summary>
        /// 精度チェック対象の観測を列挙します
        /// </summary>
        /// <param name="type">観測種別</param>
        private void ShowAccuracyData(TsuikaiType type)
        {
            // Specific filters keep rows of the chosen DataType plus rows whose PointType is
            // BackSight or whose DataType is None, and each builds a new collection. All assigns
            // _baseMeasureList itself.
            switch (type)
            {
                case TsuikaiType.Multilateral:
                    MeasureList = new ObservableCollection<AccuracyCheckViewModel>(_baseMeasureList.Where(x => (x.PointType == TsuikaiPointType.BackSight || (x.DataType == TsuikaiType.None)) || (x.DataType == TsuikaiType.Multilateral)));
                    break;

                case TsuikaiType.Boundary:
                    MeasureList = new ObservableCollection<AccuracyCheckViewModel>(_baseMeasureList.Where(x => (x.PointType == TsuikaiPointType.BackSight || (x.DataType == TsuikaiType.None)) || (x.DataType == TsuikaiType.Boundary)));
                    break;

                case TsuikaiType.Protruding:
                    MeasureList = new ObservableCollection<AccuracyCheckViewModel>(_baseMeasureList.Where(x => (x.PointType == TsuikaiPointType.BackSight || (x.DataType == TsuikaiType.None)) || (x.DataType == TsuikaiType.Protruding)));
                    break;

                case TsuikaiType.Situation:
                    MeasureList = new ObservableCollection<AccuracyCheckViewModel>(_baseMeasureList.Where(x => (x.PointType == TsuikaiPointType.BackSight || (x.DataType == TsuikaiType.None)) || (x.DataType == TsuikaiType.Situation)));
                    break;

                default:
                    MeasureList = _baseMeasureList;
                    break;
            }
        }

        /// <summary>
        /// 各整準差データを列挙します
        /// </summary>
        /// <param name="datatype">各整準差データ種別</param>
        private void ShowConstInfo(TsuikaiType datatype)
        {
            // Index 0 is used for All and (int)datatype + 1 otherwise, the same mapping as the
            // typed SetConstInfo.
            int indx = (datatype == TsuikaiType.None) ? 0 : (int)datatype + 1;

            if (_ConstInfo[indx] == null)
            {
                _ConstInfo[indx] = new ConstInfo();
            }

            // MinNo stays 0 until a constant is stored, so a slot with MinNo 0 is shown with
            // "------" placeholders.
            if (_ConstInfo[indx].MinNo != 0)
            {
                // The spread between the largest and smallest constants decides the verdict.
                // Values are held in radians and shown as DMS.
                var gap = PairwiseCalc.ConstantGap(_ConstInfo[indx].MaxConst, _ConstInfo[indx].MinConst);
                MaxConst = AngUtil.RadToDmsHyphen(_ConstInfo[indx].MaxConst);
                MinConst = AngUtil.RadToDmsHyphen(_ConstInfo[indx].MinConst);
                DiffConst = AngUtil.RadToDmsHyphen(gap);

                MaxNo = _ConstInfo[indx].MaxNo.ToString();
                MinNo = _ConstInfo[indx].MinNo.ToString();

                // GetValue turns the radian spread into the integer that CheckLimitConst compares
                // with the DiffConstant limit.
                int dif = AccuracyCheckViewModel.GetValue(gap);
                // 全データ
                if (indx == 0)
                {
                    // All data mixes types that have different limits, so no verdict is shown for
                    // it.
                    IsVaild = string.Empty;
                }
                else
                {
                    int result = CheckLimitConst(datatype, dif);
                    // -1 (no limit) shows empty, 0 shows "○" and 1 shows "×".
                    switch (result)
                    {
                        case -1:
                            IsVaild = string.Empty;
                            break;
                        case 0:
                            IsVaild = "○";
                            break;
                        case 1:
                            IsVaild = "×";
                            break;
                    }
                }
            }
            else
            {
                MaxNo = "------";
                MinNo = "------";
                IsVaild = string.Empty;
                MaxConst = "------";
                MinConst = "------";
                DiffConst = "------";
            }

        }

        /// <summary>
        /// 各整準差情報をクリア
        /// </summary>
        private void ClearConstInfo()
        {
            // Nulling every slot discards the old bounds. Slots are recreated with 4π and -4π on
            // next use, so any first constant becomes both min and max.
            for (int i = 0; i < _ConstInfo.Length; i++)
            {
                if (_ConstInfo[i] != null)
                {
                    _ConstInfo[i] = null;
                }
            }
        }

        /// <summary> 各整準差情報をセット </summary>
        /// <param name="no">
        /// 点番
        /// </param>
        /// <param name="constant">
        /// 整準差
        /// </param>
        private void SetConstInfo(int no, double constant)
        {
            // Used for the backsight constant, which is added to every slot. Slots 0 and 1 are
            // both gated by the Multilateral setting; after slot 1 the type advances by one per
            // slot, so slot i ≥ 1 is gated by the type i − 1 steps after Multilateral.
            TsuikaiType datatype = TsuikaiType.Multilateral;
            for (int i = 0; i < _ConstInfo.Length; i++)
            {
                if (_ConstInfo[i] == null)
                {
                    _ConstInfo[i] = new ConstInfo();
                }

                // 使用しているとき
                if (PlaneSurveyInstPointModel.Instance().GetVTsuikai(datatype) > 0)
                {
                    // Because the bounds start at 4π and -4π, the first value stored sets both
                    // bounds and both point numbers. An equal later value keeps the earlier point.
                    if (_ConstInfo[i].MinConst > constant)
                    {
                        _ConstInfo[i].MinConst = constant;
                        _ConstInfo[i].MinNo = no;
                    }
                    if (_ConstInfo[i].MaxConst < constant)
                    {
                        _ConstInfo[i].MaxConst = constant;
                        _ConstInfo[i].MaxNo = no;
                    }
                }
                if (i != 0) datatype += 1;
            }
        }

        /// <summary> 各整準差情報をセット </summary>
        /// <param name="datatype">
        /// 観測種別
        /// </param>
        /// <param name="no">
        /// 点番
        /// </param>
        /// <param name="constant">
        /// 整準差
        /// </param>
        private void SetConstInfo(TsuikaiType datatype, int no, double constant)
        {
            // 使用しているとき
            if (PlaneSurveyInstPointModel.Instance().GetVTsuikai(datatype) > 0)
            {
                // 全データと観測種別の両方を計算する
                if (_ConstInfo[0] == null)
                {
                    // A type whose vertical set count is 0 adds to neither slot. Otherwise slot 0
                    // and the type's own slot are updated with the same strict comparisons as in
                    // the untyped overload.
                    _ConstInfo[0] = new ConstInfo();
                }

                if (_ConstInfo[0].MinConst > constant)
                {
                    _ConstInfo[0].MinConst = constant;
                    _ConstInfo[0].MinNo = no;
                }
                if (_ConstInfo[0].MaxConst < constant)
                {
                    _ConstInfo[0].MaxConst = constant;
                    _ConstInfo[0].MaxNo = no;
                }

                // Same index mapping as ShowConstInfo, so the summary shown for a type reads the
                // slot written here.
                int indx = (int)datatype + 1;
                if (_ConstInfo[indx] == null)
                {
                    _ConstInfo[indx] = new ConstInfo();
                }

                if (_ConstInfo[indx].MinConst > constant)
                {
                    _ConstInfo[indx].MinConst = constant;
                    _ConstInfo[indx].MinNo = no;
                }
                if (_ConstInfo[indx].MaxConst < constant)
                {
                    _ConstInfo[indx].MaxConst = constant;
                    _ConstInfo[indx].MaxNo = no;
                }
            }
        }

        /// <summary>観測データ差の範囲設定を設定します。</summary>
        private void LimitChange()
        {
            // Switches the popup to the settings screen where the limits read by the Check methods
            // are registered.
            PopupMaster.Change(PopupType.PlaneSurveySetting, true);
        }

        /// <summary>選択した点の再観測を開始します。</summary>
        private async void SelectPoint()
        {
            // With no selected row, an input error is shown and the popup stays open.
            if(_selectData == null)
            {
                await App.Error(Resources.InputError, Resources.AlertSelectData, IconType.Error);
                return;
            }
            var instance = PlaneSurveyInstPointModel.Instance();
            var PointList = instance.CurrentPointList;

            // 選択した点を探索
            var model = PointList.Where(x => x.TsuikaiNumber == 0 && x.Order == _selectData.Order && x.TsuikaiType == _selectData.PointType).FirstOrDefault();
            // The set-0 observation with the row's Order and PointType is handed over as
            // SearchPoint. If none matches, nothing happens and the popup stays open.
            if (model != null)
            {
                // 検索済み
                instance.SearchPoint = model;
                // 画面を呼び出した画面に制御を返す
                BaseViewModel.Popup.SetPopupResult(true);
                BaseViewModel.Popup.Hide();
            }
        }

        /// <summary>
        /// 1対回目の再測を開始します。
        /// </summary>
        private async void TsuikaiReMeasure1()
        {
            // After confirmation the model is told to re-measure set 1. IsReMeasure1 keeps button
            // 1 disabled the next time SetReMeasureButton runs, and SearchPoint is cleared so the
            // caller re-measures the set rather than a single point.
            if (await App.Confirm("", string.Format(Resources.AlertTsuikaiReMeasureStart, "1"), IconType.Confirm))
            {
                PlaneSurveyInstPointModel.Instance().ReMeasureTsuikaiNumber = 1;
                PlaneSurveyInstPointModel.Instance().IsReMeasure1 = true;
                PlaneSurveyInstPointModel.Instance().SearchPoint = null;
                BaseViewModel.Popup.SetPopupResult(true);
                BaseViewModel.Popup.Hide();
            }
        }

        /// <summary>
        /// 2対回目の再測を開始します。
        /// </summary>
        private async void TsuikaiReMeasure2()
        {
            if (await App.Confirm("", string.Format(Resources.AlertTsuikaiReMeasureStart, "2"), IconType.Confirm))
            {
                // Same steps as TsuikaiReMeasure1, for set 2 and IsReMeasure2.
                PlaneSurveyInstPointModel.Instance().ReMeasureTsuikaiNumber = 2;
                PlaneSurveyInstPointModel.Instance().IsReMeasure2 = true;
                PlaneSurveyInstPointModel.Instance().SearchPoint = null;
                BaseViewModel.Popup.SetPopupResult(true);
                BaseViewModel.Popup.Hide();
            }
        }

        /// <summary>
        /// 3対回目の再測を開始します。
        /// </summary>
        private async void TsuikaiReMeasure3()
        {
            if (await App.Confirm("", string.Format(Resources.AlertTsuikaiReMeasureStart, "3"), IconType.Confirm))
            {
                // Same steps as TsuikaiReMeasure1, for set 3 and IsReMeasure3.
                PlaneSurveyInstPointModel.Instance().ReMeasureTsuikaiNumber = 3;
                PlaneSurveyInstPointModel.Instance().IsReMeasure3 = true;
                PlaneSurveyInstPointModel.Instance().SearchPoint = null;
                BaseViewModel.Popup.SetPopupResult(true);
                BaseViewModel.Popup.Hide();
            }
        }

        /// <summary>
        /// Gets current check type.
        /// </summary>
        /// <returns>check type</returns>
        private TsuikaiType GetCurrentType()
        {
            // The first true flag in this order decides. When _isAllData is true, as at
            // construction alongside _isMultilateralPoint, the result is None; with every flag
            // false it is also None.
            if (_isAllData) return TsuikaiType.None;
            if (_isMultilateralPoint) return TsuikaiType.Multilateral;
            if (_isBoundaryPoint) return TsuikaiType.Boundary;
            if (_isProtrudingPoint) return TsuikaiType.Protruding;
            if (_isSituationPoint) return TsuikaiType.Situation;

            return TsuikaiType.None;
        }

        /// <summary>
        /// Sets check data.
        /// </summary>
        /// <param name="type">point type</param>
        /// <param name="value">check value</param>
        private void SetData(TsuikaiType type, bool value)
        {
            // Only a selection has an effect. False is dropped, so the setters can never leave the
            // group with nothing chosen.
            if (!value)
            {
                return;
            }

            // 指定した種別以外は選択解除する
            switch (type)
            {
                case TsuikaiType.None:
                    // The fields are written directly rather than through Set, so ModeCheck has to
                    // raise the change for all five flags afterwards.
                    _isAllData = value;
                    _isMultilateralPoint = false;
                    _isBoundaryPoint = false;
                    _isProtrudingPoint = false;
                    _isSituationPoint = false;
                    // ModeCheck receives "SetData" as its name, which matches none of its cases,
                    // so here it only raises notifications.
                    ModeCheck(nameof(SetData));

                    // The row list and the constant summary are both refreshed for the chosen
                    // filter.
                    ShowAccuracyData(TsuikaiType.None);
                    ShowConstInfo(TsuikaiType.None);
                    break;
                case TsuikaiType.Multilateral:
                    _isAllData = false;
                    _isMultilateralPoint = value;
                    _isBoundaryPoint = false;
                    _isProtrudingPoint = false;
                    _isSituationPoint = false;
                    ModeCheck(nameof(SetData));

                    ShowAccuracyData(TsuikaiType.Multilateral);
                    ShowConstInfo(TsuikaiType.Multilateral);
                    break;
                case TsuikaiType.Boundary:
                    _isAllData = false;
                    _isMultilateralPoint = false;
                    _isBoundaryPoint = value;
                    _isProtrudingPoint = false;
                    _isSituationPoint = false;
                    ModeCheck(nameof(SetData));

                    ShowAccuracyData(TsuikaiType.Boundary);
                    ShowConstInfo(TsuikaiType.Boundary);
                    break;
                case TsuikaiType.Protruding:
                    _isAllData = false;
                    _isMultilateralPoint = false;
                    _isBoundaryPoint = false;
                    _isProtrudingPoint = value;
                    _isSituationPoint = false;
                    ModeCheck(nameof(SetData));

                    ShowAccuracyData(TsuikaiType.Protruding);
                    ShowConstInfo(TsuikaiType.Protruding);
                    break;
                case TsuikaiType.Situation:
                    _isAllData = false;
                    _isMultilateralPoint = false;
                    _isBoundaryPoint = false;
                    _isProtrudingPoint = false;
                    _isSituationPoint = value;
                    ModeCheck(nameof(SetData));

                    ShowAccuracyData(TsuikaiType.Situation);
                    ShowConstInfo(TsuikaiType.Situation);
                    break;
                default:
                    break;
            }

            RaisePropertyChanged("Model");
        }

        /// <summary>
        /// Checks mode.
        /// </summary>
        /// <param name="propName">check out mode</param>
        private void ModeCheck([CallerMemberName] string propName = null)
        {
            // When every flag is false, the flag named by propName is turned back on; by default
            // that is the calling member, supplied through CallerMemberName.
            if (!_isAllData && !_isMultilateralPoint &&
                !_isBoundaryPoint && !_isProtrudingPoint && !_isSituationPoint)
            {
                switch (propName)
                {
                    case nameof(IsAllData):
                        _isAllData = true;
                        break;
                    case nameof(IsMultilateralPoint):
                        _isMultilateralPoint = true;
                        break;
                    case nameof(IsBoundaryPoint):
                        _isBoundaryPoint = true;
                        break;
                    case nameof(IsProtrudingPoint):
                        _isProtrudingPoint = true;
                        break;
                    case nameof(IsSituationPoint):
                        _isSituationPoint = true;
                        break;

                    default:
                        break;
                }
            }

            // All five are raised because one selection clears the other four.
            RaisePropertyChanged(nameof(IsAllData));
            RaisePropertyChanged(nameof(IsMultilateralPoint));
            RaisePropertyChanged(nameof(IsBoundaryPoint));
            RaisePropertyChanged(nameof(IsProtrudingPoint));
            RaisePropertyChanged(nameof(IsSituationPoint));
        }

        /// <summary>
        /// Sets re-measure button.
        /// </summary>
        private void SetReMeasureButton( )
        {
            // All three buttons start disabled, so nothing stays enabled from an earlier show.
            IsButtonEnable1 = false;
            IsButtonEnable2 = false;
            IsButtonEnable3 = false;

            var instance = PlaneSurveyInstPointModel.Instance();

            // 最新の視準を探す
            var model = instance.CurrentPointList.Where(x => (x.TsuikaiType == TsuikaiPointType.Collimation)).LastOrDefault();

            // The last Collimation entry in CurrentPointList shows how far the sets have gone. Set
            // 1 is offered once any collimation exists, set 2 from TsuikaiNumber 3 (the 2r face in
            // GetAccuracyData's mapping), and set 3 from 5, each only while its IsReMeasure flag
            // is false. Example: a last number of 3 with IsReMeasure1 true enables only button 2.
            if (model != null)
            {
                if (model.TsuikaiNumber >= 0)
                {
                    IsButtonEnable1 = (instance.IsReMeasure1 == false) ? true : false;
                }
                if (model.TsuikaiNumber >= 3)
                {
                    IsButtonEnable2 = (instance.IsReMeasure2 == false) ? true : false;
                }
                if (model.TsuikaiNumber >= 5)
                {
                    IsButtonEnable3 = (instance.IsReMeasure3 == false) ? true : false;
                }
            }
        }

        /// <summary>
        /// 作業中の対回番号を返します。
        /// </summary>
        /// <returns>
        /// 1,2,3
        /// </returns>
        private int GetCurrentTsuikai()
        {
            var instance = PlaneSurveyInstPointModel.Instance();
            // TsuikaiNumber 2 and 3 belong to set 2, and 4 and 5 to set 3; 0, 1 and any other
            // value give 1.
            switch (instance.TsuikaiNumber)
            {
                case 2:
                case 3:
                    return 2;
                case 4:
                case 5:
                    return 3;
            }

            return 1;
        }
    }
}
