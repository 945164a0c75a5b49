/*
 * Drives the instrument's cameras through the Ssi vision interfaces, keeping one VisionFeatures
 * instance per CameraInformation in the static _visions list, created on demand by Initialize.
 * Public static methods find or create the instance for the target camera, build capture
 * parameters from the current settings and hand the camera call to SensorManager's work queue.
 * Asynchronous Begin/End completion handlers call CompleteWorker and then invoke caller callbacks,
 * which commit the new zoom, brightness, sharpness or white balance into the static Current*
 * properties and raise SensorManager notifications. Video frames arrive in OnVideoUpdate, become
 * the static Container and go either to connected clients or to local listeners. Panorama requests
 * turn lists of angles into SDK frames through the CreateFrame helpers, which normalise the angles
 * first.
 */
using Melvovex;
using MessageDefine;
using ProjectSally.Components.VideoCrossHair;
using ProjectSally.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using System.Xml.Linq;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Vision;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.Focus;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Panorama;
using Brimeto.Ssi.Interfaces.Vision.Video;
using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Types;
using ProjectSally.Ssi.Panorama;
using ConnectionState = Brimeto.Ssi.Connection.ConnectionState;

namespace ProjectSally.Ssi
{
    /// <summary>
    /// All state is static and shared by every caller. _visions is locked only while Initialize
    /// adds an entry, and every other member reads or enumerates it without that lock.
    /// </summary>
    public static class VisionManager
    {
        /// <summary>
        /// Wraps one camera and the features it reports. A feature field stays null when the camera
        /// lacks that feature, and the methods that queue work test for null first and return false
        /// in that case. Camera work runs on SensorManager's queue, and the Begin/End completion
        /// handlers below finish each queued request.
        /// </summary>
        private class VisionFeatures
        {
            /// <summary>
            /// True while OnVideoUpdate is attached through SubscribeEvent. It stops repeated
            /// SubscribeEvent calls from the completion handlers from attaching the handler twice.
            /// UnsubscribeEvent clears it, so the next successful change or start can attach again.
            /// </summary>
            private bool _subscribed = false;
            private ICamera _camera;
            private ICameraFeatureVideo _featureVideo;
            private ICameraFeaturePanorama _featurePanorama;
            private ICameraFeatureFocus _featureFocus;
            private ICameraFeatureImage _featureImage;

            private IEnumerable<IVideoCaptureParameter> _startVideoParameters;

            public CameraInformation CameraInformation { get; }
            /// <summary>
            /// Set by CancelPanorama(true) before its cancel is queued, and cleared when that
            /// cancel finishes or cannot be queued. The static IsDisposing reports true while any
            /// instance has it set.
            /// </summary>
            public bool IsDisposing { get; private set; }

            /// <summary>
            /// Looks the camera up once and fetches each feature the camera reports. Only the video
            /// feature gets a handler here, VideoStreamingStateChanged, which lets this instance
            /// claim CurrentCameraInformation when its stream starts. VideoUpdate waits for
            /// SubscribeEvent, and the panorama handlers wait for StartPanorama. Every attach in
            /// this class is matched with a CountUp on a key of the form camera:event, and every
            /// detach with a CountDown on the same key, so the key strings must stay identical at
            /// both ends.
            /// </summary>
            public VisionFeatures(ISsiVision ssiVision, CameraInformation cameraInformation)
            {
                CameraInformation = cameraInformation;
                _camera = ssiVision.GetCamera(CameraInformation);

                if (_camera.HasFeature(CameraFeatureType.Video))
                {
                    _featureVideo = _camera.GetFeature<ICameraFeatureVideo>(CameraFeatureType.Video);
                    SensorManager.CountUp($"{CameraInformation}:VideoStreamingStateChanged");
                    _featureVideo.VideoStreamingStateChanged += OnVideoStreamingStateChanged;
                }

                if (_camera.HasFeature(CameraFeatureType.Panoramic))
                {
                    _featurePanorama = _camera.GetFeature<ICameraFeaturePanorama>(CameraFeatureType.Panoramic);
                }

                if (_camera.HasFeature(CameraFeatureType.Focus))
                {
                    _featureFocus = _camera.GetFeature<ICameraFeatureFocus>(CameraFeatureType.Focus);
                    // A new instance starts in the mode last chosen through the static
                    // ChangeFocusMode. This assignment runs directly on the constructing thread,
                    // whereas later mode changes go through the queue.
                    _featureFocus.FocusMode = CurrentFocusMode;
                }

                if (_camera.HasFeature(CameraFeatureType.Image))
                {
                    _featureImage = _camera.GetFeature<ICameraFeatureImage>(CameraFeatureType.Image);
                }
            }

            /// <summary>
            /// Called from the change and start completion handlers after CompleteWorker, so frames
            /// flow again only once the camera has accepted or finished the request.
            /// </summary>
            public void SubscribeEvent()
            {
                if (!_subscribed && _featureVideo != null)
                {
                    _subscribed = true;

                    // Removing before adding keeps a handler that was left attached while
                    // _subscribed was false from being doubled. The CountDown and CountUp keep the
                    // counter in step with that remove and add.
                    SensorManager.CountDown($"{CameraInformation}:VideoUpdate");
                    _featureVideo.VideoUpdate -= OnVideoUpdate;
                    SensorManager.CountUp($"{CameraInformation}:VideoUpdate");
                    _featureVideo.VideoUpdate += OnVideoUpdate;
                }
            }

            /// <summary>
            /// Called on every camera by the static zoom, brightness, sharpness, white balance and
            /// start methods before a new video request, and also by StopVideo and Dispose. It also
            /// removes the three panorama handlers, so after such a call a panorama running on this
            /// camera no longer delivers images, state changes or progress to this class.
            /// </summary>
            public void UnsubscribeEvent()
            {
                if (_featureVideo != null)
                {
                    SensorManager.CountDown($"{CameraInformation}:VideoUpdate");
                    _featureVideo.VideoUpdate -= OnVideoUpdate;
                }

                if (_featurePanorama != null)
                {
                    SensorManager.CountDown($"{CameraInformation}:PanoramaImage");
                    SensorManager.CountDown($"{CameraInformation}:PanoramaStateChanged");
                    SensorManager.CountDown($"{CameraInformation}:PanoramaStatusUpdate");

                    _featurePanorama.PanoramaImage -= OnPanoramaImage;
                    _featurePanorama.PanoramaStateChanged -= OnPanoramaStateChanged;
                    _featurePanorama.PanoramaStatusUpdate -= OnPanoramaStatusChanged;
                }

                _subscribed = false;
            }

            /// <summary>
            /// Returns null when the type is unsupported, when CreateCaptureParameter throws, or
            /// when the created object is not a T because of the as cast. StartVideo adds only
            /// non-null parameters, so a setting the camera cannot take is left out of the request
            /// instead of failing it.
            /// </summary>
            public T GetVideoCaptureParameter<T>(CaptureParameterType type) where T : class, ICaptureParameter
            {
                if (!_featureVideo.IsSupported(type))
                {
                    return null;
                }

                try
                {
                    return _featureVideo.CreateCaptureParameter(type) as T;
                }
                catch
                {
                    return null;
                }
            }

            public IEnumerable<CaptureParameterType> ListSupportedVideoCaptureParameter()
            {
                return _featureVideo.ListSupportedCaptureParameterTypes();
            }

            /// <summary>
            /// Unlike the video variant, an exception from CreateCaptureParameter is not caught
            /// here. It reaches the caller's try/catch, where StartPanorama and Estimate log it and
            /// return false.
            /// </summary>
            public T GetPanoramaCaptureParameter<T>(CaptureParameterType type) where T : class, ICaptureParameter
            {
                if (!_featurePanorama.IsSupported(type))
                {
                    return null;
                }
                return _featurePanorama.CreateCaptureParameter(type) as T;
            }

            public IEnumerable<CaptureParameterType> ListSupportedPanoramaCaptureParameter()
            {
                return _featurePanorama.ListSupportedCaptureParameterTypes();
            }

            /// <summary>
            /// Follows the same rules as the panorama variant: null for an unsupported type or a
            /// failed as cast, while exceptions propagate to StartCapture's catch.
            /// </summary>
            public T GetImageCaptureParameter<T>(CaptureParameterType type) where T : class, ICaptureParameter
            {
                if (!_featureImage.IsSupported(type))
                {
                    return null;
                }
                var parameterList = _featureImage.ListSupportedCaptureParameterTypes();
                return _featureImage.CreateCaptureParameter(type) as T;
            }

            public IEnumerable<CaptureParameterType> ListSupportedImageCaptureParameter()
            {
                return _featureImage.ListSupportedCaptureParameterTypes();
            }

            /// <summary>
            /// Reports only whether the camera exposes a focus feature. For the Low camera, the
            /// static IsEnableFocus replaces this answer with one based on the zoom level.
            /// </summary>
            public bool IsEnableFocus()
            {
                if (_featureFocus == null)
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Returns true as soon as the mode change is queued, before the camera applies it, and
            /// a failure inside the queued action is only logged. The three focus actions are
            /// queued with false as the first flag and never call CompleteWorker. The video,
            /// panorama and capture actions are queued with true and call CompleteWorker on their
            /// normal paths.
            /// </summary>
            public bool ChangeFocusMode(FocusMode mode)
            {
                try
                {
                    if (_featureFocus != null)
                    {
                        SensorManager.Enqueue((id) =>
                        {
                            try
                            {
                                Logger.Info($"ChangeFocusMode() : Mode=[{mode}]");
                                _featureFocus.FocusMode = mode;
                            }
                            catch (Exception exp)
                            {
                                SensorManager.ErrorExt(exp, $"ChangeFocusMode()");
                            }
                        },false, true);
                        return true;
                    }
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp);
                }
                return false;
            }

            /// <summary>
            /// Works like ChangeFocusMode: true means queued, and false means there is no focus
            /// feature or queuing failed. The distance reaches FocusToDistance unchanged.
            /// </summary>
            public bool SetFocusDistance(double distance)
            {
                try
                {
                    if (_featureFocus != null)
                    {
                        SensorManager.Enqueue((id) =>
                        {
                            try
                            {
                                Logger.Info($"FocusToDistance() : Distance=[{distance}]");
                                _featureFocus.FocusToDistance(distance);
                            }
                            catch (Exception exp)
                            {
                                SensorManager.ErrorExt(exp, $"FocusToDistance()");
                            }
                        },false, true);
                        return true;
                    }
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp);
                }
                return false;
            }

            /// <summary>
            /// Queues a move of the focus motor. The step reaches SetFocus unchanged, with no range
            /// check in this class.
            /// </summary>
            public bool SetFocusStepper(int stepper)
            {
                try
                {
                    if (_featureFocus != null)
                    {
                        SensorManager.Enqueue((id) =>
                        {
                            try
                            {
                                Logger.Info($"SetFocus() : Step=[{stepper}]");
                                _featureFocus.SetFocus(stepper);
                            }
                            catch(Exception exp)
                            {
                                SensorManager.ErrorExt(exp, $"SetFocus()");
                            }
                        },false, true);
                        return true;
                    }
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp);
                }
                return false;
            }

