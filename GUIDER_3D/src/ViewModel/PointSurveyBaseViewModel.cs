/*
 * Abstract base for point-survey view models. It gives subclasses empty lifecycle hooks, starts
 * and stops continuous measurement by sending requests to the instrument status view model, and
 * exposes the shared scan parameter model. RecAndShot can take a photo for a surveyed point and
 * return a PhotoResult; InsertShotData then turns that result's camera calibration into a
 * scan-shot record and writes it to the database. Show3DViewer stops video and tilt streaming,
 * then shows the viewer and starts a polling timer. When the viewer is hidden again, the timer
 * restarts video, tilt and idle-angle streaming.
 */
namespace ProjectSally.ViewModel
{
    using System;
    using System.IO;
    using System.Threading.Tasks;
    using System.Windows.Threading;
    using ProjectSally.AppUtil;
    using ProjectSally.DatabaseExtensions;
    using ProjectSally.Model;
    using ProjectSally.Ssi;

    public abstract class PointSurveyBaseViewModel : BaseViewModel
    {
        private bool _isVisibleMenu;

        /// <summary>
        /// Public delegates that this class never assigns or invokes, so they stay null until some
        /// other code sets them.
        /// </summary>
        public Action<Type> Jump;
        public Action<string> SetTitle;

        public bool IsVisibleMenu
        {
            get => _isVisibleMenu;
            set => this.Set(ref _isVisibleMenu, value, nameof(IsVisibleMenu));
        }

        public SyncCommand Show3DViewerCommand { get; }

        public ScanParameterModel Model
        {
            // Each get returns ScanParameterModel.Instance() instead of a value stored in this
            // object.
            get => ScanParameterModel.Instance();
        }

