/*
 * Drives one scanner obtained from SensorManager. Initialize caches the scanner interface and its
 * angular density limits. Estimate and StartScan turn a frame type and a list of Avd angle points
 * into a scan frame and resolution. Starting and stopping run as jobs on SensorManager's worker,
 * where the three scanner events are attached with CountUp and later detached with CountDown once
 * the state reaches ScanIdle. Scan events are forwarded through SensorManager.Notify, and
 * ScanCompleted fires when an asynchronous start completes. Frame building flips points past the
 * zenith and shifts polygon horizontal angles so edges crossing zero stay continuous.
 */
using Melvovex;
using Melvovex.Calc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Types;
using Brimeto.Ssi.Interfaces.Vision.Communication.Interfaces.RealSenseR100;

namespace ProjectSally.Ssi
{
    /// <summary>
    /// All state is static and is written both by the public methods and by the queued worker jobs
    /// and event handlers, so only one scan is tracked at a time.
    /// </summary>
    public static class ScanManager
    {
        #region public members

        /// <summary>
        /// Written only in OnScanStateChanged. That runs from the scanner's event or from the
        /// forced ScanIdle calls in CancelScan and OnStartScanCompleted. CancelScan queues nothing
        /// while this equals ScanIdle.
        /// </summary>
        public static ScanState ScanState { get; private set; }

        /// <summary>
        /// 最大密度
        /// </summary>
        public static double MaxDensity { get; private set; }

        /// <summary>
        /// 最小密度
        /// </summary>
        public static double MinDensity { get; private set; }

        /// <summary>
        /// 停止に伴うDispose中を示す値。
        /// </summary>
        public static bool IsDisposing { get; private set; }

        #endregion

        #region private members

        /// <summary>
        /// スキャナーのインターフェイス。
        /// </summary>
        private static ISsiScanner _ssiScanner;

        /// <summary>
        /// Disposeされた場合、ENDをハンドリングして参照を破棄します。
        /// </summary>
        private static bool _isDisposed;

        /// <summary>
        /// 前回の進捗割合。
        /// </summary>
        private static double _prevPercentageDone;

        /// <summary>
        /// 初期化が済んでいるフラグ。
        /// </summary>
        private static bool _isInitialized;

        /// <summary>
        /// 進捗割合のログ出力済みフラグ。
        /// </summary>
        private static int _progressOutput;

        #endregion

        #region public static memthods

