/*
 * Tracks and exposes instrument state: sensor and system battery levels and charging, prism or
 * direct-reflex target with its auto-lock state, standard versus tracking measurement, and which
 * of three readout modes is shown. Input arrives three ways: sensor events through the Facade*
 * overrides, requests through Response, and user actions through the SyncCommand properties. All
 * three converge on StartMeasure and StopMeasure, which share the continuous-mode flags.
 * Observations pass through OnMeasurementResult into MeasureData, where they are stored, announced
 * with a sound and notified. Target type, auto-lock choice and tracking mode are written back to
 * the RegInst container.
 */
using Melvovex.Calc;
using MessageDefine;
using ProjectSally.Ssi;
using System;
using System.Windows.Threading;
using Melvovex.Calc;
using System.Runtime.Remoting.Messaging;
using CommonPacket;
using Brimeto.Ssi;
using Brimeto.Ssi.Connection;
using Brimeto.Ssi.Interfaces.Joystick;
using Brimeto.Ssi.Interfaces.Power;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Servo;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Search;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.Vision.Panorama;
using Brimeto.Ssi.Measurement;
using Brimeto.Ssi.RegisterMonitoring;
using Brimeto.Ssi.TrackStreaming;
using ProjectSally.Ssi;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Core.Measurement;
using ProjectSally.Model;
using ProjectSally.ViewModel;
using ProjectSally.View;
namespace ProjectSally.ViewModel
{
    public class InstrumentStatusViewModel : BaseViewModel
    {

        /// <summary>
        /// Battery level reported by an IBattery sensor power source; reset to 0 on disconnect.
        /// </summary>
        public int SensorBattery { get; private set; } = 0;
        /// <summary>
        /// Updated only while the system runs on battery; on external power the last level is kept.
        /// </summary>
        public int SystemBattery { get; private set; } = 0;
        public bool CanZeroConnect { get; }
        public bool IsChargeSensorBattery { get; private set; }
        public bool IsChargeSystemBattery { get; private set; }
        public AutoLockState AutoLockState { get; private set; }
        /// <summary>
        /// Started when a locked prism drops back to aimed; its tick after 2 seconds starts an
        /// automatic search.
        /// </summary>
        private static DispatcherTimer _targetLostTimer;
        /// <summary>
        /// Started when a direct-reflex reading fails its standard-deviation check; its tick clears
        /// IsStdErr again.
        /// </summary>
        private static DispatcherTimer _npsdstdTimer;
        /// <summary>
        /// Combines two flags into 0–3: measuring and tracking gives 3, measuring only gives 1,
        /// tracking only gives 2, and neither gives 0.
        /// </summary>
        public MeasureState MeasureState => (MeasureState)(_isMeasuring ? IsTracking ? 3 : 1 : IsTracking ? 2 : 0);
        /// <summary>
        /// While IsStdErr is set all three mode flags are false, so none of the three readouts is
        /// selected.
        /// </summary>
        public bool IsAVD => !IsStdErr && _currentMode == DisplayMode.AVD;
        public bool IsAEh => !IsStdErr && _currentMode == DisplayMode.AEh;
        public bool IsLEP => !IsStdErr && _currentMode == DisplayMode.LEP;
        private bool _isStdErr;
        public bool IsStdErr
        {
            get { return _isStdErr; }
            set { this.Set(ref _isStdErr, value); }
        }
        /// <summary>
        /// Initial value is read from the stored RegInst settings when the view model is
        /// constructed.
        /// </summary>
        private bool _isTracking = ProjectManager.GetContainer<RegInst>().IsTracking;
        public bool IsTracking
        {
            get { return _isTracking; }
            set
            {
                // A running measurement is cancelled before the mode flips, so a standard
                // measurement never carries over into tracking or back.
                if (IsMeasuring)
                {
                    IsMeasuring = !IsMeasuring;
                    StopMeasure();
                }
                this.Set(ref _isTracking, value);
                RaisePropertyChanged(nameof(MeasureState));

                // Persists the new mode so later GetContainer<RegInst> reads see it.
                var reg = ProjectManager.GetContainer<RegInst>();
                reg.IsTracking = IsTracking;
                ProjectManager.SetContainer<RegInst>(reg, false);
            }
        }
        private bool _isMeasuring;
        public bool IsMeasuring
        {
            get { return _isMeasuring; }
            set { this.Set(ref _isMeasuring, value); }
        }
        /// <summary>
        /// Initial value is taken from RegInst; FacadeTarget later overwrites it from the target
        /// the instrument reports.
        /// </summary>
        private bool _isPrism = ProjectManager.GetContainer<RegInst>().IsPrism;
        public bool IsPrism
        {
            get { return _isPrism; }
            set { this.Set(ref _isPrism, value); }
        }

