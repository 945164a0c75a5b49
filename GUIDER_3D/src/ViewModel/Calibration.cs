/*
 * Runs one calibration container obtained from SensorManager's calibration interface, from start
 * through to its result. SetCalibrationType maps a screen type to a calibration type and attaches
 * handlers to the container and every step. StartCalibration begins the run with parameters built
 * from what the container supports. While running, CalibrationStepChanged tracks the current step,
 * and Item_StateChanged reacts only to that step: a confirmation wait starts a two-second timer
 * that confirms automatically, and success states set the flag that decides the success message.
 * OnCalibrateCompleted ends the run, shows a message, raises Completed or Cancelled, and detaches
 * the handlers. SetCalibrationType must be called before StartCalibration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;
using Brimeto.Ssi;
using Brimeto.Ssi.Core;
using Brimeto.Ssi.Interfaces.Calibration;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Calibration;
using Brimeto.Ssi.Interfaces.TotalStation.Calibration.CalibrationStepTotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.Vision.Calibration.CalibrationStepVision;

namespace ProjectSally.ViewModel
{
    public class Calibration
    {
        /// <summary>
        /// Replaced by SetCalibration, which detaches this object's handlers from the previous
        /// container first.
        /// </summary>
        private Brimeto.Ssi.Interfaces.Calibration.CalibrationContainer _calibration;
        private CalibrationViewType _currentViewType;
        /// <summary>
        /// The step the container last reported; state filtering, the auto-confirm timer and
        /// CancelCalibration all act on it.
        /// </summary>
        private ICalibrationStep _CalibrationStep;
        /// <summary>
        /// Filled from the confirm step's result during a plummet calibration.
        /// </summary>
        private ICalibrationResultCollimationError collimationError;

        public event EventHandler Completed;
        public event EventHandler Cancelled;

        protected virtual void OnCompleted()
        {
            Completed?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnCancelled()
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
        }

        public Calibration()
        {
            _IsSucsess = false;
            // Each tick confirms the current step; see _timer_Tick.
            _timer.Tick += _timer_Tick;
            _timer.Interval = TimeSpan.FromSeconds(2);
        }


        /// <summary>
        /// Detaches the handlers if a container was ever set.
        /// </summary>
        ~Calibration()
        {
            if (_calibration != null)
            {
                DeInit();
            }
        }

        private ISsiInterface InvokeGetInterface(ISsiInterfaceProvider interfaceProvider, Type ssiInterface)
        {
            // Calls the parameterless generic GetInterface on the provider through reflection for
            // a type known only at run time; passing typeof(X) invokes GetInterface<X>().
            var method = typeof(ISsiInterfaceProvider).GetMethod("GetInterface", new Type[0]);
            method = method.MakeGenericMethod(ssiInterface);
            return (ISsiInterface)method.Invoke(interfaceProvider, null);
        }

        /// <summary>
        /// 調整の種類を設定
        /// </summary>
        /// <param name="viewType"></param>
        public void SetCalibrationType(CalibrationViewType viewType)
        {
            _currentViewType = viewType;
            // Reset on every call so a previous plummet selection does not carry over to another
            // type.
            _IsPlummet = false;
            // View types not listed below, such as Menu, keep None and return without replacing
            // the current container.
            var calibtype = Brimeto.Ssi.Interfaces.Calibration.CalibrationType.None;
            switch (viewType)
            {
                case CalibrationViewType.Tilt:
                    calibtype = CalibrationTypeTotalStation.Compensator;
                    break;
                case CalibrationViewType.AutoCamera:
                    // AutoCamera also sets zoom 5 before its calibration is fetched.
                    VisionManager.ChangeZoom(5);
                    calibtype = Brimeto.Ssi.Interfaces.Vision.Calibration.CalibrationTypeVision.CameraAutomatic;
                    break;
                case CalibrationViewType.AutoFocus:
                    calibtype = CalibrationTypeTotalStation.AutoFocus;
                    break;
                case CalibrationViewType.AutoLock:
                    calibtype = CalibrationTypeTotalStation.AutolockAutomatic;
                    break;
                case CalibrationViewType.Plummet:
                    // Plummet uses the same calibration type as AutoCamera. The _IsPlummet flag is
                    // what makes GetParameter choose the plummet camera and OnCalibrateCompleted
                    // show its own message.
                    calibtype = Brimeto.Ssi.Interfaces.Vision.Calibration.CalibrationTypeVision.CameraAutomatic;
                    _IsPlummet = true;
                    break;

            }
            if (calibtype == Brimeto.Ssi.Interfaces.Calibration.CalibrationType.None) return;

            // When no calibration interface is returned, the previous container and its handlers
            // stay as they were.
            var ssiCalibration = SensorManager.GetCalibrationInterface();
            if (ssiCalibration != null)
            {
                var calibration = ssiCalibration.GetCalibration(calibtype);
                SetCalibration(calibration);
            } 
        }

        /// <summary>
        /// 実行する調整を設定
        /// </summary>
        /// <param name="calibration"></param>
        private void SetCalibration(Brimeto.Ssi.Interfaces.Calibration.CalibrationContainer calibration)
        {
            // Detaching first keeps the old container's events from reaching this object alongside
            // the new one's.
            if (_calibration != null)
            {
                DeInit();
            }

            _calibration = calibration;
            Init();
        }

        private void DeInit()
        {
            _calibration.CalibrationStepChanged -= CalibrationOnCalibrationStepChanged;
            foreach (var item in _calibration.Steps)
            {
                item.StateChanged -= Item_StateChanged;
            }
        }

        private void Init()
        {
            _calibration.CalibrationStepChanged += CalibrationOnCalibrationStepChanged;
            // Every step gets the same handler; Item_StateChanged keeps only events whose sender
            // is the current step.
            foreach (var item in _calibration.Steps)
            {
                item.StateChanged += Item_StateChanged;
            }
        }

        public void StartCalibration()
        {
            // The flag is reset for each run and set only by state events. OnCalibrateCompleted is
            // passed as the callback invoked when the run ends.
            _IsSucsess = false;
            // ToArray runs the lazy iterator now, so every parameter is created and configured
            // before the run begins.
            var parameter = GetParameter().ToArray();
            _calibration.BeginRunCalibration(parameter, OnCalibrateCompleted);
        }

        public void CancelCalibration()
        {
            // Cancels the current step if there is one, then raises Cancelled at once, without
            // waiting for the run's completion callback.
            _CalibrationStep?.Cancel();
            OnCancelled();
        }

        private IEnumerable<Brimeto.Ssi.Interfaces.Calibration.ICalibrationParameter> GetParameter()
        {
            if (_calibration.IsSupported(CalibrationParameterType.IgnoreWarning))
            {
                var parameterIgnoreWarning = _calibration.CreateParameter<ICalibrationParameterIgnoreWarning>(CalibrationParameterType.IgnoreWarning);
                // Warnings are explicitly not ignored.
                parameterIgnoreWarning.Ignore = false;
                yield return parameterIgnoreWarning;
            }

            // The main camera is chosen when the container supports camera information and this is
            // not a plummet run. In plummet mode the plummet-camera parameter is created without
            // the IsSupported check.
            if (_calibration.IsSupported(Brimeto.Ssi.Interfaces.Vision.Calibration.CalibrationParameterTypeVision.CameraInformation) &&
                !_IsPlummet)
            {
                var parameterCameraInformation = (Brimeto.Ssi.Interfaces.Vision.Calibration.ICalibrationParameterCameraInformation)_calibration.CreateParameter(Brimeto.Ssi.Interfaces.Vision.Calibration.CalibrationParameterTypeVision.CameraInformation);
                parameterCameraInformation.CameraInformation = Brimeto.Ssi.Interfaces.Vision.Camera.CameraInformation.Main;
                yield return parameterCameraInformation;
            }
            else if (_IsPlummet)
            {
                var parameterCameraInformation = (Brimeto.Ssi.Interfaces.Vision.Calibration.ICalibrationParameterCameraInformation)_calibration.CreateParameter(Brimeto.Ssi.Interfaces.Vision.Calibration.CalibrationParameterTypeVision.CameraInformation);
                parameterCameraInformation.CameraInformation = Brimeto.Ssi.Interfaces.Vision.Camera.CameraInformation.PlummetCamera;
                yield return parameterCameraInformation;
            }
        }

        private bool _IsPlummet = false;
        private bool _IsSucsess = false;
        /// <summary>
        /// Auto-confirm timer; a DispatcherTimer raises Tick on the dispatcher of the thread that
        /// created it.
        /// </summary>
        private DispatcherTimer _timer = new DispatcherTimer();


        //メインステップのStateChangedイベント
        private void Item_StateChanged(object sender, CalibrationStateChangedEventArgs e)
        {

            // Until CalibrationStepChanged has set a step, every state event is ignored.
            if (_CalibrationStep != null && _CalibrationStep == sender)
            {
                //イベントは違うステップからもくるのでフィルタリングしている
                if (_CalibrationStep.Type == Brimeto.Ssi.Interfaces.Calibration.CalibrationStepType.Confirm)
                {
                    // For Plummet, success means the confirm step carries a collimation error
                    // result. Any exception while reading it is swallowed, which leaves _IsSucsess
                    // false.
                    if (_currentViewType == CalibrationViewType.Plummet)
                    {
                        try
                        {
                            var StepResult = (ICalibrationStepResult)_CalibrationStep;
                            if (StepResult.HasCalibrationResult(Brimeto.Ssi.Interfaces.TotalStation.Calibration.CalibrationResultTypeTotalStation.CollimationError))
                            {
                                collimationError = StepResult.GetCalibrationResult<ICalibrationResultCollimationError>(Brimeto.Ssi.Interfaces.TotalStation.Calibration.CalibrationResultTypeTotalStation.CollimationError);
                                _IsSucsess = true;
                            }
                        }
                        catch
                        {

                        }
                    }
                }

                // ここで判断しているのはInterfaceがない暫定のため　RunningState計測なども
                switch (e.State)
                {
                    case Brimeto.Ssi.Interfaces.Calibration.CalibrationState.WaitingForConfirmation:
                        // Each WaitingForConfirmation state leads to exactly one Confirm, because
                        // the tick handler stops the timer before confirming.
                        _timer.Start();    //2秒後に自動でConfirmする
                        break;
                    case Brimeto.Ssi.Interfaces.Calibration.CalibrationState.Success:
                        // AutoCamera, AutoFocus and AutoLock count success only on the confirm
                        // step. Tilt counts it only at progress 100, so a Success reported at 50
                        // leaves or sets the flag false. Plummet is handled above instead.
                        switch (_currentViewType)
                        {
                            case CalibrationViewType.AutoCamera:
                            case CalibrationViewType.AutoFocus:
                            case CalibrationViewType.AutoLock:
                            if (_CalibrationStep.Type == Brimeto.Ssi.Interfaces.Calibration.CalibrationStepType.Confirm)
                            {
                                //調整完了
                                _IsSucsess = true;
                            }
                            break;
                            case CalibrationViewType.Tilt:
                            _IsSucsess = e.Progress == 100;    //プログレス100は計測時なので
                            break;
                        
                        }
                        break;


                }
            }

        }

        //自動でConfirmするためのタイマー
        private void _timer_Tick(object sender, EventArgs e)
        {
            // Stopped first, so the timer fires once per wait and does not confirm again every two
            // seconds.
            _timer.Stop();
            _CalibrationStep.Confirm();
        }

        private void CalibrationOnCalibrationStepChanged(object sender, CalibrationStepChangedEventArgs e)
        {
            if (_CalibrationStep != e.Step)
            {
                // Later state events are compared against this step to filter them.
                _CalibrationStep = e.Step;
            }
        }
        /// <summary>
        /// Completion callback for BeginRunCalibration; being async void, it has no caller to
        /// report to, so every failure caught below becomes a message plus Cancelled.
        /// </summary>
        private async void OnCalibrateCompleted(IAsyncResult asyncResult)
        {
            try
            {
                _calibration.EndRunCalibration(asyncResult);
                // The generic success message needs a state event to have set the flag. Plummet
                // runs always get their fixed message, whether or not the flag was set. Completed
                // is raised in both cases.
                if (_IsSucsess && !_IsPlummet)
                {
                    await App.Information(
                        Resources.Information,
                        Resources.CalibrationSuccess,
                        IconType.Information,
                        true);
                }
                if(_IsPlummet)
                {
                    await App.Information(
                        Resources.Information,
                        "求心カメラ調整が完了しました。",
                        IconType.Information,
                        true);
                }

                OnCompleted();
            }
            catch (WorkingModeException e)
            {
                await App.Error(
                    Resources.Error,
                    Resources.CalibrationErrorWorkingMode,
                    IconType.Error,
                    true);
                OnCancelled();
            }
            catch (LaserPointerException e)
            {
                await App.Error(
                    Resources.Error,
                    Resources.CalibrationErrorLaserPointer,
                    IconType.Error,
                    true);
                OnCancelled();
            }
            catch (CompensatorCalibrationException e)
            {
                // The first flag that is set picks the message; if none is set, no message is
                // shown but Cancelled is still raised.
                if (e.ServoTurnFailed)
                {
                    await App.Error(
                        Resources.Error,
                        Resources.CalibrationErrorServoTurnFailed,
                        IconType.Error,
                        true);
                }
                else if (e.IsTiltNotStable)
                {
                    await App.Error(
                        Resources.Error,
                        Resources.CalibrationErrorTiltNotStable,
                        IconType.Error,
                        true);
                }
                else if (e.IsTiltOutOfRange)
                {
                    await App.Error(
                        Resources.Error,
                        Resources.CalibrationErrorTiltOutOfRange,
                        IconType.Error,
                        true);
                }
                OnCancelled();
            }
            catch (InvalidCalibrationPositionException e)
            {
                if (e.IsDistanceOutOfRange)
                {
                    // Distance errors have messages only for AutoLock, AutoFocus and AutoCamera;
                    // for other screen types only Cancelled is raised.
                    switch (_currentViewType)
                    {
                        case CalibrationViewType.AutoLock:
                            await App.Error(
                                Resources.Error,
                                Resources.CalibrationErrorDistanceAutoLock,
                                IconType.Error,
                                true);
                            break;
                        case CalibrationViewType.AutoFocus:
                            await App.Error(
                                Resources.Error,
                                Resources.CalibrationErrorDistanceAutoFocus,
                                IconType.Error,
                                true);
                            break;
                        case CalibrationViewType.AutoCamera:
                            await App.Error(
                                Resources.Error,
                                Resources.CalibrationErrorDistanceAutoCamera,
                                IconType.Error,
                                true);
                            break;
                    }
                }
                else if (e.IsVerticalAngleOutOfRange)
                {
                    // AutoLock has its own angle message; every other screen type shares one.
                    switch (_currentViewType)
                    {
                        case CalibrationViewType.AutoLock:
                            await App.Error(
                                Resources.Error,
                                Resources.CalibrationErrorAngleAutoLock,
                                IconType.Error,
                                true);
                            break;
                        default:
                            await App.Error(
                                Resources.Error,
                                Resources.CalibrationErrorAngleElse,
                                IconType.Error,
                                true);
                            break;
                    }
                }
                else if (e.IsInternalAccuracyOutOfRange)
                {
                    await App.Error(
                        Resources.Error,
                        Resources.CalibrationErrorAccuracyOutOfRange,
                        IconType.Error,
                        true);
                }
                else if (e.IsTargetTooSmall)
                {
                    await App.Error(
                        Resources.Error,
                        Resources.CalibrationErrorTargetTooSmall,
                        IconType.Error,
                        true);
                }
                else if (e.IsTargetEnvironmentDisturbed)
                {
                    await App.Error(
                        Resources.Error,
                        Resources.CalibrationErrorTargetEnvironment,
                        IconType.Error,
                        true);
                }
                OnCancelled();
            }
            catch (CalibrationResultException e)
            {
                await App.Error(
                    Resources.Error,
                    Resources.CalibrationErrorResult,
                    IconType.Error,
                    true);
                OnCancelled();
            }
            catch (Exception e)
            {
                // Unclassified exceptions are matched on their message prefix after lowercasing
                // and trimming; for example, "  No Target Found" becomes "no target found" and
                // takes the first branch.
                var message = e.Message.ToLower().Trim();
                if (message.StartsWith("no target"))
                {
                    await App.Error(
                        Resources.Error,
                        Resources.CalibrationErrorNoTarget,
                        IconType.Error,
                        true);
                }
                else if (
                    message.StartsWith(
                        "requested operation is not compatible with the current firmware"))
                {
                    await App.Error(
                        Resources.Error,
                        Resources.CalibrationErrorFirmware,
                        IconType.Error,
                        true);
                }
                else if (message.StartsWith(
                    "video is running with differend camera"))
                {
                    await App.Error(
                        Resources.Error,
                        Resources.CalibrationErrorAFAdjDiffCamera,
                        IconType.Error,
                        true);
                }
                else if (message.StartsWith(
                    "operation failed ((failed to calculate auto focus calibration offset. distance is invalid!)"))
                {
                    await App.Error(
                        Resources.Error,
                        Resources.CalibrationErrorAFAdjInvalidSD,
                        IconType.Error,
                        true);
                }
                else if (message.StartsWith(
                    "invalid slope distance(distance not ok)"))
                {
                    await App.Error(
                        Resources.Error,
                        Resources.CalibrationErrorAutoCameraInvalidSD,
                        IconType.Error,
                        true);
                }
                else if (message.StartsWith(
                    "target is unstable and too many outliers.(too many samples were removed)"))
                {
                    await App.Error(
                        Resources.Error,
                        Resources.CalibrationErrorAutoCameraUnstableTarget,
                        IconType.Error,
                        true);
                }
                else if (message.StartsWith(
                    "best matching ended up in the edge of the extended frame. this normally means a bad matching.(not a good target. the template matches at very edge.)"))
                {
                    await App.Error(
                        Resources.Error,
                        Resources.CalibrationErrorAutoCameraTargetPattern,
                        IconType.Error,
                        true);
                }
                else if (message.StartsWith("timeout while waiting for"))
                {
                    await App.Error(
                        Resources.Error,
                        Resources.CalibrationErrorTimeOut,
                        IconType.Error,
                        true);
                }
                else
                {
                    //予定外
                }
                // Unmatched messages show nothing but still raise Cancelled.
                OnCancelled();
            }
            finally
            {
                // Runs after success and failure alike. Because the handlers are detached here, a
                // later run needs SetCalibrationType first for its step and state events to be
                // seen.
                _timer.Stop();
                DeInit();
            }
        }
    }
}
