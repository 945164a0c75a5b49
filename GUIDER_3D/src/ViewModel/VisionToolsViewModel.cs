/*
 * A view model for camera zoom controls. It keeps a zoom level in _currentZoom and shows it as a
 * power of two. For cameras other than POINTCAM, the commands call VisionManager.ChangeZoom and
 * change the stored level only when that call succeeds. For POINTCAM, the commands instead send a
 * ZoomChange request with parameter 1. Video status events, ZoomChange responses and a new
 * connection overwrite the level directly.
 */
using System;
using ProjectSally.Service;
using ProjectSally.Ssi;
using Brimeto.Ssi.Interfaces.Audio.EventArgs;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace ProjectSally.ViewModel
{
    public class VisionToolsViewModel : BaseViewModel
    {
        /// <summary>
        /// The zoom level, starting at 1 and reset to 1 on each connection.
        /// </summary>
        private int _currentZoom = 1;
        /// <summary>
        /// Level to magnification: level 1 gives 2^0 = 1, level 4 gives 2^3 = 8.
        /// </summary>
        public long CurrentZoom => (long)Math.Pow(2, _currentZoom - 1);

        public SyncCommand ZoomInCommand { get; }

        /// <summary>
        /// The bounds use != rather than &lt; or &gt;, so a level outside the manager's range keeps
        /// both buttons enabled.
        /// </summary>
        public bool IsEnableZoomIn => _currentZoom != VisionManager.MaxZoomLevel;

        public SyncCommand ZoomOutCommand { get; }

        public bool IsEnableZoomOut => _currentZoom != VisionManager.MinZoomLevel;

        public SyncCommand<int> DirectZoomCommand { get; }

        /// <summary>
        /// Levels 7 and 8 are offered for every camera except DIRECT; both properties use the same
        /// test.
        /// </summary>
        public bool EnabledZoomLevel8 => VisionManager.CurrentCameraInformation != CameraInformation.DIRECT;

        public bool EnabledZoomLevel7 => VisionManager.CurrentCameraInformation != CameraInformation.DIRECT;

        public VisionToolsViewModel()
        {
            ZoomInCommand = new SyncCommand(ZoomIn);
            ZoomOutCommand = new SyncCommand(ZoomOut);
            DirectZoomCommand = new SyncCommand<int>(DirectZoom);
            SubscribeResponse();
            SubscribeSensorEvent(SensorEventType.ConnectionState, SensorEventType.VideoStatus);
        }

        public override void Dispose()
        {
            UnsubscribeResponse();
            UnsubscribeSensorEvent();
        }

        protected override void FacadeConnectionState(Brimeto.Ssi.Connection.ConnectionState e)
        {
            if (e == Brimeto.Ssi.Connection.ConnectionState.Connected)
            {
                _currentZoom = 1;
                RaisePropertyChanged("CurrentZoom");
            }
        }

        protected override void FacadeVideoStatus(VideoStatus e)
        {
            // POINTCAM status events leave the level unchanged; other cameras report the level in
            // e.ZoomLevel.
            if (VisionManager.CurrentCameraInformation != CameraInformation.POINTCAM)
            {
                _currentZoom = e.ZoomLevel;
                RaisePropertyChanged("CurrentZoom");
                RaisePropertyChanged("EnabledZoomLevel7");
                RaisePropertyChanged("EnabledZoomLevel8");
                RaisePropertyChanged("IsEnableZoomIn");
                RaisePropertyChanged("IsEnableZoomOut");
            }
        }

        protected override void Response(RequestType req, object parameter)
        {
            if (req == RequestType.ZoomChange)
            {
                // The parameter is taken as the new level as is, with no range check.
                _currentZoom = (int)parameter;
                UpdateProperty();
            }
        }

        private void ZoomIn()
        {
            // On POINTCAM every zoom command sends the same request with parameter 1, whatever the
            // direction.
            if (VisionManager.CurrentCameraInformation == CameraInformation.POINTCAM)
            {
                Request<VisionToolsViewModel>(RequestType.ZoomChange, 1);
            }
            else
            {
                // A level change is attempted only below the maximum, but the properties are
                // re-raised even when nothing changed.
                if (_currentZoom != VisionManager.MaxZoomLevel)
                {
                    if (VisionManager.ChangeZoom(_currentZoom + 1))
                    {
                        _currentZoom++;
                    }
                }
                UpdateProperty();
            }
        }

        private void ZoomOut()
        {
            if (VisionManager.CurrentCameraInformation == CameraInformation.POINTCAM)
            {
                Request<VisionToolsViewModel>(RequestType.ZoomChange, 1);
            }
            else
            {
                if (_currentZoom != VisionManager.MinZoomLevel)
                {
                    if (VisionManager.ChangeZoom(_currentZoom - 1))
                    {
                        _currentZoom--;
                    }
                }
                UpdateProperty();
            }
        }

        private void DirectZoom(int zoom)
        {
            if (VisionManager.CurrentCameraInformation == CameraInformation.POINTCAM)
            {
                Request<VisionToolsViewModel>(RequestType.ZoomChange, 1);
            }
            else
            {
                // Choosing the current level skips ChangeZoom; a failed change keeps the old
                // level.
                if (_currentZoom != zoom)
                {
                    if (VisionManager.ChangeZoom(zoom))
                    {
                        _currentZoom = zoom;
                    }
                }
                UpdateProperty();
            }
        }

        private void UpdateProperty()
        {
            RaisePropertyChanged("CurrentZoom");
            RaisePropertyChanged("IsEnableZoomIn");
            RaisePropertyChanged("IsEnableZoomOut");
        }
    }
}