        /// <summary>
        /// スキャナーの初期化を行います。
        /// </summary>
        /// <returns>スキャナーを初期化した場合は、trueを返す。</returns>
        public static bool Initialize()
        {
            // Returns early without trying setup when the sensor is invalid or disconnected, or
            // when setup already ran. A repeat call therefore does not refresh the cached scanner
            // or the density limits.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected || _isInitialized)
                return _isInitialized;

            try
            {
                // If any step here throws, _isInitialized stays false and the exception goes to
                // ErrorExt, so StartScan, Estimate and CreateFrame return their failure value.
                _ssiScanner = SensorManager.GetInterface<ISsiScanner>();
                IScanParameter param = _ssiScanner.CreateScanParameter();
                // Only the first resolution type the parameter lists is used. Its maximum and
                // minimum horizontal intervals become MaxDensity and MinDensity.
                IResolutionAngular res = param.CreateScanResolution(param.ListAllScanResolutionTypes().First()) as IResolutionAngular;
                MaxDensity = res.ResolutionMax.HorizontalAngle;
                MinDensity = res.ResolutionMin.HorizontalAngle;

                // Cleared because while this flag is set, OnStartScanCompleted drops _ssiScanner
                // when a start completes, which would break the next scan after a Dispose.
                _isDisposed = false;

                _isInitialized = true;
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return _isInitialized;
        }

        /// <summary>
        /// スキャンを開始します。
        /// </summary>
        /// <param name="frame">スキャン範囲をフレームで選択します。</param>
        /// <param name="angles">フレームで選択した範囲に必要な角度のリスト。</param>
        /// <param name="density">スキャン点群を取得する角度の密度。</param>
        /// <returns>正常に開始されればtrueを返す。</returns>
        public static bool StartScan(FrameType frame, IEnumerable<Avd> angles, double density)
        {
            // Initialize runs on every call, so a scan can start without a separate setup call.
            // False here means no sensor, no connection or a failed setup.
            if (!Initialize())
                return false;

            try
            {
                // Re-fetches the interface when a failed StopScan or a disposed completion has
                // dropped the reference while the initialized flag stayed set.
                if (_ssiScanner == null)
                {
                    _ssiScanner = SensorManager.GetInterface<ISsiScanner>();
                }

                // The parameter and frame are built on the calling thread. Range errors, such as a
                // horizontal span over 2π, therefore throw here and land in the outer catch rather
                // than on the worker.
                IScanParameter param = _ssiScanner.CreateScanParameter();
                param.Frame = CreateFrame(frame, angles, param);
                IResolutionAngular res = param.CreateScanResolution(param.ListAllScanResolutionTypes().First()) as IResolutionAngular;
                // The same density is used as both the horizontal and the vertical interval in
                // radians.
                res.IntervalInRadian = new SphericalAngles(density, density);
                param.Resolution = res;

                // The lambda runs later on SensorManager's worker. StartScan returns true once the
                // job is queued, not once the scan has started.
                SensorManager.Enqueue(id =>
                {
                    try
                    {
                        Logger.Info($"BeginStartScan() : Frame=[{frame}], Density=[{density}]");

                        // Resets the milestone bits and the previous percentage so OnScanProgress
                        // logs the new scan's milestones from scratch.
                        _progressOutput = 0;
                        _prevPercentageDone = 0;

                        // ワーカースレッドによる登録
                        SensorManager.CountUp("ScanStateChanged");
                        // Each CountUp here pairs with a CountDown, one per event name, wherever
                        // the handlers are detached again.
                        SensorManager.CountUp("ScanData");
                        SensorManager.CountUp("ScanProgress");

                        // Handlers are attached before BeginStartScan so no state, data or
                        // progress event of the new scan is missed. They are detached in
                        // OnScanStateChanged when ScanIdle arrives.
                        _ssiScanner.ScanStateChanged += OnScanStateChanged;
                        _ssiScanner.ScanData += OnScanData;
                        _ssiScanner.ScanProgress += OnScanProgress;

                        // Completion goes to OnStartScanCompleted, which calls EndStartScan,
                        // releases the worker and raises ScanCompleted.
                        _ssiScanner.BeginStartScan(param, OnStartScanCompleted, null);
                    }
                    catch (Exception e)
                    {
                        // ワーカースレッドによる登録
                        SensorManager.CountDown("ScanStateChanged");
                        // If attaching or starting throws, counts and handlers are rolled back
                        // here so a later StartScan does not register them twice.
                        SensorManager.CountDown("ScanData");
                        SensorManager.CountDown("ScanProgress");

                        _ssiScanner.ScanStateChanged -= OnScanStateChanged;
                        _ssiScanner.ScanData -= OnScanData;
                        _ssiScanner.ScanProgress -= OnScanProgress;

                        SensorManager.ErrorExt(e, "BeginStartScan()");
                    }
                },
                true,
                false);
            }
            catch (Exception ex)
            {
                // Reached when building the parameter or frame fails before anything is queued.
                // ScanCompleted is still raised so subscribers hear an end, and false tells the
                // caller nothing was queued.
                SensorManager.ErrorExt(ex);
                ScanCompleted?.Invoke(null, EventArgs.Empty);
                return false;
            }
            return true;
        }

        /// <summary>
        /// スキャンを中止します。
        /// </summary>
        /// <param name="isDispose">中止後に破棄を行うならばtrueを指定。</param>
        /// <returns>予約に成功すればtrueを返す。</returns>
        public static bool CancelScan(bool isDispose = false)
        {
            try
            {
                // When already idle, nothing is queued and true is returned, so Dispose on an idle
                // scanner leaves IsDisposing false.
                if (ScanState != ScanState.ScanIdle)
                {
                    // Raised before queueing so that Dispose, which checks it right after this
                    // call, keeps the scanner reference for the queued stop.
                    if (isDispose) IsDisposing = true;

                    // ワーカースレッドで停止処理
                    SensorManager.EnqueueCancel(id =>
                    {
                        try
                        {
                            Logger.Info("StopScan()");
                            // After a successful stop, handler removal is left to
                            // OnScanStateChanged when the scanner reports ScanIdle.
                            _ssiScanner.StopScan();
                        }
                        catch (Exception e)
                        {
                            SensorManager.ErrorExt(e, "StopScan()");
                            // After a failed stop, the handlers are detached and the reference
                            // dropped here. Because _ssiScanner is then null, the forced ScanIdle
                            // below updates the state without detaching a second time.
                            if (_ssiScanner != null)
                            {
                                // ワーカースレッドによる登録
                                SensorManager.CountDown("ScanStateChanged");
                                SensorManager.CountDown("ScanData");
                                SensorManager.CountDown("ScanProgress");

                                _ssiScanner.ScanStateChanged -= OnScanStateChanged;
                                _ssiScanner.ScanData -= OnScanData;
                                _ssiScanner.ScanProgress -= OnScanProgress;
                            }
                            _ssiScanner = null;
                        }
                        finally
                        {
                            // Forces ScanIdle for listeners when the scanner has not reported it.
                            // This also detaches the handlers if the reference is still held.
                            if (ScanState != ScanState.ScanIdle)
                                OnScanStateChanged(null, new ScanStateChangeEventArgs(ScanState.ScanIdle));

                            // For a disposing cancel, setting _isDisposed makes
                            // OnStartScanCompleted drop the reference when the pending start
                            // completes.
                            if (isDispose)
                            {
                                IsDisposing = false;
                                _isDisposed = true;
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Reached only if queueing the stop itself throws. For a dispose, the teardown the
                // worker would have done happens here at once.
                SensorManager.ErrorExt(ex);
                if (isDispose)
                {
                    IsDisposing = false;
                    _isDisposed = true;

                    if (_ssiScanner != null)
                    {
                        // ワーカースレッドによる登録
                        SensorManager.CountDown("ScanStateChanged");
                        SensorManager.CountDown("ScanData");
                        SensorManager.CountDown("ScanProgress");

                        _ssiScanner.ScanStateChanged -= OnScanStateChanged;
                        _ssiScanner.ScanData -= OnScanData;
                        _ssiScanner.ScanProgress -= OnScanProgress;
                    }
                    _ssiScanner = null;
                }
                // False means the stop could not be queued. True means it was queued or nothing
                // was running.
                return false;
            }
            return true;
        }

        /// <summary>
        /// スキャンに必要な予想時間、点群の数を求める。
        /// </summary>
        /// <param name="frame">スキャン範囲をフレームで選択します。</param>
        /// <param name="angles">フレームで選択した範囲に必要な角度のリスト。</param>
        /// <param name="density">スキャン点群を取得する角度の密度。</param>
        /// <param name="count">予想スキャン点の点群数。</param>
        /// <param name="time">予想スキャン時間。</param>
        /// <returns>計算に成功したらtrueを返す。</returns>
        public static bool Estimate(FrameType frame, IEnumerable<Avd> angles, double density, out int count, out TimeSpan time)
        {
            // Outputs are zeroed first, so every false return leaves a count of 0 and a zero
            // duration.
            count = 0;
            time = new TimeSpan(0);
            if (!Initialize())
                return false;
            // An empty angle list fails here, before frame helpers call First() on it.
            if (angles.Count() == 0) return false;
            try
            {
                IScanParameter scanParam = _ssiScanner.CreateScanParameter();
                scanParam.Frame = CreateFrame(frame, angles, scanParam);
                // A null frame comes from an unmatched frame type, or from fewer than two points
                // for rectangular, ring or planar frames, and gives false.
                if (scanParam.Frame != null)
                {
                    IResolutionAngular res = scanParam.CreateScanResolution(scanParam.ListAllScanResolutionTypes().First()) as IResolutionAngular;
                    res.IntervalInRadian = new SphericalAngles(density, density);
                    scanParam.Resolution = res;
                    // Both outputs come from the library's estimate for this frame and resolution.
                    IScanEstimate estimate = scanParam.EstimateScan();
                    count = estimate.PointsNumberPredicted;
                    time = estimate.TimeEstimate.PredictedDuration;
                    return true;
                }
            }
            catch
            {
            }
            // Any exception, including frame range errors, is swallowed and reported only as
            // false.
            return false;
        }

        /// <summary>
        /// Builds a frame from its own scan parameter with the same helpers as the private
        /// overload, but logs exceptions and returns null instead of throwing. Null also comes back
        /// when Initialize fails or the type is unmatched.
        /// </summary>
        public static IFrame CreateFrame(FrameType frame, IEnumerable<Avd> angles)
        {
            if (!Initialize())
                return null;

            // The reference can be null after a successful Initialize, for example after a failed
            // StopScan dropped it.
            if (_ssiScanner != null)
            {
                try
                {
                    IScanParameter param = _ssiScanner.CreateScanParameter();

                    switch (frame)
                    {
                        case FrameType.Rectangular:
                            return CreateRectangularFrame(angles, param);
                        case FrameType.Polygonal:
                            return CreatePolygonalFrame(angles, param);
                        case FrameType.Ring:
                            return CreateRingFrame(angles, param);
                        case FrameType.Dome:
                            return CreateDomeFrame(angles, param);
                        case FrameType.Planar:
                            return CreatePlanarFrame(angles, param);
                    }
                }
                catch (Exception ex)
                {
                    SensorManager.ErrorExt(ex);
                }
            }
            return null;
        }

        /// <summary>
        /// Clears the flag first so the next Initialize fetches the interface and limits again.
        /// </summary>
        public static void Dispose()
        {
            _isInitialized = false;
            if (_ssiScanner != null)
            {
                // While a scan runs, CancelScan sets IsDisposing and the reference is kept until
                // the queued stop finishes. When idle, or when queueing fails, IsDisposing is
                // false and the reference is dropped here.
                CancelScan(true);  // StopScanされ終了するまで破らない
                if (!IsDisposing)
                    _ssiScanner = null;
            }
        }

        #endregion

        #region private static methods

        /// <summary>
        /// Unlike the public overload, this lets range exceptions propagate to StartScan and
        /// Estimate. Unmatched frame types give null.
        /// </summary>
        private static IFrame CreateFrame(FrameType frame, IEnumerable<Avd> angles, IScanParameter param)
        {
            switch (frame)
            {
                case FrameType.Rectangular:
                    return CreateRectangularFrame(angles, param);
                case FrameType.Polygonal:
                    return CreatePolygonalFrame(angles, param);
                case FrameType.Ring:
                    return CreateRingFrame(angles, param);
                case FrameType.Dome:
                    return CreateDomeFrame(angles, param);
                case FrameType.Planar:
                    return CreatePlanarFrame(angles, param);
            }
            return null;
        }

        /// <summary>
        /// Fewer than two points gives null. Only the first and last points define the corners;
        /// points in between are normalized but not used.
        /// </summary>
        private static IFrame CreateRectangularFrame(IEnumerable<Avd> angles, IScanParameter param)
        {
            if (angles.Count() < 2)
                return null;
            // 矩形座標系での要求されるデータフォーマット
            // 2つの点(SphericalAngle)を入力してフレームを設定する。
            // Xは、矩形型の左下と右上は、同じ座標点を使用する必要がある。
            IFrameRectangular rectangularFrame = param.CreateScanFrame(FrameType.Rectangular) as IFrameRectangular;
            List<HaVaAngles> listAnglePoint = new List<HaVaAngles>();
            foreach (Avd item in angles)
            {
                HaVaAngles angle = new HaVaAngles(item.Ha, item.Va);
                listAnglePoint.Add(NormalizeAngles(angle));
            }
            // Corners are rebuilt from the normalized first and last values.
            rectangularFrame.SetOppositeCorners(new HaVaAngles(listAnglePoint.First().HorizontalAngle, listAnglePoint.First().VerticalAngle), new HaVaAngles(listAnglePoint.Last().HorizontalAngle, listAnglePoint.Last().VerticalAngle));
            // A span over 2π, one full turn, throws ArgumentOutOfRangeException, which the
            // caller's catch turns into a failure result.
            if (rectangularFrame.HorizontalSpan > (2 * Math.PI))
            {
                throw new ArgumentOutOfRangeException("value", "Horizontal span is bigger than 2Pi");
            }
            return rectangularFrame;
        }

        private static IFrame CreatePolygonalFrame(IEnumerable<Avd> angles, IScanParameter param)
        {
            // 座標データはSphericalAngle(ラジアン型)
            // Rad = Deg * Math.PI / 180
            IFramePolygonal polygonalFrame = param.CreateScanFrame(FrameType.Polygonal) as IFramePolygonal;

            // スキャン範囲を指定するため、開始角度、終了角度においてグルグル回って
            // 特異点（鉛直角）となるとき、偏角が連続する様に補正かかける。
            List<HaVaAngles> listAnglePoint = new List<HaVaAngles>();
            // Every point is normalized, so points past the zenith are flipped before the
            // zero-crossing adjustment.
            foreach (Avd item in angles)
            {
                HaVaAngles angle = new HaVaAngles(item.Ha, item.Va);
                listAnglePoint.Add(NormalizeAngles(angle));
            }

            // Adding Zeniths to Have Proper Polygon
            var list = CheckZentiCycle(listAnglePoint);

            // Vertices are checked after the adjustment, and any vertical angle above 2.6 radians
            // throws.
            foreach (HaVaAngles sphericalangle in list)
            {
                // STS:iC-340 : VAが172.0進捗を行った場合、VAの値を最大値で制限します。
                if (sphericalangle.VerticalAngle > 2.6)
                {
                    throw new ArgumentOutOfRangeException("vertex", "At least one of the vertices vertical angle is greater than the maximal value.");
                }
            }
            // The frame's own HorizontalSpan, computed from these vertices, is then held to the
            // same 2π limit.
            polygonalFrame.VertexList = list;

            if (polygonalFrame.HorizontalSpan > (2 * Math.PI))
            {
                throw new ArgumentOutOfRangeException("value", "Horizontal span is bigger than 2Pi");
            }
            return polygonalFrame;
        }

        private static IFrame CreateRingFrame(IEnumerable<Avd> angles, IScanParameter param)
        {
            // Fewer than two points gives null. Only the first and last are used.
            if (angles.Count() < 2)
                return null;
            // ２つの偏角が同じとき、
            // 開始偏角から終了偏角までスキャンする
            HaVaAngles start = NormalizeAngles(new HaVaAngles(angles.First().Ha, angles.First().Va));
            HaVaAngles stop = NormalizeAngles(new HaVaAngles(angles.Last().Ha, angles.Last().Va));

            // Equality is tested after normalization. For example, raw points at 1.2 rad where
            // only one has a vertical angle in [π, 2π) end up π apart and fall through to a
            // rectangle.
            if (start.HorizontalAngle == stop.HorizontalAngle)
            {
                IFrameRing ringFrame = param.CreateScanFrame(FrameType.Ring) as IFrameRing;
                ringFrame.StartVerticalAngle = start.VerticalAngle;
                ringFrame.StopVerticalAngle = stop.VerticalAngle;
                return ringFrame;
            }

            // ２つの偏角が違うとき、
            // 矩形フレームを使用する
            IFrameRectangular rectangularFrame = param.CreateScanFrame(FrameType.Rectangular) as IFrameRectangular;
            // Differing horizontal angles make the two points opposite corners of a rectangle,
            // with the same 2π span limit.
            rectangularFrame.SetOppositeCorners(start, stop);
            if (rectangularFrame.HorizontalSpan > (2 * Math.PI))
            {
                throw new ArgumentOutOfRangeException("value", "Horizontal span is bigger than 2Pi");
            }
            return rectangularFrame;
        }

        private static IFrame CreateDomeFrame(IEnumerable<Avd> angles, IScanParameter param)
        {
            // With two or more points, only the vertical angles of the first and last are used, as
            // a ring frame.
            if (angles.Count() > 1)
            {
                // 2点が入力されたら、リングフレーム
                IFrameRing domeFrame = param.CreateScanFrame(FrameType.Ring) as IFrameRing;
                domeFrame.StartVerticalAngle = NormalizeAngles(new HaVaAngles(angles.First().Ha, angles.First().Va)).VerticalAngle;
                domeFrame.StopVerticalAngle = NormalizeAngles(new HaVaAngles(angles.Last().Ha, angles.Last().Va)).VerticalAngle;
                return domeFrame;
            }

            // 1点が入力されたとき、ドームフレーム
            IFrameDome frame = param.CreateScanFrame(FrameType.Dome) as IFrameDome;
            // A single point uses its raw vertical angle without NormalizeAngles. An empty list
            // throws on First().
            double va = angles.First().Va;
            // Above the frame's VerticalLimitMax, the angle is mirrored as 2π − va; for example,
            // 4.0 becomes about 2.28. The result is not checked again.
            if (va > frame.VerticalLimitMax)
            {
                va = (2 * Math.PI) - va;
            }
            frame.VerticalAngle = va; //Set the only dome frame parameter

            return frame;
        }

        private static IFrame CreatePlanarFrame(IEnumerable<Avd> angles, IScanParameter param)
        {
            // The points are counted but not read. Two or more give a planar frame as the library
            // creates it; fewer give null.
            if (angles.Count() < 2)
                return null;
            return param.CreateScanFrame(FrameType.Planar) as IFramePlanar;
        }

        #endregion

        #region event

        /// <summary>
        /// Raised after each completion of BeginStartScan and when StartScan fails before queueing.
        /// The sender is null and no result is passed.
        /// </summary>
        public static event EventHandler ScanCompleted;

        #endregion

        #region event proceses

        /// <summary>
        /// EndStartScan is called only while the reference is held. If a disposing cancel set
        /// _isDisposed, the reference is dropped here so the next Initialize fetches a new one.
        /// </summary>
        private static void OnStartScanCompleted(IAsyncResult ar)
        {
            try
            {
                if (_ssiScanner != null)
                {
                    _ssiScanner.EndStartScan(ar);
                }
                Logger.Info("EndStartScan()");

                if (_isDisposed)
                {
                    _ssiScanner = null;
                }
            }
            catch (Exception ex)
            {
                // The library's own cancellation exception is logged as a warning rather than an
                // error.
                if (ex is Brimeto.Ssi.OperationCanceledException)
                {
                    Logger.Warning(ex.Message);
                    Logger.Info("EndStartScan()");
                }
                else
                {
                   SensorManager.ErrorExt(ex, "EndStartScan()");
                }

                // スキャン範囲が微小な場合、"EndStartScan()"の処理でエラーになることがある。
                // エラー回避のため、強制でプログレスを終了させます。
                if ((_progressOutput == 0) && (ScanState != ScanState.ScanIdle))
                    OnScanStateChanged(null, new ScanStateChangeEventArgs(ScanState.ScanIdle));
            }
            finally
            {
                // The worker is released and ScanCompleted raised on success and failure alike.
                SensorManager.CompleteWorker();
                ScanCompleted?.Invoke(null, EventArgs.Empty);
            }
        }

        private static void OnScanStateChanged(object sender, ScanStateChangeEventArgs e)
        {
            Logger.Info($"State : Type=[{"Scan"}], State=[{e.State}]");

            // The state is stored before notifying, so listeners that read ScanState see the new
            // value.
            ScanState = e.State;
            SensorManager.Notify(SensorEventType.ScanState, e.State);

            // On ScanIdle the three handlers are detached and counted down, undoing StartScan's
            // registration. The null check stops a second detach after a failed stop has already
            // done it.
            if ((_ssiScanner != null) && (e.State == ScanState.ScanIdle))
            {
                // 登録解除
                SensorManager.CountDown("ScanStateChanged");
                SensorManager.CountDown("ScanData");
                SensorManager.CountDown("ScanProgress");

                _ssiScanner.ScanStateChanged -= OnScanStateChanged;
                _ssiScanner.ScanData -= OnScanData;
                _ssiScanner.ScanProgress -= OnScanProgress;
            }
        }

        /// <summary>
        /// Forwards each point set unchanged.
        /// </summary>
        private static void OnScanData(object sender, ScanDataEventArgs e)
        {
            SensorManager.Notify(SensorEventType.ScanData, e.PointSet);
        }

        private static void OnScanProgress(object sender, ScanProgressEventArgs e)
        {
            // Each bit of _progressOutput marks one logged milestone, from 0x0001 for 0% to 0x0400
            // for 100%. The branches are else-if, so one event logs at most one milestone. For
            // example, a jump from 0.05 to 0.25 logs 10%; the next event's previous value of 0.25
            // is not below 0.2, so 20% is not logged.
            if (((_progressOutput & 0x0001) == 0) && ((e.PercentageDone > 0.0) && (_prevPercentageDone < 0.0)))
            {
                Logger.Info("Scan : 0% Done.");
                _progressOutput |= 0x0001;
            }
            else if (((_progressOutput & 0x0002) == 0) && ((e.PercentageDone >= 0.1) && (_prevPercentageDone < 0.1)))
            {
                Logger.Info("Scan : 10% Done.");
                _progressOutput |= 0x0002;
            }
            else if (((_progressOutput & 0x0004) == 0) && ((e.PercentageDone >= 0.2) && (_prevPercentageDone < 0.2)))
            {
                Logger.Info("Scan : 20% Done.");
                _progressOutput |= 0x0004;
            }
            else if (((_progressOutput & 0x0008) == 0) && ((e.PercentageDone >= 0.3) && (_prevPercentageDone < 0.3)))
            {
                Logger.Info("Scan : 30% Done.");
                _progressOutput |= 0x0008;
            }
            else if (((_progressOutput & 0x0010) == 0) && ((e.PercentageDone >= 0.4) && (_prevPercentageDone < 0.4)))
            {
                Logger.Info("Scan : 40% Done.");
                _progressOutput |= 0x0010;
            }
            else if (((_progressOutput & 0x0020) == 0) && ((e.PercentageDone >= 0.5) && (_prevPercentageDone < 0.5)))
            {
                Logger.Info("Scan : 50% Done.");
                _progressOutput |= 0x0020;
            }
            else if (((_progressOutput & 0x0040) == 0) && ((e.PercentageDone >= 0.6) && (_prevPercentageDone < 0.6)))
            {
                Logger.Info("Scan : 60% Done.");
                _progressOutput |= 0x0040;
            }
            else if (((_progressOutput & 0x0080) == 0) && ((e.PercentageDone >= 0.7) && (_prevPercentageDone < 0.7)))
            {
                Logger.Info("Scan : 70% Done.");
                _progressOutput |= 0x0080;
            }
            else if (((_progressOutput & 0x0100) == 0) && ((e.PercentageDone >= 0.8) && (_prevPercentageDone < 0.8)))
            {
                Logger.Info("Scan : 80% Done.");
                _progressOutput |= 0x0100;
            }
            else if (((_progressOutput & 0x0200) == 0) && ((e.PercentageDone >= 0.9) && (_prevPercentageDone < 0.9)))
            {
                Logger.Info("Scan : 90% Done.");
                _progressOutput |= 0x0200;
            }
            else if (((_progressOutput & 0x0400) == 0) && ((e.PercentageDone >= 1.0)))
            {
                Logger.Info("Scan : 100% Done.");
                _progressOutput |= 0x0400;
            }

            // Stored after the checks so the next event compares against this one. The
            // notification carries the percentage and the library's remaining-time estimate.
            _prevPercentageDone = e.PercentageDone;
            SensorManager.Notify(SensorEventType.ScanProgress, new ScanProgress(e.PercentageDone, e.Estimate));
        }

        #endregion

        #region private methods

        /// <summary>
        /// Copies the vertices into a new list and counts consecutive pairs, including the closing
        /// pair from last to first, whose horizontal angles differ by more than π. The copy is
        /// returned after FixZeroCrossing.
        /// </summary>
        private static IList<HaVaAngles> CheckZentiCycle(IList<HaVaAngles> angles)
        {
            List<HaVaAngles> adds = new List<HaVaAngles>();

            int dquadztick=angles.Count();
            int Activas=0;
            int FirstActiva=0;
            int LastActiva=0;

            double ValueZenithVa;

            for (int idx = 0; idx < dquadztick; idx++)
            {
                HaVaAngles StarPoint = angles[idx];
                // The last vertex pairs with the first, closing the polygon.
                HaVaAngles EndPoint = (idx == dquadztick - 1) ? angles[0] : angles[idx + 1];

                double ha = StarPoint.HorizontalAngle;
                double ha1 = EndPoint.HorizontalAngle;

                double HaDiff = ha - ha1;


                adds.Add(StarPoint);



                // For example, 6.1 and 0.2 differ by 5.9, which is more than π. FirstActiva and
                // LastActiva keep the indices of the last such pair.
                if (Math.Abs(HaDiff) > Math.PI) // if there is a Zeniht Cross, find its HA between the current two points.
                {
                    Activas++;
                    FirstActiva = idx;
                    LastActiva = (idx == dquadztick - 1) ? 0 : idx + 1;
                }
            }

            if (Activas != -1)
            {
                FixZeroCrossing(ref adds);
                return adds;
            }
            else
            {
                double HaStart = adds[FirstActiva].HorizontalAngle;
                double VaStart = adds[FirstActiva].VerticalAngle;
                double HaFinich = adds[LastActiva].HorizontalAngle;
                double VaFinich = adds[LastActiva].VerticalAngle;

                double ValueZenithHaFirst;
                double ValueZenithHaSecond;

                if (HaStart > HaFinich)
                {

                    ValueZenithHaFirst = Math.Ceiling(HaFinich/ (2 * Math.PI)) * Math.PI * 2;
                    ValueZenithHaSecond = Math.Floor(HaFinich / (2 * Math.PI)) * Math.PI * 2;
                }
                else
                {
                    ValueZenithHaFirst =Math.Floor(HaStart/ (2 * Math.PI)) * Math.PI * 2; 
                    ValueZenithHaSecond = Math.Ceiling(HaStart / (2 * Math.PI)) * Math.PI * 2;

                }

                var T1 = (HaStart + HaFinich);

                var I1 = HaStart / T1;
                var I2 = HaFinich / T1;
                var T2 = (VaStart * I1) + (VaFinich * I2);


                ValueZenithVa = T2;



                FirstActiva++;
                adds.Insert(FirstActiva++, new HaVaAngles(ValueZenithHaFirst, ValueZenithVa));
                adds.Insert(FirstActiva++, new HaVaAngles(ValueZenithHaFirst, 0d));

                adds.Insert(FirstActiva++, new HaVaAngles((Math.Min(ValueZenithHaFirst, ValueZenithHaSecond) + (Math.Abs(ValueZenithHaSecond - ValueZenithHaFirst) / 2)), 0d));

           

                adds.Insert(FirstActiva++, new HaVaAngles(ValueZenithHaSecond, 0d));
                adds.Insert(FirstActiva++, new HaVaAngles(ValueZenithHaSecond, ValueZenithVa));

                return adds;
            }
        }

        /// <summary>
        /// In the forward pass, each vertex is taken modulo 4π and raised by 2π when the next
        /// vertex lies more than π above it. Example 6.0, 0.1, 0.3: only the last step fires (6.0 −
        /// 0.3 = 5.7), giving 6.0, 0.1, 6.58.
        /// </summary>
        private static void FixZeroCrossing(ref List<HaVaAngles> angles)
        {
            int size = angles.Count();

            // 一周目で偏角に連続性を持たせて０度交赦線をまたいでいる状態に正規化する。
            for (int i = 0; i < size; i++)
            {
                HaVaAngles StarPoint = angles[i];
                HaVaAngles EndPoint = (i == size - 1) ? angles[0] : angles[i + 1];
                // Taking the value modulo 4π leaves anything below 4π unchanged; 13.0 becomes
                // about 0.43.
                double ha = StarPoint.HorizontalAngle % (2 * Math.PI * 2);
                double magha = EndPoint.HorizontalAngle % (2 * Math.PI * 2);

                double d = magha - ha;
                double dd = 0;
                if (d > Math.PI)
                    dd = 2 * Math.PI;
                angles[i] = new HaVaAngles((ha + dd), StarPoint.VerticalAngle); ;
            }

            // 二週目で０度を安定させるためのごまかし（超重要）
            for (int j = size - 1; j > 0; j--)
            {
                // The backward pass, from the last vertex down to index 1, raises the earlier
                // vertex by 2π when it sits more than π below its successor. Continuing the
                // example, 0.1 becomes about 6.38 and 6.0 stays, ending at 6.0, 6.38, 6.58.
                HaVaAngles StarPoint = angles[j];
                int index = (j == 0) ? size - 1 : j - 1;
                HaVaAngles EndPoint = angles[index];
                double ha = StarPoint.HorizontalAngle % (2 * Math.PI * 2);
                double magha = EndPoint.HorizontalAngle % (2 * Math.PI * 2);

                double d = ha - magha;
                double dd = 0;
                if (d > Math.PI)
                    dd = 2 * Math.PI;
                angles[index] = new HaVaAngles((magha + dd), EndPoint.VerticalAngle); ;
            }
        }

        /// <summary>
        /// The quadrant tests use half-open ranges π/2 wide over [0, 2π). A negative value, or one
        /// at or above 2π, falls in none of them.
        /// </summary>
        private static bool IsInQuadrant1(double haAngle)
        {
            return (haAngle >= 0.0) && (haAngle < (Math.PI / 2));
        }

        private static bool IsInQuadrant2(double haAngle)
        {
            return (haAngle >= (Math.PI / 2)) && (haAngle < Math.PI);
        }

        private static bool IsInQuadrant3(double haAngle)
        {
            return (haAngle >= Math.PI) && (haAngle < (1.5 * Math.PI));
        }

        private static bool IsInQuadrant4(double haAngle)
        {
            return (haAngle >= (1.5 * Math.PI)) && (haAngle < (2 * Math.PI));
        }

        /// <summary>
        /// Makes the horizontal angle non-negative. When the vertical angle lies in [π, 2π), it
        /// also mirrors the point: the horizontal angle moves by π and the vertical angle becomes
        /// 2π − va.
        /// </summary>
        private static HaVaAngles NormalizeAngles(HaVaAngles angle)
        {
            // 座標データはSphericalAngle(ラジアン型)
            // angles[idx].HorizontalAngle(ha) = 168.5086742731038  (deg)
            // angles[idx].VerticalAngle(Va)  = 58.912505584414189  (deg)
            // Rad = Deg * Math.PI / 180

            double ha = angle.HorizontalAngle;
            double va = angle.VerticalAngle;

            // ha マイナスで入力されることがあるので、加算する
            while (ha < 0)
            {
                // For example, −0.5 becomes about 5.78. Values of 2π or more are not reduced.
                ha += (2 * Math.PI);
            }

            // Vertical angles below π, negative, or at 2π and above pass through with only the
            // horizontal fix.
            if (!IsInQuadrant3(va) && !IsInQuadrant4(va))
                return new HaVaAngles(ha, va); 

            // 第１、２象限のとき・・・
            if (IsInQuadrant1(ha) || IsInQuadrant2(ha))
            {
                // For example, ha 1.0 with va 4.0 gives about (4.14, 2.28). In the lower branch,
                // ha 4.0 gives about (0.86, 2.28).
                return new HaVaAngles((ha + Math.PI), (2 * Math.PI - va));
            }
            // 第３、４象限のとき・・・
            if (IsInQuadrant3(ha) || IsInQuadrant4(ha))
            {
                return new HaVaAngles((ha - Math.PI), (2 * Math.PI - va));
            }

            // STS:iC-340 : VAが172.0進捗を行った場合、VAの値を最大値で制限します。

            if (va > 2.6)
            {
                // Reached only when ha is 2π or more, since every smaller non-negative value
                // returns above.
                throw new ArgumentOutOfRangeException("vertex", "At least one of the vertices vertical angle is greater than the maximal value.");
            }

            return new HaVaAngles(ha, va); 
        }

        #endregion
    }
}
