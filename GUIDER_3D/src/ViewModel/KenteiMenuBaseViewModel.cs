/*
 * Base for the Kentei screens, which record horizontal (HA) and vertical (VA) angles per face and
 * per distance (5 m, 10 m, infinite). It shows those angles and the derived face differences, and
 * drives camera focus, brightness and sharpness through requests to VisionOptionsViewModel. The
 * face is chosen by IsImageFlipped at record time, and the distance by three mutually exclusive
 * flags kept in line by DistanceCheck. OnShown resets every angle and selects infinite, which
 * refocuses the camera; OnHide stops measurement. Any connection state other than Init, or the
 * Enter command, leaves Kentei mode.
 */
using Melvovex.Calc;
using ProjectSally.Model;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Brimeto.Ssi.Connection;

namespace ProjectSally.ViewModel
{
    public abstract class KenteiMenuBaseViewModel : BaseViewModel
    {
        #region private変数

        /// <summary>
        /// True between OnShown and OnHide; FacadeIdleAngles only tracks the vision-options popup
        /// while it is set.
        /// </summary>
        private bool _isShown;
        /// <summary>
        /// Whether the VisionOptions popup was current at the last idle-angles event, so the focus
        /// can be reread when the popup closes.
        /// </summary>
        private bool _isVisionOptions;

        #region カメラ設定

        private int _currentBrightness;
        private int _currentSharpness;

        #endregion カメラ設定

        #region フォーカス

        private bool _isEnableFocus;
        private double _focusDistance;
        /// <summary>
        /// Starts true; after any distance setter runs, DistanceCheck leaves exactly one of the
        /// three flags true.
        /// </summary>
        private bool _isFiveMeter = true;
        private bool _isTenMeter;
        private bool _isInfiniteMeter;

        #endregion フォーカス

        #region 観測角度

        /// <summary>
        /// Angles in radians, where NaN means not yet recorded and displays as an empty string.
        /// OnShown resets them all to NaN.
        /// </summary>
        protected double _ha05mFace1 = double.NaN;
        protected double _ha05mFace2 = double.NaN;
        protected double _va05mFace1 = double.NaN;
        protected double _va05mFace2 = double.NaN;
        protected double _ha10mFace1 = double.NaN;
        protected double _ha10mFace2 = double.NaN;
        protected double _va10mFace1 = double.NaN;
        protected double _va10mFace2 = double.NaN;
        protected double _haInfFace1 = double.NaN;
        protected double _haInfFace2 = double.NaN;
        protected double _vaInfFace1 = double.NaN;
        protected double _vaInfFace2 = double.NaN;

        #endregion 観測角度

        #endregion private変数

        #region public変数

        /// <summary>
        /// Face1での水平角
        /// </summary>
        public string HaFace1Str
        {
            // Computed on every read with no backing field; the display refreshes through the
            // RaisePropertyChanged calls in OnRecord and DistanceCheck.
            get { return GetHaFace1Str(); }
        } /// <summary>
          /// Face1での鉛直角
          /// </summary>
        public string VaFace1Str
        {
            get { return GetVaFace1Str(); }
        }

        /// <summary>
        /// Face2での水平角
        /// </summary>
        public string HaFace2Str
        {
            get { return GetHaFace2Str(); }
        } /// <summary>
          /// Face2での鉛直角
          /// </summary>
        public string VaFace2Str
        {
            get { return GetVaFace2Str(); }
        }

        /// <summary>
        /// 水平角補正値
        /// </summary>
        public string HaSubStr
        {
            // Difference between face 1 and face 2 for the selected distance; empty until both
            // faces are recorded.
            get { return GetHaSubStr(); }
        } /// <summary>
          /// 鉛直角補正値
          /// </summary>
        public string VaSubStr
        {
            get { return GetVaSubStr(); }
        }

        #region カメラ設定

        /// <summary>
        /// 輝度
        /// </summary>
        public int CurrentBrightness
        {
            get { return _currentBrightness; }
            set
            {
                Set(ref _currentBrightness, value, nameof(CurrentBrightness));
                // The request is sent every time the setter runs, after the backing field is
                // updated.
                Request<VisionOptionsViewModel>(RequestType.ChangeBrightness, _currentBrightness);
            }
        }

