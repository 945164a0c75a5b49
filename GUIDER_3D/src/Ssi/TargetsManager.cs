/*
 * Tracks which measurement target the connected instrument is set to and runs prism searches, as
 * one static service. Every public command first calls Initialize, which binds the target and
 * search interfaces from SensorManager and subscribes to target changes. Each command builds its
 * target or parameter object on the caller's thread, then enqueues a delegate that makes the
 * device call. A true result therefore means the request was queued, not that it succeeded. Device
 * events update CurrentTarget and SearchState and are forwarded through SensorManager.Notify and
 * App.SendToolsEvent; Dispose unsubscribes and, while connected, cancels a running search.
 */
using Melvovex;
using MessageDefine;
using ProjectSally.Model;
using ProjectSally.Ssi;
using System;
using System.Linq;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Sensors;
using Brimeto.Ssi.Interfaces.TotalStation.Search;
using Brimeto.Ssi.Interfaces.TotalStation.TargetAiming;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.Vision.Camera;

namespace ProjectSally.Ssi
{
    /// <summary>
    /// ターゲット情報を管理する。
    /// ターゲットを検出し、
    /// サーベイ対象サブシステムとしてターゲット追従機能をします。
    /// </summary>
    public static class TargetsManager
    {
        #region メンバ
        /// <summary>
        /// Becomes true only when binding finishes with a search interface in the Idle state; once
        /// true, Initialize returns at once until Dispose clears it.
        /// </summary>
        private static bool _isInitialized = false;
        /// <summary>
        /// Holds the TargetChanged subscription; each attach or detach of OnTargetChanged is paired
        /// with a SensorManager CountUp or CountDown on the same event name.
        /// </summary>
        private static ISsiTargets _ssiTargets = null;
        /// <summary>
        /// Bound in Initialize; its SearchStateChanged handler is attached only for one search,
        /// from the queued BeginSearch until OnSearchCompleted detaches it.
        /// </summary>
        private static ISsiSearch _ssiSearch = null;
        #endregion

        #region プロパティ
        /// <summary>
        /// 現在設定されているターゲット
        /// </summary>
        public static ITarget CurrentTarget { get; private set; } = null;
        /// <summary>
        /// パッシブプリズムをターゲットとしているかどうか
        /// </summary>
        public static bool IsPrism { get => CurrentTarget != null && CurrentTarget.TargetType == TargetType.Prism; }
        /// <summary>
        /// オートロックオンかどうか(ターゲットが反射シートではない)
        /// </summary>
        public static bool IsAutoLockOn { get => CurrentTarget != null && CurrentTarget.TargetType == TargetType.Prism && (CurrentTarget as IPrismAdvancedTarget).WorkingMode == WorkingMode.AutoLock; }
        /// <summary>
        /// ターゲットが反射シートかどうか(ターゲットがプリズムではない)
        /// </summary>
        public static bool IsDirectReflex { get => CurrentTarget != null && (CurrentTarget.TargetType == TargetType.DirectReflex || CurrentTarget.TargetType == TargetType.LaserPointerAdvanced); }
        /// <summary>
        /// プリズムを補足中かどうか(補足中、ロスト、サーチ中ではない)
        /// </summary>
        public static bool IsLocked { get => CurrentTarget != null && CurrentTarget.TargetType == TargetType.Prism && (CurrentTarget as IPrismAdvancedTarget).State == TargetState.Locked; }
        /// <summary>
        /// サーチの状態
        /// </summary>
        public static SearchState SearchState { get; private set; } = SearchState.Idle;
        #endregion

        #region Initialize
        /// <summary>
        /// ターゲットの管理を開始する。
        /// </summary>
        public static bool Initialize()
        {
            // Without a valid, connected sensor the cached flag is returned unchanged, so a
            // manager initialized earlier still answers true.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
                return _isInitialized;
            if (_isInitialized)
                return _isInitialized;
            try
            {
                // An earlier attempt that failed the idle check may have left a subscription; it
                // is removed before rebinding so the handler is not attached twice and the counter
                // stays balanced.
                if (_ssiTargets != null)
                {
                    SensorManager.CountDown("TargetChanged");
                    _ssiTargets.TargetChanged -= OnTargetChanged;
                }
                _ssiTargets = SensorManager.GetInterface<ISsiTargets>();
                if (_ssiTargets != null)
                {
                    SensorManager.CountUp("TargetChanged");
                    _ssiTargets.TargetChanged += OnTargetChanged;
                }
                // If the search interface is missing or a search is running, the flag stays false
                // and the next public call repeats the whole binding.
                _ssiSearch = SensorManager.GetInterface<ISsiSearch>();
                if (_ssiSearch != null && _ssiSearch.SearchState == SearchState.Idle)
                {
                    _isInitialized = true;
                }
            }
            catch (Exception ex)
            {
                // Failures are reported rather than thrown, and the flag state reached before the
                // exception is returned.
                SensorManager.ErrorExt(ex);
            }
            return _isInitialized;
        }