        private bool _laserEnabled = false;

        public bool LaserEnabled
        {
            get => _laserEnabled;
            set => this.Set(ref _laserEnabled, value);
        }


        /// <summary>
        /// Initial value is read from the stored RegRecAndShot settings; afterwards only Response
        /// changes it.
        /// </summary>
        public bool _isRecAndShot = ProjectManager.GetContainer<RegRecAndShot>().IsRecAndShot;
        
        public bool IsRecAndShot
        {
            get { return _isRecAndShot; }
            set { this.Set(ref _isRecAndShot, value);
            }
        }

        public SyncCommand ChangeAutoLockCommand { get; }
        public SyncCommand TargetsDetailCommand { get; }
        public SyncCommand MeasureCommand { get; }
        public SyncCommand CahngeModeCommand { get; }
        
        public SyncCommand RecordCommand { get; }
        public SyncCommand ChangeTargetTypeCommand { get; }

        /// <summary>
        /// Countdown that thins tracking results. It is reset to 5 after each measured observation,
        /// so in tracking only every fifth result is processed.
        /// </summary>
        private int _measureCnt = 1;
        private DisplayMode _currentMode = DisplayMode.AVD;
        /// <summary>
        /// True while continuous distance measurement is wanted; every StopMeasure clears it, which
        /// ends the re-queue loop in StartNextContinuousMeasurement.
        /// </summary>
        private bool _isContinuas = false;
        /// <summary>
        /// Ensures StartMeasure starts only the first continuous shot. Later shots are started from
        /// OnMeasurementResult.
        /// </summary>
        private bool _isContinuasFirst = true;
        /// <summary>
        /// Set and cleared by Response requests; selects the sound played for a stored observation.
        /// </summary>
        private bool _isStakeoutNear = false;
        /// <summary>
        /// Ensures each battery alert is shown once per connection; both flags are cleared on
        /// disconnect.
        /// </summary>
        private bool _isCriticalBattery = false;
        private bool _isLowBattery = false;
        /// <summary>
        /// Limits single-shot mode to one MeasureData.NotifyMeasure per Measure command; Measure
        /// clears it again.
        /// </summary>
        private bool _notified = false;
        public InstrumentStatusViewModel()
        {
            ChangeAutoLockCommand = new SyncCommand(ChangeAutoLock);
            TargetsDetailCommand = new SyncCommand(TargetsDetail);
            MeasureCommand = new SyncCommand(Measure);
            CahngeModeCommand = new SyncCommand(ChangeMode);
            RecordCommand = new SyncCommand(Record);
            ChangeTargetTypeCommand = new SyncCommand(ChangeTargetType);

            SubscribeResponse();
            SubscribeSensorEvent(
                    Ssi.SensorEventType.SystemPowerSource,
            Ssi.SensorEventType.ConnectionState,
            Ssi.SensorEventType.SensorPowerSource,
            Ssi.SensorEventType.IdleAngles,
            Ssi.SensorEventType.Target,
            Ssi.SensorEventType.TrackingState,
            Ssi.SensorEventType.MeasurementState,
            Ssi.SensorEventType.MeasurementObservation,
            Ssi.SensorEventType.TrackingObservation,
            Ssi.SensorEventType.SearchState
                );
            // Any running measurement or tracking is stopped before MeasurementManager disposes.
            MeasurementManager.PreDisposeAction = StopMeasure;

            StatusManager.StartLoggingSystemPowerSource();

            RaisePropertyChanged(nameof(SensorBattery));
            RaisePropertyChanged(nameof(SystemBattery));

            // Until the instrument reports a target, auto-lock shows as off for a prism and
            // NonPrism otherwise.
            AutoLockState = IsPrism ? AutoLockState.AutoLockOff : AutoLockState.NonPrism;
            RaisePropertyChanged(nameof(AutoLockState));

            _targetLostTimer = new DispatcherTimer(DispatcherPriority.Background)
            {
                Interval = TimeSpan.FromSeconds(2)
            };
            _targetLostTimer.Tick += OnTargetLostTimerTick;

            _npsdstdTimer = new DispatcherTimer(DispatcherPriority.Background);
            // A new DispatcherTimer's Interval is zero, so adding one second gives a one-second
            // interval.
            _npsdstdTimer.Interval += TimeSpan.FromSeconds(1);
            // One-shot: the timer stops itself, then the mode flags are re-raised so the readout
            // reappears.
            _npsdstdTimer.Tick += (s, e) =>
            {
                _npsdstdTimer.Stop();
                IsStdErr = false;
                RaisePropertyChanged(nameof(IsAVD));
                RaisePropertyChanged(nameof(IsAEh));
                RaisePropertyChanged(nameof(IsLEP));
            };

            CanZeroConnect = App.CanZeroConnect;
            RaisePropertyChanged(nameof(CanZeroConnect));
        }
        /// <summary>
        /// Undoes the subscriptions and power logging started in the constructor.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeResponse();
            UnsubscribeSensorEvent();