            /// <summary>
            /// Reads the distance on the calling thread, outside the queue, so it can run while
            /// queued work is still pending. Up to five attempts are made with no delay. Failures
            /// one to four raise retryCount to 1 to 4 and loop; the fifth raises it to 5 and
            /// rethrows to the outer catch, which logs it and returns NaN. NaN is also returned
            /// when the camera has no focus feature.
            /// </summary>
            public double GetFocusDistance()
            {
                try
                {
                    if (_featureFocus != null)
                    {
                        int retryCount = 0;
                        while (true)
                        {
                            try
                            {
                                return _featureFocus.GetCurrentFocusDistance();
                            }
                            catch(Exception)
                            {
                                retryCount ++;
                                if(retryCount >= 5)
                                {
                                    throw;
                                }
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp);
                }
                return double.NaN;
            }

            /// <summary>
            /// Makes the same five-attempt read as GetFocusDistance, but for the motor step. It
            /// returns -1 after the fifth failure or when there is no focus feature.
            /// </summary>
            public int GetFocusStepper()
            {
                try
                {
                    if (_featureFocus != null)
                    {
                        int retryCount = 0;
                        while (true)
                        {
                            try
                            {
                                return _featureFocus.GetFocus();
                            }
                            catch (Exception)
                            {
                                retryCount++;
                                if (retryCount >= 5)
                                {
                                    throw;
                                }
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp);
                }
                return -1;
            }

            /// <summary>
            /// Builds a full video parameter list from the given values and queues one request that
            /// changes a running stream or starts a stopped one. It returns true once the request
            /// is queued, and the outcome of the camera call arrives later through changedCallback.
            /// Zoom is applied by looking z up in the current DirectZoomMap, and the other values
            /// are sent as given.
            /// </summary>
            public bool StartVideo(int z, int b, int s, int q, WhiteBalanceType wb, Action<bool> changedCallback)
            {
                try
                {
                    if (_featureVideo != null)
                    {
                        List<IVideoCaptureParameter> parameters = new List<IVideoCaptureParameter>();

                        // IFF 3600
                        if (CameraInformation != CameraInformation.Remote)
                        {
                            // For the Remote camera no zoom parameter is sent, so z appears only
                            // in the log lines.
                            ICaptureParameterVideoDigitalZoom zoomParam = GetVideoCaptureParameter<ICaptureParameterVideoDigitalZoom>((CaptureParameterType)CaptureParameterTypeCamera.DigitalZoom);
                            if (zoomParam != null)
                            {
                                // The zoom level is a key into DirectZoomMap, whose keys run from
                                // 1 to MaxZoomLevel; a level outside that range throws
                                // KeyNotFoundException, which the outer catch logs before
                                // returning false. Item2 is the step sent to the camera, so zoom 3
                                // on the default map sends step 3 on the Low camera.
                                zoomParam.ZoomStep = DirectZoomMap[z].Item2;
                                parameters.Add((IVideoCaptureParameter)zoomParam);
                            }
                        }

                        #region 不可能が可能の法則：高画質化ON
                        ICaptureParameterVideoQuality qualityParam = GetVideoCaptureParameter<ICaptureParameterVideoQuality>((CaptureParameterType)CaptureParameterTypeVideo.Quality);
                        if (qualityParam != null)
                        {
                            qualityParam.Quality = 0.4;
                            parameters.Add((IVideoCaptureParameter)qualityParam);
                        }

                        ICaptureParameterVideoResolution resolutionParam = GetVideoCaptureParameter<ICaptureParameterVideoResolution>((CaptureParameterType)CaptureParameterTypeVideo.VideoResolution);
                        #endregion 高画質化ON

                        // Every request rebuilds and resends brightness, sharpness and white
                        // balance when the camera supports them, not just the value that changed.
                        // A later request therefore carries the whole current set of picture
                        // settings.
                        ICaptureParameterBrightness brightnessParam = GetVideoCaptureParameter<ICaptureParameterBrightness>((CaptureParameterType)CaptureParameterTypeCommon.Brightness);
                        if (brightnessParam != null)
                        {
                            brightnessParam.Brightness = b;
                            parameters.Add((IVideoCaptureParameter)brightnessParam);
                        }

                        ICaptureParameterSharpness sharpnessParam = GetVideoCaptureParameter<ICaptureParameterSharpness>((CaptureParameterType)CaptureParameterTypeCommon.Sharpness);
                        if (sharpnessParam != null)
                        {
                            sharpnessParam.SharpnessModifier = s;
                            parameters.Add((IVideoCaptureParameter)sharpnessParam);
                        }

                        ICaptureParameterWhiteBalance wbParam = GetVideoCaptureParameter<ICaptureParameterWhiteBalance>((CaptureParameterType)CaptureParameterTypeCommon.WhiteBalance);
                        if (wbParam != null)
                        {
                            wbParam.WhiteBalanceType = wb;
                            parameters.Add((IVideoCaptureParameter)wbParam);
                        }

                        // Kept so that OnBeginStartVideoCompleted can resend the same parameter
                        // list when it retries a failed start.
                        _startVideoParameters = parameters;
                        // Only the most recently queued request is applied. When the worker runs
                        // an older entry whose id no longer matches _lastQueuedId, it skips the
                        // camera call, completes the worker itself and reports success. A burst of
                        // slider changes therefore ends in a single BeginChangeVideo built from
                        // the last values.
                        _lastQueuedId = SensorManager.Enqueue((id) =>
                        {
                            if (id != _lastQueuedId)
                            {
                                Logger.Info($"BeginChangeVideo() was skipped. : Zoom=[{z}], Brightness=[{b}], Sharpness=[{s}], WhiteBalance=[{wb}]");
                                SensorManager.CompleteWorker();
                                // Reports true so that callers chained on this callback, such as
                                // the mid-zoom step in StartVideo, still go on after being
                                // superseded.
                                changedCallback?.Invoke(true);
                            }
                            else if (_featureVideo.VideoStreamingState == StreamingState.Started)
                            {
                                try
                                {
                                    Logger.Info($"BeginChangeVideo() : Zoom=[{z}], Brightness=[{b}], Sharpness=[{s}], WhiteBalance=[{wb}]");
                                    // The worker stays busy until OnBeginChangeVideoCompleted
                                    // calls CompleteWorker, so this path must not complete it
                                    // here.
                                    _featureVideo.BeginChangeVideo(parameters, OnBeginChangeVideoCompleted, changedCallback);
                                }
                                catch (Exception exp)
                                {
                                    SensorManager.ErrorExt(exp, $"BeginChangeVideo()");
                                    SensorManager.CompleteWorker();
                                    changedCallback?.Invoke(false);
                                }
                            }
                            else if (_featureVideo.VideoStreamingState == StreamingState.Stopped)
                            {
                                try
                                {
                                    Logger.Info($"BeginStartVideo() : Zoom=[{z}], Brightness=[{b}], Sharpness=[{s}], WhiteBalance=[{wb}]");
                                    // OnBeginStartVideoCompleted receives changedCallback as its
                                    // async state, and it decides when the worker is released,
                                    // including across retries.
                                    _featureVideo.BeginStartVideo(parameters, OnBeginStartVideoCompleted, changedCallback);
                                }
                                catch (Exception exp)
                                {
                                    SensorManager.ErrorExt(exp, $"BeginStartVideo()");
                                    SensorManager.CompleteWorker();
                                    changedCallback?.Invoke(false);
                                }
                            }
                            else
                            {
                                // Any streaming state other than Started and Stopped leaves the
                                // camera untouched. The worker is released and the caller sees
                                // false, so ChangeZoom and the other callers keep their previous
                                // values.
                                SensorManager.CompleteWorker();
                                changedCallback?.Invoke(false);
                            }
                        },true, true);
                        return true;
                    }
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp);
                }
                return false;
            }

            /// <summary>
            /// Queues a stop of this camera's stream and returns true once queued. With isDispose
            /// true, the VideoStreamingStateChanged handler attached in the constructor is also
            /// removed on the offline path, the not-started path and a completed stop. The instance
            /// then no longer claims CurrentCameraInformation.
            /// </summary>
            public bool StopVideo(bool isDispose = false)
            {
                try
                {
                    if (_featureVideo != null)
                    {
                        SensorManager.Enqueue((id) =>
                        {
                            if (_featureVideo.VideoStreamingState == StreamingState.Started)
                            {
                                try
                                {
                                    Logger.Info($"BeginStopVideo() : Camera=[{CameraInformation}]");
                                    // Frames are unsubscribed before the stop, so no VideoUpdate
                                    // can arrive while the stream shuts down.
                                    UnsubscribeEvent();

                                    // When there is no connection, BeginStopVideo cannot complete,
                                    // so the clean-up and CompleteWorker that
                                    // OnBeginStopVideoCompleted would do are done here directly.
                                    if(SensorManager.ConnectionState != ConnectionState.Connected)
                                    {
                                        // Offline
                                        if (isDispose)
                                        {
                                            SensorManager.CountDown($"{CameraInformation}:VideoStreamingStateChanged");
                                            _featureVideo.VideoStreamingStateChanged -= OnVideoStreamingStateChanged;
                                        }

                                        // A null VideoCapture notification is the same
                                        // end-of-stream signal that OnBeginStopVideoCompleted
                                        // sends after an online stop, so listeners see one result
                                        // either way.
                                        SensorManager.Notify(SensorEventType.VideoCapture, null);
                                        SensorManager.CompleteWorker();
                                    }
                                    else
                                    {
                                        // Online
                                        _featureVideo.BeginStopVideo(OnBeginStopVideoCompleted, isDispose);
                                    }
                                }
                                catch(Exception exp)
                                {
                                    SensorManager.ErrorExt(exp, $"BeginStopVideo()");
                                }
                            }
                            else
                            {
                                // The stream is not running, so there is nothing to stop. Only the
                                // dispose clean-up and the worker release remain.
                                if (isDispose)
                                {
                                    SensorManager.CountDown($"{CameraInformation}:VideoStreamingStateChanged");
                                    _featureVideo.VideoStreamingStateChanged -= OnVideoStreamingStateChanged;
                                }
                                SensorManager.CompleteWorker();
                            }
                        },true, true);
                        return true;
                    }
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp);
                }

                // Reached only when queuing failed or there is no video feature. A dispose still
                // has to drop the state-change handler and its counter, or the subscription would
                // outlive this object.
                if (isDispose && _featureVideo != null)
                {
                    SensorManager.CountDown($"{CameraInformation}:VideoStreamingStateChanged");
                    _featureVideo.VideoStreamingStateChanged -= OnVideoStreamingStateChanged;
                }
                return false;
            }

            public async Task Dispose()
            {
                // Waits for queued camera work to drain before queuing the cancel and stop, and
                // waits again for those to finish before the final unsubscribe. This keeps Dispose
                // from returning while worker callbacks still touch the features.
                while (!SensorManager.IsQueueEmpty)
                {
                    await Task.Delay(1);
                }
                CancelPanorama(true);
                StopVideo(isDispose: true);
                while (!SensorManager.IsQueueEmpty)
                {
                    await Task.Delay(1);
                }
                UnsubscribeEvent();
            }

            /// <summary>
            /// Queues a panorama run with the given parameters. The queued entry holds the worker
            /// for the whole run, and OnStartPanoramaCompleted releases it when the SDK ends the
            /// panorama, whether the run finished, failed or was cancelled. Returns true once
            /// queued.
            /// </summary>
            public bool StartPanorama(List<IPanoramicCaptureParameter> parameters)
            {
                try
                {
                    if (_featurePanorama != null)
                    {
                        SensorManager.Enqueue((id) =>
                        {
                            try
                            {
                                Logger.Info($"BeginStartPanorama() : Camera=[{CameraInformation}]");
                                // Each handler attached here is paired with a CountDown and a
                                // detach. That pairing happens in the catch below, in
                                // OnStartPanoramaCompleted, in OnPanoramaStateChanged on Stopped,
                                // and in CancelPanorama on failure. More than one of these can run
                                // for the same panorama, so the counters may be lowered more than
                                // once.
                                SensorManager.CountUp($"{CameraInformation}:PanoramaImage");
                                SensorManager.CountUp($"{CameraInformation}:PanoramaStateChanged");
                                SensorManager.CountUp($"{CameraInformation}:PanoramaStatusUpdate");

                                // The handlers are attached inside the queued action, just before
                                // BeginStartPanorama, so they are live only while this request is
                                // being carried out.
                                _featurePanorama.PanoramaImage += OnPanoramaImage;
                                _featurePanorama.PanoramaStateChanged += OnPanoramaStateChanged;
                                _featurePanorama.PanoramaStatusUpdate += OnPanoramaStatusChanged;

                                // No async state is passed. OnStartPanoramaCompleted raises the
                                // static PanoramaCompleted event instead of calling a per-call
                                // callback.
                                _featurePanorama.BeginStartPanorama(parameters, OnStartPanoramaCompleted, null);
                            }
                            catch (Exception exp)
                            {
                                SensorManager.CountDown($"{CameraInformation}:PanoramaImage");
                                SensorManager.CountDown($"{CameraInformation}:PanoramaStateChanged");
                                SensorManager.CountDown($"{CameraInformation}:PanoramaStatusUpdate");
                                _featurePanorama.PanoramaImage -= OnPanoramaImage;
                                _featurePanorama.PanoramaStateChanged -= OnPanoramaStateChanged;
                                _featurePanorama.PanoramaStatusUpdate -= OnPanoramaStatusChanged;

                                SensorManager.ErrorExt(exp, $"BeginStartPanorama()");
                                SensorManager.CompleteWorker();
                            }
                        },true, false);
                        return true;
                    }
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp);
                }
                return false;
            }

            /// <summary>
            /// Unlike CancelPanorama, this goes through the normal Enqueue and ignores the current
            /// panorama state. It swallows any StopPanorama error without logging and releases the
            /// worker in finally. It neither detaches the panorama handlers nor raises a synthetic
            /// Stopped event.
            /// </summary>
            public bool ForceCancelPanorama()
            {
                try
                {
                    if (_featurePanorama != null)
                    {
                        SensorManager.Enqueue((id) =>
                        {
                            try
                            {
                                try
                                {
                                    _featurePanorama.StopPanorama();
                                }
                                catch (Exception)
                                {
                                }
                            }
                            finally
                            {
                                SensorManager.CompleteWorker();
                            }
                        },true, false);
                        return true;
                    }
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp);
                }
                return false;
            }