        /// <summary>
        /// 指定するターゲットタイプに対応しているかどうかを示す値を取得する。
        /// </summary>
        /// <param name="targetType"><see cref="TargetType"/></param>
        /// <returns>true:対応している</returns>
        public static bool IsSupported(TargetType targetType)
        {
            // Every public command except CancelSearch uses this gate: an uninitialized manager
            // answers false without touching the device.
            if (!Initialize())
                return false;
            try
            {
                if (_ssiTargets != null)
                {
                    return _ssiTargets.IsSupported(targetType);
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }
        #endregion

        #region SetTarget
        /// <summary>
        /// レッドレーザー反射シートを使用したターゲットを設定する。
        /// </summary>
        /// <param name="useLaserPointer">フォーカス点にレーザーポインタを照射する位置を合わせる。</param>
        public static bool SetDirectReflexTarget(bool useLaserPointer)
        {
            if (!Initialize())
                return false;
            try
            {
                // Either reflex variant is enough to enter; the advanced laser pointer type is
                // chosen first when both are supported.
                if (_ssiTargets != null
                    && (_ssiTargets.IsSupported(TargetType.DirectReflex) || _ssiTargets.IsSupported(TargetType.LaserPointerAdvanced)))
                {
                    ITarget currentTarget;
                    var isRestart = false;
                    // レッドレーザー反射シートターゲットポリシーが有効かどうか
                    if (_ssiTargets.IsSupported(TargetType.LaserPointerAdvanced))
                    {
                        var laserAdvance = ProjectManager.GetContainer<RegLaserAdvanced>();
                        currentTarget = _ssiTargets.CreateTarget(TargetType.LaserPointerAdvanced) as ILaserPointerAdvancedTarget;
                        if (currentTarget is ILaserPointerAdvancedTarget laserpoint)
                        {
                            // A strength setting of 1 gives High and 2 gives Low; any other value,
                            // e.g. 0, gives Standard. When useLaserPointer is false the mode is
                            // Off whatever the strength.
                            var mode = useLaserPointer ? (laserAdvance.Strength == 1 ? LaserPointerOperationMode.High : laserAdvance.Strength == 2 ? LaserPointerOperationMode.Low : LaserPointerOperationMode.Standard) : LaserPointerOperationMode.Off;
                            laserpoint.OperationMode = mode;
                            if (mode != LaserPointerOperationMode.Off)
                            {
                                // With the laser on, video moves from the total station camera to
                                // the laser tracker camera at the current zoom level. The level is
                                // clamped to the number of entries in the laser zoom map, e.g.
                                // level 5 with 3 entries starts at 3.
                                if (VisionManager.CurrentCameraInformation == CameraInformation.TotalStation)
                                {
                                    var index = VisionManager.CurrentZoomLevel;
                                    if (index > VisionManager.DirectZoomMap_Laser.Count)
                                    {
                                        index = VisionManager.DirectZoomMap_Laser.Count;
                                    }
                                    VisionManager.StartVideo(CameraInformation.LaserTracker, index);
                                }
                            }
                            else
                            {
                                if (VisionManager.CurrentCameraInformation == CameraInformation.LaserTracker)
                                {
                                    // With the laser off while the tracker camera is showing, the
                                    // video is switched back to the total station camera further
                                    // down, after the target request is queued.
                                    isRestart = true;
                                }
                            }
                        }
                    }
                    // 通常のレッドレーザー反射シートターゲットポリシー
                    else if(_ssiTargets.IsSupported(TargetType.DirectReflex))
                    { 
                        currentTarget = _ssiTargets.CreateTarget(TargetType.DirectReflex) as IDirectReflexTarget;
                        if (currentTarget is IDirectReflexTarget reflex)
                        {
                            if (reflex.IsLaserSupported)
                            {
                                reflex.UseLaserPointer = useLaserPointer;
                            }
                        }
                    }
                    else
                    {
                        // Unreachable in practice, since the outer condition already required one
                        // of the two types.
                        return false;
                    }
                    // The device call runs later on the sensor queue and is not awaited.
                    // CurrentTarget changes only when OnTargetChanged receives the device's event,
                    // not here.
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            Logger.Info($"SetTarget() : Target=[{currentTarget.TargetType}]");
                            _ssiTargets.SetTarget(currentTarget);
                        }
                        catch (Exception ex)
                        {
                            SensorManager.ErrorExt(ex, "SetTarget()");
                        }
                    }, sync: false, add:false);
                    if (isRestart)
                    {
                        // Restores the total station camera at the current zoom level, only for
                        // the laser-off case flagged above.
                        VisionManager.StartVideo(CameraInformation.TotalStation, VisionManager.CurrentZoomLevel);
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }
        /// <summary>
        /// プリズムターゲットを設定する。
        /// </summary>
        /// <param name="isWorkingModeAutolock">trueの場合オートロックモード、falseの場合追従モード</param>
        public static bool SetPrismTarget(bool isWorkingModeAutolock)
        {
            // True selects AutoLock and false selects Tracking.
            return SetPrismTarget(isWorkingModeAutolock ? WorkingMode.AutoLock : WorkingMode.Tracking);
        }
        /// <summary>
        /// プリズムターゲットを設定する。
        /// </summary>
        /// <param name="workingMode">プリズムターゲットの追跡方法</param>
        public static bool SetPrismTarget(WorkingMode workingMode)
        {
            if (!Initialize())
                return false;
            try
            {
                if (_ssiTargets != null)
                {
                    // Here support is checked against the full list of supported types, while the
                    // reflex path asks IsSupported for each type.
                    if (_ssiTargets.ListSupportedTargetTypes().Contains(TargetType.Prism))
                    {
                        // The working mode is set on the new target object before it is queued;
                        // the delegate captures this instance and the mode for its log line.
                        var currentTarget = _ssiTargets.CreateTarget(TargetType.Prism) as IPrismAdvancedTarget;
                        currentTarget.WorkingMode = workingMode;
                        SensorManager.Enqueue((id) =>
                        {
                            try
                            {
                                Logger.Info($"SetTarget() : Target=[{TargetType.Prism}], WorkingMode=[{workingMode}]");
                                _ssiTargets.SetTarget(currentTarget);
                            }
                            catch (Exception ex)
                            {
                                SensorManager.ErrorExt(ex, "SetTarget()");
                            }
                        }, sync: false, add:false);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }
        #endregion

        #region SetTargetAimingParameter
        /// <summary>
        /// ロストターゲットの追跡動作を停止するまでの時間(秒)を指定する
        /// </summary>
        /// <param name="value">1.0～10.0</param>
        public static bool SetLostTargetFollowTime(double value)
        {
            if (!Initialize())
                return false;
            try
            {
                // The aiming interface is fetched on every call rather than cached; when it is
                // missing the call returns false.
                var ssiTargetAiming = SensorManager.GetInterface<ISsiTargetAimingBeta>();
                if (ssiTargetAiming != null)
                {
                    // The value is written to the parameter as given, with no clamping here.
                    var para = ssiTargetAiming.CreateParameter(TargetAimingParameterType.LostTargetFollowTime) as ITargetAimingParameterLostTargetFollowTime;
                    para.LostTargetFollowTime = value;
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            Logger.Info($"SetTargetAimingParameter() : FollowTime=[{value}]");
                            ssiTargetAiming.SetTargetAimingParameter(para);
                        }
                        catch (Exception ex)
                        {
                            SensorManager.ErrorExt(ex, "SetTargetAimingParameter()");
                        }
                    }, sync: false, add:false);
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }
        #endregion

        #region Search
        /// <summary>
        /// サーチを開始する
        /// </summary>
        /// <param name="hava">指定する方向(ha,va)。ロスト時は始点。サーチ時は目的地</param>
        public static bool StartSearch(double[] hava)
        {
            try
            {
                // Expects horizontal then vertical in the first two elements; a null or shorter
                // array throws and is reported only as false, with nothing logged.
                return StartSearch(hava[0], hava[1]);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// サーチを開始する
        /// </summary>
        /// <param name="ha">指定する方位角(0～360度)</param>
        /// <param name="va">指定する仰角(32～148度)</param>
        public static bool StartSearch(double ha, double va)
        {
            if (!Initialize())
                return false;
            try
            {
                // Only one search at a time: while the state is not Idle the call returns false
                // and queues nothing.
                if (_ssiSearch != null && _ssiSearch.SearchState == SearchState.Idle)
                {
                    var parameter = _ssiSearch.CreateParameter(SearchParameterType.RelativeAngles) as ISearchParameterRelativeAngles;
                    // Each angle is clamped to the limits the parameter object reports, e.g. with
                    // a maximum of 360 a request of 370 becomes 360. The log line below still
                    // prints the inputs as passed.
                    parameter.HorizontalAngle = ha > parameter.HorizontalAngleMaximum 
                        ? parameter.HorizontalAngleMaximum : ha < parameter.HorizontalAngleMinimum
                        ? parameter.HorizontalAngleMinimum : ha;
                    parameter.VerticalAngle = va > parameter.VerticalAngleMaximum
                        ? parameter.VerticalAngleMaximum : va < parameter.VerticalAngleMinimum
                        ? parameter.VerticalAngleMinimum : va;
                    // Unlike the other commands this one is enqueued with sync true. The state
                    // handler is attached just before BeginSearch so it sees this search's
                    // transitions, and OnSearchCompleted removes it.
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            Logger.Info($"BeginSearch() : Angle=[{ha},{va}]");
                            SensorManager.CountUp("SearchStateChanged");
                            _ssiSearch.SearchStateChanged += OnSearchStateChanged;
                            _ssiSearch.BeginSearch(parameter, OnSearchCompleted, null);
                        }
                        catch (Exception ex)
                        {
                            // When BeginSearch throws, this block detaches the handler, lowers the
                            // counter and completes the worker, the same steps OnSearchCompleted
                            // runs in its finally block, and sends the search-failed warning.
                            SensorManager.CountDown("SearchStateChanged");
                            _ssiSearch.SearchStateChanged -= OnSearchStateChanged;
                            App.SendToolsEvent(MessageCode.WARNING_TARGET_SEACH_FAILED);
                            SensorManager.ErrorExt(ex, "BeginSearch()");
                            SensorManager.CompleteWorker();
                        }
                    }, sync: true, add:false);
                    // The search outcome arrives later through OnSearchCompleted and
                    // OnSearchStateChanged.
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }
        /// <summary>
        /// サーチを中断する
        /// </summary>
        public static bool CancelSearch()
        {
            // Does not call Initialize, so cancelling never starts a binding; it acts only on an
            // interface already bound whose state is Searching.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
                return false;
            try
            {
                if (_ssiSearch != null && _ssiSearch.SearchState == SearchState.Searching)
                {
                    // Queued through the cancel path of SensorManager rather than the normal
                    // Enqueue used by the other commands.
                    SensorManager.EnqueueCancel((id) =>
                    {
                        try
                        {
                            Logger.Info($"CancelSearch()");
                            _ssiSearch.CancelSearch();
                        }
                        catch (Exception ex)
                        {
                            SensorManager.ErrorExt(ex, "CancelSearch()");
                        }
                    });
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }
        #endregion

        #region Dispose
        public static void Dispose()
        {
            // Cleared first, so the next public call rebinds both interfaces.
            _isInitialized = false;
            if (_ssiTargets != null)
            {
                SensorManager.CountDown("TargetChanged");
                _ssiTargets.TargetChanged -= OnTargetChanged;
                _ssiTargets = null;
            }
            if (_ssiSearch != null)
            {
                // The search handler is detached here too, so a search cut short leaves no
                // subscription. _ssiSearch itself is kept, which lets the CancelSearch call below
                // reach it.
                SensorManager.CountDown("SearchStateChanged");
                _ssiSearch.SearchStateChanged -= OnSearchStateChanged;
            }
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
                return;
            // Cancellation is attempted only while the connection state still reports Connected.
            if (SensorManager.ConnectionState != Brimeto.Ssi.Connection.ConnectionState.Connected)
                return;
            CancelSearch();
        }
        #endregion

        #region Event
        private static void OnSearchStateChanged(object sender, SearchStateChangedEventArgs e)
        {
            Logger.Info($"SearchState : {e.SearchState}");
            // The cached value backs the SearchState property and is set before listeners are
            // notified.
            SearchState = e.SearchState;
            SensorManager.Notify(SensorEventType.SearchState, e.SearchState);
        }
        /// <summary>
        /// Completion callback given to BeginSearch; EndSearch reports failure by throwing.
        /// Cancellation sends an info event. A missing target sends the search-failed warning and
        /// is logged as a warning. Any other error sends the same warning and goes through
        /// ErrorExt.
        /// </summary>
        private static void OnSearchCompleted(IAsyncResult ar)
        {
            try
            {
                _ssiSearch.EndSearch(ar);
                Logger.Info("EndSearch()");
            }
            catch (Exception ex)
            {
                if (ex is Brimeto.Ssi.OperationCanceledException)
                {
                    App.SendToolsEvent(MessageCode.INFO_TARGET_SEARCH_CANCELED);
                    Logger.Warning(ex.Message);
                    Logger.Info("EndSearch()");
                }
                else
                {
                    App.SendToolsEvent(MessageCode.WARNING_TARGET_SEACH_FAILED);
                    if (ex is Brimeto.Ssi.Interfaces.TotalStation.Targets.NoTargetException)
                    {
                        Logger.Warning(ex.Message);
                        Logger.Info("EndSearch()");
                    }
                    else
                    {
                        SensorManager.ErrorExt(ex, "EndSearch()");
                    }
                }
            }
            finally
            {
                // Runs for every outcome: detaches the state handler, lowers the counter raised in
                // StartSearch and completes the queue worker.
                SensorManager.CountDown("SearchStateChanged");
                _ssiSearch.SearchStateChanged -= OnSearchStateChanged;
                SensorManager.CompleteWorker();
            }
        }
        private static void OnTargetChanged(object sender, TargetChangedEventArgs e)
        {
            // The previous target is kept because CurrentTarget is overwritten below, and the
            // final prism check needs both values.
            var before = CurrentTarget;
            if (e.Target is IPrismAdvancedTarget after)
            {
                Logger.Info($"Target : Type=[Prism], Working=[{after.WorkingMode}], State=[{after.State}]");
                // Autolock -> Tracking
                if (after.WorkingMode == WorkingMode.Tracking)
                {
                    // Entering Tracking sends the tracking message only when the previous target
                    // was a prism in AutoLock.
                    if (CurrentTarget is IPrismAdvancedTarget before_Prism && before_Prism.WorkingMode == WorkingMode.AutoLock)
                    {
                        App.SendToolsEvent(MessageCode.INFO_TARGET_TRACKING);
                    }
                }
                else
                {
                    // For a mode other than Tracking, an event whose mode and state both match the
                    // previous prism sends the tracking message, then locked or unlocked depending
                    // on the state.
                    if (CurrentTarget is IPrismAdvancedTarget before_Prism && after.WorkingMode == before_Prism.WorkingMode && after.State == before_Prism.State)
                    {
                        App.SendToolsEvent(MessageCode.INFO_TARGET_TRACKING);
                        // ターゲット補足中
                        if (after.State == TargetState.Locked)
                        {
                            App.SendToolsEvent(MessageCode.INFO_TARGET_LOCKED);
                        }
                        // ターゲット未補足
                        else
                        {
                            App.SendToolsEvent(MessageCode.WARNING_TARGET_UNLOCKED);
                        }
                    }
                    else if (CurrentTarget is IPrismAdvancedTarget before_Prism_Guide && after.WorkingMode != before_Prism_Guide.WorkingMode)
                    {
                        // A prism whose mode differs from the previous prism's only sends the
                        // tracking message.
                        App.SendToolsEvent(MessageCode.INFO_TARGET_TRACKING);
                    }
                }
            }
            else
            {
                // Non-prism targets are only logged; they get no mode or lock messages.
                Logger.Info($"Target : Type=[{e.Target.TargetType}]");
            }
            CurrentTarget = e.Target;
            SensorManager.Notify(SensorEventType.Target, e.Target);
            // The target-changed event fires only when the target crosses between prism and
            // non-prism, e.g. reflex to prism, and not when only a prism's mode or state changes.
            if ((before is IPrismAdvancedTarget && !(CurrentTarget is IPrismAdvancedTarget)) || (!(before is IPrismAdvancedTarget) && CurrentTarget is IPrismAdvancedTarget))
            {
                App.SendToolsEvent(MessageCode.INFO_TARGET_CHANGED);
            }
        }
        #endregion
    }
}