            StatusManager.StopLoggingSystemPowerSource();
        }

        protected override void FacadeConnectionState(ConnectionState e)
        {
            if (e.Equals(ConnectionState.Connected))
            {
                    // On connect the stored target settings are pushed to the instrument. A stored
                    // AutoLockOn maps to WaitAfterAim; any other value maps to ByPassAutolock.
                    if (IsPrism)
                    {
               
                        AutoLockState = ProjectManager.GetContainer<RegInst>().AutoLockState;
                        WorkingMode workingMode = AutoLockState switch
                        {
                            AutoLockState.AutoLockOff => WorkingMode.ByPassAutolock,
                            AutoLockState.AutoLockOn => WorkingMode.WaitAfterAim,
                            _ => WorkingMode.ByPassAutolock
                        };
                        TargetsManager.SetPrismTarget(workingMode);
                     }
                        else
                        {
                            TargetsManager.SetDirectReflexTarget(false);
                        }

                   
                    StatusManager.StartLoggingSensorPowerSource();
                    // The current power source is handled at once, so the battery display does not
                    // wait for the first change event.
                    FacadeSensorPowerSource(StatusManager.GetCurrentSensorPowerSource());
                    AngleManager.StartIdleAnglesStream();
                    
            }
            else
            {
                    // On disconnect, continuous measurement, auto-lock, measurement data, sensor
                    // battery and alert flags return to their unconnected defaults.
                    TSModeDataModel.Instance().OnRec = false;
                    _isContinuas = false;
                    _isContinuasFirst = true;
                    AutoLockState = IsPrism ? AutoLockState.AutoLockOff : AutoLockState.NonPrism;
                    MeasureData.Clear();
                    SensorBattery = 0;

                    IsChargeSensorBattery = false;
                    RaisePropertyChanged(nameof(AutoLockState));
                    RaisePropertyChanged(nameof(SensorBattery));
                    RaisePropertyChanged(nameof(IsChargeSensorBattery));

                    IsMeasuring = false;
                    RaisePropertyChanged(nameof(MeasureState));
                    _isCriticalBattery = false;
                    _isLowBattery = false;
                }
        }

