/*
 * Runs the record step of a coordinate collection: for each selected point, readings are taken,
 * coordinates are calculated and the record is saved, and then the model moves to the next point.
 * A combo box for the record type is built in code and bound through the Model property. Each
 * RaisePropertyChanged(nameof(Model)) after a model change therefore refreshes that combo box
 * together with the rest of the screen. A save starts in one of three ways: the Next button saves
 * without a shot; OnRecord saves at once when a distance is already held; otherwise OnRecord
 * starts a measurement that OnMeasure completes. Target sensor events are subscribed in the
 * constructor and released in Dispose.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Melvovex.Database;
using ProjectSally.Converter;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// CoordCollectRecodeViewModelクラス
    /// </summary>
    public class CoordCollectRecodeViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// CoordCollectRecodeModel取得
        /// </summary>
        public CoordCollectRecodeModel Model => _model;

        /// <summary>
        /// プリズムかノンプリズムか
        /// </summary>
        private bool _isPrism = false;
        public bool IsPrism
        {
            get { return _isPrism; }
            set { Set(ref _isPrism, value, nameof(IsPrism)); }
        }

        /// <summary>
        /// プリズムかノンプリズムか
        /// </summary>
        private bool _isNonPrism = false;
        public bool IsNonPrism
        {
            get { return _isNonPrism; }
            set { Set(ref _isNonPrism, value, nameof(IsNonPrism)); }
        }

        //*************************************************************
        // プライベート変数
        //*************************************************************
        #region プライベート変数

        // CoordCollectRecodeModel
        private CoordCollectRecodeModel _model = null;

        /// <summary>
        /// Marks that the measurement started by OnRecord should be saved when OnMeasure receives
        /// it.
        /// </summary>
        private bool _isRecode = false;

        #endregion

        //*************************************************************
        // コンストラクタ
        //*************************************************************
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CoordCollectRecodeViewModel() : base(ProgramType.CoordCollect)
        {
            // The record-type selector is created in code and placed in SubContent. It takes the
            // application's default ComboBox style.
            var item = new ComboBox()
            {
                Style = Application.Current.Resources[typeof(ComboBox)] as Style,
                Margin = new Thickness(1, 0, 1, 0)
            };
            // Every binding uses this view model as Source with a path through Model, so the bound
            // values update whenever Model is announced as changed.
            var binding1 = new Binding($"{nameof(Model)}.{nameof(Model.RecodeTypes)}")
            {
                Source = this
            };
            item.SetBinding(ComboBox.ItemsSourceProperty, binding1);

            var binding3 = new Binding($"{nameof(Model)}.{nameof(Model.RecodeTypeEnabled)}")
            {
                Source = this
            };
            item.SetBinding(UIElement.IsEnabledProperty, binding3);

            // SelectedIndex is an int, so the RecodeType value goes through EnumToIntConverter,
            // with typeof(RecodeType) as the converter parameter.
            var bindingA = new Binding($"{nameof(Model)}.{nameof(Model.RecodeType)}")
            {
                Source = this,
                Converter = new EnumToIntConverter(),
                ConverterParameter = typeof(RecodeType)
            };
            item.SetBinding(Selector.SelectedIndexProperty, bindingA);

            SubContent = item;

            _model = new CoordCollectRecodeModel();

            // センサイベントを購読する
            SubscribeSensorEvent(new SensorEventType[] { SensorEventType.Target });
        }

        #endregion

        //*************************************************************
        // パブリック関数
        //*************************************************************
        #region パブリック関数

        /// <summary>
        /// 廃棄
        /// </summary>
        public override void Dispose()
        {
            // Releases the Target subscription made in the constructor before the base disposal
            // runs.
            UnsubscribeSensorEvent();
            base.Dispose();
        }
        /// <summary>
        /// 終了
        /// </summary>
        public override void OnEnd()
        {
            // Clears the collected data before the base end handling runs.
            _model.ClearData();

            base.OnEnd();
        }

        public override async void OnButton0()
        {
            // The End button runs the same clearing as OnEnd and then leaves the program.
            OnEnd();
            await ProgramEnd();
        }

        public override async void OnButton1()
        {
            // Whatever the popup returns, the model is reinitialised and the buttons and bindings
            // are refreshed afterwards.
            await Popup.ShowAsync<bool>(PopupType.CoordCollectMeasurePointList);
            _model.Init();
            SetSubMenu();
            RaisePropertyChanged(nameof(Model));
        }

        public override async void OnButton2()
        {
            // Hands this screen's model to the shared instance as ForOverall. The overview screen
            // records into that model and draws from it.
            CoordCollectModel.Instance().ForOverall = Model;
            await DirectJump(typeof(CoordCollectOverallViewModel));
        }

        public override async void OnButton3()
        {
            // Deletion runs only after confirmation, and SetSubMenu then updates whether the
            // Delete button is enabled.
            var doDelete = await App.Confirm(Properties.Resources.Confirm, Properties.Resources.AlertCoordCollectDelete, IconType.Confirm);
            if (doDelete)
            {
                _model.DeleteData();
                SetSubMenu();
                RaisePropertyChanged(nameof(Model));
            }
        }

        public override async void OnButton4()
        {
            // When PrevData returns false the model did not move back, so the previous page is
            // shown instead.
            if (_model.PrevData())
            {
                SetSubMenu();
                RaisePropertyChanged(nameof(Model));
            }
            else
            {
                await PrevPage();
            }
        }

        public override async void OnButton5()
        {
            // Next saves without a shot or a sound; isRec false is also passed on to RecodeData.
            await DoRecode(false);
        }

        public override void OnShown()
        {
            // Init reloads the model each time the screen appears, including after a return from
            // the overview screen, which may have advanced the same model object.
            _model.Init();
            RaisePropertyChanged(nameof(Model));
            SetSubMenu();
        }

        public override async void OnMeasure()
        {
            // Every measurement updates SD, and OnRecord later uses SD to decide whether a
            // distance is already held.
            _model.SD = MeasureData.SD;

            if (_isRecode)
            {
                _model.HA = Melvovex.Calc.AngUtil.RadToDms(MeasureData.HA);
                _model.VA = Melvovex.Calc.AngUtil.RadToDms(MeasureData.VA);

                // The flag is cleared before the awaited steps, so a measurement arriving while
                // they run is not recorded again.
                _isRecode = false;

                await StopMeasure();
                // DoRecode(true) also takes the shot and plays the record sound.
                await DoRecode(true);
            }
        }

        public override async void OnRecord()
        {
            // 観測済みであればデータを直接リコードする
            if (!double.IsNaN(Model.SD))
            {
                if (double.IsNaN(Model.HA))
                {
                    _model.HA = Melvovex.Calc.AngUtil.RadToDms(MeasureData.HA);
                }
                if (double.IsNaN(Model.VA))
                {
                    _model.VA = Melvovex.Calc.AngUtil.RadToDms(MeasureData.VA);
                }

                // Measuring is stopped before saving in this branch as well.
                await StopMeasure();
                await DoRecode(true);
            }
            else
            {
                // With no distance held yet, the save is left to OnMeasure once the measurement
                // arrives.
                _isRecode = true;
                await StartMeasure();
            }
        }

        public override void OnSetConstant()
        {
            base.OnSetConstant();

            // After the base applies the constants, the model's prism setting is refreshed;
            // FacadeTarget does the same when the target changes.
            _model.SetPrism();
         }

        #endregion

        //*************************************************************
        // プライベート関数
        //*************************************************************
        #region プライベート関数

        private async Task<bool> DoRecode(bool isRec)
        {
            // 入力チェック
            if (!await _model.CheckInput())
            {
                // Input that fails CheckInput ends the save with false before anything is
                // calculated or written.
                return false;
            }

            _model.CalcCoord();
            // The 100 ms pause runs on a worker thread, so the UI thread is not blocked while it
            // waits.
            await Task.Run(() => System.Threading.Thread.Sleep(100));

            // A failed write shows an error and returns false without advancing to the next point.
            if (!_model.RecodeData(isRec))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertFailedToRegistDatabase, IconType.Error);
                return false;
            }

            var model = CoordCollectModel.Instance();
            // When a station is current, its EndDate is set to now and written, so the station's
            // end time follows the last saved record.
            if (model.CurrentStation != null)
            {
                model.CurrentStation.EndDate = DateTime.Now;
                var updated = Database.Update(model.CurrentStation);
            }

            // コレクト用（あると後で多角法ができないため）
            InstrumentData.LastBacksightPoint = CoordDataModel.CurrentCoordinates.FirstOrDefault(x => x.No == _model.SelectCoord.No);

            // The backsight is set to the selected point's entry in the current coordinate list,
            // or to null if no entry matches. Only recorded saves take the shot with it and play
            // the sound.
            if (isRec)
            {
                await RecAndShot("座標コレクタ", InstrumentData.LastBacksightPoint);
                SoundManager.Play(SoundType.RecData);
            }

            // The model moves to the next point, and the menu and bindings are refreshed for it.
            _model.NextData();
            SetSubMenu();
            RaisePropertyChanged(nameof(Model));

            return true;
        }

        /// <summary>
        /// サブメニューのボタンを設定
        /// </summary>
        private void SetSubMenu()
        {
            SetButtonText(0, Properties.Resources.End);
            SetButtonText(1, Properties.Resources.Search);
            SetButtonText(2, Properties.Resources.ConfirmView);
            SetButtonText(3, Properties.Resources.Delete);
            SetButtonText(4, Properties.Resources.Prev);
            SetButtonText(5, Properties.Resources.Next);
            // Delete is enabled only while CheckRecodedData is true.
            SetButtonEnabled(3, _model.CheckRecodedData);
        }

        protected override void FacadeTarget(Brimeto.Ssi.Interfaces.TotalStation.Targets.ITarget e)
        {
            // A target event from the subscription made in the constructor refreshes the model's
            // prism setting.
            _model.SetPrism();
        }

        #endregion
    }
}
