/*
 * Drives the backsight-point screen of the plane survey. It loads the stored backsight record from
 * the shared PlaneSurveyInstPointModel, fills in its angles and two slope distances from
 * instrument measurements or user edits, checks and stores it, then moves to the next page. The
 * function keys have two pages that F1 switches between, tracked in _isP2, and OnShown opens on
 * the pair page (Prev/Next/Auto). OnRecord starts a recording measurement and OnMeasure completes
 * it, over two measurements when both distances are still missing, before DoRecode saves. Jumps to
 * other survey screens set SearchPoint and TsuikaiNumber on the shared model first.
 */
using Melvovex.Calc;
using Melvovex.Database;
using Melvovex.TotalStation.Calc;
using Microsoft.Win32;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.View;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// PlaneSurveyBackSightViewModelクラス
    /// </summary>
    public class PlaneSurveyBackSightViewModel : BaseProgramViewModel
    {
        #region プロパティ

        /// <summary>
        /// Read on every access from PlaneSurveyInstPointModel.Instance(), which
        /// PlaneSurveyInstPointViewModel also uses, so point list, SearchPoint and TsuikaiNumber
        /// are shared with it.
        /// </summary>
        protected PlaneSurveyInstPointModel _parentModel { get { return PlaneSurveyInstPointModel.Instance(); } }

        /// <summary>
        /// 平面測量点情報モデル
        /// </summary>
        public PlaneSurveyPointInfoBackSightModel Model { get { return _model; } }

        /// <summary>
        /// 距離ボタンチェック
        /// </summary>
        public bool IsSDChecked
        {
            get { return _isSDChecked; }
            set
            {
                Set(ref _isSDChecked, value);
                // Distance fields become editable only while the distance option is on.
                IsSDReadOnly = !_isSDChecked;

                // Turning the option off discards both distances as NaN, so DoRecode stores no
                // stale distance and OnShown reads the option back from SD1 being NaN.
                if (!_isSDChecked)
                {
                    _model.SD1 = double.NaN;
                    _model.SD2 = double.NaN;
                }
            }
        }

        /// <summary>
        /// 距離ボタン制御
        /// </summary>
        public bool IsSDReadOnly
        {
            get { return _isSDReadOnly; }
            set { Set(ref _isSDReadOnly, value); }
        }

        /// <summary>
        /// 視準チェック
        /// </summary>
        public bool IsCollimationChecked
        {
            get { return _isCollimationChecked; }
            set { Set(ref _isCollimationChecked, value); }
        }

        /// <summary>
        /// プリズム
        /// </summary>
        public bool IsPrism
        {
            get { return _isPrism; }
            set { Set(ref _isPrism, value); }
        }

        /// <summary>
        /// ノンプリズム
        /// </summary>
        public bool IsNonPrism
        {
            get { return _isNonPrism; }
            set { Set(ref _isNonPrism, value); }
        }

        /// <summary>
        /// 登録コマンド
        /// </summary>
        public SyncCommand DataChangeCommand { get; }

        /// <summary>
        /// コードコマンド
        /// </summary>
        public SyncCommand FCodeCommand { get; }
        #endregion

        #region メンバ変数
        /// <summary>
        /// Record being edited, replaced on each OnShown from GetDataBackSight(0); it is null until
        /// the screen is first shown, which OnSetConstant guards against.
        /// </summary>
        PlaneSurveyPointInfoBackSightModel _model = null;
        /// <summary>
        /// False while the pair page (Prev/Next/Auto) is showing; SetSubMenu inverts it before
        /// drawing, and FlagClear resets it to true.
        /// </summary>
        protected bool _isP2 = true;

        protected bool _isSDChecked;
        /// <summary>
        /// Input kind passed to RecodeData: loaded from the record in OnShown, set to 9 whenever
        /// angles come from the instrument, and set to 1 when Next finds an existing record edited.
        /// </summary>
        protected int _inputType = 1;
        /// <summary>
        /// Which slot the next plain (non-recording) measurement fills; it alternates SD1, SD2, SD1
        /// and so on.
        /// </summary>
        protected bool _isSD1 = true;
        /// <summary>
        /// True while a measurement started by OnRecord runs, so OnMeasure saves the record instead
        /// of only filling distances.
        /// </summary>
        protected bool _isRecode = false;
        /// <summary>
        /// During a recording measurement, true once SD1 is filled and the next result must supply
        /// SD2.
        /// </summary>
        protected bool _isReMeasure = false;
        private bool _isSDReadOnly;
        private bool _isCollimationChecked;
        private bool _isPrism;
        private bool _isNonPrism;

        /// <summary>
        /// Unedited copy of an existing record, loaded next to _model in OnShown; OnButton5
        /// compares against it. Stays null for a new record.
        /// </summary>
        PlaneSurveyPointInfoBackSightModel _compareModel = null;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveyBackSightViewModel()
            : base(ProgramType.PlaneSurvey)
        {
            DataChangeCommand = new SyncCommand(DataChange);
            FCodeCommand = new SyncCommand(FCodeChange);
            SubTitle = Properties.Resources.BacksightPoint;
            // Target events re-sync the prism flags through FacadeTarget; Dispose removes this
            // subscription.
            SubscribeSensorEvent(new[] { Ssi.SensorEventType.Target, Ssi.SensorEventType.Flip });
        }

        /// <summary>
        /// 破棄
        /// </summary>
        public override void Dispose()
        {
            // Drops the sensor subscriptions made in the constructor before base cleanup.
            UnsubscribeSensorEvent();
            base.Dispose();
        }

        /// <summary>
        /// F1キー Pair(P1/P2)切り替え
        /// </summary>
        public override void OnButton0()
        {
            // Toggles between the P1 page (End/Search) and the pair page.
            SetSubMenu();
        }

        /// <summary>
        /// F2キー 終了
        /// </summary>
        public override async void OnButton1()
        {
            // On the P1 page, End leaves without the pair checks: it asks first when IsNullEndData
            // is true, and declining keeps the screen.
            if (_isP2)
            {
                if (_parentModel.IsNullEndData())
                {
                    if (!await App.Confirm(Properties.Resources.Confirm, Properties.Resources.AlertTsuikaiEnd))
                        return;
                }

                FlagClear();
            }
            else
            {
                // 補助点の観測値チェック
                var hojoList = _parentModel.CurrentPointList.Where(x => x.TsuikaiNumber == _parentModel.TsuikaiNumber && x.TsuikaiType == TsuikaiPointType.Collimation).ToList();
                // An accuracy check is offered only if a collimation point of the current number
                // exists that is neither a backsight record nor of Situation data type.
                if (hojoList.Count > 0 && hojoList.Any(x => !(x is PlaneSurveyPointInfoBackSightModel) && !(x.DataType == TsuikaiType.Situation)))
                {
                    SoundManager.Play(SoundType.TsuikaiSeido);

                    // 後視点の精度をチェックしますか
                    var res = await App.YesNoCancelAlert(Properties.Resources.TsuikaiAccuracyCheckConfirm, Properties.Resources.AlertTsuikaiAccuracyCheck);
                    // Null means Cancel and leaves everything as is; Yes runs the check popup, No
                    // skips it.
                    if (res.HasValue)
                    {
                        if (res.Value)
                        {
                            // On a true result the jump depends on SearchPoint: none goes to
                            // remeasurement, a BackSight or BackSightReMeasure point only clears
                            // SearchPoint and stays here, any other opens PlaneSurveyViewModel2. A
                            // false result falls through as if No had been chosen.
                            if (await Popup.ShowAsync<bool>(PopupType.PlaneSurveyAccuracyCheck, null, new[] { PopupType.PlaneSurveySetting, PopupType.PlaneSurveyPrismSetting }))
                            {
                                if (_parentModel.SearchPoint == null)
                                {
                                    await DirectJump(typeof(PlaneSurveyReMeasureViewModel));
                                }
                                else
                                {
                                    if (_parentModel.SearchPoint.TsuikaiType == TsuikaiPointType.BackSight ||
                                        _parentModel.SearchPoint.TsuikaiType == TsuikaiPointType.BackSightReMeasure)
                                    {
                                        _parentModel.SearchPoint = null;
                                    }
                                    else
                                    {
                                        await DirectJump(typeof(PlaneSurveyViewModel2));
                                    }
                                }
                                return;
                            }
                        }

                        // When CheckNextTsuikai is true the pair is not closed; the F2 screen
                        // opens instead.
                        if (_model.CheckNextTsuikai())
                        {
                            await DirectJump(typeof(PlaneSurveyF2ViewModel));
                            return;
                        }
                    }
                    else
                        return;
                }

                // End data is recorded only on the pair page; both pages then run TsuikaiDataClear
                // and return to the station screen.
                _parentModel.RecodeEndData();
            }


            _parentModel.TsuikaiDataClear();
            await DirectJump(typeof(PlaneSurveyInstPointViewModel));
        }

        /// <summary>
        /// F3キー ペア手簿全画面表示
        /// </summary>
        public override void OnButton2()
        {
            if (_isP2)
            {
            }
            else
            {
                // Only the pair page shows the confirm view, for the current station.
                Popup.Show(PopupType.PlaneSurveyConfirmView, PlaneSurveyInstPointModel.Instance().CurrentStation);
            }
        }

        /// <summary>
        /// F4キー 編集
        /// </summary>
        public async override void OnButton3()
        {
            if (_isP2)
            {
                // The chosen point becomes SearchPoint and its number the current TsuikaiNumber
                // before any jump; cancelling the list changes nothing.
                var pt = await Popup.ShowAsync<PlaneSurveyPointInfoBaseModel>(PopupType.PlaneSurveyMeasurePointList);
                if (pt == null)
                    return;

                _parentModel.SearchPoint = pt;
                _parentModel.TsuikaiNumber = pt.TsuikaiNumber;

                // With IsNewPoint, number 0 opens PlaneSurveyViewModel2 and 1 opens
                // PlaneSurveyF2ViewModel, any other stays here. Without it, any number other than
                // 0 opens the F2 screen, and a number-0 BackSight or BackSightReMeasure point
                // clears SearchPoint and stays.
                if (_parentModel.IsNewPoint)
                {
                    switch (pt.TsuikaiNumber)
                    {
                        case 0:
                            await DirectJump(typeof(PlaneSurveyViewModel2));
                            break;
                        case 1:
                            await DirectJump(typeof(PlaneSurveyF2ViewModel));
                            break;
                    }
                }
                else
                {
                    switch (pt.TsuikaiNumber)
                    {
                        case 0:
                            if (pt.TsuikaiType == TsuikaiPointType.BackSight ||
                            pt.TsuikaiType == TsuikaiPointType.BackSightReMeasure)
                            {
                                _parentModel.SearchPoint = null;
                                return;
                            }
                            else
                            {
                                await DirectJump(typeof(PlaneSurveyViewModel2));
                            }
                            break;
                        default:
                            await DirectJump(typeof(PlaneSurveyF2ViewModel));
                            break;
                    }
                }
            }
            else
            {
                // On the pair page this key starts automatic measurement setup.
                await DoAutoTsuikai();
            }
        }

        /// <summary>
        /// 挿入キー 前ページ遷移
        /// </summary>
        public override async void OnButton4()
        {
            if (_isP2)
            {
            }
            else
            {
                // Prev acts only on the pair page.
                await PrevPage();
            }
        }

        /// <summary>
        /// 削除キー 次ページ遷移
        /// </summary>
        public override async void OnButton5()
        {
            if (_isP2)
            {
            }
            else
            {
                // Next saves without measuring; an existing record that differs from the snapshot
                // taken in OnShown is stored with input type 1.
                if (_model.ID != 0)
                {
                    if (!_model.DataCompare(_compareModel))
                    {
                        _inputType = 1;
                    }
                }

                // isNext true makes DoRecode skip RecAndShot and its sound.
                await DoRecode(true);
            }
        }


        #region サブメニューのメソッドのオーバーライド
        /// <summary>
        /// 画面表示時
        /// </summary>
        public override void OnShown()
        {
            // If the camera image is flipped on entry, the servo changes face first.
            if (Ssi.VisionManager.Container != null)
            {
                if (Ssi.VisionManager.Container.IsImageFlipped)
                {
                    Ssi.ServoManager.ChangeFace();
                }
            }

            _compareModel = null;
            // Set to true so that SetSubMenu flips it to false and the screen opens on the pair
            // page.
            _isP2 = true;
            SetSubMenu();

            // Fetched twice for an existing record: _model is edited while _compareModel keeps the
            // loaded values.
            _model = _parentModel.GetDataBackSight(0);
            if (_model.ID != 0)
            {
                _compareModel = _parentModel.GetDataBackSight(0);
                // Whether a BackSight point already exists one number above the current
                // TsuikaiNumber; this runs before TsuikaiNumber is reset to 0 below.
                _model.IsDataExist = _parentModel.CurrentPointList.Any(x => x.TsuikaiNumber == _parentModel.TsuikaiNumber + 1 && x.TsuikaiType == TsuikaiPointType.BackSight);
            }
            else
            {
                _model.IsDataExist = false;
                // A new record takes the first CicFsItems entry as TH when that list is not empty.
                if (RegData.CicFsItems != null && RegData.CicFsItems.Count > 0)
                {
                    _model.TH = RegData.CicFsItems[0];

                }
            }

            // Angles are converted to DMS, the form OnMeasure and OnRecord also write; NaN stays
            // as the not-measured marker.
            _model.HA = !double.IsNaN(_model.HA) ? AngUtil.RadToDms(_model.HA) : _model.HA;
            _model.VA = !double.IsNaN(_model.VA) ? AngUtil.RadToDms(_model.VA) : _model.VA;

            // A stored SD1 turns the distance option on; a missing one turns it off, which through
            // the setter also sets SD2 to NaN.
            IsSDChecked = double.IsNaN(_model.SD1) ? false : true;	// 距離

            _inputType = _model.InputType;

            SetPrism();

            // With prism checking on, the prism constant is restored from the backsight value
            // saved by OnSetConstant, keeping the current non-prism constant.
            if (ProjectManager.GetContainer<RegTsuikai>().IsPrismCheck)
            {
                var ins = InstrumentDataModel.Instance();
                ins.SetPrismConstant(ProjectManager.GetContainer<RegTsuikai>().BackSightPrism, ins.NonPrismConst);
            }


            // Reset after loading so this screen always works at number 0 without a search point.
            _parentModel.SearchPoint = null;
            _parentModel.TsuikaiNumber = 0;
            RaisePropertyChanged(nameof(Model));
            base.OnShown();
        }

        /// <summary>
        /// 定数設定画面表示時
        /// </summary>
        public override void OnSetConstant()
        {
            // Null until the first OnShown.
            if (_model == null)
                return;

            // Saves the current prism constant as the backsight prism only in prism mode with
            // prism checking on; OnShown restores it.
            if (Ssi.TargetsManager.IsPrism)
            {
                var reg = ProjectManager.GetContainer<RegTsuikai>();
                if (reg.IsPrismCheck)
                {
                    var pc = InstrumentDataModel.Instance().PrismConst;

                    reg.BackSightPrism = pc;
                    ProjectManager.SetContainer<RegTsuikai>(reg, false);
                }
            }
            base.OnSetConstant();
        }

        /// <summary>
        /// 測定後
        /// </summary>
        public override async void OnMeasure()
        {
            base.OnMeasure();
            // Recording branch. Example with distances on and none stored: OnRecord starts with
            // _isReMeasure false; the first result fills SD1 and returns with measuring still
            // running; the second stops, fills SD2, takes HA/VA and saves. With SD1 already
            // stored, OnRecord sets _isReMeasure true, so the first result fills SD2 and saves.
            if (_isRecode)
            {
                _inputType = 9;
                if (IsSDChecked)
                {
                    if (_isReMeasure)
                    {
                        await StopMeasure();
                        _model.SD2 = MeasureData.SD;
                        _isReMeasure = false;
                    }
                    else
                    {
                        if (double.IsNaN(_model.SD1) || double.IsNaN(_model.SD2))
                        {
                            _model.SD1 = MeasureData.SD;
                            _isReMeasure = true;
                            return;
                        }
                    }
                }

                _model.HA = AngUtil.RadToDms(MeasureData.HA);
                _model.VA = AngUtil.RadToDms(MeasureData.VA);

                await StopMeasure();

                // A failed save ends recording mode; a successful one already cleared it through
                // FlagClear.
                if (!await DoRecode())
                {
                    _isRecode = false;
                }
            }
            else
            {
                // A plain measurement only fills distances, alternating: first into SD1, next into
                // SD2, then SD1 again; angles are untouched.
                if (IsSDChecked)
                {
                    _model.SD1 = _isSD1 ? MeasureData.SD : _model.SD1;
                    _model.SD2 = !_isSD1 ? MeasureData.SD : _model.SD2;
                    _isSD1 = !_isSD1;
                }
            }
        }

        /// <summary>
        /// 測定開始時
        /// </summary>
        public async override void OnRecord()
        {
            // A measurement is started only when a required distance is missing; otherwise the
            // record is saved from the angles at hand.
            if (IsSDChecked && (double.IsNaN(_model.SD1) || double.IsNaN(_model.SD2)))
            {
                _isRecode = true;
                // If SD1 is already there, the first result goes straight to SD2.
                _isReMeasure = !double.IsNaN(_model.SD1);
                await StartMeasure();
            }
            else
            {
                _inputType = 9;
                // Angles already present, measured or typed, are kept; only NaN ones are taken
                // from the latest MeasureData.
                if (double.IsNaN(_model.HA))
                    _model.HA = AngUtil.RadToDms(MeasureData.HA);

                if (double.IsNaN(_model.VA))
                    _model.VA = AngUtil.RadToDms(MeasureData.VA);

                await StopMeasure();

                await DoRecode(false);
            }
        }
        #endregion

        /// <summary>
        /// Checks and stores _model, then advances. Checks run in order (observed point, HA, VA, F1
        /// data for new records, both distances when the option is on) and the first failure or a
        /// declined confirm returns false without leaving the page. isNext true skips the photo
        /// capture.
        /// </summary>
        async Task<bool> DoRecode(bool isNext = false)
        {
            if (_model.SelectCoord == null)
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertSelectObservePoint);
                return false;
            }

            if (double.IsNaN(_model.HA))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertMeasHorizontalAngle);
                return false;
            }

            if (double.IsNaN(_model.VA))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertMeasVerticalAngle);
                return false;
            }

            if (_model.ID == 0)
            {
                if (!_model.CheckF1Data())
                {
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertMeasureF1);
                    return false;
                }
            }

            double coordHD = 0;
            double measureHD = 0;
            double diffHD = 0;
            if (_isSDChecked)
            {
                if (double.IsNaN(_model.SD1) || double.IsNaN(_model.SD2))
                {
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertMeasDistance);
                    return false;
                }

                // When CheckBSPoint returns true, the user sees coordinate, measured and
                // difference horizontal distances and may cancel the save.
                if (_model.CheckBSPoint(ref coordHD, ref measureHD, ref diffHD))
                {
                    if (!await App.Confirm(Properties.Resources.BackSightCheck
                                            , string.Format(Properties.Resources.AlertBackSightCheck, coordHD, measureHD, diffHD)))
                    {
                        return false;
                    }
                }

                // The collimation check flag is passed on only when distances are used.
                _parentModel.IsCollimationCheck = _isCollimationChecked;
            }
            else
            {
                _parentModel.IsCollimationCheck = false;
            }

            // Waits 300 ms on a worker thread without blocking the UI before writing.
            await Task.Run(() => Thread.Sleep(300));

            // The type comes from the shared model; the record is written with number 0.
            var tp = _parentModel.GetTsuikaiType1rBacksight();
            if (!_model.RecodeData(0, _inputType, tp, _model.TsuikaiType))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertFailedToRegistDatabase);
                return false;
            }

            // Only an instrument-measured save from the record key triggers RecAndShot for the
            // observed coordinate, looked up by its No, plus the record sound.
            if (_inputType == 9 && !isNext)
            {
                var pt = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", _model.SelectCoord.No, Comparison.Equal));
                await RecAndShot("平面観測", pt);
                SoundManager.Play(SoundType.RecData);
            }

            // Flags are reset before moving on so the next entry starts with no pending
            // measurement.
            FlagClear();
            await NextPage();
            return true;
        }

        /// <summary>
        /// フラグクリア
        /// </summary>
        private void FlagClear()
        {
            _isP2 = true;
            _isSD1 = true;
            _isRecode = false;
            _isReMeasure = false;
        }

        /// <summary>
        /// サブメニュー設定
        /// </summary>
        private void SetSubMenu()
        {
            // Toggle first, then draw: true shows End/Search with only Search enabled among F3 to
            // F6, false shows the pair actions.
            _isP2 = !_isP2;

            if (_isP2)
            {
                SetButtonText(0, "P1→");
                SetButtonText(1, Properties.Resources.End);
                SetButtonText(2, "");
                SetButtonText(3, Properties.Resources.Search);
                SetButtonText(4, Properties.Resources.Insert);
                SetButtonText(5, Properties.Resources.Delete);

                SetButtonEnabled(2, false);
                SetButtonEnabled(3, true);
                SetButtonEnabled(4, false);
                SetButtonEnabled(5, false);
            }
            else
            {
                SetButtonText(0, "P2→");
                SetButtonText(1, Properties.Resources.EndPairwise);
                SetButtonText(2, Properties.Resources.ConfirmView);
                SetButtonText(3, Properties.Resources.Auto);
                SetButtonText(4, Properties.Resources.Prev);
                SetButtonText(5, Properties.Resources.Next);

                SetButtonEnabled(2, true);
                // Auto is enabled only while fewer than two number-0 BackSight or Collimation
                // points exist: one backsight gives 1 and enables it, a backsight plus one
                // collimation gives 2 and disables it.
                if(_parentModel.CurrentPointList.Count(x=>x.TsuikaiNumber == 0 &&
                    (x.TsuikaiType == TsuikaiPointType.BackSight || x.TsuikaiType == TsuikaiPointType.Collimation)) < 2)
                    SetButtonEnabled(3, true);
                else
                    SetButtonEnabled(3, false);
                SetButtonEnabled(4, true);
                SetButtonEnabled(5, true);
            }
        }

        protected virtual async void DataChange()
        {
            // Prefers a BackSightReMeasure point one number up with the same Order as this record,
            // else any BackSight point one number up; the first match becomes SearchPoint and
            // TsuikaiNumber and the F2 screen opens. With no match nothing happens.
            var lst = _parentModel.CurrentPointList.Where(x => x.TsuikaiNumber == _parentModel.TsuikaiNumber + 1 &&
            x.TsuikaiType == TsuikaiPointType.BackSightReMeasure && x.Order == _model.Order).ToList();
            if (lst.Count == 0)
            {
                lst = _parentModel.CurrentPointList.Where(x => x.TsuikaiNumber == _parentModel.TsuikaiNumber + 1 &&
                x.TsuikaiType == TsuikaiPointType.BackSight).ToList();
            }

            if (lst.Count > 0)
            {
                var data = lst[0];
                _parentModel.SearchPoint = data;
                _parentModel.TsuikaiNumber = data.TsuikaiNumber;
                await DirectJump(typeof(PlaneSurveyF2ViewModel));
            }
        }

        protected virtual async void FCodeChange()
        {
            // The list opens on the current code and its returned value replaces FCode.
            var code = await Popup.ShowAsync<double>(PopupType.PlaneSurveyFCodeList, _model.FCode);
            _model.FCode = code;
        }

        protected override void FacadeTarget(ITarget e)
        {
            // A target change re-syncs the prism flags.
            SetPrism();
        }

        protected override void FacadeFlip(bool e)
        {
        }

        protected void SetPrism()
        {
            // Exactly one flag ends up true: non-prism when the target is direct reflex, prism
            // otherwise.
            IsNonPrism = Ssi.TargetsManager.IsDirectReflex ? true : false;
            IsPrism = !IsNonPrism;
        }

        protected virtual async void OnF1Filp(object obj)
        {
            // Steps from number 1 back to number 0 when the image is not flipped, only in
            // PlaneSurvey with no auto measure and none of the three remeasure flags; SearchPoint
            // becomes the highest-Order point of number 0.
            if (ProgramMaster.CurrentProgram == ProgramType.PlaneSurvey)
            {
                if (_parentModel.AutoMeasureMode != AutoMeasureMode.None)
                    return;

                if (!_parentModel.IsReMeasure1 && !_parentModel.IsReMeasure2 && !_parentModel.IsReMeasure3)
                {
                    // 現在表示中の点が設置補助点(後視点)であること
                    if (_parentModel.TsuikaiNumber == 1)
                    {
                        if (Ssi.VisionManager.Container != null)
                        {
                            if (!Ssi.VisionManager.Container.IsImageFlipped)
                            {
                                _parentModel.IsNewPoint = true;

                                var list = _parentModel.GetTsuikaiNumberList(0);
                                _parentModel.SearchPoint = list.OrderBy(x => x.Order).LastOrDefault();

                                _parentModel.TsuikaiNumber--;
                                await PrevPage();
                            }
                        }
                    }
                }
            }
        }

        protected virtual async void OnF2Filp(object obj)
        {
            // Mirror of OnF1Filp: from number 0 with a flipped image it steps to number 1, with
            // SearchPoint the lowest-Order point of number 1.
            if (ProgramMaster.CurrentProgram == ProgramType.PlaneSurvey)
            {
                if (_parentModel.AutoMeasureMode != AutoMeasureMode.None)
                    return;

                if (!_parentModel.IsReMeasure1 && !_parentModel.IsReMeasure2 && !_parentModel.IsReMeasure3)
                {
                    // 現在表示中の点が設置補助点(後視点)であること
                    if (_parentModel.TsuikaiNumber == 0)
                    {
                        if (Ssi.VisionManager.Container != null)
                        {
                            if (Ssi.VisionManager.Container.IsImageFlipped)
                            {
                                _parentModel.IsNewPoint = true;

                                var list = _parentModel.GetTsuikaiNumberList(1);
                                _parentModel.SearchPoint = list.OrderBy(x => x.Order).FirstOrDefault();

                                _parentModel.TsuikaiNumber++;
                                await NextPage();
                            }
                        }
                    }
                }
            }
        }

        protected async Task DoAutoTsuikai()
        {
            // False from SetAutoTsuikaiList shows an error; otherwise the user confirms before the
            // auto measurement screen opens.
            if (_parentModel.SetAutoTsuikaiList())
            {
                if (await Popup.ShowAsync<bool>(PopupType.PlaneSurveyAuto))
                {
                    await DirectJump(typeof(PlaneSurveyAutoMeasureViewModel));
                }
            }
            else
            {
                await App.Error(Properties.Resources.Confirm, Properties.Resources.AlertNoPointTsuikaiAuto);
            }
        }
    }
}
