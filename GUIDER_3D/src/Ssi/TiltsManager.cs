/*
 * Keeps the latest instrument tilt reading, forwards tilt values to sensor listeners, and controls
 * tilt streaming and the tilt compensator. Initialize binds the tilt interface, attaches its value
 * and state handlers with matching SensorManager counters, and queues a request to enable the
 * compensator. Streaming and compensator commands are queued through SensorManager after
 * Initialize passes. IgnoreTilt holds back value notifications while CurrentTiltValue keeps
 * updating, and clearing it rebroadcasts the cached value and state. Dispose resets the flags and
 * lets StopStreaming detach the handlers and release the interface.
 */
using Melvovex;
using MessageDefine;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Sensors;
using Brimeto.Ssi.Interfaces.Tilt;

namespace ProjectSally.Ssi
{
    /// <summary>
    /// 傾斜を管理する。
    /// </summary>
    public static partial class TiltManager
    {

        #region メンバ
        /// <summary>
        /// Set at the end of Initialize even when neither tilt interface is available, so later
        /// calls skip binding until Dispose resets it.
        /// </summary>
        private static bool _isInitialized;
        private static ISsiTilt _ssiTilt = null;
        private static bool _ignoreTilt = false;
        #endregion

        #region プロパティ
        /// <summary>
        /// 傾斜データの一時的な無視を設定する。
        /// true:傾斜データを無視する。
        /// falseを設定した場合、現在取得している傾斜データで <see cref="IToolsReceiveData.TiltChanged(TiltValue)"/>/> イベントが発生する。
        /// </summary>
        public static bool IgnoreTilt
        {
            get
            {
                return _ignoreTilt;
            }
            set
            {
                // Clearing the flag immediately re-sends the cached value and state so listeners
                // catch up on readings they missed; the value is still null if no reading has
                // arrived.
                _ignoreTilt = value;
                if (!_ignoreTilt)
                {
                    SensorManager.Notify(SensorEventType.TiltValue, CurrentTiltValue);
                    SensorManager.Notify(SensorEventType.TiltState, CurrentTiltState);
                }
            }
        }
        /// <summary>
        /// 傾斜機能が有効であるかどうかを示す。
        /// </summary>
        public static bool IsEnabledCompensator { get; private set; }
        /// <summary>
        /// 現在の傾斜値
        /// </summary>
        public static TiltValue CurrentTiltValue { get; private set; }
        /// <summary>
        /// 現在の傾斜状態
        /// </summary>
        public static TiltState CurrentTiltState { get; private set; }
        /// <summary>ツールイベントを有効にする</summary>
        public static bool IsEnalbeToolsEvent { get; set; }
        #endregion