            /// <summary>
            /// Stops a running panorama through EnqueueCancel. With isDispose true, the instance is
            /// marked as disposing until the queued cancel finishes, and the static IsDisposing
            /// exposes that mark during teardown.
            /// </summary>
            public bool CancelPanorama(bool isDispose = false)
            {
                try
                {
                    if (_featurePanorama != null)
                    {
                        // Nothing is queued unless a panorama is running, yet the method still
                        // returns true when the feature exists.
                        if (_featurePanorama.State == PanoramaState.Started)
                        {
                            if (isDispose)
                            {
                                IsDisposing = true;
                            }

                            // The cancel goes through EnqueueCancel instead of the normal queue.
                            // StopPanorama then ends the panorama, and the queue entry that
                            // started it completes in OnStartPanoramaCompleted.
                            SensorManager.EnqueueCancel((id) =>
                            {
                                try
                                {
                                    Logger.Info($"CancelPanorama() : Camera=[{CameraInformation}]");
                                    _featurePanorama.StopPanorama();
                                }
                                catch (Exception exp)
                                {
                                    SensorManager.ErrorExt(exp, $"CancelPanorama()");
                                    if (_featurePanorama != null)
                                    {
                                        SensorManager.CountDown($"{CameraInformation}:PanoramaImage");
                                        SensorManager.CountDown($"{CameraInformation}:PanoramaStateChanged");
                                        SensorManager.CountDown($"{CameraInformation}:PanoramaStatusUpdate");
                                        _featurePanorama.PanoramaImage -= OnPanoramaImage;
                                        _featurePanorama.PanoramaStateChanged -= OnPanoramaStateChanged;
                                        _featurePanorama.PanoramaStatusUpdate -= OnPanoramaStatusChanged;
                                    }
                                }
                                finally
                                {
                                    // If StopPanorama failed or did not move the state, a
                                    // synthetic Stopped event is raised. Listeners and
                                    // PanoramaState then still see the end, and the handlers are
                                    // detached.
                                    if (_featurePanorama.State != PanoramaState.Stopped)
                                    {
                                        OnPanoramaStateChanged(null, new PanoramaStateChangedEventArgs(PanoramaState.Stopped));
                                    }
                                    if (isDispose)
                                    {
                                        IsDisposing = false;
                                    }
                                }
                            });
                        }
                        return true;
                    }
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp);
                }
                // Reached when there is no panorama feature, or when an exception was thrown while
                // checking the state or queuing. For a dispose, the flag is cleared at once and
                // the panorama handlers are detached here, because no queued cancel will do it.
                if (isDispose)
                {
                    IsDisposing = false;
                    if (_featurePanorama != null)
                    {
                        SensorManager.CountDown($"{CameraInformation}:PanoramaImage");
                        SensorManager.CountDown($"{CameraInformation}:PanoramaStateChanged");
                        SensorManager.CountDown($"{CameraInformation}:PanoramaStatusUpdate");
                        _featurePanorama.PanoramaImage -= OnPanoramaImage;
                        _featurePanorama.PanoramaStateChanged -= OnPanoramaStateChanged;
                        _featurePanorama.PanoramaStatusUpdate -= OnPanoramaStatusChanged;
                    }
                }
                return false;
            }

            /// <summary>
            /// Returns false with count 0 and a zero time when there is no panorama feature or the
            /// estimate throws. The exception is swallowed without being logged.
            /// </summary>
            public bool Estimate(List<IPanoramicCaptureParameter> parameters, out int count, out TimeSpan time)
            {
                count = 0;
                time = new TimeSpan(0);
                try
                {
                    if (_featurePanorama != null)
                    {
                        IPanoramaEstimate estimate = _featurePanorama.EstimatePanorama(parameters);
                        count = estimate.ImagesTotal;
                        time = estimate.TimeEstimate.PredictedDuration;
                        return true;
                    }
                }
                catch { }
                return false;
            }

            /// <summary>
            /// Builds still-image parameters from the current settings, queues the capture and
            /// returns true once queued. OnBeginCaptureImageCompleted later releases the worker and
            /// hands the callback an ImageContainer, or null when EndCaptureImage fails.
            /// </summary>
            public bool StartCapture(Action<ImageContainer> callback)
            {
                try
                {
                    if (_featureImage != null)
                    {
                        List<IImageCaptureParameter> parameters = new List<IImageCaptureParameter>();

                        ICaptureParameterBrightness brightnessParam = GetImageCaptureParameter<ICaptureParameterBrightness>((CaptureParameterType)CaptureParameterTypeCommon.Brightness);
                        if (brightnessParam != null)
                        {
                            // Only the Low and Middle cameras get the user's brightness, sharpness
                            // and white balance. Other cameras are captured at the neutral values
                            // 0, 0 and Auto.
                            brightnessParam.Brightness = (CameraInformation == CameraInformation.Low || CameraInformation == CameraInformation.Middle) ? CurrentBrightness : 0;
                            parameters.Add((IImageCaptureParameter)brightnessParam);
                        }

                        ICaptureParameterSharpness sharpnessParam = GetImageCaptureParameter<ICaptureParameterSharpness>((CaptureParameterType)CaptureParameterTypeCommon.Sharpness);
                        if (sharpnessParam != null)
                        {
                            sharpnessParam.SharpnessModifier = (CameraInformation == CameraInformation.Low || CameraInformation == CameraInformation.Middle) ? CurrentSharpness : 0;
                            parameters.Add((IImageCaptureParameter)sharpnessParam);
                        }

                        ICaptureParameterWhiteBalance wbParam = GetImageCaptureParameter<ICaptureParameterWhiteBalance>((CaptureParameterType)CaptureParameterTypeCommon.WhiteBalance);
                        if (wbParam != null)
                        {
                            wbParam.WhiteBalanceType = (CameraInformation == CameraInformation.Low || CameraInformation == CameraInformation.Middle) ? CurrentWhiteBalance : WhiteBalanceType.Auto;
                            parameters.Add((IImageCaptureParameter)wbParam);
                        }

                        // The callback travels as BeginCaptureImage's async state. If
                        // BeginCaptureImage itself throws, the error is logged and the callback is
                        // not invoked.
                        SensorManager.Enqueue((id) =>
                        {
                            try
                            {
                                Logger.Info($"BeginCaptureImage() : Camera=[{CameraInformation}]");
                                _featureImage.BeginCaptureImage(parameters, OnBeginCaptureImageCompleted, callback);
                            }
                            catch(Exception exp)
                            {
                                SensorManager.ErrorExt(exp, $"BeginCaptureImage()");
                            }
                        },true, true);
                        return true;
                    }
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp);
                }
                return false;
            }

            /// <summary>
            /// When this camera's stream reaches Started, this camera becomes the static
            /// CurrentCameraInformation. Brightness, sharpness, white balance, focus and the
            /// camera-less StartCapture all act on that camera. The current camera therefore
            /// follows the stream that last started, not the camera last requested.
            /// </summary>
            private void OnVideoStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
            {
                if (e.StreamingState == StreamingState.Started)
                {
                    CurrentCameraInformation = CameraInformation;
                }
                Logger.Info($"State : Type=[Vision], Camera=[{CameraInformation}], State=[{e.StreamingState}]");
            }

            /// <summary>
            /// A single semaphore is shared by every camera instance. A frame that cannot take it
            /// within 10 ms is dropped rather than queued, so a slow handler lowers the frame rate
            /// instead of building a backlog.
            /// </summary>
            private static SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

            /// <summary>
            /// As an async void handler, any exception thrown in it is not returned to the code
            /// that raised the event. Events without an image, and captures that are not video, are
            /// ignored.
            /// </summary>
            private async void OnVideoUpdate(object sender, VideoStreamingUpdateEventArgs e)
            {
                if (e != null && e.Image != null && e.Image.CaptureType == CaptureType.Video)
                {
                    if (await _semaphore.WaitAsync(10))
                    {
                        IImageCapture capture = e.Image as IImageCapture;
                        // The slope distance is attached when the frame carries that property, and
                        // otherwise the container gets NaN.
                        double distance = double.NaN;
                        if (capture.HasProperty<Brimeto.Ssi.Interfaces.Vision.Property.IImagePropertySlopeDistance>(Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType.SlopeDistance))
                        {
                            distance = capture.GetProperty<Brimeto.Ssi.Interfaces.Vision.Property.IImagePropertySlopeDistance>(Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType.SlopeDistance).SlopeDistance;
                        }

                        // Container is replaced for every processed frame, so readers of the
                        // static property see the latest frame from whichever camera is streaming.
                        Container = ImageContainer.Create(capture, distance);

                        try
                        {
                            // In the server build, frames are only forwarded to clients and not
                            // raised locally. The Flip notice below is sent in both builds.
                            if (App.Comm) //サーバーアプリの場合はストリーミングデータの送信
                            {
                                // When streaming to clients is not allowed, nothing is sent. The
                                // frame still updates Container and the Flip check below.
                                if (App.CanStream)
                                {
                                    MessageDefine.VisionStreamData stream = new MessageDefine.VisionStreamData
                                    {
                                        Stream = capture.Stream                                        
                                    };

                                    // VisionStreamData.IsLocked, LinkingStreamData -> GRD/GTL only ... 
                                    if (CurrentCameraInformation != CameraInformation.Remote)                                    
                                    {
                                        // Lock, prism, flip and telescope beam fields are filled
                                        // only for non-Remote cameras. A Remote frame carries only
                                        // Stream, with the other fields left at their defaults.
                                        stream.IsLocked = TargetsManager.IsLocked;//ターゲットをロックしているか
                                        stream.IsPrism = TargetsManager.IsPrism;//リモートターゲット判定用

                                        if (Container != null)
                                        {
                                            // TelescopeBeam is sent as a two-element array, X
                                            // first and Y second, taken from the container just
                                            // built for this frame.
                                            System.Windows.Point telescopeBeamOffsetPos = Container.GetTelescopeBeam();
                                            stream.IsFlipped = Container.IsImageFlipped;
                                            stream.TelescopeBeam = new double[2] { telescopeBeamOffsetPos.X, telescopeBeamOffsetPos.Y };
                                        }
                                    }
                                    App.SendToolsEventVision(MessageCode.StreamData, stream);
                                }
                            }

                            //サーバーアプリも、ローカルアプリ同様にクライアントアプリになる
                            if (!App.Comm)
                            {
                                // Local listeners get the raw capture, not the ImageContainer. In
                                // the server build this notification is skipped.
                                SensorManager.Notify(SensorEventType.VideoCapture, capture);
                            }

                            if (CurrentCameraInformation != CameraInformation.Remote)
                            {
                                // Comm, クライアントアプリ両方で、Flip状態が変化した場合はクライアントアプリに通知
                                if (_currentFlip != Container.IsImageFlipped)
                                {
                                    // _currentFlip starts as null, and null differs from both true
                                    // and false. The first non-Remote frame after start-up
                                    // therefore always sends a Flip notice, and after that only a
                                    // change from the previous frame does.
                                    _currentFlip = Container.IsImageFlipped;
                                    SensorManager.Notify(SensorEventType.Flip, _currentFlip);
                                }
                            }
                        }
                        finally
                        {
                            _semaphore.Release();
                        }
                    }
                }
            }

            /// <summary>
            /// Completion for the queued StartPanorama entry, run when the SDK ends the panorama. A
            /// cancellation from the SDK is logged as a warning together with the End line, while
            /// other errors go to ErrorExt. In every case the panorama handlers are detached, the
            /// worker is released and then PanoramaCompleted is raised, so listeners can queue new
            /// work from that event.
            /// </summary>
            private void OnStartPanoramaCompleted(IAsyncResult ar)
            {
                try
                {
                    _featurePanorama.EndStartPanorama(ar);
                    Logger.Info($"EndStartPanorama()");
                }
                catch (Exception exp)
                {
                    if (exp is Brimeto.Ssi.OperationCanceledException)
                    {
                        Logger.Warning(exp.Message);
                        Logger.Info($"EndStartPanorama()");
                    }
                    else
                    {
                        SensorManager.ErrorExt(exp, $"EndStartPanorama()");
                    }
                }
                finally
                {
                    SensorManager.CountDown($"{CameraInformation}:PanoramaImage");
                    SensorManager.CountDown($"{CameraInformation}:PanoramaStateChanged");
                    SensorManager.CountDown($"{CameraInformation}:PanoramaStatusUpdate");
                    _featurePanorama.PanoramaImage -= OnPanoramaImage;
                    _featurePanorama.PanoramaStateChanged -= OnPanoramaStateChanged;
                    _featurePanorama.PanoramaStatusUpdate -= OnPanoramaStatusChanged;

                    SensorManager.CompleteWorker();

                    PanoramaCompleted?.Invoke(null, EventArgs.Empty);
                }
            }

            /// <summary>
            /// Each panorama image is wrapped with its slope distance, or NaN when that is absent,
            /// and sent as a PanoramaCapture notification. Unlike video frames, it does not replace
            /// Container and does not take the semaphore.
            /// </summary>
            private void OnPanoramaImage(object sender, PanoramaUpdateEventArgs e)
            {
                var capture = e.Capture as IImageCapture;
                var imageCapture = e.Capture as IImagePropertyCapture;
                double distance = double.NaN;
                if (imageCapture.HasProperty<Brimeto.Ssi.Interfaces.Vision.Property.IImagePropertySlopeDistance>(Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType.SlopeDistance))
                {
                    distance = imageCapture.GetProperty<Brimeto.Ssi.Interfaces.Vision.Property.IImagePropertySlopeDistance>(Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType.SlopeDistance).SlopeDistance;
                }

                var container = ImageContainer.Create(capture, distance);
                SensorManager.Notify(SensorEventType.PanoramaCapture, container);
            }

            /// <summary>
            /// CancelPanorama also calls this directly, with a null sender and a synthetic Stopped
            /// state. PanoramaState is static, so the last camera to report sets it for every
            /// caller, and the static CancelPanorama reads it.
            /// </summary>
            private void OnPanoramaStateChanged(object sender, PanoramaStateChangedEventArgs e)
            {
                Logger.Info($"State : Type=[Panorama], Camera=[{CameraInformation}], State=[{e.State}]");
                PanoramaState = e.State;
                SensorManager.Notify(SensorEventType.PanoramaState, e.State);

                // On Stopped the handler removes itself along with the image and progress
                // handlers. A finished run therefore delivers nothing further until StartPanorama
                // attaches them again.
                if (_featurePanorama != null && e.State == PanoramaState.Stopped)
                {
                    SensorManager.CountDown($"{CameraInformation}:PanoramaImage");
                    SensorManager.CountDown($"{CameraInformation}:PanoramaStateChanged");
                    SensorManager.CountDown($"{CameraInformation}:PanoramaStatusUpdate");
                    _featurePanorama.PanoramaImage -= OnPanoramaImage;
                    _featurePanorama.PanoramaStateChanged -= OnPanoramaStateChanged;
                    _featurePanorama.PanoramaStatusUpdate -= OnPanoramaStatusChanged;
                }
            }

            /// <summary>
            /// Progress is logged as completed over total images, for example 3/12, and forwarded
            /// as a PanoramaProgress built from the SDK estimate.
            /// </summary>
            private void OnPanoramaStatusChanged(object sender, PanoramaStatusUpdateEventArgs e)
            {
                Logger.Info($"Panorama : {e.Estimate.ImagesCompleted}/{e.Estimate.ImagesTotal} Done.");
                SensorManager.Notify(SensorEventType.PanoramaProgress, new PanoramaProgress(e.Estimate));
            }

            /// <summary>
            /// Completion for BeginChangeVideo. result stays false unless EndChangeVideo returns
            /// normally. On either outcome the worker is released and VideoUpdate is reattached, so
            /// frames resume even after a failed change.
            /// </summary>
            private void OnBeginChangeVideoCompleted(IAsyncResult ar)
            {
                bool result = false;
                try
                {
                    _featureVideo.EndChangeVideo(ar);
                    result = true;
                    Logger.Info($"EndChangeVideo()");
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp, $"EndChangeVideo()");
                }
                finally
                {
                    SensorManager.CompleteWorker();
                    SubscribeEvent();
                }


                // The caller's callback runs only after CompleteWorker and the resubscribe, so a
                // follow-up request it queues is not blocked by this one.
                var callback = ar.AsyncState as Action<bool>;
                if (callback != null)
                {
                    callback.Invoke(result);
                }
            }

            /// <summary>
            /// Counts the retries of the current start or stop. It is reset to 0 when a sequence
            /// succeeds, ends with NotConnectedException or gives up.
            /// </summary>
            private static int _retryCount = 0;

            /// <summary>
            /// async void: exceptions thrown after an await are not seen by the caller. _retryCount
            /// is static and shared by start and stop and by all cameras.
            /// </summary>
            private async void OnBeginStartVideoCompleted(IAsyncResult ar)
            {
                // callback is read before EndStartVideo, so every branch, the retry included, can
                // pass it on or invoke it.
                bool result = false;
                var callback = ar.AsyncState as Action<bool>;
                try
                {
                    _featureVideo.EndStartVideo(ar);
                    result = true;
                    Logger.Info($"EndStartVideo()");
                    // CompleteWorker is left out of the generic catch while retrying. The queue
                    // entry stays busy through every retry until success, NotConnected, or the
                    // disconnect.
                    SensorManager.CompleteWorker();
                    _retryCount = 0;
                    SubscribeEvent();
                    callback?.Invoke(result);
                }
                catch (NotConnectedException exp)
                {
                    // A lost connection is not retried. The worker is released, the counter is
                    // reset and the caller is told false, so ChangeZoom and the other callers keep
                    // their previous values.
                    SensorManager.ErrorExt(exp, $"EndStartVideo()");
                    SensorManager.CompleteWorker();
                    _retryCount = 0;
                    callback.Invoke(result);
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp, $"EndStartVideo()");
                    // Values 0, 1 and 2 allow a retry, so a start is tried four times in all (the
                    // first call plus three retries, 10 ms apart). After that the worker is
                    // released and the connection is dropped, and the callback is never invoked.
                    if (_retryCount > 2)
                    {
                        SensorManager.CompleteWorker();
                        await ConnectionManager.Disconnect(DisconnectMode.Online);
                        _retryCount = 0;
                        return;
                    }
                    await Task.Delay(10);

                    try
                    {
                        Logger.Info($"BeginStartVideo() : Retry");
                        // The retry reuses _startVideoParameters, the list from the most recent
                        // StartVideo on this instance. It passes the same callback, so the caller
                        // receives the outcome of the final attempt.
                        _featureVideo.BeginStartVideo(_startVideoParameters, OnBeginStartVideoCompleted, callback);
                        _retryCount++;
                    }
                    catch (Exception retryExp)
                    {
                        SensorManager.ErrorExt(retryExp, $"BeginStartVideo()");
                        SensorManager.CompleteWorker();
                        _retryCount = 0;
                        callback?.Invoke(false);
                    }
                }
            }

            /// <summary>
            /// Completion for BeginStopVideo. A normal end and NotConnectedException are handled
            /// alike: on dispose the VideoUpdate and state handlers are detached, then the worker
            /// is released, the counter is reset and a null VideoCapture notification is sent.
            /// Other errors retry with the same limit as the start. Retries happen at counter
            /// values 0, 1 and 2, and a fourth failure releases the worker and drops the
            /// connection.
            /// </summary>
            private async void OnBeginStopVideoCompleted(IAsyncResult ar)
            {
                // AsyncState carries the isDispose flag passed to BeginStopVideo. The retry passes
                // it on again, so a dispose survives retries.
                var isDispose = (bool)ar.AsyncState;
                try
                {
                    _featureVideo.EndStopVideo(ar);
                    Logger.Info($"EndStopVideo()");

                    if (isDispose)
                    {
                        if (_featureVideo != null)
                        {
                            SensorManager.CountDown($"{CameraInformation}:VideoUpdate");
                            SensorManager.CountDown($"{CameraInformation}:VideoStreamingStateChanged");
                            _featureVideo.VideoUpdate -= OnVideoUpdate;
                            _featureVideo.VideoStreamingStateChanged -= OnVideoStreamingStateChanged;
                        }
                    }
                    SensorManager.CompleteWorker();
                    _retryCount = 0;
                    SensorManager.Notify(SensorEventType.VideoCapture, null);
                }
                catch (NotConnectedException exp)
                {
                    SensorManager.ErrorExt(exp, $"EndStopVideo()");

                    if (isDispose)
                    {
                        if (_featureVideo != null)
                        {
                            SensorManager.CountDown($"{CameraInformation}:VideoUpdate");
                            SensorManager.CountDown($"{CameraInformation}:VideoStreamingStateChanged");
                            _featureVideo.VideoUpdate -= OnVideoUpdate;
                            _featureVideo.VideoStreamingStateChanged -= OnVideoStreamingStateChanged;
                        }
                    }
                    SensorManager.CompleteWorker();
                    _retryCount = 0;
                    SensorManager.Notify(SensorEventType.VideoCapture, null);
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp, $"EndStopVideo()");
                    if (_retryCount > 2)
                    {
                        SensorManager.CompleteWorker();
                        await ConnectionManager.Disconnect(DisconnectMode.Online);
                        _retryCount = 0;
                        return;
                    }
                    await Task.Delay(10);

                    Logger.Info($"BeginStopVideo() : Retry");
                    _featureVideo.BeginStopVideo(OnBeginStopVideoCompleted, isDispose);
                    _retryCount++;
                }
            }

            /// <summary>
            /// Completion for BeginCaptureImage. image stays null when EndCaptureImage or the
            /// container build throws, and the callback then receives null. The worker is released
            /// before the callback runs.
            /// </summary>
            private void OnBeginCaptureImageCompleted(IAsyncResult ar)
            {
                ImageContainer image = null;
                try
                {
                    IImageCapture capture = _featureImage.EndCaptureImage(ar) as IImageCapture;
                    IImagePropertyCapture imageCapture = capture as IImagePropertyCapture;
                    double distance = double.NaN;
                    if (imageCapture.HasProperty<Brimeto.Ssi.Interfaces.Vision.Property.IImagePropertySlopeDistance>(Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType.SlopeDistance))
                    {
                        distance = imageCapture.GetProperty<Brimeto.Ssi.Interfaces.Vision.Property.IImagePropertySlopeDistance>(Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType.SlopeDistance).SlopeDistance;
                    }
                    image = ImageContainer.Create(capture, distance);
                    Logger.Info($"EndCaptureImage()");
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp, $"EndCaptureImage()");
                }
                finally
                {
                    SensorManager.CompleteWorker();
                }

                var callback = ar.AsyncState as Action<ImageContainer>;
                if (callback != null)
                {
                    callback.Invoke(image);
                }
            }
        }

        /// <summary>
        /// Maps a zoom level, the key, to the camera that serves it and the digital zoom step sent
        /// to that camera. In this map, all eight levels use the Low camera, with a step equal to
        /// the level. ChangeZoom uses Item1 to pick the camera, and StartVideo uses Item2 as
        /// ZoomStep.
        /// </summary>
        static public readonly Dictionary<int, Tuple<CameraInformation, int>> DirectZoomMap_Default = new Dictionary<int, Tuple<CameraInformation, int>>()
        {
            { 1, new Tuple<CameraInformation, int>(CameraInformation.Low, 1) },
            { 2, new Tuple<CameraInformation, int>(CameraInformation.Low, 2) },
            { 3, new Tuple<CameraInformation, int>(CameraInformation.Low, 3) },
            { 4, new Tuple<CameraInformation, int>(CameraInformation.Low, 4) },
            { 5, new Tuple<CameraInformation, int>(CameraInformation.Low, 5) },
            { 6, new Tuple<CameraInformation, int>(CameraInformation.Low, 6) },
            { 7, new Tuple<CameraInformation, int>(CameraInformation.Low, 7) },
            { 8, new Tuple<CameraInformation, int>(CameraInformation.Low, 8) },
        };

        /// <summary>
        /// Six levels on the Middle camera, each with a step equal to its level. StartVideo
        /// switches to this map for every camera other than Low and Remote, which lowers
        /// MaxZoomLevel to 6.
        /// </summary>
        static public readonly Dictionary<int, Tuple<CameraInformation, int>> DirectZoomMap_Laser = new Dictionary<int, Tuple<CameraInformation, int>>()
        {
            { 1, new Tuple<CameraInformation, int>(CameraInformation.Middle, 1) },
            { 2, new Tuple<CameraInformation, int>(CameraInformation.Middle, 2) },
            { 3, new Tuple<CameraInformation, int>(CameraInformation.Middle, 3) },
            { 4, new Tuple<CameraInformation, int>(CameraInformation.Middle, 4) },
            { 5, new Tuple<CameraInformation, int>(CameraInformation.Middle, 5) },
            { 6, new Tuple<CameraInformation, int>(CameraInformation.Middle, 6) },
        };

        /// <summary>
        /// Swapped by StartVideo according to the camera. MaxZoomLevel follows it: 8 for the Low
        /// camera and 6 for the others.
        /// </summary>
        static private Dictionary<int, Tuple<CameraInformation, int>> DirectZoomMap { get; set; } = DirectZoomMap_Default;
        /// <summary>
        /// Relies on the keys running from 1 upward without gaps, so Count equals the highest
        /// level.
        /// </summary>
        static public int MaxZoomLevel { get => DirectZoomMap.Count; }
        static public readonly int MinZoomLevel = 1;

        /// <summary>
        /// Set by OnVideoStreamingStateChanged when a stream starts, and reset to Low by Dispose.
        /// The settings, focus and camera-less capture methods act on this camera.
        /// </summary>
        static public CameraInformation CurrentCameraInformation { get; private set; } = CameraInformation.Low;
        /// <summary>
        /// Changed only inside success callbacks, so it lags a request until the camera accepts it.
        /// Reset to 1 by Dispose.
        /// </summary>
        static public int CurrentZoomLevel { get; private set; } = 1;
        /// <summary>
        /// Read once from the stored RegVision settings when the class is first used and clamped to
        /// −5 to 5. ChangeBrightness updates it afterwards on success.
        /// </summary>
        static public int CurrentBrightness { get; private set; } = GetCurrentBrightness();
        /// <summary>
        /// Read once from storage with only the upper bound 2 applied. ChangeSharpness updates it
        /// afterwards on success.
        /// </summary>
        static public int CurrentSharpness { get; private set; } = GetCurrentSharpness();
        /// <summary>
        /// Starts as Auto on every launch and is not read from storage. New VisionFeatures
        /// instances apply it in their constructor.
        /// </summary>
        static public FocusMode CurrentFocusMode { get; private set; } = FocusMode.Auto;
        /// <summary>
        /// Taken from storage as stored, without a range check. ChangeWhiteBalance updates it on
        /// success.
        /// </summary>
        static public WhiteBalanceType CurrentWhiteBalance { get; private set; } = ProjectManager.GetContainer<RegVision>().WhiteBalance;

        /// <summary>
        /// Holds at most one entry per camera, which the check in Initialize ensures under the
        /// lock. Dispose empties it.
        /// </summary>
        static private List<VisionFeatures> _visions = new List<VisionFeatures>();
        /// <summary>
        /// Holds the flip state of the last non-Remote frame. Nothing in this class resets it, so
        /// it survives Dispose.
        /// </summary>
        static private bool? _currentFlip = null;
        /// <summary>
        /// The id of the newest queued video change. Any queued request whose id differs is skipped
        /// when the worker reaches it.
        /// </summary>
        static private string _lastQueuedId = string.Empty;

        /// <summary>
        /// Holds the latest video frame from whichever camera is streaming. OnVideoUpdate writes
        /// it, and neither Dispose nor StopVideo clears it.
        /// </summary>
        static public ImageContainer Container { get; private set; }
        /// <summary>
        /// Written by the OnPanoramaStateChanged of any camera. The static CancelPanorama uses it
        /// as its gate.
        /// </summary>
        static public PanoramaState PanoramaState { get; private set; }

        /// <summary>
        /// True while any camera is cancelling a panorama as part of disposal.
        /// </summary>
        static public bool IsDisposing
        {
            get
            {
                // Enumerates _visions without the lock that Initialize takes.
                foreach (var vision in _visions)
                {
                    if (vision.IsDisposing)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Creates the VisionFeatures for a camera once and reuses it afterwards. It refuses while
        /// disposing or disconnected. The method returns whether an instance exists, so a failed
        /// construction yields false.
        /// </summary>
        static public bool Initialize(CameraInformation camInformation)
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected || _inDispose)
            {
                return false;
            }

            try
            {
                lock (_visions)
                {
                    // The count check and the Add run under the same lock, so two callers asking
                    // for the same camera at once create only one instance.
                    if (_visions.Count(x => x.CameraInformation == camInformation) == 0)
                    {
                        // The vision interface is fetched anew for each camera instance. A
                        // constructor that throws leaves no entry, and the catch below logs the
                        // exception.
                        ISsiVision ssiVision = SensorManager.GetInterface<ISsiVision>();
                        _visions.Add(new VisionFeatures(ssiVision, camInformation));
                    }
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }

            // This count runs outside the lock.
            return _visions.Count(x => x.CameraInformation == camInformation) != 0;
        }

        /// <summary>
        /// Changes the zoom of the camera that owns the level in the current map. A level outside 1
        /// to MaxZoomLevel throws KeyNotFoundException in the lookup, which is logged, and the
        /// method returns false. A true result only means the request was queued, and
        /// CurrentZoomLevel moves when the camera confirms.
        /// </summary>
        static public bool ChangeZoom(int zoomLevel)
        {
            try
            {
                var zoomCameraInformation = DirectZoomMap[zoomLevel].Item1;
                if (!Initialize(zoomCameraInformation))
                {
                    return false;
                }

                var vision = _visions.FirstOrDefault(x => x.CameraInformation == zoomCameraInformation);
                // Every camera stops forwarding frames until the new settings are applied.
                // SubscribeEvent in the completion handlers turns frames back on only for the
                // camera that was changed.
                _visions.ForEach(x => x.UnsubscribeEvent());

                if (vision != null)
                {
                    // StartVideo looks zoomLevel up in the map again to get the step. The
                    // remaining settings come from the committed Current* values.
                    vision.StartVideo(zoomLevel, CurrentBrightness, CurrentSharpness, GetCurrentQuality(), CurrentWhiteBalance, result =>
                    {
                        if (result)
                        {
                            // The current values are updated only after the camera accepts them. A
                            // failed or rejected change leaves the previous level in place.
                            CurrentZoomLevel = zoomLevel;
                            //ズームのみの変更通知を追加
                            SensorManager.Notify(SensorEventType.VideoStatus, new VideoStatus(CurrentZoomLevel, CurrentSharpness, CurrentBrightness, (int)CurrentWhiteBalance));
                        }
                    });
                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        /// <summary>
        /// Sends the brightness to the current camera without clamping it; only the value read at
        /// start-up is clamped. On success the value is committed, announced through VideoStatus
        /// and written back to RegVision, with SetContainer's second argument false.
        /// </summary>
        static public bool ChangeBrightness(int num)
        {
            try
            {
                if (!Initialize(CurrentCameraInformation))
                {
                    return false;
                }

                var vision = _visions.FirstOrDefault(x => x.CameraInformation == CurrentCameraInformation);
                _visions.ForEach(x => x.UnsubscribeEvent());

                if (vision != null)
                {
                    vision.StartVideo(CurrentZoomLevel, num, CurrentSharpness, GetCurrentQuality(), CurrentWhiteBalance, result =>
                    {
                        if (result)
                        {
                            CurrentBrightness = num;

                            //輝度のみの変更通知を追加
                            SensorManager.Notify(SensorEventType.VideoStatus, new VideoStatus(CurrentZoomLevel, CurrentSharpness, CurrentBrightness, (int)CurrentWhiteBalance));


                            //RegVision連携(輝度メニューのReg保存は無いらしいけど、保存前にFWに設定するようだからその時に呼んでくれない)
                            RegVision regVision = ProjectManager.GetContainer<RegVision>();
                            regVision.Brightness = CurrentBrightness;
                            ProjectManager.SetContainer<RegVision>(regVision, false);
                        }
                    });
                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return false;

        }

        /// <summary>
        /// Follows the same flow as ChangeBrightness, with the value clamped first and written back
        /// to RegVision on success.
        /// </summary>
        public static bool ChangeSharpness(int num)
        {
            try
            {
                if (!Initialize(CurrentCameraInformation))
                {
                    return false;
                }

                var vision = _visions.FirstOrDefault(x => x.CameraInformation == CurrentCameraInformation);
                // Sharpness is clamped to the range 0 to 2; for example 5 becomes 2 and -1 becomes
                // 0.
                if (num < 0) { num = 0; }
                if (num > 2) { num = 2; }

                _visions.ForEach(x => x.UnsubscribeEvent());

                if (vision != null)
                {
                    vision.StartVideo(CurrentZoomLevel, CurrentBrightness, num, GetCurrentQuality(), CurrentWhiteBalance, result =>
                    {
                        if (result)
                        {
                            CurrentSharpness = num;

                            //シャープネスのみの変更通知を追加
                            SensorManager.Notify(SensorEventType.VideoStatus, new VideoStatus(CurrentZoomLevel, CurrentSharpness, CurrentBrightness, (int)CurrentWhiteBalance));


                            //RegVision連携(シャープネスメニューのReg保存は無いらしいけど、保存前にFWに設定するようだからその時に呼んでくれない)
                            RegVision regVision = ProjectManager.GetContainer<RegVision>();
                            regVision.Sharpness = CurrentSharpness;
                            ProjectManager.SetContainer<RegVision>(regVision, false);
                        }
                    });
                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        /// <summary>
        /// Follows the same flow as ChangeBrightness, for white balance. The type is sent as given,
        /// and VideoStatus carries it as an int.
        /// </summary>
        static public bool ChangeWhiteBalance(WhiteBalanceType wb)
        {
            try
            {
                if (!Initialize(CurrentCameraInformation))
                {
                    return false;
                }

                var vision = _visions.FirstOrDefault(x => x.CameraInformation == CurrentCameraInformation);
                _visions.ForEach(x => x.UnsubscribeEvent());

                if (vision != null)
                {
                    vision.StartVideo(CurrentZoomLevel, CurrentBrightness, CurrentSharpness, GetCurrentQuality(), wb, result =>
                    {
                        if (result)
                        {
                            CurrentWhiteBalance = wb;

                            //写りのみの変更通知を追加
                            SensorManager.Notify(SensorEventType.VideoStatus, new VideoStatus(CurrentZoomLevel, CurrentSharpness, CurrentBrightness, (int)CurrentWhiteBalance));


                            //RegVision連携
                            RegVision regVision = ProjectManager.GetContainer<RegVision>();
                            regVision.WhiteBalance = CurrentWhiteBalance;
                            ProjectManager.SetContainer<RegVision>(regVision, false);
                        }
                    });
                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        /// <summary>
        /// true maps to Auto and false maps to Stepper.
        /// </summary>
        static public bool ChangeFocusMode(bool isFocusModeAuto)
        {
            return ChangeFocusMode(isFocusModeAuto ? FocusMode.Auto : FocusMode.Stepper);
        }

        /// <summary>
        /// Acts on the current camera. It still returns true for a camera without a focus feature,
        /// because the instance's false result is not checked.
        /// </summary>
        static public bool ChangeFocusMode(FocusMode mode)
        {
            try
            {
                if (!Initialize(CurrentCameraInformation))
                {
                    return false;
                }

                var vision = _visions.FirstOrDefault(x => x.CameraInformation == CurrentCameraInformation);
                if (vision != null)
                {
                    // CurrentFocusMode is set as soon as the change is queued, whatever the camera
                    // later does. The setting is not persisted.
                    vision.ChangeFocusMode(mode);
                    CurrentFocusMode = mode;
                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        static public bool IsEnableFocus()
        {
            try
            {
                if (!Initialize(CurrentCameraInformation))
                {
                    return false;
                }

                var vision = _visions.FirstOrDefault(x => x.CameraInformation == CurrentCameraInformation);
                if (vision != null)
                {
                    var isSupported = vision.IsEnableFocus();
                    // For the Low camera, the result ignores whether the focus feature exists and
                    // depends only on the zoom level. Zoom 5 to 8 allow focus, and 1 to 4 do not.
                    if (CurrentCameraInformation == CameraInformation.Low)
                    {
                        //  3600のみズーム1～4はピント調整を不可にするので、倍率を取得して焦点が
                        //  使用できる状態かチェックする
                        isSupported = (CurrentZoomLevel > 4); 
                    }
                    return isSupported;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        /// <summary>
        /// Returns true whenever the current camera has an instance, even one without a focus
        /// feature, because the instance's result is discarded. The distance is applied later, on
        /// the queue.
        /// </summary>
        static public bool SetFocus(double distance)
        {
            try
            {
                if (!Initialize(CurrentCameraInformation))
                {
                    return false;
                }

                var vision = _visions.FirstOrDefault(x => x.CameraInformation == CurrentCameraInformation);
                if (vision != null)
                {
                    vision.SetFocusDistance(distance);
                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        /// <summary>
        /// Works the same way as SetFocus, for a motor step.
        /// </summary>
        static public bool SetFocusStep(int step)
        {
            try
            {
                if (!Initialize(CurrentCameraInformation))
                {
                    return false;
                }

                var vision = _visions.FirstOrDefault(x => x.CameraInformation == CurrentCameraInformation);
                if (vision != null)
                {
                    vision.SetFocusStepper(step);
                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        /// <summary>
        /// NaN covers every failure: no connection, no instance, no focus feature, or five failed
        /// reads.
        /// </summary>
        static public double GetFocus()
        {
            try
            {
                if (!Initialize(CurrentCameraInformation))
                {
                    return double.NaN;
                }

                var vision = _visions.FirstOrDefault(x => x.CameraInformation == CurrentCameraInformation);
                if (vision != null)
                {
                    return vision.GetFocusDistance();
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return double.NaN;
        }

        /// <summary>
        /// Returns 0 when Initialize fails or no instance exists. The instance returns -1 after
        /// failed reads or without a focus feature, so callers can see two different failure
        /// values.
        /// </summary>
        static public int GetFocusStep()
        {
            try
            {
                if (!Initialize(CurrentCameraInformation))
                {
                    return 0;
                }

                var vision = _visions.FirstOrDefault(x => x.CameraInformation == CurrentCameraInformation);
                if (vision != null)
                {
                    return vision.GetFocusStepper();
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return 0;
        }

        /// <summary>
        /// Starts or reconfigures the stream of the given camera at zoomLevel. It first selects the
        /// zoom map for that camera, which changes MaxZoomLevel, and stops frame delivery on all
        /// cameras until the request completes. Returns true once queued.
        /// </summary>
        static public bool StartVideo(CameraInformation cameraInformation, int zoomLevel)
        {
            try
            {
                if (!Initialize(cameraInformation))
                {
                    return false;
                }
                // The Remote camera keeps whatever zoom map was last chosen.
                if (cameraInformation != CameraInformation.Remote)
                {
                    DirectZoomMap = cameraInformation == CameraInformation.Low ? DirectZoomMap_Default : DirectZoomMap_Laser;
                }

                var vision = _visions.FirstOrDefault(x => x.CameraInformation == cameraInformation);
                _visions.ForEach(x => x.UnsubscribeEvent());

                if (vision != null)
                {
                    ProjectSally.Model.VisibilityModel.Instance().ProgressingVision = true;

                    // The stream is first started at CurrentZoomLevel + 1 and then, once that
                    // succeeds, changed to the requested level. The second change runs as a
                    // separate queued request from inside the first one's callback.
                    if (cameraInformation == CameraInformation.Low || cameraInformation == CameraInformation.Middle)
                    {
                        // Low, Mid の DigitalZoom停止指示に失敗するケースがあるため
                        // CurrnetZoom + 1 倍率の設定命令を発行し視野角状態を更新し、
                        // 視野角状態の更新が完了した命令の中で命令済みのDigitalZoomの停止命令を発行するための処理
                        int midZoom = CurrentZoomLevel + 1;
                        // midZoom is always at least 2, because zoom levels are at least 1, so
                        // this lower bound only matters if CurrentZoomLevel drops below 0. The
                        // upper bound pulls it back inside the map: from level 8 of 8 the step
                        // goes to 7.
                        if (midZoom < MinZoomLevel)
                        {
                            midZoom = MinZoomLevel + 1;
                        }
                        else if (MaxZoomLevel < midZoom)
                        {
                            midZoom = MaxZoomLevel - 1;
                        }
                        // Worked cases: from CurrentZoomLevel 1 the stream is first set to level
                        // 2. From 8 on the Low map, 9 exceeds 8 and becomes 7. From 8, left over
                        // from the Low camera, a Middle start selects the six-level map, so 9
                        // becomes 5. The callback gets true even when this request was superseded,
                        // and ChangeZoom then runs.
                        vision.StartVideo(midZoom, CurrentBrightness, CurrentSharpness, GetCurrentQuality(), CurrentWhiteBalance, (changedMidZoom) =>
                        {
                            if (changedMidZoom)
                            {
                                // ChangeZoom queues a second request, and CurrentZoomLevel and the
                                // VideoStatus notice change only when that request succeeds. The
                                // intermediate level is never stored.
                                ChangeZoom(zoomLevel);
                            }
                        });
                    }
                    else
                    {
                        // Cameras other than Low and Middle start directly at zoomLevel. For
                        // Remote no zoom parameter is sent, yet CurrentZoomLevel still takes
                        // zoomLevel when the start succeeds.
                        vision.StartVideo(zoomLevel, CurrentBrightness, CurrentSharpness, GetCurrentQuality(), CurrentWhiteBalance, result =>
                        {
                            if (result)
                            {
                                CurrentZoomLevel = zoomLevel;

                                //ズームのみの変更通知を追加
                                SensorManager.Notify(SensorEventType.VideoStatus, new VideoStatus(CurrentZoomLevel, CurrentSharpness, CurrentBrightness, (int)CurrentWhiteBalance));
                            }
                        });
                    }
                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        /// <summary>
        /// Queues a stop on every camera instance and returns true even if some could not queue,
        /// because their results are discarded. It returns false only if the enumeration itself
        /// throws.
        /// </summary>
        static public bool StopVideo()
        {
            try
            {
                foreach (var vision in _visions)
                {
                    vision.StopVideo();
                }
                return true;
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        /// <summary>
        /// Raised with a null sender when a panorama run ends in OnStartPanoramaCompleted, and when
        /// the setup in StartPanorama throws.
        /// </summary>
        static public event EventHandler PanoramaCompleted;

        /// <summary>
        /// Builds the panorama parameters for the camera and queues the run. CreateFrame turns the
        /// angles into an SDK frame according to frameType. Range errors thrown there end in the
        /// catch, which logs them, raises PanoramaCompleted and returns false.
        /// </summary>
        public static bool StartPanorama(FrameType frameType, IEnumerable<Melvovex.Calc.Avd> angles, int newOverlap, bool newExposure, CameraInformation camera)
        {
            try
            {
                if (!Initialize(camera))
                {
                    return false;
                }

                var vision = _visions.FirstOrDefault(x => x.CameraInformation == camera);
                if (vision != null)
                {
                    var parameters = new List<IPanoramicCaptureParameter>();

                    var brightnessParam = vision.GetPanoramaCaptureParameter<ICaptureParameterBrightness>((CaptureParameterType)CaptureParameterTypeCommon.Brightness);
                    if (brightnessParam != null)
                    {
                        // Panoramas are taken at the neutral brightness 0, sharpness 0 and Auto
                        // white balance. Estimate below uses the current brightness and white
                        // balance instead, so its settings differ from those of the real run.
                        brightnessParam.Brightness = 0;
                        parameters.Add((IPanoramicCaptureParameter)brightnessParam);
                    }

                    var sharpnessParam = vision.GetPanoramaCaptureParameter<ICaptureParameterSharpness>((CaptureParameterType)CaptureParameterTypeCommon.Sharpness);
                    if (sharpnessParam != null)
                    {
                        sharpnessParam.SharpnessModifier = 0;
                        parameters.Add((IPanoramicCaptureParameter)sharpnessParam);
                    }

                    var wbParam = vision.GetPanoramaCaptureParameter<ICaptureParameterWhiteBalance>((CaptureParameterType)CaptureParameterTypeCommon.WhiteBalance);
                    if (wbParam != null)
                    {
                        wbParam.WhiteBalanceType = WhiteBalanceType.Auto;
                        parameters.Add((IPanoramicCaptureParameter)wbParam);
                    }

                    var frameParam = vision.GetPanoramaCaptureParameter<ICaptureParameterFrame>(CaptureParameterTypePanoramic.Frame);
                    if (frameParam != null)
                    {
                        // CreateFrame returns null for an unknown frame type or too few angles.
                        // The parameter is still added, with a null Frame.
                        frameParam.Frame = CreateFrame(frameType, angles, frameParam);
                        parameters.Add((IPanoramicCaptureParameter)frameParam);
                    }

                    var overlapParam = vision.GetPanoramaCaptureParameter<ICaptureParameterPanoramaOverlap>(CaptureParameterTypePanoramic.PanoramaOverlap);
                    if (overlapParam != null)
                    {
                        // The overlap is passed as given, without a range check.
                        overlapParam.Overlap = newOverlap;
                        parameters.Add((IPanoramicCaptureParameter)overlapParam);
                    }

                    var exposureParam = vision.GetPanoramaCaptureParameter<ICaptureParameterPanoramaExposureMode>(CaptureParameterTypePanoramic.ExposureMode);
                    if (exposureParam != null)
                    {
                        // true maps to NoBreaks, and false maps to NoNewImage.
                        exposureParam.ExposureMode = newExposure ? PanoramaExposureMode.NoBreaks : PanoramaExposureMode.NoNewImage;
                        parameters.Add((IPanoramicCaptureParameter)exposureParam);
                    }

                    // Returns true once queued. The run itself ends in OnStartPanoramaCompleted.
                    return vision.StartPanorama(parameters);


                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
                // Raised so that listeners waiting for the panorama to end are released when setup
                // throws. A false return from vision.StartPanorama does not raise it.
                PanoramaCompleted?.Invoke(null, EventArgs.Empty);
            }
            return false;
        }

        /// <summary>
        /// No panorama state is checked at either level, unlike CancelPanorama.
        /// </summary>
        public static bool ForceCancelPanorama(CameraInformation camera)
        {
            try
            {
                if (!Initialize(camera))
                {
                    return false;
                }

                var vision = _visions.FirstOrDefault(x => x.CameraInformation == camera);
                if (vision != null)
                {
                    return vision.ForceCancelPanorama();
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        public static bool CancelPanorama(CameraInformation camera)
        {
            try
            {
                if (!Initialize(camera))
                {
                    return false;
                }

                // Checks the static PanoramaState, which the handler for the last panorama started
                // set, not the state of the given camera.
                if (PanoramaState == PanoramaState.Started)
                {
                    var vision = _visions.FirstOrDefault(x => x.CameraInformation == camera);
                    if (vision != null)
                    {
                        return vision.CancelPanorama();
                    }
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        /// <summary>
        /// Builds the same parameter list as StartPanorama, apart from brightness and white
        /// balance, and asks the SDK for an estimate without queuing anything. count and time stay
        /// 0 when any step fails.
        /// </summary>
        public static bool Estimate(FrameType frameType, IEnumerable<Melvovex.Calc.Avd> angles, int newOverlap, bool newExposure, CameraInformation camera, out int count, out TimeSpan time)
        {
            count = 0;
            time = new TimeSpan(0);

            try
            {
                if (!Initialize(camera))
                {
                    return false;
                }

                var vision = _visions.FirstOrDefault(x => x.CameraInformation == camera);
                if (vision != null)
                {
                    var parameters = new List<IPanoramicCaptureParameter>();

                    var brightnessParam = vision.GetPanoramaCaptureParameter<ICaptureParameterBrightness>((CaptureParameterType)CaptureParameterTypeCommon.Brightness);
                    if (brightnessParam != null)
                    {
                        brightnessParam.Brightness = CurrentBrightness;
                        parameters.Add((IPanoramicCaptureParameter)brightnessParam);
                    }

                    var sharpnessParam = vision.GetPanoramaCaptureParameter<ICaptureParameterSharpness>((CaptureParameterType)CaptureParameterTypeCommon.Sharpness);
                    if (sharpnessParam != null)
                    {
                        sharpnessParam.SharpnessModifier = 0;
                        parameters.Add((IPanoramicCaptureParameter)sharpnessParam);
                    }

                    var wbParam = vision.GetPanoramaCaptureParameter<ICaptureParameterWhiteBalance>((CaptureParameterType)CaptureParameterTypeCommon.WhiteBalance);
                    if (wbParam != null)
                    {
                        wbParam.WhiteBalanceType = CurrentWhiteBalance;
                        parameters.Add((IPanoramicCaptureParameter)wbParam);
                    }

                    var frameParam = vision.GetPanoramaCaptureParameter<ICaptureParameterFrame>(CaptureParameterTypePanoramic.Frame);
                    if (frameParam != null)
                    {
                        frameParam.Frame = CreateFrame(frameType, angles, frameParam);
                        parameters.Add((IPanoramicCaptureParameter)frameParam);
                    }

                    var overlapParam = vision.GetPanoramaCaptureParameter<ICaptureParameterPanoramaOverlap>(CaptureParameterTypePanoramic.PanoramaOverlap);
                    if (overlapParam != null)
                    {
                        overlapParam.Overlap = newOverlap;
                        parameters.Add((IPanoramicCaptureParameter)overlapParam);
                    }

                    var exposureParam = vision.GetPanoramaCaptureParameter<ICaptureParameterPanoramaExposureMode>(CaptureParameterTypePanoramic.ExposureMode);
                    if (exposureParam != null)
                    {
                        exposureParam.ExposureMode = newExposure ? PanoramaExposureMode.NoBreaks : PanoramaExposureMode.NoNewImage;
                        parameters.Add((IPanoramicCaptureParameter)exposureParam);
                    }

                    return vision.Estimate(parameters, out count, out time);
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        /// <summary>
        /// Returns null for a frame type that has no case here.
        /// </summary>
        private static IFrame CreateFrame(FrameType frame, IEnumerable<Melvovex.Calc.Avd> angles, ICaptureParameterFrame param)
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
                default:
                    return null;
            }
        }

        private static IFrame CreateRectangularFrame(IEnumerable<Melvovex.Calc.Avd> angles, ICaptureParameterFrame param)
        {
            // The first and last angles become opposite corners, and any angles in between are
            // ignored.
            if (angles.Count() < 2)
            {
                return null;
            }

            var frame = param.CreateFrame(FrameType.Rectangular) as IFrameRectangular;
            var cornerAngles = new List<Brimeto.Ssi.HaVaAngles>();

            // Every angle is normalised, although only the first and last are used.
            foreach (var angle in angles)
            {
                var haVaAngles = new Brimeto.Ssi.HaVaAngles(angle.Ha, angle.Va);
                cornerAngles.Add(NormalizeAngles(haVaAngles));
            }

            frame.SetOppositeCorners(new Brimeto.Ssi.HaVaAngles(cornerAngles.First().HorizontalAngle, cornerAngles.First().VerticalAngle),
                new Brimeto.Ssi.HaVaAngles(cornerAngles.Last().HorizontalAngle, cornerAngles.Last().VerticalAngle));

            // With both corners normalised into the range 0 to 2π, the span can reach 2π but never
            // cross it unless the SDK computes it otherwise. The check keeps full-circle requests
            // out.
            if (frame.HorizontalSpan > 2 * Math.PI)
            {
                throw new ArgumentOutOfRangeException("value", "Horizontal span is bigger than 2Pi");
            }

            return frame;
        }

        /// <summary>
        /// Builds a polygon from all the angles, in order, with no minimum count checked here. The
        /// vertices are normalised, lifted across the 0/2π seam by CheckZentiCycle, and only then
        /// checked for vertical range and horizontal span.
        /// </summary>
        private static IFrame CreatePolygonalFrame(IEnumerable<Melvovex.Calc.Avd> angles, ICaptureParameterFrame param)
        {
            var frame = param.CreateFrame(FrameType.Polygonal) as IFramePolygonal;

            var cornerAngles = new List<Brimeto.Ssi.HaVaAngles>();

            foreach (var angle in angles)
            {
                var haVaAngles = new Brimeto.Ssi.HaVaAngles(angle.Ha, angle.Va);
                cornerAngles.Add(NormalizeAngles(haVaAngles));
            }

            var resoltAngles = CheckZentiCycle(cornerAngles);

            foreach (var a in resoltAngles)
            {
                // 2.6 rad is the highest vertical angle a vertex may take. Normalisation flips any
                // angle at or above π back below π, so this check catches vertices between 2.6 and
                // π.
                if (a.VerticalAngle > 2.6)
                {
                    throw new ArgumentOutOfRangeException("vertex", "At least one of the vertices vertical angle is greater than the maximal value.");
                }
            }

            frame.VertexList = resoltAngles;

            if (frame.HorizontalSpan > 2 * Math.PI)
            {
                throw new ArgumentOutOfRangeException("value", "Horizontal span is bigger than 2Pi");
            }

            return frame;
        }

        /// <summary>
        /// Uses the first and last of two or more angles and ignores any in between. Fewer than two
        /// angles give null.
        /// </summary>
        private static IFrame CreateRingFrame(IEnumerable<Melvovex.Calc.Avd> angles, ICaptureParameterFrame param)
        {
            if (angles.Count() < 2)
            {
                return null;
            }

            // The comparison below needs exact double equality on the normalised values. Two
            // directions that differ only by rounding therefore build a Rectangular frame, not a
            // Ring.
            var firstAngle = NormalizeAngles(new Brimeto.Ssi.HaVaAngles(angles.First().Ha, angles.First().Va));
            var secondAngle = NormalizeAngles(new Brimeto.Ssi.HaVaAngles(angles.Last().Ha, angles.Last().Va));

            // When both points have the same horizontal angle, the request describes a full turn
            // between two vertical angles, and a Ring is built. Otherwise the two points bound a
            // Rectangular frame.
            if (firstAngle.HorizontalAngle == secondAngle.HorizontalAngle)
            {
                // The Ring takes only the vertical angles, and the shared horizontal angle is not
                // passed to it.
                var frame = param.CreateFrame(FrameType.Ring) as IFrameRing;
                frame.StartVerticalAngle = firstAngle.VerticalAngle;
                frame.StopVerticalAngle = secondAngle.VerticalAngle;
                return frame;
            }
            else
            {
                var frame = param.CreateFrame(FrameType.Rectangular) as IFrameRectangular;
                frame.SetOppositeCorners(firstAngle, secondAngle);

                if (frame.HorizontalSpan > 2 * Math.PI)
                {
                    throw new ArgumentOutOfRangeException("value", "Horizontal span is bigger than 2Pi");
                }

                return frame;
            }
        }

        private static IFrame CreateDomeFrame(IEnumerable<Melvovex.Calc.Avd> angles, ICaptureParameterFrame param)
        {
            // Two or more angles produce a Ring between the first and last vertical angles. One
            // angle produces a Dome whose vertical angle is taken without normalisation; a value
            // above VerticalLimitMax is mirrored as 2π minus that value, so 5.0 rad becomes about
            // 1.28 rad.
            if (angles.Count() > 1)
            {
                var frame = param.CreateFrame(FrameType.Ring) as IFrameRing;
                frame.StartVerticalAngle = NormalizeAngles(new Brimeto.Ssi.HaVaAngles(angles.First().Ha, angles.First().Va)).VerticalAngle;
                frame.StopVerticalAngle = NormalizeAngles(new Brimeto.Ssi.HaVaAngles(angles.Last().Ha, angles.Last().Va)).VerticalAngle;

                return frame;
            }

            var domeFrame = param.CreateFrame(FrameType.Dome) as IFrameDome;
            
            // An empty angle sequence reaches angles.First() here, which throws
            // InvalidOperationException. StartPanorama and Estimate catch it and return false.
            var vertAngle = angles.First().Va;
            if (vertAngle > domeFrame.VerticalLimitMax)
            {
                vertAngle = 2 * Math.PI - vertAngle;
            }
            domeFrame.VerticalAngle = vertAngle;

            return domeFrame;
        }

        /// <summary>
        /// Returns an empty planar frame; the angles are checked only for their count.
        /// </summary>
        private static IFrame CreatePlanarFrame(IEnumerable<Melvovex.Calc.Avd> angles, ICaptureParameterFrame param)
        {
            if (angles.Count() < 2)
            {
                return null;
            }

            var planarFrame = param.CreateFrame(FrameType.Planar) as IFramePlanar;

            return planarFrame;
        }

        /// <summary>
        /// Walks the polygon's edges, wrapping from the last vertex back to the first. It flags
        /// each edge whose horizontal step is larger than π, which means the edge crosses the 0/2π
        /// seam; for example 6.0 to 0.2 is a step of 5.8.
        /// </summary>
        private static IList<Brimeto.Ssi.HaVaAngles> CheckZentiCycle(IList<Brimeto.Ssi.HaVaAngles> angles)
        {
            // The output starts as the input vertices in their given order. The loop only records
            // which edges cross the seam.
            var resoltAngle = new List<Brimeto.Ssi.HaVaAngles>();
            var count = angles.Count();

            var intersectAngleIndex = 0;
            var exitAngleIndex = 0;
            var enterAngleIndex = 0;
            // For a triangle, the edges checked are 0→1, 1→2 and 2→0. Only the last crossing edge
            // found is kept in the exit and enter indices.
            for (var i = 0; i != count; ++i)
            {
                var startAngle = angles[i];
                var endAngle = (i == count - 1) ? angles[0] : angles[i + 1];

                var horizontalAngle1 = startAngle.HorizontalAngle ;
                var horizontalAngle2 = endAngle.HorizontalAngle ;

                var targetDetectionAngelDifference = horizontalAngle1 - horizontalAngle2;
                resoltAngle.Add(startAngle);

                // 指定角度0～2Π全体に広がっている
                if (Math.Abs(targetDetectionAngelDifference) > Math.PI)
                {
                    ++intersectAngleIndex;
                    exitAngleIndex = i;
                    enterAngleIndex = (i == (count - 1)) ? 0 : i + 1;
                }
            }

            // intersectAngleIndex is never negative, so every polygon goes through FixZeroCrossing
            // and returns here. The insertion code below this point is never reached.
            if (intersectAngleIndex != -1)
            {
                FixZeroCrossing(ref resoltAngle);
                return resoltAngle;
            }

            var exitX = resoltAngle[exitAngleIndex].HorizontalAngle;
            var exitY = resoltAngle[exitAngleIndex].VerticalAngle;
            var enterX = resoltAngle[enterAngleIndex].HorizontalAngle;
            var enterY = resoltAngle[enterAngleIndex].VerticalAngle;

            double intersectAngleOnExitSide, intersectAngleOnEnterSide;
            if (exitX > enterX)
            {
                intersectAngleOnExitSide = Math.Ceiling(enterX / (Math.PI * 2)) * Math.PI * 2;
                intersectAngleOnEnterSide = Math.Floor(enterX / (Math.PI * 2)) * Math.PI * 2;
            }
            else
            {
                intersectAngleOnExitSide = Math.Floor(exitX / (Math.PI * 2)) * Math.PI * 2;
                intersectAngleOnEnterSide = Math.Ceiling(exitX / (Math.PI * 2)) * Math.PI * 2;
            }

            // The weights are in proportion to each raw horizontal angle. With exitX = 6.0 and
            // enterX = 0.2, the total is 6.2, so intersectVa is about 0.968 × exitY + 0.032 ×
            // enterY.
            var totalHa = exitX + enterX;
            var exitWeight = exitX / totalHa;
            var enterWeight = enterX / totalHa;
            var intersectVa = exitY * exitWeight + enterY * enterWeight;

            ++exitAngleIndex;
            resoltAngle.Insert(exitAngleIndex++, new Brimeto.Ssi.HaVaAngles(intersectAngleOnExitSide, intersectVa));
            resoltAngle.Insert(exitAngleIndex++, new Brimeto.Ssi.HaVaAngles(intersectAngleOnExitSide, 0.0));
            resoltAngle.Insert(exitAngleIndex++, new Brimeto.Ssi.HaVaAngles(Math.Min(intersectAngleOnExitSide, intersectAngleOnEnterSide) + Math.Abs(intersectAngleOnEnterSide - intersectAngleOnExitSide) / 2, 0.0));
            resoltAngle.Insert(exitAngleIndex++, new Brimeto.Ssi.HaVaAngles(intersectAngleOnEnterSide, 0.0));
            resoltAngle.Insert(exitAngleIndex++, new Brimeto.Ssi.HaVaAngles(intersectAngleOnEnterSide, intersectVa));

            return resoltAngle;
        }

        /// <summary>
        /// Folds each horizontal angle into the range 0 to 4π and adds 2π when the next vertex lies
        /// more than π ahead. A forward pass and then a backward pass lift the vertices so that
        /// edges crossing the seam stay continuous; 6.0 followed by 0.2 stays as 6.0 and 0.2 + 2π ≈
        /// 6.48.
        /// </summary>
        private static void FixZeroCrossing(ref List<Brimeto.Ssi.HaVaAngles> angles)
        {
            var count = angles.Count();
            for (var i = 0; i != count; ++i)
            {
                var firstAngle = angles[i];
                var secondAngle = (i == count - 1) ? angles[0] : angles[i + 1];

                // C#'s % keeps the sign of the left operand. The inputs are non-negative after
                // NormalizeAngles, so values below 4π pass unchanged; for example, 6.0 stays 6.0.
                var firstAngleRolloverOffsetHa = firstAngle.HorizontalAngle % (4 * (Math.PI));
                var secondAngleRolloverOffsetHa = secondAngle.HorizontalAngle % (4 * (Math.PI));

                var ha = secondAngleRolloverOffsetHa - firstAngleRolloverOffsetHa;

                double rolloverOffsetOnEorh = 0.0;
                if (ha > Math.PI)
                {
                    rolloverOffsetOnEorh = 2 * Math.PI;
                }

                // The lifted value is written back at once. The wrap-around step for the last
                // vertex therefore compares against the already updated first vertex.
                angles[i] = new Brimeto.Ssi.HaVaAngles(firstAngleRolloverOffsetHa + rolloverOffsetOnEorh, firstAngle.VerticalAngle);
            }

            // The loop stops at i = 1, so k never wraps. The first vertex is revisited only as the
            // k of i = 1.
            for (var i = count - 1; i > 0; --i)
            {
                var secondAngle = angles[i];
                var k = (i == 0) ? count - 1 : i - 1;
                var firstAngle = angles[k];

                var firstAngleRolloverOffsetHa = firstAngle.HorizontalAngle % (4 * (Math.PI));
                var secondAngleRolloverOffsetHa = secondAngle.HorizontalAngle % (4 * (Math.PI));

                var ha = secondAngleRolloverOffsetHa - firstAngleRolloverOffsetHa;

                double rolloverOffsetOnEorh = 0.0;
                if (ha > Math.PI)
                {
                    rolloverOffsetOnEorh = 2 * Math.PI;
                }

                // In this pass the earlier vertex k is the one lifted when vertex i lies more than
                // π ahead of it.
                angles[k] = new Brimeto.Ssi.HaVaAngles(firstAngleRolloverOffsetHa + rolloverOffsetOnEorh, firstAngle.VerticalAngle);
            }
        }

        /// <summary>
        /// The four quadrant tests cover the half-open ranges [0, π/2), [π/2, π), [π, 3π/2) and
        /// [3π/2, 2π). A value below 0, or at 2π and above, falls in none of them.
        /// </summary>
        private static bool IsInQuadrant1(double haAngle)
        {
            return (haAngle >= 0) && (haAngle < Math.PI / 2.0);
        }

        private static bool IsInQuadrant2(double haAngle)
        {
            return (haAngle >= Math.PI / 2.0) && (haAngle < Math.PI);
        }

        private static bool IsInQuadrant3(double haAngle)
        {
            return (haAngle >= Math.PI) && (haAngle < (3.0 * Math.PI / 2.0));
        }

        private static bool IsInQuadrant4(double haAngle)
        {
            return (haAngle >= (3.0 * Math.PI / 2.0)) && (haAngle < (2.0 * Math.PI));
        }

        /// <summary>
        /// Shifts a negative horizontal angle up into range by adding 2π. A vertical angle from π
        /// up to 2π is mirrored onto the other face: Ha gains or loses π, and Va becomes 2π − Va.
        /// For example Ha 1.0, Va 4.0 becomes Ha ≈ 4.14, Va ≈ 2.28. Horizontal angles of 2π or more
        /// are not reduced, so those fall through to the range check, and Ha = 2π with Va = 4.0
        /// throws.
        /// </summary>
        private static Brimeto.Ssi.HaVaAngles NormalizeAngles(Brimeto.Ssi.HaVaAngles angle)
        {
            var ha = angle.HorizontalAngle;
            var va = angle.VerticalAngle;

            // For example, −7.0 becomes about −0.72 after one pass and about 5.57 after the
            // second.
            while (ha < 0)
            {
                ha += 2 * Math.PI;
            }

            // A vertical angle below π, or one outside 0 to 2π, needs no face change and is
            // returned with only the horizontal shift.
            if (!IsInQuadrant3(va) && !IsInQuadrant4(va))
            {
                return new Brimeto.Ssi.HaVaAngles(ha, va);
            }

            // A horizontal angle in [0, π) moves forward by π, and one in [π, 2π) moves back by π,
            // so the result stays within 0 to 2π.
            if (IsInQuadrant1(ha) || IsInQuadrant2(ha))
            {
                return new Brimeto.Ssi.HaVaAngles(ha + Math.PI, (2.0 * Math.PI) - va);
            }

            if (IsInQuadrant3(ha) || IsInQuadrant4(ha))
            {
                return new Brimeto.Ssi.HaVaAngles(ha - Math.PI, (2.0 * Math.PI) - va);
            }

            // Reaching this line means Ha is 2π or more while Va lies between π and 2π. Such a Va
            // is above 2.6, so this check throws every time it is reached.
            if (va > 2.6)
            {
                throw new ArgumentOutOfRangeException("vertex", "At least one of the vertices vertical angle is greater than the maximal value.");
            }

            return new Brimeto.Ssi.HaVaAngles(ha, va);
        }

        /// <summary>
        /// Returns true when the instance exists, even if the capture could not be queued, because
        /// the instance's result is discarded.
        /// </summary>
        static public bool StartCapture(CameraInformation camera ,Action<ImageContainer> callback)
        {
            try
            {
                if (!Initialize(camera))
                {
                    return false;
                }
                var vision = _visions.FirstOrDefault(x => x.CameraInformation == camera);
                if (vision != null)
                {
                    vision.StartCapture(callback);
                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        /// <summary>
        /// Captures from the camera whose stream last started.
        /// </summary>
        static public bool StartCapture(Action<ImageContainer> callback)
        {
            return StartCapture(CurrentCameraInformation,callback);
        }

        /// <summary>
        /// Instances are disposed one at a time, and each waits for the queue to drain. Brightness,
        /// sharpness, white balance, focus mode, Container, PanoramaState and the flip state keep
        /// their values; only the camera and the zoom level are reset.
        /// </summary>
        static public async Task Dispose()
        {
            // The flag makes Initialize refuse during teardown, so no camera instance can be
            // recreated while the list is being cleared.
            _inDispose = true;
            foreach (var vision in _visions)
            {
                await vision.Dispose();
            }
            _visions.Clear();
            CurrentCameraInformation = CameraInformation.Low;
            CurrentZoomLevel = 1;
            _inDispose = false;
        }

        static private int GetCurrentBrightness()
        {
            // Runs once, from the static initializer of CurrentBrightness.
            int iBuf = ProjectManager.GetContainer<RegVision>().Brightness;
            // The stored brightness is clamped to the range −5 to 5.
            if (iBuf > 5)
            {
                iBuf = 5;
            }
            if (iBuf < -5)
            {
                iBuf = -5;
            }
            return iBuf;
        }

        static private int GetCurrentSharpness()
        {
            // Runs once, from the static initializer of CurrentSharpness.
            int iBuf = ProjectManager.GetContainer<RegVision>().Sharpness;
            // Only the upper bound is applied here. A negative stored sharpness is passed through
            // until ChangeSharpness clamps it.
            if (iBuf > 2)
            {
                iBuf = 2;
            }
            return iBuf;
        }

        /// <summary>
        /// The value is clamped to the range 0 to 2. StartVideo receives it as q but never uses it,
        /// because video quality is always sent as 0.4.
        /// </summary>
        static private int GetCurrentQuality()
        {
            int iBuf = ProjectManager.GetContainer<RegVision>().Quality;

            // FW側の定義と異なる数値が格納されているCUSTOM.REGファイルが存在するため下限値を0に補正する.
            // FWはQualityパラメータの値を 1:高転送優先 2:標準 3:高品質優先. として定義しているが
            // 整数型として 1（高転送優先）～3（高品質優先）の表現を取り得るため、下限値を0に補正する.
            if (iBuf < 0)
            {
                iBuf = 0;
            }
            if (iBuf > 2)
            {
                iBuf = 2;
            }
            return iBuf;
        }

        /// <summary>
        /// Set only by Dispose. While it is true, Initialize returns false for every camera, so the
        /// methods that go through Initialize return their failure value.
        /// </summary>
        private static bool _inDispose = false;
    }
}