        /// <summary>
        /// シャープネス
        /// </summary>
        public int CurrentSharpness
        {
            get { return _currentSharpness; }
            set
            {
                Set(ref _currentSharpness, value, nameof(CurrentSharpness));
                // Like brightness, the sharpness request is sent every time the setter runs.
                Request<VisionOptionsViewModel>(RequestType.ChangeSharpness, _currentSharpness);
            }
        }

        #endregion カメラ設定

        #region フォーカス

        public bool IsEnableFocus
        {
            get { return _isEnableFocus; }
            set { Set(ref _isEnableFocus, value, nameof(IsEnableFocus)); }
        }

        public double FocusDistance
        {
            get { return _focusDistance; }
            set
            {
                // Every set sends a new focus to the camera through ChangeFocus. Code that only
                // reads the focus back writes _focusDistance directly to avoid this.
                Set(ref _focusDistance, value, nameof(FocusDistance));
                ChangeFocus();
            }
        }

        /// <summary>
        /// 観測距離5Mオプションボタンの値
        /// </summary>
        public bool IsFiveMeter
        {
            get
            { return _isFiveMeter; }
            set
            {
                // Selecting clears the other two flags. Setting false leaves all three false, so
                // DistanceCheck, which receives "IsFiveMeter" through CallerMemberName, turns it
                // back on.
                _isFiveMeter = value;
                _isTenMeter = false;
                _isInfiniteMeter = false;
                DistanceCheck();
            }
        }
        /// <summary>
        /// 観測距離10Mオプションボタンの値
        /// </summary>
        public bool IsTenMeter
        {
            get
            { return _isTenMeter; }
            set
            {
                _isFiveMeter = false;
                _isTenMeter = value;
                _isInfiniteMeter = false;
                DistanceCheck();

            }
        }
        /// <summary>
        /// 観測距離無限延オプションボタンの値
        /// </summary>
        public bool IsInfiniteMeter
        {
            get
            { return _isInfiniteMeter; }
            set
            {
                _isFiveMeter = false;
                _isTenMeter = false;
                _isInfiniteMeter = value;
                DistanceCheck();
            }
        }

        #endregion フォーカス

        #region コマンド

        /// <summary> フォーカスを下げるコマンド </summary>
        public SyncCommand DownFocusCommand { get; }

        /// <summary> フォーカスを上げるコマンド(画像が大きくなる) </summary>
        public SyncCommand UpFocusCommand { get; }

        /// <summary> フォーカスを下げるコマンド </summary>
        public SyncCommand Down3FocusCommand { get; }

        /// <summary> フォーカスを上げるコマンド(画像が大きくなる) </summary>
        public SyncCommand Up3FocusCommand { get; }

        /// <summary> 記録するコマンド </summary>
        public SyncCommand RecordCommand { get; }

        public SyncCommand EnterCommand { get; }

        #endregion コマンド

        #endregion public変数

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KenteiMenuBaseViewModel()
        {
            // DownFocus maps to a +1 step and UpFocus to a −1 step; the "3" commands use ±3.
            DownFocusCommand = new SyncCommand(AddFocusStep);
            UpFocusCommand = new SyncCommand(SubFocusStep);
            Down3FocusCommand = new SyncCommand(Add3FocusStep);
            Up3FocusCommand = new SyncCommand(Sub3FocusStep);
            // OnRecord is virtual, so a subclass override such as KenteiMenu1's runs from this
            // command too.
            RecordCommand = new SyncCommand(OnRecord);
            EnterCommand = new SyncCommand(Enter);

            // センサーイベント
            SubscribeSensorEvent(Ssi.SensorEventType.ConnectionState, Ssi.SensorEventType.IdleAngles);
        }

        #endregion コンストラクタ

        #region eventハンドラ

