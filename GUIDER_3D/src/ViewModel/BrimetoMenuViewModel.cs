/*
 * Backs a popup menu of instrument actions, where most command handlers send one request to the
 * target, servo or light managers or to the status view model and then hide the popup. The flags
 * IsPrism, IsAutoLockOn and IsRecAndShot start from stored settings, are refreshed in OnShown, and
 * IsPrism and IsAutoLockOn also follow each target notification from the sensor subscription made
 * in the constructor and released in Dispose. The four demo commands work differently: each plays
 * a sound once, and the popup closes with a true result only after all four have run. OnShown
 * clears that progress and sets the result to false each time the menu opens.
 */
using ProjectSally.Model;
using ProjectSally.Ssi;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Brimetoメニュー表示のViewModel
    /// </summary>
    public class BrimetoMenuViewModel : BasePopupViewModel
    {
        #region Properties

        /// <summary>
        /// 標準を測るコマンド
        /// </summary>
        public SyncCommand StandardMeasureCommand { get; }

        /// <summary>
        /// 追尾を測るコマンド
        /// </summary>
        public SyncCommand TrackingMeasureCommand { get; }

        /// <summary>
        /// プリズム設定
        /// </summary>
        public SyncCommand PrismCommand { get; }

        /// <summary>
        /// ノンプリズム設定
        /// </summary>
        public SyncCommand NonPrismCommand { get; }

        /// <summary>
        /// オートロックオン
        /// </summary>
        public SyncCommand AutoLockOnCommand { get; }

        /// <summary>
        /// オートロックオフ
        /// </summary>
        public SyncCommand AutoLockOffCommand { get; }

        /// <summary>
        /// 捜索開始
        /// </summary>
        public SyncCommand SearchCommand { get; }

        /// <summary>
        /// 正反観測
        /// </summary>
        public SyncCommand ChangeFaceCommand { get; }

        /// <summary>
        /// ターゲットライトオン
        /// </summary>
        public SyncCommand LightOnCommand { get; }

        /// <summary>
        /// ターゲットライトオフ
        /// </summary>
        public SyncCommand LightOffCommand { get; }

        /// <summary>
        /// ターゲットライト点滅
        /// </summary>
        public SyncCommand LightFlashCommand { get; }

        /// <summary>
        /// 撮影と同時に記録
        /// </summary>
        public SyncCommand RecAndShotCommand { get; }

        /// <summary>
        /// 撮影せず記録のみ実行
        /// </summary>
        public SyncCommand RecOnlyCommand { get; }

        /// <summary>
        /// レーザーマウスデモ手法１
        /// </summary>
        public SyncCommand Phase1Command { get; }

        /// <summary>
        /// レーザーマウスデモ手法２
        /// </summary>
        public SyncCommand Phase2Command { get; }

        /// <summary>
        /// レーザーマウスデモ手法３
        /// </summary>
        public SyncCommand Phase3Command { get; }

        /// <summary>
        /// レーザーマウスデモ手法４
        /// </summary>
        public SyncCommand Phase4Command { get; }

        /// <summary>
        /// レーザーポインタでの測定 ON
        /// </summary>
        public SyncCommand LaserOnCommand { get; }

        /// <summary>
        /// レーザーポインタでの測定 OFF
        /// </summary>
        public SyncCommand LaserOffCommand { get; }

        /// <summary>
        /// レーザーポインタでの測定設定
        /// </summary>
        private bool _laserOn = false;

        /// <summary>
        /// レーザーポインタでの測定設定
        /// </summary>
        private bool _laserOff = false;

        /// <summary>
        /// レーザーポインタでの測定設定
        /// </summary>
        public bool IsLaserOn
        {
            // In OnShown the two laser flags are set as opposites when the laser pointer target
            // type is supported, and both are set to false when it is not, so the view can tell
            // the unsupported case apart.
            get => _laserOn;
            set => Set(ref _laserOn, value);
        }

        /// <summary>
        /// レーザーポインタでの測定設定
        /// </summary>
        public bool IsLaserOff
        {
            get => _laserOff;
            set => Set(ref _laserOff, value);
        }

       
        /// <summary>
        /// プリズム設定
        /// </summary>
        public bool IsPrism
        {
            get
            {
                return _isPrism;
            }

            set
            {
                Set(ref _isPrism, value);
            }
        }


        /// <summary>
        /// Read from the stored instrument settings when the object is built; OnShown overwrites it
        /// from the current target, so this value matters only before the first show.
        /// </summary>
        private bool _isPrism = ProjectManager.GetContainer<RegInst>().IsPrism;

        /// <summary>
        /// オートロックのオンオフ
        /// </summary>
        public bool IsAutoLockOn
        {
            get
            {
                return _isAutoLockOn;
            }

            set
            {
                Set(ref _isAutoLockOn, value);
            }
        }

        /// <summary>
        /// True only when the stored auto-lock state is AutoLockOn; any other state reads as off.
        /// </summary>
        private bool _isAutoLockOn = ProjectManager.GetContainer<RegInst>().AutoLockState == AutoLockState.AutoLockOn;

        /// <summary>
        /// 自分撃ちと記録のオンオフ
        /// </summary>
        public bool IsRecAndShot
        {
            get
            {
                return _isRecAndShot;
            }

            set
            {
                Set(ref _isRecAndShot, value);
            }
        }

        /// <summary>
        /// Starts from the stored record setting; the RecAndShot and RecOnly handlers write that
        /// setting, and OnShown rereads it.
        /// </summary>
        private bool _isRecAndShot = ProjectManager.GetContainer<RegRecAndShot>().IsRecAndShot;

        #endregion Properties

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BrimetoMenuViewModel() : base(PopupType.BrimetoMenu)
        {
            // Each command wraps one private handler below; PrismCommand uses ChangePrsim.
            StandardMeasureCommand = new SyncCommand(StandardMeasure);
            TrackingMeasureCommand = new SyncCommand(TrackingMeasure);
            PrismCommand = new SyncCommand(ChangePrsim);
            NonPrismCommand = new SyncCommand(ChangeNonPrism);
            AutoLockOnCommand = new SyncCommand(ChangeAutoLockOn);
            AutoLockOffCommand = new SyncCommand(ChangeAutoLockOff);
            LaserOnCommand = new SyncCommand(ChangeLaserOn);
            LaserOffCommand = new SyncCommand(ChangeLaserOff);
            SearchCommand = new SyncCommand(SearchPrism);
            ChangeFaceCommand = new SyncCommand(ChangeFace);
            LightOnCommand = new SyncCommand(ChangeLightOn);
            LightOffCommand = new SyncCommand(ChangeLightOff);
            LightFlashCommand = new SyncCommand(ChangeLightFlash);
            RecAndShotCommand = new SyncCommand(RecAndShot);
            RecOnlyCommand = new SyncCommand(RecOnly);
            Phase1Command = new SyncCommand(DemoPhase1);
            Phase2Command = new SyncCommand(DemoPhase2);
            Phase3Command = new SyncCommand(DemoPhase3);
            Phase4Command = new SyncCommand(DemoPhase4);

            UseOk = false; //OKボタンは不要

            // Target notifications arrive in FacadeTarget until Dispose unsubscribes.
            SubscribeSensorEvent(SensorEventType.Target); //センサーイベント：ターゲット
        }

        /// <summary>
        /// 廃棄処理
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeSensorEvent(); //センサーイベントを切る
        }

        /// <summary>
        /// 表示時の設定
        /// </summary>
        public override void OnShown()
        {
            // Starts from a false result, so closing the menu any other way reports false; only
            // CheckDemoPhase sets true.
            BaseViewModel.Popup.SetPopupResult(false);

            // Clears demo progress, so all four steps must be done again each time the menu is
            // shown.
            _demoPhase1 = false;
            _demoPhase2 = false;
            _demoPhase3 = false;
            _demoPhase4 = false;

            //最初にターゲット取得
            IsPrism = TargetsManager.CurrentTarget is IPrismAdvancedTarget;
            // Auto-lock is read only for prism targets; for any other target IsAutoLockOn keeps
            // its previous value.
            if (IsPrism) IsAutoLockOn = (TargetsManager.CurrentTarget as IPrismAdvancedTarget).WorkingMode == WorkingMode.AutoLockOnMode;
            //自分撃ちと記録
            IsRecAndShot = ProjectManager.GetContainer<RegRecAndShot>().IsRecAndShot;


            //ノンプリ対応機種であれば状態取得
            if (TargetsManager.IsSupported(TargetType.LaserPointerTarget))
            {
                // レーザーマウスON/OFF
                IsLaserOn =
                    TargetsManager.IsSupported(TargetType.LaserPointerTarget)
                    && TargetsManager.IsDirectReflex
                    && (TargetsManager.CurrentTarget as ILaserPointerAdvancedTarget).OperationMode != LaserPointerOperationMode.Off;

                // In this branch exactly one of the two laser flags is true.
                IsLaserOff = !IsLaserOn;
            }
            else
            {
                // レーザーマウスとON/OFFを両方とも選択出来ない様にする。
                IsLaserOff = false;
                IsLaserOn = false;
            }
        }

        /// <summary>
        /// ターゲットの通知を受取
        /// </summary>
        /// <param name="e">ターゲット</param>
        protected override void FacadeTarget(ITarget e)
        {
            // Runs for each target notification; as in OnShown, auto-lock is updated only when the
            // new target is a prism target.
            IsPrism = e is IPrismAdvancedTarget;
            if (IsPrism) IsAutoLockOn = (e as IPrismAdvancedTarget).WorkingMode == WorkingMode.AutoLockOnMode;
        }

        /// <summary>
        /// 標準測定
        /// </summary>
        private void StandardMeasure()
        {
            // Selects standard mode first, then starts continuous measuring, both through the
            // status view model.
            BaseViewModel.Request<InstrumentStatusViewModel>(BaseViewModel.RequestType.StdMeasure, null);
            BaseViewModel.Request<InstrumentStatusViewModel>(BaseViewModel.RequestType.ContinuasMeasure, null);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// 追尾測定
        /// </summary>
        private void TrackingMeasure()
        {
            // Same order as StandardMeasure, but with tracking mode selected before continuous
            // measuring starts.
            BaseViewModel.Request<InstrumentStatusViewModel>(BaseViewModel.RequestType.TrkMeasure, null);
            BaseViewModel.Request<InstrumentStatusViewModel>(BaseViewModel.RequestType.ContinuasMeasure, null);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// プリズム設定
        /// </summary>
        private void ChangePrsim()
        {
            // Keeps the stored auto-lock choice when switching back to a prism target: a stored
            // AutoLockOn gives AutoLockOnMode, and any other state gives AutoLockOffMode.
            WorkingMode w = ProjectManager.GetContainer<RegInst>().AutoLockState == AutoLockState.AutoLockOn ? WorkingMode.AutoLockOnMode : WorkingMode.AutoLockOffMode;
            TargetsManager.SetPrismTarget(w);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// ノンプリズム設定
        /// </summary>
        private void ChangeNonPrism()
        {
            // NonPrismCommand and LaserOffCommand run the same call with false; only ChangeLaserOn
            // passes true.
            TargetsManager.SetDirectReflexTarget(false);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// オートロックオン
        /// </summary>
        private void ChangeAutoLockOn()
        {
            // Auto-lock is chosen by passing a working mode to SetPrismTarget; no separate
            // auto-lock call is made.
            TargetsManager.SetPrismTarget(WorkingMode.AutoLockOnMode);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// オートロックオフ
        /// </summary>
        private void ChangeAutoLockOff()
        {
            TargetsManager.SetPrismTarget(WorkingMode.AutoLockOffMode);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// レーザーマウスON
        /// </summary>
        private void ChangeLaserOn()
        {
            TargetsManager.SetDirectReflexTarget(true);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// レーザーマウスOFF
        /// </summary>
        private void ChangeLaserOff()
        {
            TargetsManager.SetDirectReflexTarget(false);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// 捜索
        /// </summary>
        private void SearchPrism()
        {
            // Search is started in prism auto-lock mode, so the target is switched first when
            // either flag is off. The check uses this view model's flags, not a fresh read from
            // the instrument.
            if (!IsPrism || !IsAutoLockOn)
            {
                TargetsManager.SetPrismTarget(WorkingMode.AutoLockOnMode);
            }
            // The stored search angles are converted with DmsToRad before being passed to
            // StartSearch as azimuth and height.
            double horizonAngle = ProjectManager.GetContainer<RegInst>().SearchHorizontalAngle;
            double verticalAngle = ProjectManager.GetContainer<RegInst>().SearchVerticalAngle;
            double azimuth = Melvovex.Calc.AngUtil.DmsToRad(horizonAngle);
            double height = Melvovex.Calc.AngUtil.DmsToRad(verticalAngle);
            TargetsManager.StartSearch(azimuth, height);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// 正反観測
        /// </summary>
        private void ChangeFace()
        {
            ServoManager.ChangeFace();
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// ターゲットライトオン
        /// </summary>
        private void ChangeLightOn()
        {
            // The three light handlers differ only in which LightManager call they make; each one
            // closes the menu afterwards.
            LightManager.LightOn();
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// ターゲットライトオフ
        /// </summary>
        private void ChangeLightOff()
        {
            LightManager.LightOff();
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// ターゲットライト点滅
        /// </summary>
        private void ChangeLightFlash()
        {
            LightManager.LightFlash();
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// 撮影と同時に記録
        /// </summary>
        private void RecAndShot()
        {
            // Stores the choice before sending the request, so the setting is already in place
            // when the request is handled and when OnShown next reads it.
            RegRecAndShot container = ProjectManager.GetContainer<RegRecAndShot>();
            container.IsRecAndShot = true;
            ProjectManager.SetContainer(container, false);

            BaseViewModel.Request<InstrumentStatusViewModel>(BaseViewModel.RequestType.RecAndShot, null);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// 撮影せず記録のみ実行
        /// </summary>
        private void RecOnly()
        {
            // Mirrors RecAndShot, but stores false and sends the RecOnly request.
            RegRecAndShot container = ProjectManager.GetContainer<RegRecAndShot>();
            container.IsRecAndShot = false;
            ProjectManager.SetContainer(container, false);

            BaseViewModel.Request<InstrumentStatusViewModel>(BaseViewModel.RequestType.RecOnly, null);
            BaseViewModel.Popup.Hide();
        }

        #region レーザーマウスデモ

        /// <summary>
        /// 手法１デモ
        /// </summary>
        private void DemoPhase1()
        {
            // Each demo step counts once; pressing it again returns here without replaying the
            // sound.
            if (_demoPhase1) return;

            SoundManager.Play(SoundType.Rotate);
            _demoPhase1 = true;
            CheckDemoPhase();
        }

        /// <summary>
        /// 手法２デモ
        /// </summary>
        private void DemoPhase2()
        {
            if (_demoPhase2) return;

            SoundManager.Play(SoundType.Rotate);
            _demoPhase2 = true;
            CheckDemoPhase();
        }

        /// <summary>
        /// 手法３デモ
        /// </summary>
        private void DemoPhase3()
        {
            if (_demoPhase3) return;

            SoundManager.Play(SoundType.Rotate);
            _demoPhase3 = true;
            CheckDemoPhase();
        }

        /// <summary>
        /// 手法４デモ
        /// </summary>
        private void DemoPhase4()
        {
            if (_demoPhase4) return;

            SoundManager.Play(SoundType.Rotate);
            _demoPhase4 = true;
            CheckDemoPhase();
        }

        /// <summary>
        /// Demo progress flags, cleared in OnShown and set by the four DemoPhase handlers.
        /// </summary>
        private bool _demoPhase1;
        private bool _demoPhase2;
        private bool _demoPhase3;
        private bool _demoPhase4;

        /// <summary>
        /// 全部終わったらIDCIMレーザーマウスデモ終わらせる
        /// </summary>
        private void CheckDemoPhase()
        {
            // Closes the popup with a true result only once all four steps are done, in any order.
            // For example, after steps 1, 3 and 2 it stays open until 4 is pressed.
            if (_demoPhase1 && _demoPhase2 && _demoPhase3 && _demoPhase4)
            {
                BaseViewModel.Popup.SetPopupResult(true);
                BaseViewModel.Popup.Hide();
            }
        }
        #endregion
    }
}
