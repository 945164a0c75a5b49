/*
 * Drives a two-page button screen for entering, editing and recording collimation observations,
 * one PlaneSurveyPointInfoCollimationModel at a time, on top of PlaneSurveyBackSightViewModel. The
 * inherited _isP2 flag decides what each OnButton handler does, and SetSubMenu or SetInsertButton
 * flip it while relabelling the buttons. Entries are split into _measuredList, the ones before the
 * edited entry, and _pointList, the edited entry first and then the ones after it. Prev, Next,
 * insert and delete move entries between the two lists and load _pointList[0]. OnRecord and
 * OnMeasure gather angles and distances from MeasureData, and DoRecode validates, stores and
 * advances, leaving through NextPage or DirectJump when a set ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Melvovex.Database;
using ProjectSally.Converter;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    public class PlaneSurveyViewModel2 : PlaneSurveyBackSightViewModel
    {
        /// <summary>
        /// Static, so it is shared by every instance. It holds the DataType of the last recorded
        /// entry, and OnShown applies it to a fresh or new entry. None means nothing has been
        /// recorded yet.
        /// </summary>
        private static TsuikaiType _previousTsuikaiType = TsuikaiType.None;

        /// <summary>
        /// Binding source for the combo box built in the constructor. OnShown can replace _model
        /// with a new instance, so code raises PropertyChanged for "Model" after swapping or
        /// refilling it, which makes the "Model.*" bindings read again.
        /// </summary>
        public PlaneSurveyPointInfoCollimationModel Model { get => _model; }

        public bool IsSDChecked
        {
            get { return _model.IsSDChecked; }
        }

        /// <summary>
        /// Backs the IsEnabled binding of the combo box. SetTitle writes the field directly and
        /// raises the notification itself.
        /// </summary>
        private bool _dataTypeEnabled;
        public bool DataTypeEnabled
        {
            get { return _dataTypeEnabled; }
            set { Set(ref _dataTypeEnabled, value); }
        }

        /// <summary>
        /// The entry being edited. OnShown replaces it through GetDataCollimation when there is
        /// nothing to edit; otherwise DataSet refills it in place.
        /// </summary>
        private PlaneSurveyPointInfoCollimationModel    _model = null;
        /// <summary>
        /// _pointList holds the edited entry at index 0, followed by the entries after it.
        /// _measuredList holds the entries before it, with the nearest one last. UpdateList,
        /// RemoveList and RemovePointList move entries across this boundary.
        /// </summary>
        private List<PlaneSurveyPointInfoBaseModel>     _pointList = new List<PlaneSurveyPointInfoBaseModel>();
        private List<PlaneSurveyPointInfoBaseModel>     _measuredList = new List<PlaneSurveyPointInfoBaseModel>();
        /// <summary>
        /// True while a blank entry is being inserted ahead of _pointList[0]. It changes what
        /// OnButton0 and OnButton5 do, and it makes DoRecode call InsertCollimationData before
        /// storing.
        /// </summary>
        private bool                                    _isInset = false;

        /// <summary>
        /// Builds the combo box shown as SubContent, with this view model as the binding Source.
        /// Its items come from Model.TsuikaiTypes and its enabled state from DataTypeEnabled.
        /// SelectedIndex binds two-way by default and is mapped to Model.DataType through
        /// EnumToIntConverter with TsuikaiType as the parameter. Target and Flip sensor events are
        /// subscribed here and released in Dispose.
        /// </summary>
        public PlaneSurveyViewModel2()
        {
            // 2 ﾍﾟｰｼﾞ目のOverride
            var contentControl = new ComboBox();
            contentControl.Style            = Application.Current.Resources[typeof(ComboBox)] as Style;
            contentControl.Margin           = new System.Windows.Thickness(1, 0, 1, 0);
            contentControl.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Model.TsuikaiTypes") { Source = this });
            contentControl.SetBinding(ComboBox.IsEnabledProperty, new Binding("DataTypeEnabled") { Source = this });
            contentControl.SetBinding(Selector.SelectedIndexProperty, new Binding("Model.DataType") { Source = this, Converter = new EnumToIntConverter(), ConverterParameter = typeof(TsuikaiType) });
            SubContent = contentControl;

            _model = new PlaneSurveyPointInfoCollimationModel();
            SubscribeSensorEvent(new[] { SensorEventType.Target, SensorEventType.Flip });
        }

        /// <summary>
        /// Releases the sensor subscription made in the constructor before the base class disposes.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeSensorEvent();
            base.Dispose();
        }

        #region ユーザボタン設定
        /// <summary>
        /// Page toggle. While inserting, SetInsertButton keeps the restricted insert labels.
        /// Otherwise SetSubMenu flips the page and SetButton re-applies the insert/delete enabling
        /// for the new page.
        /// </summary>
        public override void OnButton0() // P1→
        {
            if (_isInset)
            {
                SetInsertButton();
            }
            else
            {
                SetSubMenu();
                SetButton();
            }
        }

        /// <summary>
        /// On page 2 (End) it only clears flags, asking first when IsNullEndData is true. On page 1
        /// it offers an accuracy check when the current TsuikaiNumber has a collimation entry that
        /// is neither a back-sight model nor of Situation type. Every path that falls through
        /// clears the data and returns to PlaneSurveyInstPointViewModel; only the page-1 path calls
        /// RecodeEndData first.
        /// </summary>
        public override async void OnButton1() // F1
        {
            // F1/F2画面終了
            if (_isP2)
            {
                // 終了処理
                if (_parentModel.IsNullEndData())
                {
                    if (!await ProjectSally.App.Confirm(Resources.Confirm, Resources.AlertTsuikaiEnd, IconType .Confirm)) return;
                }

                FlagClear();
            }
            else
            {
                // F2からの終了処理
                var pointList = _parentModel.CurrentPointList
                    .Where(x => x.TsuikaiNumber == _parentModel.TsuikaiNumber && x.TsuikaiType == TsuikaiPointType.Collimation).ToList();
                if ((pointList.Count > 0) && pointList.Any(x => !(x is PlaneSurveyPointInfoBackSightModel) && x.DataType != TsuikaiType.Situation))
                {
                    // 追加精度確認確認
                    SoundManager.Play(SoundType.TsuikaiSeido);
                    var ret = await ProjectSally.App.YesNoCancelAlert(Resources.TsuikaiAccuracyCheckConfirm, Resources.AlertTsuikaiAccuracyCheck, IconType.Confirm);
                    // A null result ends the handler with nothing changed. A false result skips
                    // the accuracy popup but still reaches CheckNextTsuikai, which can move on to
                    // the next page instead of ending.
                    if (ret.HasValue)
                    {
                        if (ret.Value)
                        {
                            // 追加精度確認へ
                            if (await BaseViewModel.Popup.ShowAsync<bool>(PopupType.PlaneSurveyAccuracyCheck, null, new[] { PopupType.PlaneSurveySetting, PopupType.PlaneSurveyPrismSetting }))
                            {
                                // After a confirmed accuracy check, no SearchPoint leads to the
                                // re-measure screen and a back-sight SearchPoint leads to the
                                // back-sight screen. Any other SearchPoint is reloaded here
                                // through OnShown.
                                if (_parentModel.SearchPoint == null)
                                {
                                    await DirectJump(typeof(PlaneSurveyReMeasureViewModel));
                                }
                                else
                                {
                                    if (_parentModel.SearchPoint.TsuikaiType == TsuikaiPointType.BackSight
                                        || _parentModel.SearchPoint.TsuikaiType == TsuikaiPointType.BackSightReMeasure)
                                    {
                                        await DirectJump(typeof(PlaneSurveyBackSightViewModel));
                                    }
                                    else
                                    {
                                        OnShown();
                                    }
                                }
                                return;
                            }
                        }
                        if (_model.CheckNextTsuikai())
                        {
                            // 次の追加へ処理
                            await NextPage();
                            return;
                        }
                    }
                    else return;
                }
                _parentModel.RecodeEndData();
            }
            _parentModel.TsuikaiDataClear();
            await DirectJump(typeof(PlaneSurveyInstPointViewModel));
        }

        /// <summary>
        /// On page 2 it restarts from TsuikaiNumber 1 and moves on with NextPage. On page 1 it
        /// shows the confirmation popup for the current station of the PlaneSurveyInstPointModel
        /// singleton.
        /// </summary>
        public override async void OnButton2() // 反転
        {
            // 2ﾍﾟｰｼﾞ目の先頭番号
            if (_isP2)
            {
                _parentModel.TsuikaiNumber = 1;
                await NextPage();
            }
            else
            {
                // 点確認
                BaseViewModel.Popup.Show(PopupType.PlaneSurveyConfirmView, PlaneSurveyInstPointModel.Instance().CurrentStation);
            }
        }

        /// <summary>
        /// On page 2 (search), the point picked from the list becomes SearchPoint and sets
        /// TsuikaiNumber. Entries whose TsuikaiNumber is not 0 are always handled by
        /// PlaneSurveyF2ViewModel, while 0 stays on this screen. Page 1 runs DoAutoTsuikai instead.
        /// </summary>
        public override async void OnButton3() // 座標/自動
        {
            // F2 画面へ
            if (_isP2)
            {
                var point = await BaseViewModel.Popup.ShowAsync<PlaneSurveyPointInfoBaseModel>(PopupType.PlaneSurveyMeasurePointList);
                if (point == null) return;

                _parentModel.SearchPoint = point;
                _parentModel.TsuikaiNumber = point.TsuikaiNumber;

                // 新たに測定
                if (_parentModel.IsNewPoint)
                {
                    // For a new point with TsuikaiNumber 0, NewPointSetup runs only when the
                    // model's ID is not 0. With ID 0 nothing is reset, and the picked point stays
                    // in SearchPoint.
                    switch (point.TsuikaiNumber)
                    {
                       case 0:
                            if (_model.ID != 0)
                            {
                                NewPointSetup();
                            }
                            break;


                        // 追加 1 測定
                        case 1:
                        default:
                            await DirectJump(typeof(PlaneSurveyF2ViewModel));
                            break;
                    }
                    return;
                }

                // F2 画面へ
                switch (point.TsuikaiNumber)
                {
                    // 器械高
                    case 0:
                        // Back-sight entries reopen on the back-sight screen. Other TsuikaiNumber
                        // 0 entries reload this page, where OnShown uses SearchPoint to split the
                        // lists through SetupList.
                        if (point.TsuikaiType == TsuikaiPointType.BackSight
                            || point.TsuikaiType == TsuikaiPointType.BackSightReMeasure)
                        {
                            // 後視点再確認
                            await DirectJump(typeof(PlaneSurveyBackSightViewModel));
                        }
                        else
                        {
                            OnShown();
                        }
                        break;

                    // 追加 1 測定
                    default:
                        await DirectJump(typeof(PlaneSurveyF2ViewModel));
                        break;
                }
            }
            else
            {
                // 自動追加測定
                await DoAutoTsuikai();
            }
        }

        /// <summary>
        /// On page 2 (Insert), after confirmation, the model is cleared for a new entry placed
        /// before the current one. On page 1 (Prev), the previous measured entry is pulled back in
        /// front and loaded; with none left, the handler goes to the previous page and empties
        /// PointList1r.
        /// </summary>
        public override async void OnButton4() // 挿入/前
        {
            // 挿入
            if (_isP2)
            {
                if (await ProjectSally.App.Confirm("", Resources.AlertPlaneMeasureInsertData, IconType.Confirm))
                {
                    // _isP2 is set true because SetInsertButton flips it first; this lands on the
                    // insert labels for page 1.
                    _isInset = true;
                    _isP2 = true;
                    SetInsertButton();

                    // データをクリアする
                    var order = _model.Order;
                    _model.DataInit();
                    _model.SelectCoord = null;
                    _model.Order = order;
                    RaisePropertyChanged("Model");
                }
            }
            // ﾌﾟﾚﾋﾞｭｰ
            else
            {
                if (UpdateList())
                {
                    _model.DataSet((PlaneSurveyPointInfoCollimationModel)_pointList[0]);
                    // IsSDChecked follows the loaded data: an entry whose SD1 is NaN is shown with
                    // distance measurement off.
                    _model.IsSDChecked = double.IsNaN(_model.SD1) ? false : true;
                    _inputType = _model.InputType;
                    RaisePropertyChanged("Model");
                    SetButton();
                }
                else
                {
                    await PrevPage();
                    _parentModel.PointList1r.Clear();
                }
            }
        }

        /// <summary>
        /// On page 2 it either cancels an insert or, after confirmation, deletes the current entry.
        /// On page 1 (Next) it records through DoRecode(true), which skips the RecAndShot and sound
        /// step.
        /// </summary>
        public override async void OnButton5() // 削除/次
        {
            // 削除
            if (_isP2)
            {
                // 挿入取消
                if (_isInset)
                {
                    _isInset = false;
                    // _isP2 is set true so that SetSubMenu flips it to page 1.
                    _isP2 = true;
                    SetSubMenu();
                    SetButton();

                    // データセット
                    if (_pointList.Count != 0)
                    {
                        _model.DataSet((PlaneSurveyPointInfoCollimationModel)_pointList[0]);
                        _model.IsSDChecked = double.IsNaN(_model.SD1) ? false : true;
                        _inputType = _model.InputType;
                        RaisePropertyChanged("Model");
                    }
                    else
                    {
                        _model.DataInit();
                        _model.Order = 1;
                    }
                }
                // 削除
                else
                {
                    if (await ProjectSally.App.Confirm("", Resources.AlertPlaneMeasureDeleteData, IconType.Confirm))
                    {
                        // The deleted entry is still in _pointList, so it is shifted too before
                        // RemovePointList drops it. For example, orders 4,5,6 with 4 deleted
                        // become 3,4,5, and 4,5 remain. RemovePointList then brings the previous
                        // measured entry to the front and loads it; otherwise a blank entry with
                        // Order 1 follows.
                        _model.DeleteCollimationData();
                        OrderDownList();
                        if (RemovePointList())
                        {
                            _model.DataSet((PlaneSurveyPointInfoCollimationModel)_pointList[0]);
                            _model.IsSDChecked = double.IsNaN(_model.SD1) ? false : true;
                            _inputType = _model.InputType;
                            RaisePropertyChanged("Model");
                        }
                        else
                        {
                            _model.DataInit();
                            _model.Order = 1;
                        }
                        SetButton();
                    }
                }
            }
            // 記録/次
            else
            {
                // A loaded entry whose values differ from _pointList[0] is recorded with
                // _inputType 1. An unchanged entry keeps the InputType it was loaded with.
                if (_pointList.Count != 0)
                {
                    if (!_model.DataCompare(_pointList[0]))
                    {
                        _inputType = 1;
                    }
                }
                await DoRecode(true);
            }
        }
        #endregion

        #region ViewModel初期化

        /// <summary>
        /// Resets to page 1 (_isP2 is set true, then SetSubMenu flips it) with empty lists, then
        /// picks the entry. A new point goes through NewPointSetup, and a SearchPoint is edited in
        /// its place within PointList1r. Otherwise the first entry of PointList1r is loaded, or a
        /// fresh model from GetDataCollimation when that list is empty. Prism, title and button
        /// states follow, and a fresh entry takes the DataType recorded last.
        /// </summary>
        public override void OnShown()
        {
            _isP2 = true;
            SetSubMenu();
            _pointList.Clear();
            _measuredList.Clear();

            // 新たに測定
            if (_parentModel.IsNewPoint)
            {
                NewPointSetup();
            }
            // 編集
            else
            {
                if (_parentModel.SearchPoint != null)
                {
                    SetupList();
                    // SetupList puts SearchPoint at _pointList[0] when its ID is found in
                    // PointList1r.
                    _model.DataSet((PlaneSurveyPointInfoCollimationModel)_pointList[0]);
                    _model.IsSDChecked = double.IsNaN(_model.SD1) ? false : true;
                    _inputType = _model.InputType;
                }
                else
                {
                    // 追加点2
                    _parentModel.SetPointList1r();
                    // The list returned by PointList1r becomes _pointList directly, without a
                    // copy, so later removals act on that same list.
                    _pointList = _parentModel.PointList1r;
                    if (_pointList.Count == 0)
                    {
                        // 編集でない場合はデータを新規で作る
                        _model = _parentModel.GetDataCollimation();
                        _model.IsSDChecked = true;
                        _inputType = 1;
                    }
                    else
                    {
                        _model.DataSet((PlaneSurveyPointInfoCollimationModel)_pointList[0]);
                        _model.IsSDChecked = double.IsNaN(_model.SD1) ? false : true;
                        _inputType = _model.InputType;
                    }
                }
            }

            SetPrism();
            SetTitle();
            SetButton();
            if ((_parentModel.IsNewPoint || _pointList.Count == 0) && _previousTsuikaiType != TsuikaiType.None)
            {
                _model.SetDataType(_previousTsuikaiType);
            }
            RaisePropertyChanged("Model");
        }
        #endregion

        #region 観測・記録ボタン

        /// <summary>
        /// Handles a distance reading in two modes. When OnRecord started the measurement
        /// (_isRecode), readings fill SD1 and, if SD2 is editable, SD2 on the next call; then the
        /// angles are taken and DoRecode records. Otherwise readings only update distances: SD1
        /// alone when SD2 is read-only, else SD1, SD2, SD1 and so on, alternating on successive
        /// calls.
        /// </summary>
        public override async void OnMeasure()
        {
            // 記録で自動測定
            if (_isRecode)
            {
                _inputType = 9;
                // 斜距離2
                if (_model.IsSDChecked)
                {
                    // Trace with SD2 editable and both distances NaN: OnRecord sets _isReMeasure
                    // false. The first call stores SD1, sets _isReMeasure and returns with the
                    // measurement still running. The second call stops it, stores SD2 and falls
                    // through to record. If SD1 was already set, OnRecord sets _isReMeasure, so
                    // the first call goes straight to SD2.
                    if (_isReMeasure)
                    {
                        await StopMeasure();
                        _model.SD2 = MeasureData.SD;

                        _isReMeasure = false;
                    }
                    else
                    {
                        // With SD2 read-only, the first reading fills SD1 and recording continues
                        // in the same call.
                        if (double.IsNaN(_model.SD1) || double.IsNaN(_model.SD2))
                        {
                            _model.SD1 = MeasureData.SD;
                            if (!_model.IsSD2ReadOnly)
                            {
                                _isReMeasure = true;
                                return;
                            }
                        }
                    }
                }

                // MeasureData angles are in radians; the model stores them converted by RadToDms.
                _model.HA = Melvovex.Calc.AngUtil.RadToDms(MeasureData.HA);
                _model.VA = Melvovex.Calc.AngUtil.RadToDms(MeasureData.VA);

                await StopMeasure();
                await DoRecode();

                // Resetting _isSD1 makes the next manual reading go to SD1 again.
                _isRecode = false;
                _isSD1 = true;
            }
            else
            {
                // 斜距離
                if (_model.IsSDChecked)
                {
                    // 斜距離2測定 無しの場合
                    if (_model.IsSD2ReadOnly)
                    {
                        _model.SD1 = MeasureData.SD;
                    }
                    else
                    {
                        // _isSD1 picks which distance takes the reading and is then toggled; the
                        // other distance keeps its value.
                        _model.SD1 = _isSD1 ? MeasureData.SD : _model.SD1;
                        _model.SD2 = !_isSD1 ? MeasureData.SD : _model.SD2;

                        _isSD1 = !_isSD1;
                    }
                }
            }
        }

        /// <summary>
        /// Records at once when the distances are complete or not wanted. Otherwise it starts a
        /// measurement with _isRecode set, so OnMeasure finishes the recording. Because &amp;&amp;
        /// binds tighter than ||, the condition reads: SD checked, and either SD1 is NaN or SD2 is
        /// editable and NaN.
        /// </summary>
        public override async void OnRecord()
        {
            // 斜距離測定
            if (_model.IsSDChecked && (double.IsNaN(_model.SD1) || !_model.IsSD2ReadOnly && double.IsNaN(_model.SD2)))
            {
                _isRecode = true;
                _isReMeasure = !double.IsNaN(_model.SD1);
                await StartMeasure();
            }
            // 記録
            else
            {
                _inputType = 9;
                // 水平角
                if (double.IsNaN(_model.HA))
                {
                    _model.HA = Melvovex.Calc.AngUtil.RadToDms(MeasureData.HA);
                }
                // 鉛直角
                if (double.IsNaN(_model.VA))
                {
                    _model.VA = Melvovex.Calc.AngUtil.RadToDms(MeasureData.VA);
                }

                await StopMeasure();
                await DoRecode();
            }
        }
        #endregion

        /// <summary>
        /// Face changes are passed to OnF2Filp only while the model's ID is 0; otherwise they are
        /// ignored.
        /// </summary>
        protected override void FacadeFlip(bool e)
        {
            if (_model != null)
            {
                if (_model.ID == 0) OnF2Filp(e);
            }
        }

        #region その他ボタン

        /// <summary>
        /// Opens PlaneSurveyF2ViewModel on the entry with the same Order under the next
        /// TsuikaiNumber. A CollimationReMeasure entry is preferred, with a Collimation entry as
        /// fallback; when neither exists, nothing happens.
        /// </summary>
        protected override async void DataChange()
        {
            // 密結合に修正として点編集を起動できるように対応
            var pointList = _parentModel.CurrentPointList
                    .Where(x => x.TsuikaiNumber == _parentModel.TsuikaiNumber + 1 && x.TsuikaiType == TsuikaiPointType.CollimationReMeasure && x.Order == _model.Order).ToList();
            if (pointList.Count == 0)
            {
                // 誤差分析が存在しなかった場合
                pointList = _parentModel.CurrentPointList
                    .Where(x => x.TsuikaiNumber == _parentModel.TsuikaiNumber + 1 && x.TsuikaiType == TsuikaiPointType.Collimation && x.Order == _model.Order).ToList();
            }
            if (pointList.Count > 0)
            {
                var point = pointList[0];
                _parentModel.SearchPoint = point;
                _parentModel.TsuikaiNumber = point.TsuikaiNumber;
                await DirectJump(typeof(PlaneSurveyF2ViewModel));
            }

        }

        /// <summary>
        /// Shows the code list seeded with the current FCode and stores whatever value the popup
        /// returns.
        /// </summary>
        protected override async void FCodeChange()
        {
            _model.FCode = await BaseViewModel.Popup.ShowAsync<double>(PopupType.PlaneSurveyFCodeList, _model.FCode);
        }
        #endregion

        /// <summary>
        /// After the base handling, and only for a prism target with IsPrismCheck on, copies the
        /// instrument's prism constant into the RegTsuikai container slot that matches the entry's
        /// DataType. Types without a slot return before SetContainer, so the container is not
        /// written back.
        /// </summary>
        public override void OnSetConstant()
        {
            base.OnSetConstant();

            if (this._model == null)
                return;

            if (TargetsManager.IsPrism)
            {
                var container = ProjectManager.GetContainer<RegTsuikai>();
                if(container.IsPrismCheck)
                {
                    var iPrismConst = InstrumentDataModel.Instance().PrismConst;
                    switch (this._model.DataType)
                    {
                    case TsuikaiType.Multilateral:
                        container.MultilateralPointPrism = iPrismConst;
                        break;
                    case TsuikaiType.Boundary:
                        container.BoundaryPointPrism = iPrismConst;
                        break;
                    case TsuikaiType.Protruding:
                        container.ProtrudingPointPrism = iPrismConst;
                        break;
                    case TsuikaiType.Situation:
                        container.SituationPointPrism = iPrismConst;
                        break;
                    default:
                        return;
                    }

                    ProjectManager.SetContainer(container, false);
                }
            }
        }

        #region ユーザメソッド

        /// <summary>
        /// Validates in order: point chosen, HA, VA, CheckF1Data when ID is 0, then the required
        /// distances. It stops at the first failure with an error and returns false; for ID 0, the
        /// consistency warnings can be accepted. After storing, it advances: an insert returns to
        /// the edited entry; otherwise the next entry in _pointList is loaded, or CheckNextPage
        /// moves on. Passing isNext true skips the RecAndShot and sound step.
        /// </summary>
        private async Task<bool> DoRecode(bool isNext = false)
        {
            // 視準点が選択されていない場合は記録できない
            if (_model.SelectCoord == null)
            {
                await ProjectSally.App.Error(Resources.InputError, Resources.AlertSelectObservePoint, IconType.Error);
                return false;
            }
            // 水平角測定されていない場合も記録出来ない
            if (double.IsNaN(_model.HA))
            {
                await ProjectSally.App.Error(Resources.InputError, Resources.AlertMeasHorizontalAngle, IconType.Error);
                return false;
            }
            // 鉛直角測定されてない場合も記録出来てはいけない
            if (double.IsNaN(_model.VA))
            {
                await ProjectSally.App.Error(Resources.InputError, Resources.AlertMeasVerticalAngle, IconType.Error);
                return false;
            }
            // 修正入力でない場合は後視データチェックを行う
            if (_model.ID == 0)
            {
                if (!_model.CheckF1Data())
                {
                    await ProjectSally.App.Error(Resources.InputError, Resources.AlertMeasureF1, IconType.Error);
                    return false;
                }
            }

            // 斜距離測定
            if (_model.IsSDChecked)
            {
                bool res = true;
                // 斜距離2測定 無しの場合
                if (_model.IsSD2ReadOnly)
                {
                    if (double.IsNaN(_model.SD1)) res = false;
                }
                else
                {
                    if (double.IsNaN(_model.SD1) || double.IsNaN(_model.SD2)) res = false;
                }
                if (!res)
                {
                    await ProjectSally.App.Error(Resources.InputError, Resources.AlertMeasDistance, IconType.Error);
                    return false;
                }

                // 測定情報セット
                _model.SetMeasureInfo();
            }

            // The 300 ms pause runs on a pool thread and is awaited, so the UI thread is not
            // blocked during it.
            await Task.Run(() => System.Threading.Thread.Sleep(300));

            // 点列チェック
            if (_model.ID == 0)
            {
                if (!_model.CheckDistance())
                {
                    if (!await ProjectSally.App.Warning(Resources.Warning, Resources.AlertCollimationCheck, IconType.Warning))
                    {
                        return false;
                    }
                }
                // 同じ点があるかチェック
                if (!_model.CheckData())
                {
                    if (!await ProjectSally.App.Warning(Resources.Warning, Resources.AlertSameData, IconType.Warning))
                    {
                        return false;
                    }
                }
            }

            if (_isInset)
            {
                _model.InsertCollimationData();
            }

            if (!_model.RecodeCollimationData(_inputType, _model.TsuikaiType))
            {
                await ProjectSally.App.Error(Resources.InputError, Resources.AlertFailedToRegistDatabase, IconType.Error);
                return false;
            }

            // Only recordings with _inputType 9, set by OnRecord and OnMeasure, and not started
            // through Next get the sound. Of those, only entries with TsuikaiNumber 0 also call
            // RecAndShot, using the coordinate looked up by the chosen point's No.
            if (_inputType == 9 && !isNext)
            {
                if (Model.TsuikaiNumber == 0)
                {
                    var point = Database.SelectFirst<ProjectSally.DatabaseExtensions.DbCoordinateExt>(WhereSelector.Gen("No", _model.SelectCoord.No, Comparison.Equal));
                    await RecAndShot("平面観測", point);
                }
                SoundManager.Play(SoundType.RecData);
            }

            if (_isInset)
            {
                // After an insert, the entry that was being edited is still _pointList[0] and is
                // reloaded; the insert flags reset, and SetSubMenu leaves page 1 labels.
                RemoveListByInsert();
                _model.DataSet((PlaneSurveyPointInfoCollimationModel)_pointList[0]);
                _model.IsSDChecked = double.IsNaN(_model.SD1) ? false : true;
                _inputType = _model.InputType;
                RaisePropertyChanged("Model");
                _isInset = false;
                _isP2 = true;
                SetSubMenu();
            }
            else
            {
                // RemoveList moves the recorded entry to _measuredList. If entries remain, the
                // next one is loaded. If none remain and CheckNextPage moved on, the rest is
                // skipped; otherwise a blank entry follows with _inputType 1.
                if (RemoveList())
                {
                    _model.DataSet((PlaneSurveyPointInfoCollimationModel)_pointList[0]);
                    _model.IsSDChecked = double.IsNaN(_model.SD1) ? false : true;
                    _inputType = _model.InputType;
                }
                else
                {
                    if (await CheckNextPage()) { return true; }

                    _model.DataInit();
                    OnF2Filp(null);
                    _inputType = 1;
                }
            }

            // Kept static, so the next fresh entry starts with this type, even in a new instance.
            _previousTsuikaiType = Model.DataType;
            // Flipping _isP2 here and then calling SetSubMenu, which flips it back, refreshes the
            // labels without changing page: page 1 stays page 1 and page 2 stays page 2.
            _isP2 = !_isP2;
            SetSubMenu();
            SetButton();
            RaisePropertyChanged("Model");
            ProjectSally.Model.PlaneSurveyInstPointModel.Instance().SetNextPointNumber();
            return true;
        }


        /// <summary>
        /// Decides whether recording the last entry finishes this TsuikaiNumber. A
        /// CollimationReMeasure entry always moves on. Otherwise an entry with ID 0 stays, and any
        /// other entry moves on only when TsuikaiNumber 1 entries exist, taking the one with the
        /// highest Order as SearchPoint. Moving on calls ServoManager.ChangeFace when a vision
        /// container exists and its image is not flipped, then increments TsuikaiNumber and calls
        /// NextPage.
        /// </summary>
        private async Task<bool> CheckNextPage()
        {
            bool isNext = false;
            // 調整次の測定の場合は合わせない視準の最初のサイクルへ
            if (_model.TsuikaiType == TsuikaiPointType.CollimationReMeasure)
            {
                isNext = true;
            }
            if (!isNext)
            {
                if (_model.ID == 0) return false;

                var points = _parentModel.CurrentPointList.Where(x => x.TsuikaiNumber == 1).OrderBy(x => x.Order).ToList();
                if (points.Count > 0)
                {
                    _parentModel.SearchPoint = points.LastOrDefault();
                    isNext = true;
                }
            }
            if (isNext)
            {
                // 反転鏡で最後に登録した場合は、個別調整で反転情報が変わるのをおさえるため、ここで反転鏡を初期化します。
                if (VisionManager.Container != null)
                {
                    if (!VisionManager.Container.IsImageFlipped)
                    {
                        ServoManager.ChangeFace();
                    }
                }

                _parentModel.TsuikaiNumber++;
                await NextPage();
            }
            return isNext;
        }

        // P2用再取得
        private bool SetPrevList()
        {
            // Moves the last entry of PointList1r to the end of _pointList and makes the rest of
            // that list _measuredList. The removal acts on the list PointList1r returned, not a
            // copy. Returns false when that list is empty.
            var list = _parentModel.PointList1r;
            if (list.Count != 0)
            {
                var point = list.LastOrDefault();
                if (point != null)
                {
                    _pointList.Add(point);
                    list.RemoveAt(list.Count - 1);
                    _measuredList = list;
                    return true;
                }
            }
            return false;
        }

        // リスト設定
        private void SetupList()
        {
            // Splits PointList1r at SearchPoint by ID. For example, IDs A,B,C,D with SearchPoint C
            // give _measuredList A,B and _pointList C,D. If no ID matches, every entry goes to
            // _measuredList and _pointList stays empty.
            _parentModel.SetPointList1r();
            var list = _parentModel.PointList1r;
            _pointList.Clear();
            _measuredList.Clear();
            var isPoint = true;
            foreach (var item in list)
            {
                if (!isPoint)
                {
                    _pointList.Add(item);
                }
                else
                {
                    if (_parentModel.SearchPoint.ID == item.ID)
                    {
                        _pointList.Add(item);
                        isPoint = false;
                    }
                    else
                    {
                        _measuredList.Add(item);
                    }
                }
            }
            _parentModel.SearchPoint = null;
        }

        // 挿入用リスト除去
        private void RemoveListByInsert()
        {
            // Adds the last entry of CurrentPointList to _measuredList and raises every Order in
            // _pointList by one. The inserted entry took the Order of _pointList[0], which
            // OnButton4 restores, so orders 3,4,5 become 4,5,6.
            if (_parentModel == null) return;

            var last = _parentModel.CurrentPointList.LastOrDefault();
            if (last != null) _measuredList.Add(last);
            
            foreach (var point in _pointList)
            {
                point.Order = point.Order + 1;
            }
        }

        // リスト除去
        private bool RemoveList()
        {
            // With _pointList empty, _measuredList is simply refilled from PointList1r. Otherwise
            // the entry whose ID matches the model leaves _pointList, and the CurrentPointList
            // record with that ID is added to _measuredList. Returns whether entries remain to
            // load.
            if (_model == null) return false;
            if (_pointList.Count == 0)
            {
                _parentModel.SetPointList1r();
                _measuredList = _parentModel.PointList1r;
            }
            else
            {
                for (int i = 0; i < _pointList.Count; i++)
                {
                    if (_model.ID == _pointList[i].ID)
                    {
                        var point = _parentModel.CurrentPointList.Where(x => x.ID == _model.ID).FirstOrDefault();
                        _measuredList.Add(point);
                        _pointList.RemoveAt(i);
                        break;
                    }
                }
            }

            return (_pointList.Count != 0);
        }

        private bool RemovePointList()
        {
            // Drops the model's entry from _pointList, then UpdateList brings the previous
            // measured entry to the front. The result is UpdateList's, so it is false when nothing
            // was measured before, even if later entries remain.
            for(int i=0; i< _pointList.Count; i++)
            {
                if(_model.ID == _pointList[i].ID)
                {
                    _pointList.RemoveAt(i);
                    break;
                }
            }
            return UpdateList();
        }

        // 新規測定設定
        private void NewPointSetup()
        {
            // IsNewPoint is cleared first. OnShown calls this method only while IsNewPoint is
            // true, so the OnShown call in the else branch takes its other paths. With a
            // SearchPoint, all of PointList1r counts as measured, and the model takes the
            // SearchPoint's SelectCoord and Order before DataInit.
            _parentModel.IsNewPoint = false;
            if (_parentModel.SearchPoint != null)
            {
                _parentModel.SetPointList1r();
                _measuredList = _parentModel.PointList1r;
                _pointList.Clear();
                _model.SelectCoord = _parentModel.SearchPoint.SelectCoord;
                _model.Order = _parentModel.SearchPoint.Order;
                _model.DataInit();
                _parentModel.SearchPoint = null;
            }
            else
            {
                OnShown();
            }
        }

        // 順番繰り下げ
        private void OrderUpList()
        {
            // Raises every Order in _pointList by one; an empty list is left as it is.
            if (_pointList.Count == 0) return;

            foreach (var point in _pointList)
            {
                point.Order = point.Order + 1;
            }
        }

        // 順番繰り上げ
        private void OrderDownList()
        {
            // Lowers every Order in _pointList by one; OnButton5 calls this before the deleted
            // entry is removed.
            if (_pointList.Count == 0) return;

            foreach (var point in _pointList)
            {
                point.Order = point.Order - 1;
            }
        }

        // リストを再作成
        private bool UpdateList()
        {
            // Moves the last entry of _measuredList to the front of _pointList: measured A,B with
            // list C gives measured A and list B,C. Returns false, changing nothing, when
            // _measuredList is empty.
            if (_measuredList.Count == 0)
            {
                return false;
            }
            _pointList.Insert(0, _measuredList[_measuredList.Count - 1]);
            _measuredList.RemoveAt(_measuredList.Count - 1);
            return true;
        }

        // フラグクリア
        private void FlagClear()
        {
            _isP2 = true;
            _inputType = 1;
            _isSD1 = true;
            _isRecode = false;
            _isReMeasure = false;
            _isInset = false;
        }

        // サブメニューセット
        private void SetSubMenu()
        {
            // Flips _isP2 before labelling, so callers set it to the opposite of the page they
            // want. Button 1 is re-enabled on both pages because SetInsertButton can leave it
            // disabled.
            _isP2 = !_isP2;
            SetButtonEnabled(1, true);
            if (_isP2)
            {
                SetButtonText(0, "P1→");
                SetButtonText(1, Resources.End);
                // While connected, this button gets an empty label but stays enabled.
                SetButtonText(2, ConnectionManager.IsConnected ? "" : "反転");
                SetButtonText(3, Resources.Search);
                SetButtonText(4, Resources.Insert);
                SetButtonText(5, Resources.Delete);

                SetButtonEnabled(2, true);
                SetButtonEnabled(3, true);
                SetButtonEnabled(4, true);
            }
            else
            {
                SetButtonText(0, "P2→");
                SetButtonText(1, Resources.EndPairwise);
                SetButtonText(2, Resources.ConfirmView);
                SetButtonText(3, Resources.Auto);
                SetButtonText(4, Resources.Prev);
                SetButtonText(5, Resources.Next);
                SetButtonEnabled(2, true);
                // Auto is enabled only when at least two TsuikaiNumber 0 entries of BackSight or
                // Collimation type exist.
                if (_parentModel.CurrentPointList.Count(x => x.TsuikaiNumber == 0 && (x.TsuikaiType == TsuikaiPointType.BackSight || x.TsuikaiType == TsuikaiPointType.Collimation)) >= 2) SetButtonEnabled(3, true);
                else SetButtonEnabled(3, false);
                SetButtonEnabled(4, true);
            }
        }

        // メニューセット（挿入用）
        private void SetInsertButton()
        {
            // Uses the same flip-first rule as SetSubMenu, but for insert mode. Page 2 disables
            // buttons 2 to 4 and relabels button 5 as Release, which cancels the insert. Page 1
            // disables buttons 1 to 4, leaving only the page toggle and Next usable.
            _isP2 = !_isP2;
            if (_isP2)
            {
                SetButtonText(0, "P1→");
                SetButtonText(1, Resources.End);
                SetButtonText(2, "");
                SetButtonText(3, Resources.Search);
                SetButtonText(4, Resources.Insert);
                SetButtonText(5, Resources.Release);

                SetButtonEnabled(2, false);
                SetButtonEnabled(3, false);
                SetButtonEnabled(4, false);
            }
            else
            {
                SetButtonText(0, "P2→");
                SetButtonText(1, Resources.EndPairwise);
                SetButtonText(2, "");
                SetButtonText(3, "");
                SetButtonText(4, Resources.Prev);
                SetButtonText(5, Resources.Next);

                SetButtonEnabled(1, false);
                SetButtonEnabled(2, false);
                SetButtonEnabled(3, false);
                SetButtonEnabled(4, false);
            }
        }

        // ボタン活性化
        private void SetButton()
        {
            // On page 2, insert and delete are disabled for an entry with ID 0 and for
            // CollimationReMeasure entries. On page 1, Prev and Next are always enabled.
            if (_isP2)
            {
                if (_model.ID == 0)
                {
                    SetButtonEnabled(4, false);
                    SetButtonEnabled(5, false);
                }
                else
                {
                    if (_model.TsuikaiType == TsuikaiPointType.CollimationReMeasure)
                    {
                        SetButtonEnabled(4, false);
                        SetButtonEnabled(5, false);
                    }
                    else
                    {
                        SetButtonEnabled(4, true);
                        SetButtonEnabled(5, true);
                    }
                }
            }
            else
            {
                SetButtonEnabled(4, true);
                SetButtonEnabled(5, true);
            }
        }

        // タイトルセット
        private void SetTitle()
        {
            // 調整次の測定は、施工区分変更不可
            if (_model.TsuikaiType == TsuikaiPointType.CollimationReMeasure)
            {
                _dataTypeEnabled = false;
            }
            else
            {
                _dataTypeEnabled = true;
            }
            RaisePropertyChanged("DataTypeEnabled");
        }
        #endregion
    }
}