        /// <summary>
        /// 通信開始イベントハンドラ
        /// </summary>
        /// <param name="e"></param>
        protected override void FacadeConnectionState(ConnectionState e)
        {
            // Any state other than Init leaves Kentei mode and hides both menus, but only if one
            // of them is visible.
            if (e != ConnectionState.Init)
            {
                if (Visibility.IsKenteiMenu1 || Visibility.IsKenteiMenu2)
                {
                    MeasureData.IsKenteiMode = false;
                    Visibility.IsKenteiMenu1 = false;
                    Visibility.IsKenteiMenu2 = false;
                }
            }
        }

        /// <summary>
        /// 測定角度イベントハンドラ
        /// </summary>
        /// <param name="e"></param>
        protected override void FacadeIdleAngles(Brimeto.Ssi.HaVaAngles e)
        {
            // When focus control becomes available, the current focus is read into the field
            // directly, because the setter would send it back through ChangeFocus.
            bool focus = Ssi.VisionManager.IsEnableFocus();
            if (!IsEnableFocus && focus)
            {
                _focusDistance = Ssi.VisionManager.GetFocus();
                RaisePropertyChanged(nameof(FocusDistance));
            }
            // Assigned after the comparison above, which needs the previous value.
            IsEnableFocus = focus;

            if (_isShown)
            {
                // 濃度設定
                if (!_isVisionOptions && Popup.IsCurrent(PopupType.VisionOptions))
                {
                    _isVisionOptions = true;
                }
                else if (_isVisionOptions && !Popup.IsCurrent(PopupType.VisionOptions))
                {
                    _isVisionOptions = false;
                    _focusDistance = Ssi.VisionManager.GetFocus();
                    RaisePropertyChanged(nameof(FocusDistance));
                }
            }

        }
        #endregion eventハンドラ

        #region publicメソッド

        /// <summary>
        /// 画面が表示された
        /// </summary>
        public virtual void OnShown()
        {
            _isShown = true;

            // Backing fields are used so that showing the screen does not send brightness or
            // sharpness change requests.
            _currentBrightness = Ssi.VisionManager.CurrentBrightness;
            _currentSharpness = Ssi.VisionManager.CurrentSharpness;
            RaisePropertyChanged(nameof(CurrentBrightness));
            RaisePropertyChanged(nameof(CurrentSharpness));

            // All twelve angles are cleared on each show, so values from an earlier visit are
            // never shown or registered.
            _ha05mFace1 = _va05mFace1 = _ha05mFace2 = _va05mFace2 = _ha10mFace1 = _va10mFace1 = _ha10mFace2 = _va10mFace2 = _haInfFace1 =
                _vaInfFace1 = _haInfFace2 = _vaInfFace2 = double.NaN;
            // Goes through the setter, so DistanceCheck sets FocusDistance to 200 and the camera
            // is refocused.
            IsInfiniteMeter = true;
        }

        /// <summary>
        /// 画面が非表示になった
        /// </summary>
        public virtual async void OnHide()
        {
            // async void, so callers do not wait for the stop request to finish.
            _isShown = false;
            await StopMeasure();
        }

        /// <summary>
        /// 記録する(ハードキーから)
        /// </summary>
        public void OnMeasure()
        {
            // Goes through the virtual OnRecord, so subclass overrides also run for the hard key.
            OnRecord();
        }