        /// <summary>
        /// async void, so the awaited alerts and the disconnect do not block the caller.
        /// </summary>
        protected async override void FacadeSensorPowerSource(IPowerSource e)
        {
            if (e is IBattery)
            {
                var battery = e as IBattery;
                SensorBattery = battery.Level;

                // Critical level: outside App.Comm, a warning is shown once. If the user confirms,
                // the instrument is disconnected and the battery display is zeroed.
                if (battery.State == BatteryState.Critical && !_isCriticalBattery)
                {
                    _isCriticalBattery = true;
                    if (!App.Comm)
                    {
                        if (await App.Warning(Properties.Resources.Warning, Properties.Resources.AlertCriticalBattery, IconType.Warning))
                        {
                            await ConnectionManager.Disconnect(DisconnectMode.Standard, () =>
                            {
                                Progress.Hide();
                                SensorBattery = 0;
                            });
                        }
                    }
                }
                else if (battery.State == BatteryState.Low && !_isLowBattery)
                {
                    // Low level: the alert is shown once. Under App.Comm it is sent as a tools
                    // event instead of a dialog.
                    _isLowBattery = true;
                    if (!App.Comm)
                    {
                        await App.Information(Properties.Resources.Confirm, Properties.Resources.AlertLowBattery, IconType.Information);
                    }
                    else
                    {
                        App.SendToolsEvent(MessageCode.DeviceIdBATTERY, true);
                    }

                }
                else
                {
                    // Any other battery report, including repeats of an alert already shown, marks
                    // the sensor as not charging.
                    IsChargeSensorBattery = false;

                }
            }
            else if (e is IExternalPower)
            {
                // External power counts as charging; SensorBattery keeps its last level.
                IsChargeSensorBattery = true;
            }

            RaisePropertyChanged(nameof(SensorBattery));
            RaisePropertyChanged(nameof(IsChargeSensorBattery));
        }

        protected override void FacadeSystemPowerSource(SystemPowerSource e)
        {
            if (e.IsExternalPower)
            {
                IsChargeSystemBattery = true;
            }
            else
            {
                SystemBattery = e.Level;
                IsChargeSystemBattery = false;
            }

            RaisePropertyChanged(nameof(SystemBattery));
            RaisePropertyChanged(nameof(IsChargeSystemBattery));
        }

        protected override void FacadeIdleAngles(HaVaAngles e)
        {
            // Idle angles are ignored during a measurement so they do not overwrite the measured
            // values in MeasureData.
            if (!_isMeasuring)
            {
                MeasureData.Set(e);
            }
        }
        protected override void FacadeTarget(ITarget e)
        {
            // Cleared first; only a laser-pointer target with a nonzero OperationMode turns it
            // back on.
            LaserEnabled = false;

            if (e is IPrismAdvancedTarget)
            {
                IsPrism = true;
                var target = e as IPrismAdvancedTarget;
                // ByPassAutolock means the user turned auto-lock off, regardless of the target's
                // state.
                if (target.WorkingMode == WorkingMode.ByPassAutolock)
                {
                   AutoLockState = AutoLockState.AutoLockOff;
                }
                else
                {
                    // Lock and loss sounds compare the previous AutoLockState with the new target
                    // state. They are skipped while a scan or panorama is running.
                    if (ScanManager.ScanState == ScanState.None && VisionManager.PanoramaState == PanoramaState.None)
                    {
                        // AutoLockOn followed by Finding means lock was just gained, so any
                        // pending target-lost search is cancelled.
                        if (AutoLockState == AutoLockState.AutoLockOn && target.State == TargetState.Finding)
                        {
                            SoundManager.Play(SoundType.TargetLock);
                            _targetLostTimer.Stop();
                        }
                        else if (AutoLockState == AutoLockState.AutoLocked && target.State == TargetState.Aimed)
                        {
                            // AutoLocked followed by Aimed means lock was lost. The search timer
                            // is started only when the servo, joystick and measurement are all
                            // idle.
                            if (ServoManager.ServoState == TurnToState.PredictedTargetFound && JoystickManager.TurnState == TurningState.Ready && !IsMeasuring)
                            {
                                SoundManager.Play(SoundType.TargetLost);
                                _targetLostTimer.Start();
                            }
                        }
                    }
                    // Finding is shown as AutoLocked; any other state as AutoLockOn, awaiting
                    // lock.
                    AutoLockState = target.State == TargetState.Finding ? AutoLockState.AutoLocked : AutoLockState.AutoLockOn;
                }
            }
            else
            {
                IsPrism = false;
                AutoLockState = AutoLockState.NonPrism;
                // The as-cast yields null for other non-prism targets, which leaves LaserEnabled
                // false.
                var target = e as ILaserPointerAdvancedTarget;
                LaserEnabled = target is not null && target.OperationMode != 0;
            }

            // Only the user's on/off choice is persisted. Transient AutoLocked and NonPrism states
            // are not, so reconnection restores the choice.
            if (AutoLockState == AutoLockState.AutoLockOff || AutoLockState == AutoLockState.AutoLockOn)
            {
                var reg = ProjectManager.GetContainer<RegInst>();
                reg.AutoLockState = AutoLockState;
                ProjectManager.SetContainer<RegInst>(reg, false);
            }
            RaisePropertyChanged(nameof(AutoLockState));
            InstrumentData.AutoLockState = AutoLockState;
        }

