/*
 * Provides an abstract base for view models: property-change notification through Set and
 * RaisePropertyChanged, routing of sensor events, a request channel between view models, accessors
 * for shared models, and helpers for popups, progress, programs and instrument constants, plus two
 * ICommand types that run async delegates. The static constructor registers one static handler per
 * SensorEventType with SensorManager. A derived view model calls SubscribeSensorEvent to list its
 * class name under chosen event types; each handler looks the name up in a shared map, filters it
 * through GetViewModel for most events, and calls the matching virtual Facade method. Request<T>
 * reaches the instance of T registered with SubscribeResponse and calls its Response override. All
 * of this state is static and keyed by class name, so a view model must subscribe before any event
 * or request meant for it, and the Unsubscribe methods undo the registration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;

using ProjectSally.Model;
using ProjectSally.Ssi;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Panorama;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.Utilities.Point;
using Brimeto.Ssi.Interfaces.TotalStation.Search;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Power;
using Brimeto.Ssi.Interfaces.Tilt;
using Brimeto.Ssi.Interfaces.Joystick;
using Brimeto.Ssi.Interfaces.Servo;


namespace ProjectSally.ViewModel
{

    /// <summary>
    /// Derived view models register themselves in the static maps below, keyed by their runtime
    /// class name. At most one instance per class name can therefore receive sensor events or
    /// requests at a time. The maps are static, so every derived type shares them for the life of
    /// the process.
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        #region プロパティ(公開)
        /*---------------------------------------*/
        /* プロパティ(公開)                      */
        /*---------------------------------------*/
        /// <summary>
        /// プログラム
        /// </summary>
        public bool IsProgram { get; protected set; }

        /// <summary>
        /// ポップアップ
        /// </summary>
        public bool IsPopup { get; protected set; }

        /// <summary>
        /// プログラム識別
        /// </summary>
        public ProgramType ProgramType { get; protected set; } = ProgramType.None;

        /// <summary>
        /// ポップアップ識別
        /// </summary>
        public PopupType PopupType { get; protected set; }
        #endregion


        #region プロパティ(非公開)
        /*---------------------------------------*/
        /* プロパティ(非公開)                    */
        /*---------------------------------------*/
        /// <summary>
        /// 座標データ
        /// </summary>
        public CoordDataModel CoordDataModel
        {
            // Each access calls CoordDataModel.Instance() and caches nothing, so every view model
            // reads whatever object that method returns at the moment of the call.
            get { return CoordDataModel.Instance(); }
        }
        #endregion


        #region プロパティ変更通知
        /*---------------------------------------*/
        /* プロパティ変更通知                    */
        /*---------------------------------------*/
        /// <summary>
        /// プロパティ変更通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ設定
        /// </summary>
        /// <typeparam name="T">プロパティの型</typeparam>
        /// <param name="property">プロパティ</param>
        /// <param name="value">値</param>
        /// <param name="name">プロパティ名</param>
        /// <returns></returns>
        protected bool Set<T>(ref T property, T value, [CallerMemberName] string name = null)
        {
            // Static object.Equals handles null on either side and compares boxed value types by
            // value. For example, property 5 and value 5 return false without raising the event,
            // while 5 to 6 assigns, notifies with the caller's member name and returns true.
            if (!Equals(property, value))
            {
                // The field is written before notification, so handlers that read the property see
                // the new value.
                property = value;
                RaisePropertyChanged(name);
                return true;
            }
            // Returning false lets a derived setter skip follow-up work when nothing changed.
            return false;
        }

        /// <summary>
        /// プロパティ変更を通知
        /// </summary>
        /// <param name="name"></param>
        protected virtual void RaisePropertyChanged([CallerMemberName] string name = null)
        {
            // The null-conditional invoke does nothing when no handler is attached.
            // CallerMemberName makes name the property name when this is called from a setter, and
            // passing null explicitly yields event args with a null name.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        #endregion


        #region コンストラクタ
        /*---------------------------------------*/
        /* コンストラクタ                        */
        /*---------------------------------------*/
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseViewModel()
        {
            // PopupCommand is built per instance and bound to PopupShow. Executing it from the
            // view asks InstrumentStatusViewModel to stop measuring, then shows the requested
            // popup.
            PopupCommand = new SyncCommand<PopupType>(this.PopupShow);
        }
        #endregion


        #region ビューモデル識別マップ
        /*---------------------------------------*/
        /* ビューモデル識別マップ                */
        /*---------------------------------------*/
        /// <summary>
        /// 要求相手識別マップ
        /// </summary>
        private static Dictionary<string, BaseViewModel> _requestViewModelMap;

        /// <summary>
        /// イベント発生先識別マップ
        /// </summary>
        private static Dictionary<string, BaseViewModel> _eventViewModelMap;

        /// <summary>
        /// イベント通知リスト
        /// </summary>
        private static Dictionary<SensorEventType, List<string>> _subscribeList;
        #endregion


        #region ビューモデル状態通知
        /*---------------------------------------*/
        /* ビューモデル状態通知                  */
        /*---------------------------------------*/
        /// <summary>
        /// コンストラクタ(静的)
        /// </summary>
        static BaseViewModel()
        {
            // The three maps are created in the static constructor, so they exist before any
            // instance constructor or subscription method touches them. _requestViewModelMap
            // serves Request<T>, while _eventViewModelMap and _subscribeList serve the Notificate
            // handlers below.
            _requestViewModelMap = new Dictionary<string, BaseViewModel>();
            _eventViewModelMap = new Dictionary<string, BaseViewModel>();
            _subscribeList = new Dictionary<SensorEventType, List<string>>();

            // Every sensor event type handled by this class is wired once, for all view models, to
            // a static handler taking an object payload. Each handler returns at once when no view
            // model has subscribed its event type. Individual view models join later through
            // SubscribeSensorEvent.
            SensorManager.Subscribe(SensorEventType.ConnectionState, NotificateConnectionState);
            SensorManager.Subscribe(SensorEventType.IdleAngles, NotificateIdleAngles);
            SensorManager.Subscribe(SensorEventType.TrackingState, NotificateTrackingState);
            SensorManager.Subscribe(SensorEventType.TrackingObservation, NotificateTrackingObservation);
            SensorManager.Subscribe(SensorEventType.MeasurementState, NotificateMeasurementState);
            SensorManager.Subscribe(SensorEventType.MeasurementObservation, NotificateMeasurementObservation);
            // The measurement-canceled handler ignores its payload and calls a parameterless
            // override.
            SensorManager.Subscribe(SensorEventType.MeasurementCanceled, NotificateMeaurementCanceled);
            SensorManager.Subscribe(SensorEventType.TiltState, NotificateTiltState);
            SensorManager.Subscribe(SensorEventType.TiltValue, NotificateTiltValue);
            SensorManager.Subscribe(SensorEventType.VideoStatus, NotificateVideoStatus);
            SensorManager.Subscribe(SensorEventType.VideoCapture, NotificateVideoCapture);
            SensorManager.Subscribe(SensorEventType.Flip, NotificateFlip);
            SensorManager.Subscribe(SensorEventType.PanoramaCapture, NotificatePanoramaCapture);
            SensorManager.Subscribe(SensorEventType.PanoramaState, NotificatePanoramaState);
            SensorManager.Subscribe(SensorEventType.PanoramaProgress, NotificatePanoramaProgress);
            SensorManager.Subscribe(SensorEventType.ScanData, NotificateScanData);
            SensorManager.Subscribe(SensorEventType.ScanState, NotificateScanState);
            SensorManager.Subscribe(SensorEventType.ScanProgress, NotificateScanProgress);
            SensorManager.Subscribe(SensorEventType.Target, NotificateTarget);
            SensorManager.Subscribe(SensorEventType.TurningState, NotificateTurningState);
            SensorManager.Subscribe(SensorEventType.TurnToState, NotificateTurnToState);
            SensorManager.Subscribe(SensorEventType.SystemPowerSource, NotificateSystemPowerSource);
            SensorManager.Subscribe(SensorEventType.SensorPowerSource, NotificateSensorPowerSource);
            SensorManager.Subscribe(SensorEventType.SearchState, NotificateSearchState);
        }

        /// <summary>
        /// ビューモデルの通知オブジェクトを取得
        /// </summary>
        /// <param name="name">ビューモデル名</param>
        /// <returns></returns>
        static BaseViewModel GetViewModel(string name)
        {
            // The name must already be a key here, or the dictionary indexer throws
            // KeyNotFoundException. SubscribeSensorEvent adds the key before adding the name to
            // any list, and UnsubscribeSensorEvent removes both, so every listed name stays
            // present in this map.
            var target = _eventViewModelMap[name];
            // Entries are only ever added as this, so target is non-null whenever the lookup
            // succeeds.
            if (target != null)
            {
                // Three cases decide delivery. A plain view model always receives. A program view
                // model receives only when its ProgramType equals CurrentProgram and its
                // IsCurrent() returns true. A popup view model receives only while Popup.IsCurrent
                // reports its PopupType as shown. For example, a program view model with
                // ProgramType A while CurrentProgram is B falls through to the popup branch and,
                // if IsPopup is false, gets null.
                if (target.IsProgram == false && target.IsPopup == false)
                {
                    // プログラムでもポップアップでもなければ無条件
                    return target;
                }
                else if (target.IsProgram && ProgramMasterModel.Instance().CurrentProgram == target.ProgramType)
                {
                    // If an instance flagged IsProgram is not a BaseProgramViewModel, the cast
                    // yields null and the event is withheld.
                    var program = target as BaseProgramViewModel;
                    if (program != null && program.IsCurrent() == true)
                    {
                        // プログラムなら動作中のみ通知
                        return target;
                    }
                }
                else if (target.IsPopup && Popup.IsCurrent(target.PopupType) == true)
                {
                    // ポップアップなら可視状態時のみ通知
                    return target;
                }
            }
            // Null tells the caller to skip this subscriber for the current event only; it stays
            // listed and may receive the next one.
            return null;
        }

        // 以下、静的メソッド(ビューモデルにイベント通知)
        // ビューモデル内にデリゲートを紐付けるが、イベントに返せない為、静的に通し受け口は共通化、自動保持したマップを介して個々のビューモデルに通知する
        // 依存関係がある為、消す際には独立しているか注意
        static void NotificateConnectionState(object e)
        {
            // The key exists only after some view model has subscribed this event type. The list
            // may still be empty after every subscriber has unsubscribed, in which case the loop
            // does not run. A Facade override that subscribes or unsubscribes during this loop
            // changes the list being enumerated, which makes the List enumerator throw
            // InvalidOperationException.
            if (!_subscribeList.ContainsKey(SensorEventType.ConnectionState)) return;
            foreach (var name in _subscribeList[SensorEventType.ConnectionState])
            {
                // Connection state is looked up directly instead of through GetViewModel. Every
                // subscriber therefore receives it, even when its program is not running or its
                // popup is hidden.
                var target = _eventViewModelMap[name];
                if (target != null)
                {
                    // The payload is unboxed with a direct cast, so it must be a boxed
                    // ConnectionState; any other type throws InvalidCastException.
                    target.FacadeConnectionState((Brimeto.Ssi.Connection.ConnectionState)e);
                }
            }
        }
        static void NotificateSystemPowerSource(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.SystemPowerSource)) return;
            foreach (var name in _subscribeList[SensorEventType.SystemPowerSource])
            {
                // GetViewModel applies the program and popup visibility filter, so a subscribed
                // but inactive view model is skipped for this event.
                var target = GetViewModel(name);
                if (target != null)
                {
                    // The as cast turns a payload of another type into null, which is passed to
                    // the override instead of throwing. The handlers for reference-typed payloads
                    // that use as behave the same way, while enum, bool and HaVaAngles payloads
                    // use direct casts.
                    target.FacadeSystemPowerSource(e as SystemPowerSource);
                }
            }
        }
        static void NotificateSensorPowerSource(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.SensorPowerSource)) return;
            foreach (var name in _subscribeList[SensorEventType.SensorPowerSource])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    target.FacadeSensorPowerSource(e as IPowerSource);
                }
            }
        }
        static void NotificateIdleAngles(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.IdleAngles)) return;
            foreach (var name in _subscribeList[SensorEventType.IdleAngles])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    // A direct cast is used here, so a payload of another type throws
                    // InvalidCastException instead of arriving as null.
                    target.FacadeIdleAngles((Brimeto.Ssi.HaVaAngles)e);
                }
            }
        }
        static void NotificateTarget(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.Target)) return;
            foreach (var name in _subscribeList[SensorEventType.Target])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    target.FacadeTarget(e as ITarget);
                }
            }
        }
        static void NotificateTrackingState(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.TrackingState)) return;
            foreach (var name in _subscribeList[SensorEventType.TrackingState])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    // The payload must be a boxed TrackingState; a null or differently typed
                    // payload makes the unboxing throw.
                    target.FacadeTrackingState((TrackingState)e);
                }
            }
        }
        static void NotificateMeasurementState(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.MeasurementState)) return;
            foreach (var name in _subscribeList[SensorEventType.MeasurementState])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    target.FacadeMeasurementState((MeasurementState)e);
                }
            }
        }
        static void NotificateMeasurementObservation(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.MeasurementObservation)) return;
            foreach (var name in _subscribeList[SensorEventType.MeasurementObservation])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    // Measurement and tracking observations both arrive as IObservationContainer
                    // but through separate event types, so a view model can subscribe to either or
                    // both.
                    target.FacadeMeasurementObservation(e as IObservationContainer);
                }
            }
        }
        static void NotificateTrackingObservation(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.TrackingObservation)) return;
            foreach (var name in _subscribeList[SensorEventType.TrackingObservation])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    target.FacadeTrackingObservation(e as IObservationContainer);
                }
            }
        }
        static void NotificateSearchState(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.SearchState)) return;
            foreach (var name in _subscribeList[SensorEventType.SearchState])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    target.FacadeSearchState((SearchState)e);
                }
            }
        }
        static void NotificateVideoCapture(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.VideoCapture)) return;
            foreach (var name in _subscribeList[SensorEventType.VideoCapture])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    target.FacadeVideoCapture(e as IImageCapture);
                }
            }
        }
        static void NotificateScanData(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.ScanData)) return;
            foreach (var name in _subscribeList[SensorEventType.ScanData])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    // The as cast accepts any payload implementing IEnumerable<I3DPoint>, such as
                    // a list or an array. Every subscriber receives the same sequence object, and
                    // anything else arrives as null.
                    target.FacadeScanData(e as IEnumerable<I3DPoint>);
                }
            }
        }
        static void NotificateScanState(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.ScanState)) return;
            foreach (var name in _subscribeList[SensorEventType.ScanState])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    target.FacadeScanState((ScanState)e);
                }
            }
        }
        static void NotificateScanProgress(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.ScanProgress)) return;
            foreach (var name in _subscribeList[SensorEventType.ScanProgress])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    target.FacadeScanProgress(e as ScanProgress);
                }
            }
        }
        static void NotificatePanoramaCapture(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.PanoramaCapture)) return;
            foreach (var name in _subscribeList[SensorEventType.PanoramaCapture])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    // The payload must be an ImageContainer, which differs from the IImageCapture
                    // used for video capture; a payload of another type reaches the override as
                    // null.
                    target.FacadePanoramaCapture(e as ImageContainer);
                }
            }
        }
        static void NotificatePanoramaState(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.PanoramaState)) return;
            foreach (var name in _subscribeList[SensorEventType.PanoramaState])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    target.FacadePanoramaState((PanoramaState)e);
                }
            }
        }
        static void NotificatePanoramaProgress(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.PanoramaProgress)) return;
            foreach (var name in _subscribeList[SensorEventType.PanoramaProgress])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    target.FacadePanoramaProgress(e as PanoramaProgress);
                }
            }
        }
        static void NotificateVideoStatus(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.VideoStatus)) return;
            foreach (var name in _subscribeList[SensorEventType.VideoStatus])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    target.FacadeVideoStatus(e as VideoStatus);
                }
            }
        }
        static void NotificateTiltValue(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.TiltValue)) return;
            foreach (var name in _subscribeList[SensorEventType.TiltValue])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    target.FacadeTiltValue(e as TiltValue);
                }
            }
        }
        static void NotificateTiltState(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.TiltState)) return;
            foreach (var name in _subscribeList[SensorEventType.TiltState])
            {
                // Like connection state, tilt state bypasses GetViewModel, so it reaches
                // subscribers regardless of program or popup visibility.
                var target = _eventViewModelMap[name];
                if (target != null)
                {
                    target.FacadeTiltState((TiltState)e);
                }
            }
        }
        static void NotificateFlip(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.Flip)) return;
            foreach (var name in _subscribeList[SensorEventType.Flip])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    // The bool payload is unboxed directly, so a null or non-bool payload throws
                    // rather than arriving as false.
                    target.FacadeFlip((bool)e);
                }
            }
        }
        static void NotificateMeaurementCanceled(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.MeasurementCanceled)) return;
            foreach (var name in _subscribeList[SensorEventType.MeasurementCanceled])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    // No data is forwarded; subscribers learn only that a cancellation happened.
                    target.FacadeMeasurementCanceled();
                }
            }
        }
        static void NotificateTurningState(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.TurningState)) return;
            foreach (var name in _subscribeList[SensorEventType.TurningState])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    target.FacadeTurningState((TurningState)e);
                }
            }
        }
        static void NotificateTurnToState(object e)
        {
            if (!_subscribeList.ContainsKey(SensorEventType.TurnToState)) return;
            foreach (var name in _subscribeList[SensorEventType.TurnToState])
            {
                var target = GetViewModel(name);
                if (target != null)
                {
                    target.FacadeTurnToState((TurnToState)e);
                }
            }
        }
        #endregion


        #region ポップアップ
        /*---------------------------------------*/
        /* ポップアップ                          */
        /*---------------------------------------*/
        /// <summary>
        /// ポップアップ画面を表示
        /// </summary>
        /// <param name="type"></param>
        private void PopupShow(PopupType type)
        {
            // StopMeasure is sent before Popup.Show, so any measurement in progress is asked to
            // stop before the popup appears. InstrumentStatusViewModel must have called
            // SubscribeResponse, or the lookup inside Request throws.
            Request<InstrumentStatusViewModel>(RequestType.StopMeasure, null);
            // The popup is shown without waiting and with no attribute, so its result is not
            // observed here.
            Popup.Show(type, null);
        }
        #endregion


        #region データ共有モデル
        /*---------------------------------------*/
        /* データ共有モデル                      */
        /*---------------------------------------*/
        /// <summary>
        /// 表示制御データ
        /// </summary>
        public VisibilityModel Visibility
        {
            // Like the other shared-model properties, this calls the model's Instance() on every
            // get and keeps no reference of its own.
            get { return VisibilityModel.Instance(); }
        }

        /// <summary>
        /// プログラム管理
        /// </summary>
        public ProgramMasterModel ProgramMaster
        {
            get { return ProgramMasterModel.Instance(); }
        }

        /// <summary>
        /// 進捗画面
        /// </summary>
        public ProgressMasterModel ProgressMaster
        {
            get { return ProgressMasterModel.Instance(); }
        }

        /// <summary>
        /// ポップアップ管理2
        /// </summary>
        public PopupMasterModel2 PopupMaster2
        {
            // PopupMaster2 and PopupMaster expose two distinct model types, PopupMasterModel2 and
            // PopupMasterModel. The Popup helper class below uses only PopupMasterModel.
            get { return PopupMasterModel2.Instance(); }
        }

        /// <summary>
        /// ポップアップ管理
        /// </summary>
        public PopupMasterModel PopupMaster
        {
            get { return PopupMasterModel.Instance(); }
        }

        /// <summary>
        /// 測定データ
        /// </summary>
        public MeasureDataModel MeasureData
        {
            get { return MeasureDataModel.Instance(); }
        }

        /// <summary>
        /// 本体情報
        /// </summary>
        public InstrumentDataModel InstrumentData
        {
            get { return InstrumentDataModel.Instance(); }
        }
        #endregion


        #region コマンド
        /*---------------------------------------*/
        /* コマンド                              */
        /*---------------------------------------*/
        /// <summary>
        /// ポップアップ表示
        /// </summary>
        public SyncCommand<PopupType> PopupCommand { get; }
        #endregion


        #region システム・ビュー間リクエスト定義
        /*---------------------------------------*/
        /* システム・ビュー間リクエスト定義      */
        /*---------------------------------------*/
        /// <summary>
        /// リクエスト
        /// </summary>
        public enum RequestType
        {
            /// <summary>
            /// 連測
            /// </summary>
            ContinuasMeasure,

            /// <summary>
            /// 測定停止（視準） 
            /// </summary> 
            StopMeasure,

            /// <summary>
            /// Trk測定
            /// </summary>
            TrkMeasure,

            /// <summary>
            /// Std測定
            /// </summary>
            StdMeasure,

            /// <summary>
            /// ナビゲーション測定時　接近音
            /// </summary>
            StakeoutNearSound,

            /// <summary>
            /// ナビゲーション測定時　通常音
            /// </summary>
            NormalSound,

            ZoomChange,

            IgnoreTiltOn,

            IgnoreTiltOff,

            ChangeBrightness,

            ChangeSharpness,

            ChangeAutoFocus,

            ChangeFocus,

            ChangeFocusStep,

            TakePhoto,

            ShowVision,

            HideVision,

            RecOnly,

            RecAndShot,

            ChangePrismTarget,

            ChangeDRTarget
        }

        /// <summary>
        /// リクエスト
        /// </summary>
        /// <param name="req">リクエスト名</param>
        /// <param name="parameter">付加情報</param>
        public static void Request<T>(RequestType req, object parameter = null) where T : BaseViewModel
        {
            // The instance is found by the simple class name of T, so T must have called
            // SubscribeResponse first or the indexer throws KeyNotFoundException. If a class from
            // another namespace with the same simple name is registered instead, the as cast
            // yields null and the request is dropped. Because Request is static, any code can
            // reach the registered instance of T without holding a reference to it.
            var target = _requestViewModelMap[typeof(T).Name] as T;
            if (target != null)
            {
                // Response is virtual and empty in this class, so a request has an effect only
                // when T overrides it. For example,
                // Request<InstrumentStatusViewModel>(RequestType.StopMeasure) calls that
                // instance's Response with a null parameter.
                target.Response(req, parameter);
            }
        }

        /// <summary>
        /// リクエスト応答メソッド
        /// </summary>
        /// <param name="req"></param>
        /// <param name="parameter"></param>
        protected virtual void Response(RequestType req, object parameter)
        {
        }
        #endregion


        #region Ssiイベント通知
        /*---------------------------------------*/
        /* Ssiイベント通知                       */
        /*---------------------------------------*/
        /// <summary>
        /// Ssiからの接続状態通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeConnectionState(Brimeto.Ssi.Connection.ConnectionState e)
        {
        }

        /// <summary>
        /// Ssiからのバッテリー通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeSensorPowerSource(IPowerSource e)
        {
        }

        /// <summary>
        /// Ssiからのバッテリー通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeSystemPowerSource(SystemPowerSource e)
        {
        }

        /// <summary>
        /// Ssiからの高低角度通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeIdleAngles(Brimeto.Ssi.HaVaAngles e)
        {
        }

        /// <summary>
        /// Ssiからのターゲット通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeTarget(ITarget e)
        {
        }

        /// <summary>
        /// Ssiからの測定モード通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeMeasurementState(MeasurementState e)
        {
        }

        /// <summary>
        /// Ssiからの追尾モード通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeTrackingState(TrackingState e)
        {
        }

        /// <summary>
        /// Ssiからの測定観測値通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeMeasurementObservation(IObservationContainer e)
        {
        }

        /// <summary>
        /// Ssiからの追尾観測値通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeTrackingObservation(IObservationContainer e)
        {
        }

        /// <summary>
        /// Ssiからの探査モード通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeSearchState(SearchState e)
        {
        }

        /// <summary>
        /// Ssiからのビデオキャプチャ通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeVideoCapture(IImageCapture e)
        {
        }

        /// <summary>
        /// Ssiからのスキャンデータ通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeScanData(IEnumerable<I3DPoint> e)
        {
        }

        /// <summary>
        /// Ssiからのスキャン状態通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeScanState(ScanState e)
        {
        }

        /// <summary>
        /// Ssiからのスキャン進捗率通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeScanProgress(ScanProgress e)
        {
        }

        /// <summary>
        /// Ssiからのパノラマ撮影通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadePanoramaCapture(ImageContainer e)
        {
        }

        /// <summary>
        /// Ssiからのパノラマ状態通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadePanoramaState(PanoramaState e)
        {
        }

        /// <summary>
        /// Ssiからのパノラマ進捗率通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadePanoramaProgress(PanoramaProgress e)
        {
        }

        /// <summary>
        /// Ssiからのビデオ状態通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeVideoStatus(VideoStatus e)
        {
        }

        /// <summary>
        /// Ssiからのチルト値通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeTiltValue(TiltValue e)
        {
        }

        /// <summary>
        /// Ssiからのチルト状態通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeTiltState(TiltState e)
        {
        }

        /// <summary>
        /// Ssiからの縦軸反転通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeFlip(bool e)
        {
        }

        /// <summary>
        /// Ssiからの測定キャンセル通知
        /// </summary>
        protected virtual void FacadeMeasurementCanceled()
        {
        }

        /// <summary>
        /// Ssiからのジョイスティック状態通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeTurningState(TurningState e)
        {
        }

        /// <summary>
        /// Ssiからのターンツー状態通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FacadeTurnToState(TurnToState e)
        {
        }
        #endregion


        #region 破棄処理
        /*---------------------------------------*/
        /* 破棄処理                              */
        /*---------------------------------------*/
        /// <summary>
        /// リソース解放(主にSsi関係)、各ポップアップに個別定義不要
        /// </summary>
        public virtual void Dispose()
        {
        }
        #endregion


        #region 受入口処理(依存関係ありにつき注意)
        /*---------------------------------------*/
        /* 受入口処理(依存関係ありにつき注意)    */
        /*---------------------------------------*/
        /// <summary>
        /// リクエスト応答処理の受入口情報登録
        /// </summary>
        protected void SubscribeResponse()
        {
            // Registration is first-come. While one instance of a class is registered,
            // SubscribeResponse from a second instance of the same class does nothing, and
            // requests keep going to the first.
            if (!_requestViewModelMap.Keys.Contains(this.GetType().Name))
            {
                _requestViewModelMap.Add(this.GetType().Name, this);
            }
        }

        /// <summary>
        /// リクエスト応答処理の受入口情報削除
        /// </summary>
        protected void UnsubscribeResponse()
        {
            // Removal is by class name, not by instance, so any instance of the class unregisters
            // whichever instance is currently registered.
            if (_requestViewModelMap.Keys.Contains(this.GetType().Name))
            {
                _requestViewModelMap.Remove(this.GetType().Name);
            }
        }

        /// <summary>
        /// Ssiイベントハンドラの対象に自身を登録
        /// </summary>
        /// <param name="eventTypes">対象イベント</param>
        protected void SubscribeSensorEvent(params SensorEventType[] eventTypes)
        {
            // イベントビューモデル
            if (_eventViewModelMap.Keys.Contains(this.GetType().Name) == false)
            {
                // The instance is added only if its class name is absent, with the same first-come
                // rule as SubscribeResponse. A later instance of the same class can add event
                // types to the lists, but delivery still goes to the earlier instance stored here.
                // Passing no event types registers the instance here without listing it under any
                // event.
                _eventViewModelMap.Add(this.GetType().Name, this);
            }

            // event購読リスト
            foreach (var eventType in eventTypes)
            {
                // Each event type has its own list of class names, and duplicates are skipped.
                // Calling this twice with the same types leaves one entry, so the handler calls
                // each subscriber once per event.
                if (_subscribeList.ContainsKey(eventType))
                {
                    if (_subscribeList[eventType].Contains(this.GetType().Name) == false)
                    {
                        _subscribeList[eventType].Add(this.GetType().Name);
                    }
                }
                else
                {
                    // The first subscriber to an event type creates its list; the static handler
                    // for that type starts dispatching only once this key exists.
                    _subscribeList.Add(eventType, new List<string>());
                    _subscribeList[eventType].Add(this.GetType().Name);
                }
            }
        }

        /// <summary>
        /// Ssiイベントハンドラの対象から自身を削除
        /// </summary>
        protected void UnsubscribeSensorEvent()
        {
            // イベントビューモデル削除
            if (_eventViewModelMap.Keys.Contains(this.GetType().Name))
            {
                // Removing the map entry together with every list entry keeps the invariant the
                // handlers rely on: no listed name without a map entry, which would make the
                // indexer throw. Empty lists are left in place.
                _eventViewModelMap.Remove(this.GetType().Name);
            }

            // event購読リスト削除
            foreach (var list in _subscribeList.Values)
            {
                // The name is removed from every event type's list, not only those passed to
                // SubscribeSensorEvent, so one call undoes all subscriptions of this class.
                if (list.Contains(this.GetType().Name))
                {
                    // List.Remove drops only the first match. SubscribeSensorEvent never adds a
                    // name twice to one list, so one removal clears it.
                    list.Remove(this.GetType().Name);
                }
            }
        }
        #endregion


        #region Ssiインターフェイス解放
        /* ------------------------------------------------ */
        /* Ssiインターフェイス解放                          */
        /* ------------------------------------------------ */
        /// <summary>
        /// Ssiインターフェイスを解放
        /// </summary>
        /// <param name="isFull">フルリリース</param>
        protected async Task RelaseSsiInterface(bool isFull)
        {
            // With isFull false, the method completes at once and releases nothing.
            if (isFull)
            {
                // 計測送信キューが空になるまで待機
                await Task.Run(async () =>
                {
                    // Polling runs inside Task.Run on the thread pool and checks every 10 ms until
                    // SensorManager reports an empty queue. There is no timeout, so the await
                    // lasts as long as the queue holds items.
                    while (SensorManager.IsQueueEmpty == false)
                    {
                        await Task.Delay(10);
                    }
                });

                // Ssiインターフェイス開放
                SensorManager.Dispose();
                // SensorManager and then DriverManager are disposed only after the queue has
                // reported empty.
                DriverManager.Dispose();
            }
        }
        #endregion


        #region 進捗アクセサ
        /*---------------------------------------*/
        /* 進捗アクセサ                          */
        /*---------------------------------------*/
        protected static class Progress
        {
            /// <summary>
            /// 進捗表示
            /// </summary>
            /// <param name="message">メッセージ</param>
            /// <param name="cancelAction">キャンセルイベント  nullでキャンセル非表示</param>
            /// <param name="enableProgress">プログレスバー表示</param>
            /// <param name="canVisibleViewer">ビューアー表示</param>
            public static void Show(string message, Action cancelAction = null, bool enableProgress = false, bool canVisibleViewer = false)
            {
                // Progress is a static nested class, so derived view models call Progress.Show
                // without an instance. Every call goes to the model returned by
                // ProgressMasterModel.Instance().
                ProgressMasterModel.Instance().Show(message, cancelAction, enableProgress, canVisibleViewer);
            }

            /// <summary>
            /// 進捗非表示
            /// </summary>
            public static void Hide()
            {
                ProgressMasterModel.Instance().Hide();
            }

            /// <summary>
            /// プログレスバーの値更新
            /// </summary>
            /// <param name="val"></param>
            public static void UpdateProgressValue(double val)
            {
                // The value is passed through unchanged; no range is enforced here.
                ProgressMasterModel.Instance().UpdateProgressValue(val);
            }

            /// <summary>
            /// プログレスバーのステータス更新
            /// </summary>
            /// <param name="val"></param>
            public static void UpdateProgressStatus(IEnumerable<ProgressStatusItem> val)
            {
                ProgressMasterModel.Instance().UpdateProgressStatus(val);
            }
        }
        #endregion


        #region ポップアップアクセサ
        /*---------------------------------------*/
        /* ポップアップアクセサ                  */
        /*---------------------------------------*/
        protected static class Popup
        {
            /// <summary>
            /// ポップアップノンウェイト表示
            /// </summary>
            /// <param name="type">表示画面名</param>
            /// <param name="attribute">付属情報</param>
            public static void Show(PopupType type, object attribute = null)
            {
                // Show returns right after forwarding to Popup, while ShowAsync instead awaits
                // PopupAsync<T> and returns its T.
                PopupMasterModel.Instance().Popup(type, attribute);
            }

            /// <summary>
            /// ポップアップウェイト表示
            /// </summary>
            /// <typeparam name="T">戻り値型</typeparam>
            /// <param name="type">ポップアップタイプ名</param>
            /// <param name="attribute">付加情報</param>
            /// <param name="waitPopups">依存執着</param>
            /// <returns></returns>
            public static async Task<T> ShowAsync<T>(PopupType type, object attribute = null, PopupType[] waitPopups = null)
            {
                // waitPopups and attribute are passed through unchanged; T must match what
                // PopupAsync<T> yields for this popup type.
                return await PopupMasterModel.Instance().PopupAsync<T>(type, attribute, waitPopups);
            }

            /// <summary>
            /// ポップアップ非表示
            /// </summary>
            public static void Hide()
            {
                PopupMasterModel.Instance().Hide();
            }

            /// <summary>
            /// 強制ポップアップ非表示
            /// </summary>
            public static void DisconnectHide()
            {
                PopupMasterModel.Instance().DisconnectHide();
            }

            /// <summary>
            /// システム事象ポップアップ予約
            /// </summary>
            /// <param name="type"></param>
            /// <param name="attr"></param>
            public static void Reserve(PopupType type, object attr = null)
            {
                // Reserve and Unreserve map to AutoPopup and CancelAutoPopup on the same
                // PopupMasterModel instance accessor.
                PopupMasterModel.Instance().AutoPopup(type, attr);
            }

            /// <summary>
            /// システム事象ポップアップ予約解除
            /// </summary>
            /// <param name="type"></param>
            public static void Unreserve(PopupType type)
            {
                PopupMasterModel.Instance().CancelAutoPopup(type);
            }

            /// <summary>
            /// 表示中のポップアップか判定
            /// </summary>
            /// <param name="type">ポップアップ名</param>
            /// <returns></returns>
            public static bool IsCurrent(PopupType type)
            {
                // GetViewModel uses this check to decide whether a popup view model receives
                // sensor events.
                return PopupMasterModel.Instance().IsCurrent(type);
            }

            /// <summary>
            /// 終了時戻値設定
            /// </summary>
            /// <param name="result">戻り値</param>
            public static void SetPopupResult(object result)
            {
                // The value is stored as an untyped object on the popup model.
                PopupMasterModel.Instance().PopupResult = result;
            }
        }
        #endregion


        #region プログラムアクセサ
        /*---------------------------------------*/
        /* プログラムアクセサ                    */
        /*---------------------------------------*/
        protected static class Program
        {
            /// <summary>
            /// プログラムを開始
            /// </summary>
            /// <param name="type">プログラムタイプ</param>
            /// <param name="attribute">初期値</param>
            public static void Start(ProgramType type, object attribute = null)
            {
                // The program is started before ProgramManageVisible is set, and End reverses both
                // steps in the same order. In this class, these two helpers are the only code that
                // toggles that flag.
                ProgramMasterModel.Instance().StartProgram(type, attribute);
                VisibilityModel.Instance().ProgramManageVisible = true;
            }

            /// <summary>
            /// プログラム終了
            /// </summary>
            public static void End()
            {
                ProgramMasterModel.Instance().EndProgram();
                VisibilityModel.Instance().ProgramManageVisible = false;
            }
        }
        #endregion


        #region 機械情報
        /*---------------------------------------*/
        /* 機械情報 ※Disposeでない為個別使用    */
        /*---------------------------------------*/
        protected static class Instrument
        {
            /// <summary>
            /// 定数情報
            /// </summary>
            public static int PrismConst
            {
                // Each read goes through InstrumentDataModel.Instance(), and no value is cached
                // here.
                get { return InstrumentDataModel.Instance().PrismConst; }
            }

            /// <summary>
            /// 定数情報
            /// </summary>
            public static int NonPrismConst
            {
                get { return InstrumentDataModel.Instance().NonPrismConst; }
            }

            /// <summary>
            /// 定数情報登録
            /// </summary>
            /// <param name="pc"></param>
            /// <param name="npc"></param>
            public static void SetPrismConstant(int pc, int npc)
            {
                // Both constants are set in one call, so prism and non-prism values are updated
                // together.
                InstrumentDataModel.Instance().SetPrismConstant(pc, npc);
            }
        }
        #endregion

    }


    /// <summary>
    /// 非同期コマンド(引数無し)
    /// </summary>
    public class AsyncCommand : ICommand
    {
        /// <summary>
        /// The delegate is required. The predicate is optional, and when it is absent CanExecute
        /// always returns true.
        /// </summary>
        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;
        /// <summary>
        /// This flag guards against overlapping runs. It is not reported through CanExecute, so a
        /// bound control stays enabled during a run and extra invocations are ignored.
        /// </summary>
        private bool _executing;

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Chains to the two-argument constructor with no predicate.
        /// </summary>
        public AsyncCommand(Func<Task> execute) : this(execute, null)
        {
        }

        public AsyncCommand(Func<Task> execute, Func<bool> canExecute)
        {
            // The string is passed to ArgumentNullException as its parameter name.
            _execute = execute ?? throw new ArgumentNullException("param: execute");
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            // parameter is ignored because the predicate takes no argument; a missing predicate
            // yields true.
            return _canExecute?.Invoke() ?? true;
        }

        /// <summary>
        /// ICommand.Execute returns void, so this method is async void, and callers cannot await
        /// the run or observe its exceptions through a Task.
        /// </summary>
        public async void Execute(object parameter)
        {
            // A second Execute while the first is still awaiting returns immediately; the call is
            // dropped, not queued.
            if (_executing) return;
            _executing = true;
            try
            {
                await _execute();
            }
            finally
            {
                // finally clears the flag even when the delegate throws, so a failed run does not
                // block later ones.
                _executing = false;
            }
        }

        /// <summary>
        /// Nothing in this class calls this, so the owner must call it whenever the predicate's
        /// answer may have changed.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        }
    }

    /// <summary>
    /// 非同期コマンド(引数有り)
    /// </summary>
    public class AsyncCommand<T> : ICommand
    {
        /// <summary>
        /// Same structure as AsyncCommand, except that both delegates receive the command parameter
        /// cast to T.
        /// </summary>
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;
        private bool _executing;

        public event EventHandler CanExecuteChanged;

        public AsyncCommand(Func<T, Task> execute) : this(execute, null)
        {
        }

        public AsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute)
        {
            _execute = execute ?? throw new ArgumentNullException("param: execute");
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            // A null parameter counts as executable without consulting the predicate, so the
            // predicate never receives null.
            if (parameter == null)
            {
                return true;
            }
            // A non-null parameter that is not a T makes the cast throw InvalidCastException.
            return _canExecute?.Invoke((T)parameter) ?? true;
        }

        public async void Execute(object parameter)
        {
            // Same reentry guard as the non-generic command; the parameter of a dropped call is
            // discarded.
            if (_executing) return;
            _executing = true;
            try
            {
                // The parameter is cast when the command runs, so a parameter of another type
                // throws InvalidCastException from the async void method.
                await _execute((T)parameter);
            }
            finally
            {
                _executing = false;
            }
        }

        public void RaiseCanExecuteChanged()
        {
            // As with AsyncCommand, the owner must call this; the null-conditional invoke does
            // nothing when there are no listeners.
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        }
    }

    
}