        /// <summary>
        /// 記録する
        /// </summary>
        public virtual void OnRecord()
        {
            // Not flipped stores into face 1 and flipped into face 2. The final else takes
            // infinite, and also the all-false case that the setters prevent.
            if (!Ssi.VisionManager.Container.IsImageFlipped)
            {
                if (IsFiveMeter)
                {
                    _ha05mFace1 = MeasureData.HA;
                    _va05mFace1 = MeasureData.VA;
                }
                else if (IsTenMeter)
                {
                    _ha10mFace1 = MeasureData.HA;
                    _va10mFace1 = MeasureData.VA;
                }
                else
                {
                    _haInfFace1 = MeasureData.HA;
                    _vaInfFace1 = MeasureData.VA;
                }
            }
            else
            {
                if (IsFiveMeter)
                {
                    _ha05mFace2 = MeasureData.HA;
                    _va05mFace2 = MeasureData.VA;
                }
                else if (IsTenMeter)
                {
                    _ha10mFace2 = MeasureData.HA;
                    _va10mFace2 = MeasureData.VA;
                }
                else
                {
                    _haInfFace2 = MeasureData.HA;
                    _vaInfFace2 = MeasureData.VA;
                }
            }
            // All six strings are raised because any one pair of stored angles can change both the
            // face display and the differences.
            RaisePropertyChanged(nameof(HaFace1Str));
            RaisePropertyChanged(nameof(VaFace1Str));
            RaisePropertyChanged(nameof(HaFace2Str));
            RaisePropertyChanged(nameof(VaFace2Str));
            RaisePropertyChanged(nameof(HaSubStr));
            RaisePropertyChanged(nameof(VaSubStr));
        }

        #endregion publicメソッド

        #region privateメソッド

        /// <summary>
        /// 測定開始
        /// </summary>
        protected async Task StartMeasure()
        {
            // Stops first so that only one measurement request is active, then asks for continuous
            // measuring and pauses 50 ms.
            await StopMeasure();
            Request<InstrumentStatusViewModel>(RequestType.ContinuasMeasure);
            await Task.Delay(50);
        }

        /// <summary>
        /// 測定停止
        /// </summary>
        protected async Task StopMeasure()
        {
            // The 50 ms pause follows the request before the caller continues.
            Request<InstrumentStatusViewModel>(RequestType.StopMeasure);
            await Task.Delay(50);
        }

        /// <summary>
        /// ピントを合わせる
        /// </summary>
        private async void ChangeFocus()
        {
            // Runs on the thread pool. It turns autofocus off, sends the distance, waits 100 ms,
            // then polls every 1 ms until the sensor queue is empty. Finally it reads the focus
            // back into the field, not the property, so the setter is not triggered again.
            await Task.Run(async () =>
            {
                Request<VisionOptionsViewModel>(RequestType.ChangeAutoFocus, false);
                Request<VisionOptionsViewModel>(RequestType.ChangeFocus, _focusDistance);
                await Task.Delay(100);

                // コマンドコンプリートイベントを待つ
                while (!Ssi.SensorManager.IsQueueEmpty) await Task.Delay(1);
                _focusDistance = Ssi.VisionManager.GetFocus();
                RaisePropertyChanged(nameof(FocusDistance));
            });
        }
        /// <summary>
        /// ピントを合わせる
        /// </summary>
        private async void AddFocusStep()
        {
            // Same sequence as ChangeFocus, but sends a relative step of +1 instead of a distance.
            await Task.Run(async () =>
            {
                Request<VisionOptionsViewModel>(RequestType.ChangeAutoFocus, false);
                Request<VisionOptionsViewModel>(RequestType.ChangeFocusStep, 1);
                await Task.Delay(100);

                // コマンドコンプリートイベントを待つ
                while (!Ssi.SensorManager.IsQueueEmpty) await Task.Delay(1);
                _focusDistance = Ssi.VisionManager.GetFocus();
                RaisePropertyChanged(nameof(FocusDistance));
            });
        }
        /// <summary>
        /// ピントを合わせる
        /// </summary>
        private async void SubFocusStep()
        {
            // Relative focus step of −1, followed by the same queue wait and read-back.
            await Task.Run(async () =>
            {
                Request<VisionOptionsViewModel>(RequestType.ChangeAutoFocus, false);
                Request<VisionOptionsViewModel>(RequestType.ChangeFocusStep, -1);
                await Task.Delay(100);

                // コマンドコンプリートイベントを待つ
                while (!Ssi.SensorManager.IsQueueEmpty) await Task.Delay(1);
                _focusDistance = Ssi.VisionManager.GetFocus();
                RaisePropertyChanged(nameof(FocusDistance));
            });
        }
        /// <summary>
        /// ピントを合わせる
        /// </summary>
        private async void Add3FocusStep()
        {
            // Relative focus step of +3.
            await Task.Run(async () =>
            {
                Request<VisionOptionsViewModel>(RequestType.ChangeAutoFocus, false);
                Request<VisionOptionsViewModel>(RequestType.ChangeFocusStep, 3);
                await Task.Delay(100);

                // コマンドコンプリートイベントを待つ
                while (!Ssi.SensorManager.IsQueueEmpty) await Task.Delay(1);
                _focusDistance = Ssi.VisionManager.GetFocus();
                RaisePropertyChanged(nameof(FocusDistance));
            });
        }
        /// <summary>
        /// ピントを合わせる
        /// </summary>
        private async void Sub3FocusStep()
        {
            // Relative focus step of −3.
            await Task.Run(async () =>
            {
                Request<VisionOptionsViewModel>(RequestType.ChangeAutoFocus, false);
                Request<VisionOptionsViewModel>(RequestType.ChangeFocusStep, -3);
                await Task.Delay(100);

                // コマンドコンプリートイベントを待つ
                while (!Ssi.SensorManager.IsQueueEmpty) await Task.Delay(1);
                _focusDistance = Ssi.VisionManager.GetFocus();
                RaisePropertyChanged(nameof(FocusDistance));
            });
        }