        protected override void FacadeMeasurementState(MeasurementState e)
        {
            // Ready keeps IsMeasuring true in continuous mode, so the display stays in measuring
            // state between shots.
            IsMeasuring = e == MeasurementState.Measuring ? true : false;
            if(e == MeasurementState.Ready)
            {
                IsMeasuring = _isContinuas;
            }

            if (_isMeasuring)
            {
                RaisePropertyChanged(nameof(IsTracking));
                // Written through the field, bypassing the IsTracking setter, which would cancel
                // this measurement and rewrite RegInst.
                _isTracking = false;
            }
            RaisePropertyChanged(nameof(MeasureState));
        }

        protected override void FacadeTrackingState(TrackingState e)
        {
            // Both measuring tracking states count as measuring; the tracking flag is set through
            // the field to avoid the setter's StopMeasure.
            IsMeasuring = e == TrackingState.Measuring || e == TrackingState.StaticMeasuring;
            if (IsMeasuring)
            {
                _isTracking = true;
                RaisePropertyChanged(nameof(IsTracking));
            }
            RaisePropertyChanged(nameof(MeasureState));
        }

        protected override void FacadeMeasurementObservation(IObservationContainer e)
        {
            OnMeasurementResult(e);

        }

        protected override void FacadeTrackingObservation(IObservationContainer e)
        {
            OnMeasurementResult(e);
        }

        private void OnMeasurementResult(IObservationContainer e)
        {
            // Drops results when nothing is measuring. Example: IsTracking false, _isContinuas
            // true, IsMeasuring false passes, so continuous mode keeps receiving results between
            // shots.
            if ((IsTracking && !IsMeasuring) || (!IsTracking && !_isContinuas && !IsMeasuring))
            {
                return;
            }

            bool isMeasured = true;
            bool isTakeObservation = false;
            // 観測データ格納
            if (e != null)
            {
                #region 非プリズム NPSDストアラー抜け対応
                // Direct-reflex standard readings failing MeasureData.SdStdCheck are not stored.
                // An error display replaces the readout for one second.
                if (!IsTracking && TargetsManager.IsDirectReflex)
                {
                    if (!MeasureData.SdStdCheck(e))
                    {
                        if (!IsStdErr)
                        {
                            IsStdErr = true;
                            RaisePropertyChanged(nameof(IsAVD));
                            RaisePropertyChanged(nameof(IsAEh));
                            RaisePropertyChanged(nameof(IsLEP));
                            _npsdstdTimer.Start();
                        }
                        isMeasured = false;
                    }
                }

                if (isMeasured)
                {
                    // Returns whether MeasureData accepted the observation, which gates the sound
                    // and notification below.
                    isTakeObservation = MeasureData.Set(e);
                }
                #endregion
            }
            else
            {
                isMeasured = false;
            }

            // Trace: after a stored result _measureCnt is 5, and the next four tracking results
            // count it down to 1 and are skipped. The fifth is processed.
            if (IsTracking && _measureCnt > 1)
            {
                _measureCnt--;
            }
            else
            {
                if (isMeasured)
                {
                    if (isTakeObservation)
                    {
                        // Sound is suppressed when the OdanSurvey program is current and its
                        // GetSokusenChk flag is set.
                        bool okikaeflag = OdanSurveyModel.Instance().GetSokusenChk();
                        ProgramType programtype = Model.ProgramMasterModel.Instance().CurrentProgram;
                        if (okikaeflag && (programtype == ProgramType.OdanSurvey))
                        {

                        }
                        else
                        {
                            if (_isStakeoutNear)
                            {
                                SoundManager.Play(SoundType.VeryNear);
                            }
                            else
                            {
                                SoundManager.Play(SoundType.MeasData);
                            }
                        }
                        

                        // Tracking and continuous modes notify on every stored observation.
                        // Clearing isTakeObservation keeps the single-shot branch below from
                        // notifying a second time.
                        if (IsTracking || (!IsTracking && _isContinuas))
                        {
                            MeasureData.NotifyMeasure();
                            isTakeObservation = false;
                        }

                        if (!IsTracking && !_isContinuas && !_notified && isTakeObservation)
                        {
                            _notified = true;
                            MeasureData.NotifyMeasure();
                        }
                    }
                    // Reset even outside tracking, so the first four results after switching to
                    // tracking are skipped.
                    _measureCnt = 5;
                }

                if (!IsTracking && _isContinuas)
                {
                    // Retries until the next distance measurement starts, yielding to the
                    // application's dispatcher between attempts (results arrive on a pool
                    // thread). This is what keeps continuous mode running.
                    StartNextContinuousMeasurement();
                }
              
            }

        }