        public PointSurveyBaseViewModel()
        {
            Show3DViewerCommand = new SyncCommand(Show3DViewer);

            // The timer polls every 100 ms at Background dispatcher priority, but it only runs
            // after Show3DViewer starts it.
            _viewerCheckTimer.Interval = TimeSpan.FromMilliseconds(100);
            _viewerCheckTimer.Tick += (s, e) =>
            {
                if (!Visibility.ViewerVisible)
                {
                    // The timer stops before the streams restart, so each viewer session restarts
                    // them once.
                    _viewerCheckTimer.Stop();

                    VisionManager.StartVideo(VisionManager.CurrentCameraInformation, VisionManager.CurrentZoomLevel);
                    TiltManager.StartStreaming();
                    AngleManager.StartIdleAnglesStream();
                }
            };
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the timer already exists when the
        /// constructor sets its interval and Tick handler.
        /// </summary>
        DispatcherTimer _viewerCheckTimer = new DispatcherTimer(DispatcherPriority.Background);

        protected void StartMeasure()
        {
            Request<InstrumentStatusViewModel>(RequestType.ContinuasMeasure, null);
        }

        protected void StopMeasure()
        {
            Request<InstrumentStatusViewModel>(RequestType.StopMeasure, null);
        }

        /// <summary>
        /// These are empty virtual hooks that subclasses override as needed.
        /// </summary>
        public virtual void OnStart() { }

        public virtual void OnEnd() { }

        public virtual void OnRecord() { }

        public virtual void OnMeasure() { }

        protected async Task<PhotoResult> RecAndShot(string key, DbCoordinateExt point)
        {
            PhotoResult photoResult = null;
            // If the rec-and-shot setting is off, the method returns null and no photo is
            // requested.
            if (ProjectManager.GetContainer<RegRecAndShot>().IsRecAndShot)
            {
                var param = new PhotoParameter { Key = key };
                // A given point adds its number, name and X/Y/Z to the request. With no point, the
                // photo is taken only when IsShotInInvalidCoord is set; otherwise the method
                // returns null.
                if (point != null)
                {
                    param.IsPointSet = true;
                    param.No = point.No;
                    param.Name = point.Name;
                    param.X = point.X;
                    param.Y = point.Y;
                    param.Z = point.Z;
                }
                else if (!ProjectManager.GetContainer<RegRecAndShot>().IsShotInInvalidCoord)
                {
                    return null;
                }

                Request<VisionViewModel>(RequestType.TakePhoto, param);
                // The method checks the static PhotoTaking flag every 10 ms and has no time limit,
                // so it continues only after that flag clears.
                while (VisionViewModel.PhotoTaking)
                {
                    await Task.Delay(10);
                }
                // A null PhotoTakingResult leaves photoResult null. Otherwise its camera,
                // container and file are copied into a new PhotoResult.
                if (VisionViewModel.PhotoTakingResult != null)
                    photoResult = new PhotoResult
                    {
                        Camera = VisionViewModel.PhotoTakingResult.Camera,
                        Container = VisionViewModel.PhotoTakingResult.Container,
                        File = VisionViewModel.PhotoTakingResult.File
                    };
            }
            return photoResult;
        }

        protected void InsertShotData(ShotType shotType, int stationId, int pointId, PhotoResult photoResult)
        {
            // A null result means no photo was taken, so no record is written.
            if (photoResult == null)
            {
                return;
            }

            var container = photoResult.Container;
            var intrinsicImage = container.IntrinsicImage;
            var lensDistortion = container.LensDistorsion;
            var principal = container.Principal;
            var cameraToTelescope = container.CameraToTelescope;
            var telescopeToInstrument = container.TelescopeToInstrument;

            // Arguments are matched to the DbScanShot constructor by position, so their order must
            // follow its parameter list. The lens value is stored as its formatted string.
            var data = new DbScanShot(
                shotType,
                stationId,
                pointId,
                photoResult.Camera,
                photoResult.Container.CameraId,
                string.Format("{0}", photoResult.Container.LensDistorsion.Lens),
                photoResult.File,
                container.Width,
                container.Height,
                container.PixelSize,
                // IIntrinsicImage
                intrinsicImage.SourceWidthInPixel,
                intrinsicImage.SourceHeightInPixel,
                intrinsicImage.SourceColumnInPixel,
                intrinsicImage.SourceRowInPixel,
                // IIntrinsicDistortion
                lensDistortion.AngularMagnification,
                lensDistortion.Symmetric2,
                lensDistortion.Symmetric4,
                lensDistortion.Symmetric6,
                lensDistortion.Symmetric8,
                lensDistortion.AsymmetricCol,
                lensDistortion.AsymmetricRow,
                // IIntrinsic
                principal.PrincipalDistanceInPixel,
                principal.PrincipalPointColumnInPixel,
                principal.PrincipalPointRowInPixel,
                // IExtrinsicCameraRelativeToTelescope
                cameraToTelescope.CameraPositionX,
                cameraToTelescope.CameraPositionY,
                cameraToTelescope.CameraPositionZ,
                cameraToTelescope.CameraRotationX,
                cameraToTelescope.CameraRotationY,
                cameraToTelescope.CameraRotationZ,
                // IExtrinsicTelescopeRelativeToInstrument
                telescopeToInstrument.PositionX,
                telescopeToInstrument.PositionY,
                telescopeToInstrument.PositionZ,
                telescopeToInstrument.RotationX,
                telescopeToInstrument.RotationY,
                telescopeToInstrument.RotationZ,
                // Rotated
                container.IsImageFlipped);

            Melvovex.Database.Database.Insert(data);
        }

        void Show3DViewer()
        {
            // 点群描画モードにする
            VisionManager.StopVideo();
            TiltManager.StopStreaming();
            // The timer starts before ViewerVisible is set, but its first tick comes after 100 ms,
            // so that tick sees the viewer as visible and keeps waiting.
            _viewerCheckTimer.Start();

            OverlayDataModel.Instance().ClearScanOverlay();

            // While ViewerVisible stays true the timer keeps polling. Once other code sets it
            // false, the next tick restarts the streams.
            Visibility.ViewerVisible = true;
            IsVisibleMenu = false;
        }
    }
}