        /// <summary>
        /// 観測距離オプションボタンの判定
        /// </summary>
        /// <param name="prop"></param>
        private void DistanceCheck([CallerMemberName] string prop = null)
        {
            // Restores the flag of the property that cleared all three. For example, setting
            // IsTenMeter to false turns _isTenMeter back on, so one option always stays selected.
            if (!_isFiveMeter && !_isTenMeter && !_isInfiniteMeter)
            {
                switch (prop)
                {
                    case "IsFiveMeter":
                        _isFiveMeter = true;
                        break;
                    case "IsTenMeter":
                        _isTenMeter = true;
                        break;
                    case "IsInfiniteMeter":
                        _isInfiniteMeter = true;
                        break;
                    default:
                        break;
                }
            }
            RaisePropertyChanged(nameof(IsFiveMeter));
            RaisePropertyChanged(nameof(IsTenMeter));
            RaisePropertyChanged(nameof(IsInfiniteMeter));
            if (IsFiveMeter)
            {
                // Each selection sets a focus distance through the setter: 5.0 and 10.0 for the
                // metre options and 200.0 for infinite, each of which triggers ChangeFocus.
                FocusDistance = 5.0;
            }
            else if (IsTenMeter)
            {
                FocusDistance = 10.0;
            }
            else if (IsInfiniteMeter)
            {
                FocusDistance = 200.0;
            }
            // The angle strings depend on the selected distance, so they are refreshed along with
            // the flags.
            RaisePropertyChanged(nameof(HaFace1Str));
            RaisePropertyChanged(nameof(VaFace1Str));
            RaisePropertyChanged(nameof(HaFace2Str));
            RaisePropertyChanged(nameof(VaFace2Str));
            RaisePropertyChanged(nameof(HaSubStr));
            RaisePropertyChanged(nameof(VaSubStr));
        }

        /// <summary>
        /// Face1での水平角
        /// </summary>
        private string GetHaFace1Str()
        {
            // Five metres and ten metres are tested first; infinite is the fallback, as in the
            // other getters below.
            if (IsFiveMeter)
            {
                return DoubleToAngleString(_ha05mFace1);
            }
            else if (IsTenMeter)
            {
                return DoubleToAngleString(_ha10mFace1);
            }
            else
            {
                return DoubleToAngleString(_haInfFace1);
            }
        }

        /// <summary>
        /// Face1での鉛直角
        /// </summary>
        private string GetVaFace1Str()
        {
            if (IsFiveMeter)
            {
                return DoubleToAngleString(_va05mFace1);
            }
            else if (IsTenMeter)
            {
                return DoubleToAngleString(_va10mFace1);
            }
            else
            {
                return DoubleToAngleString(_vaInfFace1);
            }
        }