        #region Initialize
        /// <summary>
        /// 傾斜の管理を開始する。
        /// </summary>
        public static bool Initialize()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
                return _isInitialized;
            if (_isInitialized)
                return _isInitialized;
            try
            {
                // The enable request is queued, not awaited, so IsEnabledCompensator becomes true
                // only when the delegate runs, and stays unchanged if the device call throws.
                var ssiTiltCompe = SensorManager.GetInterface<ISsiTiltCompensator>();
                if (ssiTiltCompe != null)
                {
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            if (!ssiTiltCompe.IsCompensatorEnabled)
                            {
                                Logger.Info($"EnableCompensator()");
                                ssiTiltCompe.EnableCompensator();
                            }
                            IsEnabledCompensator = true;
                        }
                        catch (System.Exception ex)
                        {
                            SensorManager.ErrorExt(ex, "EnableCompensator()");
                        }
                    }, sync: false, add:false);
                }
                _ssiTilt = SensorManager.GetInterface<ISsiTilt>();
                if (_ssiTilt != null)
                {
                    // Both counters are raised before the handlers are attached;
                    // StopStreaming(true) lowers them in the same pairing.
                    SensorManager.CountUp("TiltStateChanged");
                    SensorManager.CountUp("TiltChanged");
                    _ssiTilt.TiltChanged += OnTiltChanged;
                    _ssiTilt.TiltStateChanged += OnTiltStateChanged;
                }
                _isInitialized = true;
            }
            catch (System.Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return _isInitialized;
        }
        #endregion

        #region Streaming
        /// <summary>
        /// 傾斜データのストリーミングを開始する。
        /// </summary>
        public static bool StartStreaming()
        {
            if (!Initialize())
                return false;
            try
            {
                // Uses a freshly fetched interface rather than _ssiTilt, and queues the start only
                // when streaming is Stopped.
                var ssiTilt = SensorManager.GetInterface<ISsiTilt>();
                if (ssiTilt != null && ssiTilt.StreamingState == StreamingState.Stopped)
                {
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            Logger.Info($"StartStreamingTiltValues()");
                            ssiTilt.StartStreamingTiltValues();
                        }
                        catch (System.Exception ex)
                        {
                            SensorManager.ErrorExt(ex, "StartStreamingTiltValues()");
                        }
                    }, sync: false, add:false);
                }
            }
            catch (System.Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }
        /// <summary>
        /// 傾斜データのストリーミングを停止する。
        /// </summary>
        public static bool StopStreaming() => StopStreaming(false);
        /// <summary>
        /// Shared by StopStreaming and Dispose. With isDispose true it first detaches both handlers
        /// and counters, then clears _ssiTilt: at once when disconnected or not streaming,
        /// otherwise inside the queued delegate after the stop call, so the delegate still reaches
        /// the interface.
        /// </summary>
        private static bool StopStreaming(bool isDispose)
        {
            if (isDispose && _ssiTilt != null)
            {
                SensorManager.CountDown("TiltStateChanged");
                SensorManager.CountDown("TiltChanged");
                _ssiTilt.TiltChanged -= OnTiltChanged;
                _ssiTilt.TiltStateChanged -= OnTiltStateChanged;
            }
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
            {
                if (isDispose)
                    _ssiTilt = null;
                return false;
            }
            try
            {
                // The stop is queued only while streaming is Started.
                if (_ssiTilt != null && _ssiTilt.StreamingState == StreamingState.Started)
                {
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            Logger.Info($"StopStreamingTiltValues()");
                            _ssiTilt.StopStreamingTiltValues();
                        }
                        catch (System.Exception ex)
                        {
                            SensorManager.ErrorExt(ex, "StopStreamingTiltValues()");
                        }
                        finally
                        {
                            if (isDispose)
                                _ssiTilt = null;
                        }
                    }, sync: false, add:false);
                }
                else if (isDispose)
                {
                    _ssiTilt = null;
                }
            }
            catch (System.Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }
        #endregion

        #region Compensator
        /// <summary>
        /// 傾斜の補正機能を有効化する
        /// </summary>
        public static bool EnableCompensator()
        {
            if (!Initialize())
                return false;
            try
            {
                // The same queued enable that Initialize runs; true is returned once it is queued,
                // before IsEnabledCompensator changes.
                var ssiTiltCompe = SensorManager.GetInterface<ISsiTiltCompensator>();
                if (ssiTiltCompe != null)
                {
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            if (!ssiTiltCompe.IsCompensatorEnabled)
                            {
                                Logger.Info($"EnableCompensator()");
                                ssiTiltCompe.EnableCompensator();
                            }
                            IsEnabledCompensator = true;
                        }
                        catch (System.Exception ex)
                        {
                            SensorManager.ErrorExt(ex, "EnableCompensator()");
                        }
                    }, sync: false, add:false);
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }
        /// <summary>
        /// 傾斜の補正機能を無効化する
        /// </summary>
        public static bool DisableCompensator()
        {
            if (!Initialize())
                return false;
            try
            {
                var ssiTiltCompe = SensorManager.GetInterface<ISsiTiltCompensator>();
                if (ssiTiltCompe != null)
                {
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            // The device is told to disable only when it reports the compensator
                            // enabled, but the flag is cleared in both cases once the delegate
                            // runs.
                            if (ssiTiltCompe.IsCompensatorEnabled)
                            {
                                Logger.Info($"DisableCompensator()");
                                ssiTiltCompe.DisableCompensator();
                            }
                            IsEnabledCompensator = false;
                        }
                        catch (System.Exception ex)
                        {
                            SensorManager.ErrorExt(ex, "DisableCompensator()");
                        }
                    }, sync: false, add:false);
                    return true;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }
        #endregion

        #region Dispose
        public static void Dispose()
        {
            // Both flags are reset before StopStreaming(true) detaches the handlers and releases
            // the interface.
            _isInitialized = false;
            IsEnabledCompensator = false;
            StopStreaming(true);
        }
        #endregion

        #region Event
        private static void OnTiltChanged(object sender, TiltChangedEventArgs e)
        {
            // The cache is updated even while IgnoreTilt is set, so clearing IgnoreTilt can replay
            // the latest reading; listeners get a separate TiltValue instance.
            CurrentTiltValue = new TiltValue(e.Tilt.Sighting, e.Tilt.Trunnion);
            if (!IgnoreTilt)
                SensorManager.Notify(SensorEventType.TiltValue, new TiltValue(e.Tilt.Sighting, e.Tilt.Trunnion));
            if (IsEnalbeToolsEvent)
            {
                // Sent only when tool events are switched on. The debug payload puts trunnion
                // first and sighting second, the reverse of the TiltValue constructor's order.
                App.SendToolsEvent(MessageCode.DEBUG_TILT_CHANGED, sync: false, tiltData: new double[] { e.Tilt.Trunnion, e.Tilt.Sighting });
            }
        }
        #endregion
    }

    /// <summary>
    /// 傾斜値
    /// </summary>
    public class TiltValue
    {
        /// <summary>視準方向の傾斜(度)</summary>
        public double Sighting { get; private set; }
        /// <summary>トラニオン方向の傾斜(度)</summary>
        public double Trunnion { get; private set; }


        /// <summary>
        /// インスタンスの初期化
        /// </summary>
        /// <param name="sighting">視準方向の傾斜(度)</param>
        /// <param name="trunnion">トラニオン方向の傾斜(度)</param>
        public TiltValue(double sighting, double trunnion)
        {
            // Both properties have private setters and are assigned only here, so a TiltValue
            // cannot be changed from outside after construction.
            Sighting = sighting;
            Trunnion = trunnion;
        }
    }
}