        /// <summary>
        /// Returns without starting anything once tracking has begun or continuous mode was
        /// stopped. This ends the re-queue chain.
        /// </summary>
        private void StartNextContinuousMeasurement()
        {
            if (IsTracking || !_isContinuas)
            {
                return;
            }
            if (!MeasurementManager.StartMeasurement(MeasurementType.Distance))
            {
                App.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(StartNextContinuousMeasurement));
            }
        }

        protected override void FacadeSearchState(SearchState e)
        {
            if (e == SearchState.Searching)
            {
                // The progress overlay's cancel action cancels the search.
                Progress.Show(Properties.Resources.Searching, CancelSearch);
            }
            else
            {
                Progress.Hide();
            }
        }

        /// <summary>
        /// Only requests the opposite working mode; AutoLockState changes when FacadeTarget
        /// receives the resulting target.
        /// </summary>
        private void ChangeAutoLock()
        {
            StopMeasure();

            if (IsPrism)
            {
                
                if ((AutoLockState == AutoLockState.AutoLockOn) || (AutoLockState == AutoLockState.AutoLocked))
                    TargetsManager.SetPrismTarget(WorkingMode.ByPassAutolock);
                else 
                    TargetsManager.SetPrismTarget(WorkingMode.WaitAfterAim);
            }

        }

        /// <summary>
        /// The measurement is stopped before the popup. Constants are re-notified only when the
        /// popup returns true.
        /// </summary>
        private async void TargetsDetail()
        {
            StopMeasure();

            if (await Popup.ShowAsync<bool>(PopupType.TargetsDetail))
            {
                MeasureData.NotifyOnSetConstant();
            }


        }

        /// <summary>
        /// Starts continuous measurement when IsMeasuring is true at the time of the command and
        /// stops otherwise. _notified is cleared so the next single-shot result is notified.
        /// </summary>
        private void Measure()
        {
            if (IsMeasuring)
            {
                _notified = false;
                StartMeasure(true);
            }
            else
            {
                StopMeasure();
            }
        }

        private void Record()
        {
            // Recording is skipped while the servo reports TurningOff.
            if (ServoManager.ServoState != TurnToState.TurningOff)
            {
                MeasureData.NotifyRecord();
            }
        }

        /// <summary>
        /// Applies the current IsPrism value to the instrument, using the stored auto-lock choice
        /// for prisms, then persists it.
        /// </summary>
        private void ChangeTargetType()
        {
            StopMeasure();
            var reg = ProjectManager.GetContainer<RegInst>();

            if (IsPrism)
            {
                TargetsManager.SetPrismTarget(reg.AutoLockState == AutoLockState.AutoLockOff ? WorkingMode.ByPassAutolock : WorkingMode.WaitAfterAim);
            }
            else
            {
                TargetsManager.SetDirectReflexTarget(false);
            }
            reg.IsPrism = IsPrism;

            ProjectManager.SetContainer<RegInst>(reg, false);
        }

        /// <summary>
        /// Sets a prism target from a bool through the TargetsManager overload and records the
        /// prism choice.
        /// </summary>
        private void ChangePrismTarget(bool alOnOff)
        {
            StopMeasure();
            TargetsManager.SetPrismTarget(alOnOff);
            var reg = ProjectManager.GetContainer<RegInst>();
            reg.IsPrism = true;
            ProjectManager.SetContainer<RegInst>(reg, false);

        }

        private void ChangeDRTarget()
        {
            StopMeasure();

            TargetsManager.SetDirectReflexTarget(false);
            var reg = ProjectManager.GetContainer<RegInst>();
            reg.IsPrism = false;
            ProjectManager.SetContainer<RegInst>(reg, false);
        }

        /// <summary>
        /// Tracking starts the tracking stream directly. In standard mode only the first shot of a
        /// continuous run is started here, and only when MeasurementManager is idle.
        /// </summary>
        private void StartMeasure(bool isContinuas =false)
        {
            if (isContinuas) _isContinuas = true;

            if (IsTracking)
            {
                TrackingManager.StartTracking(TrackingMode.Standard);
            }
            else
            {
                if (!MeasurementManager.IsMeasuring && _isContinuas && _isContinuasFirst)
                {
                    MeasurementManager.StartMeasurement(MeasurementType.Distance);
                    _isContinuasFirst = false;
                }
            }
        }
        /// <summary>
        /// Resets both continuous flags before cancelling, so a result still in flight does not
        /// queue another shot.
        /// </summary>
        private void StopMeasure()
        {
            TSModeDataModel.Instance().OnRec = false;
            _isContinuas = false;
            _isContinuasFirst = true;
            IsMeasuring = false;
            RaisePropertyChanged(nameof(MeasureState));
            TrackingManager.StopTracking(false);
            MeasurementManager.CancelMeasurement(false);
        }

        private void ChangeMode()
        {
            // While the error display is shown, a press only clears it and leaves the mode
            // unchanged.
            if (IsStdErr)
            {
                IsStdErr = false;
            }
            else
            {
                // Cycles AVD, AEh, LEP, then back to AVD.
                switch (_currentMode)
                {
                    case DisplayMode.AVD:
                        _currentMode = DisplayMode.AEh;
                        break;
                    case DisplayMode.AEh:
                        _currentMode = DisplayMode.LEP;
                        break;
                    case DisplayMode.LEP:
                        _currentMode = DisplayMode.AVD;
                        break;
                    default:
                        break;
                }

                RaisePropertyChanged(nameof(IsAVD));
                RaisePropertyChanged(nameof(IsAEh));
                RaisePropertyChanged(nameof(IsLEP));
            }
        }

        private void StartSearch()
        {
            // Runs only when automatic search is enabled and no popup is open. Stored DMS angles
            // are converted to radians for the search window.
            if (ProjectManager.GetContainer<RegInst>().AutoSearch && Popup.IsCurrent(PopupType.None))
            {
                TargetsManager.StartSearch(AngUtil.DmsToRad(ProjectManager.GetContainer<RegInst>().SearchHorizontalAngle), AngUtil.DmsToRad(ProjectManager.GetContainer<RegInst>().SearchVerticalAngle));
            }
        }

        private void CancelSearch()
        {
            TargetsManager.CancelSearch();
        }


        private void OnTargetLostTimerTick(object sender, EventArgs e)
        {
            // One-shot: stopped before searching so the search is triggered once per loss.
            _targetLostTimer.Stop();
            StartSearch();
        }

        /// <summary>
        /// Dispatches requests by type; unknown types are ignored.
        /// </summary>
        protected override void Response(RequestType req, object parameter)
        {
            if (req == RequestType.ContinuasMeasure)
            {
                StartMeasure(true);
            }
            else if (req == RequestType.StopMeasure)
            {
                StopMeasure();
                _isContinuas = false;
            }
            else if (req == RequestType.TrkMeasure)
            {
                if (!IsTracking)
                {
                    // Changed through the setter, so any running measurement is stopped and the
                    // new mode is persisted.
                    IsTracking = true;
                }
            }
            else if (req == RequestType.StdMeasure)
            {
                if (IsTracking)
                {
                    IsTracking = false;
                }
            }
            else if (req == RequestType.StakeoutNearSound)
            {
                _isStakeoutNear = true;
            }
            else if (req == RequestType.NormalSound)
            {
                _isStakeoutNear = false;
            }
            else if (req == RequestType.RecOnly)
            {
                IsRecAndShot = false;

            }
            else if (req == RequestType.RecAndShot)
            {
                IsRecAndShot = true;
            }
            else if (req == RequestType.ChangePrismTarget)
            {
                // The parameter must be a boxed bool; the cast throws otherwise.
                ChangePrismTarget((bool)parameter);

            }
            else if (req == RequestType.ChangeDRTarget)
            {
                ChangeDRTarget();

            }

        }

    }
}