        /// <summary>
        /// Face2での水平角
        /// </summary>
        private string GetHaFace2Str()
        {
            if (IsFiveMeter)
            {
                return DoubleToAngleString(_ha05mFace2);
            }
            else if (IsTenMeter)
            {
                return DoubleToAngleString(_ha10mFace2);
            }
            else
            {
                return DoubleToAngleString(_haInfFace2);
            }
        }

        /// <summary>
        /// Face2での鉛直角
        /// </summary>
        private string GetVaFace2Str()
        {
            if (IsFiveMeter)
            {
                return DoubleToAngleString(_va05mFace2);
            }
            else if (IsTenMeter)
            {
                return DoubleToAngleString(_va10mFace2);
            }
            else
            {
                return DoubleToAngleString(_vaInfFace2);
            }
        }

        /// <summary>
        /// 水平角補正値
        /// </summary>
        private string GetHaSubStr()
        {
            if (IsFiveMeter)
            {
                return DoubleToHaSubAngleString(_ha05mFace1, _ha05mFace2);
            }
            else if (IsTenMeter)
            {
                return DoubleToHaSubAngleString(_ha10mFace1, _ha10mFace2);
            }
            else
            {
                return DoubleToHaSubAngleString(_haInfFace1, _haInfFace2);
            }
        }

        /// <summary>
        /// 鉛直角補正値
        /// </summary>
        private string GetVaSubStr()
        {
            if (IsFiveMeter)
            {
                return DoubleToVaSubAngleString(_va05mFace1, _va05mFace2);
            }
            else if (IsTenMeter)
            {
                return DoubleToVaSubAngleString(_va10mFace1, _va10mFace2);
            }
            else
            {
                return DoubleToVaSubAngleString(_vaInfFace1, _vaInfFace2);
            }
        }

        /// <summary>
        /// 角度文字列の生成(Rad⇒DMSH)
        /// </summary>
        /// <param name="rad"></param>
        /// <returns></returns>
        private string DoubleToAngleString(double rad)
        {
            // NaN, meaning not recorded, gives an empty string; any other value is formatted by
            // AngUtil.RadToDmsHyphen.
            return double.IsNaN(rad) ? string.Empty : AngUtil.RadToDmsHyphen(rad);
        }

        /// <summary>
        /// 水平読取差取得
        /// </summary>
        /// <param name="rad1"></param>
        /// <param name="rad2"></param>
        /// <returns></returns>
        private string DoubleToHaSubAngleString(double rad1, double rad2)
        {
            if (double.IsNaN(rad1) || double.IsNaN(rad2))
            {
                return string.Empty;
            }

            // Face 2 minus face 1, with π removed when face 2 is larger and added otherwise. For
            // example, rad1 = 0.5 and rad2 = 0.5 + π + 0.0001 give 0.0001; rad1 = 3.7 and rad2 =
            // 0.5585 give 0.5585 − 3.7 + π ≈ 0.00009.
            var rad = rad2 - rad1 + (rad2 > rad1 ? -Math.PI : Math.PI);
            return AngUtil.RadToDmsHyphen(rad);
        }

        /// <summary>
        /// 鉛直読取差取得
        /// </summary>
        /// <param name="rad1"></param>
        /// <param name="rad2"></param>
        /// <returns></returns>
        private string DoubleToVaSubAngleString(double rad1, double rad2)
        {
            if (double.IsNaN(rad1) || double.IsNaN(rad2))
            {
                return string.Empty;
            }

            // The sum of both faces minus 2π. For example, 1.5708 + 4.7125 − 6.28319 ≈ 0.0001.
            var rad = rad1 + rad2 - Math.PI * 2;
            return AngUtil.RadToDmsHyphen(rad);
        }


        /// <summary>
        /// 決定ボタンを押す
        /// </summary>
        private void Enter()
        {
            // Does the same mode and menu reset as a connection-state change, then also reserves
            // the KenteiMenu popup.
            MeasureData.IsKenteiMode = false;
            Visibility.IsKenteiMenu1 = false;
            Visibility.IsKenteiMenu2 = false;
            Popup.Reserve(PopupType.KenteiMenu);
        }
        #endregion privateメソッド
    }
}
