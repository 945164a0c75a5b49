/*
 * Runs a point-survey scan session on the connected instrument: an optional panorama capture
 * first, then the 3D point scan, followed by saving the results to the project database and
 * restoring the instrument's previous state. StartScan records the camera, target and light
 * settings and checks disk space and tilt. If a wide-angle or telephoto panorama is selected, it
 * starts the panorama, and OnPanoramaCompleted later opens the point stream and starts the scan;
 * otherwise StartScan opens the stream and starts the scan itself. Sensor callbacks push points
 * into SdeManager, and each panorama image is saved with thumbnails into _pData. OnScanCompleted
 * saves or discards the stream, inserts the scan and panorama rows and offers a thumbnail
 * recapture, and ScanEnd restores the instrument. The nullable _isCanceling flag ties these stages
 * together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Relies on the Model, Progress, Popup, Jump and SetTitle members and on the Facade* sensor
    /// hooks it overrides, which the constructor routes through SubscribeSensorEvent.
    /// </summary>
    public class PointSurveyScanViewModel : PointSurveyBaseViewModel
    {
        /// <summary>
        /// Public and static, so other code can see that a scan is running. It is set at the start
        /// of StartScan and cleared by ScanEnd or by a failed disk-space check.
        /// </summary>
        public static bool NowScannning { get; private set; }

        /// <summary>
        /// Three-state session flag. Null means no session, and OnScanCompleted ignores completions
        /// while it is null. False means the session is running normally or its result is being
        /// kept. True means the user cancelled, a start failed or the link dropped, which makes
        /// ScanEnd delete the panorama images. ScanEnd always returns it to null.
        /// </summary>
        private bool? _isCanceling = null;

        /// <summary>
        /// Image total taken from the latest panorama progress event and reset to 0 by StartScan.
        /// If it is still 0 when the panorama completes, no progress ever arrived, and
        /// OnPanoramaCompleted treats that as a failure.
        /// </summary>
        private int _panoramaTotal = 0;

        /// <summary>
        /// Counts the capture events handled so far. OnPanoramaCompleted waits for it to reach
        /// _panoramaTotal, and DeletePanoramaData resets it to 0.
        /// </summary>
        private int _panoramaSaved = 0;

        /// <summary>
        /// Latest fraction of the scan done, reset to 0 by each StartScan.
        /// </summary>
        private double _scanProgress = 0;

        /// <summary>
        /// This field and the next three store the direct-reflex mode, auto-lock mode and light
        /// on/flash state read in StartScan, so that ScanEnd can put the target mode and light
        /// back.
        /// </summary>
        private bool _prevDR = false;

        private bool _prevAutoLockOn = false;

        private bool _prevLightOn = false;

        private bool _prevLightFlash = false;

        /// <summary>
        /// Camera that was streaming video before the scan, so ScanEnd can restart video on it.
        /// StartScan replaces Rear with Primary before storing it.
        /// </summary>
        private Brimeto.Ssi.Interfaces.Vision.Camera.CameraInformation _prevCameraInformation;

        /// <summary>
        /// Zoom level read with the camera and passed back to StartVideo in ScanEnd.
        /// </summary>
        private int _prevZoomLevel;

        /// <summary>
        /// One row per captured panorama image, in capture order. The list index doubles as the
        /// thumbnail file name, so _pData[n] matches "n.JPG". Rows are inserted only after the scan
        /// is saved; on cancel, their image files are deleted instead.
        /// </summary>
        private List<DbPanoramaData> _pData = new List<DbPanoramaData>();

        /// <summary>
        /// Guards StartScan against re-entry while its awaits are pending. It is released when the
        /// start sequence returns, not when the scan ends.
        /// </summary>
        private bool _isProcessing = false;

        /// <summary>
        /// Station, instrument point and backsight ids copied in StartScan. OnScanCompleted uses
        /// them when the Model entries have become null during the scan, and ScanEnd resets them to
        /// -1.
        /// </summary>
        private int _backupStationId = -1;
        private int _backupInstPointId = -1;
        private int _backupBackPointId = -1;

        /// <summary>
        /// Taken when StartScan begins and stored as the scan's ScanDate in "yyyy/MM/dd HH:mm:ss"
        /// form.
        /// </summary>
        private DateTime _startTime;

        public SyncCommand StartScanCommand { get; }

        public SyncCommand PrevCommand { get; }

        public SyncCommand ScanSettingCommand { get; }

        public SyncCommand PanoramaSettingCommand { get; }

        /// <summary>
        /// ScanCountCommand sets Model.IsVisibleScanCount to false and ScanTimeCommand sets it to
        /// true. The panorama pair does the same with IsVisiblePanoramaCount.
        /// </summary>
        public SyncCommand ScanCountCommand { get; }

        public SyncCommand ScanTimeCommand { get; }

        public SyncCommand PanoramaCountCommand { get; }

        public SyncCommand PanoramaTimeCommand { get; }

        /// <summary>
        /// Builds the commands and attaches all event handlers. Dispose must be called to detach
        /// them, because the manager events keep a reference to this instance until they are
        /// removed.
        /// </summary>
        public PointSurveyScanViewModel()
        {
            StartScanCommand = new SyncCommand(StartScan);
            PrevCommand = new SyncCommand(Prev);
            ScanSettingCommand = new SyncCommand(OnScanSetting);
            PanoramaSettingCommand = new SyncCommand(OnPanoramaSetting);
            ScanCountCommand = new SyncCommand(ShowScanCount);
            ScanTimeCommand = new SyncCommand(ShowScanTime);
            PanoramaCountCommand = new SyncCommand(ShowPanoramaCount);
            PanoramaTimeCommand = new SyncCommand(ShowPanoramaTime);
            // Each listed event type reaches the matching Facade* override below, for example
            // ScanData to FacadeScanData.
            SubscribeSensorEvent(
                Ssi.SensorEventType.ConnectionState,
                Ssi.SensorEventType.ScanData,
                Ssi.SensorEventType.ScanProgress,
                Ssi.SensorEventType.PanoramaCapture,
                Ssi.SensorEventType.PanoramaProgress,
                Ssi.SensorEventType.TurningState,
                Ssi.SensorEventType.TurnToState,
                Ssi.SensorEventType.SearchState
                );
            // The completion events are attached directly to the managers rather than through the
            // sensor subscription, so Dispose detaches them separately.
            Ssi.ScanManager.ScanCompleted += OnScanCompleted;
            Ssi.VisionManager.PanoramaCompleted += OnPanoramaCompleted;
        }

        /// <summary>
        /// Reverses the constructor's subscriptions: the sensor events and the two completion
        /// handlers.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeSensorEvent();
            Ssi.ScanManager.ScanCompleted -= OnScanCompleted;
            Ssi.VisionManager.PanoramaCompleted -= OnPanoramaCompleted;
        }

        /// <summary>
        /// Only Disconnected and Broken act. Setting _isCanceling to true first means any
        /// completion event that arrives after this is handled as a cancelled session. The overlays
        /// and model are then cleared and the view returns to the main survey screen. Any exception
        /// is swallowed so the connection handler never throws.
        /// </summary>
        protected override void FacadeConnectionState(Brimeto.Ssi.Connection.ConnectionState e)
        {
            if(e == Brimeto.Ssi.Connection.ConnectionState.Disconnected || e == Brimeto.Ssi.Connection.ConnectionState.Broken)
            {
                try
                {
                    _isCanceling = true;
                    Clear();
                    Model.Clear();
                    Jump?.Invoke(typeof(PointSurveyMainViewModel));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Shows the overlay viewport only while the joystick state is Wait and hides it for any
        /// other state. The work runs on the thread pool so the sensor callback returns
        /// immediately.
        /// </summary>
        protected override void FacadeTurningState(Brimeto.Ssi.Interfaces.Joystick.TurningState e)
        {
            Task.Run(() => {
                if(e == Brimeto.Ssi.Interfaces.Joystick.TurningState.Wait)
                {
                    OverlayDataModel.Instance().IsVisibleViewport = true;
                }
                else
                {
                    OverlayDataModel.Instance().IsVisibleViewport = false;
                }
            });
        }

        /// <summary>
        /// The viewport is visible for TurnBegin and hidden for every other turn state.
        /// </summary>
        protected override void FacadeTurnToState(Brimeto.Ssi.Interfaces.Servo.TurnToState e)
        {
            Task.Run(() =>
            {
                if (e == Brimeto.Ssi.Interfaces.Servo.TurnToState.TurnBegin)
                {
                    OverlayDataModel.Instance().IsVisibleViewport = true;
                }
                else
                {
                    OverlayDataModel.Instance().IsVisibleViewport = false;
                }
            });
        }

        /// <summary>
        /// The viewport is visible only while the state is Searching.
        /// </summary>
        protected override void FacadeSearchState(Brimeto.Ssi.Interfaces.TotalStation.Search.SearchState e)
        {
            Task.Run(() =>
            {
                if (e == Brimeto.Ssi.Interfaces.TotalStation.Search.SearchState.Searching)
                {
                    OverlayDataModel.Instance().IsVisibleViewport = true;
                }
                else
                {
                    OverlayDataModel.Instance().IsVisibleViewport = false;
                }
            });
        }

        /// <summary>
        /// Each point batch goes into the stream opened by OpenStream; a null batch is dropped.
        /// </summary>
        protected override void FacadeScanData(IEnumerable<Brimeto.Ssi.Interfaces.Utilities.Point.I3DPoint> e)
        {
            if (e != null)
            {
                Sde.SdeManager.AddPoints(e);
            }
        }

        /// <summary>
        /// Handles one panorama image: it counts the image, picks a unique file name, writes the
        /// image and both thumbnails, and appends a calibration row to _pData. A null capture
        /// returns before the counter moves, so OnPanoramaCompleted will see fewer saved images
        /// than the total.
        /// </summary>
        protected override void FacadePanoramaCapture(Ssi.ImageContainer e)
        {
            if (e == null)
            {
                return;
            }

            // The counter moves before the file work, so it counts images received, and an
            // exception further down still leaves the image counted.
            _panoramaSaved++;

            string imgFileName;
            string path;
            string tStr = "";
            int idx = 0;
            // Tries the bare name first, then adds "_1", "_2" and so on until the name is neither
            // on disk nor already held in _pData. For example, two Overview captures in the same
            // second become "Overview_<date>_<time>.JPG" and "Overview_<date>_<time>_1.JPG".
            while (true)
            {
                imgFileName = $"{ToCameraString(Model.GetPanoramaCamera())}_{e.CreateDate.ToString("yyyyMMdd_HHmmss")}{tStr}.JPG";
                // Images go to "<RootDir>\<project>\<project> Files\<name>", the same folder that
                // DeletePanoramaData and CheckThumbnail build paths in.
                path = System.IO.Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, $"{ProjectManager.CurrentProject.Name} Files", imgFileName);
                if (System.IO.File.Exists(path) || _pData.Count(x => x.FileName == imgFileName) > 0)
                {
                    idx++;
                    tStr = $"_{idx}";
                    continue;
                }
                break;
            }

            // Small thumbnails go under ThumbnailPath and large ones under ThumbnailPath + "l".
            // Both folders must exist before SaveImage writes to them.
            if (!System.IO.Directory.Exists(PointSurveyThumbnailViewModel.ThumbnailPath))
            {
                System.IO.Directory.CreateDirectory(PointSurveyThumbnailViewModel.ThumbnailPath);
            }
            if(!System.IO.Directory.Exists(PointSurveyThumbnailViewModel.ThumbnailPath + "l"))
            {
                System.IO.Directory.CreateDirectory(PointSurveyThumbnailViewModel.ThumbnailPath + "l");
            }

            // The thumbnail index is _pData.Count taken before this row is added, so the new row
            // at index n gets thumbnail "n.JPG".
            SaveImage(e.CaptureImage.Stream, path, _pData.Count);

            // Angles of the image centre (normalised 0.5, 0.5). CheckThumbnail turns the
            // instrument back to these angles when recapturing the image.
            var pap = e.PixelToAngles(0.5, 0.5);

            // Copies the capture's full calibration: image size, intrinsic image window, lens
            // distortion, principal point, camera-to-telescope and telescope-to-instrument
            // transforms, centre angles and flip flag.
            var data = new DbPanoramaData(0,
                         imgFileName,
                         e.CameraId,
                         $"{e.LensDistorsion.Lens}",
                         e.Width,
                         e.Height,
                         e.PixelSize,
                         e.IntrinsicImage.SourceWidthInPixel,
                         e.IntrinsicImage.SourceHeightInPixel,
                         e.IntrinsicImage.SourceColumnInPixel,
                         e.IntrinsicImage.SourceRowInPixel,
                         e.LensDistorsion.AngularMagnification,
                         e.LensDistorsion.Symmetric2,
                         e.LensDistorsion.Symmetric4,
                         e.LensDistorsion.Symmetric6,
                         e.LensDistorsion.Symmetric8,
                         e.LensDistorsion.AsymmetricCol,
                         e.LensDistorsion.AsymmetricRow,
                         e.Principal.PrincipalDistanceInPixel,
                         e.Principal.PrincipalPointColumnInPixel,
                         e.Principal.PrincipalPointRowInPixel,
                         e.CameraToTelescope.CameraPositionX,
                         e.CameraToTelescope.CameraPositionY,
                         e.CameraToTelescope.CameraPositionZ,
                         e.CameraToTelescope.CameraRotationX,
                         e.CameraToTelescope.CameraRotationY,
                         e.CameraToTelescope.CameraRotationZ,
                         e.TelescopeToInstrument.PositionX,
                         e.TelescopeToInstrument.PositionY,
                         e.TelescopeToInstrument.PositionZ,
                         e.TelescopeToInstrument.RotationX,
                         e.TelescopeToInstrument.RotationY,
                         e.TelescopeToInstrument.RotationZ,
                         pap.HorizontalAngle,
                         pap.VerticalAngle,
                         e.IsImageFlipped);
            // Kept in memory only. OnScanCompleted sets ScanDataId and inserts the rows after the
            // scan is saved.
            _pData.Add(data);
        }

        /// <summary>
        /// Resolves the end of the point scan. With no session (null) it does nothing. After a link
        /// loss or a cancel it asks whether to keep the data gathered so far; a normal completion
        /// keeps it without asking. Keeping saves the stream, inserts a scan row with a palette
        /// colour, optionally offers thumbnail recapture, then inserts the panorama rows. Every
        /// path ends in ScanEnd.
        /// </summary>
        private async void OnScanCompleted(object sender, EventArgs e)
        {
            if (_isCanceling != null)
            {
                Progress.Hide();
                bool isContinue = true;
                if (ProjectSally.Ssi.ConnectionManager.LinkDowned)
                {
                    // The link check comes first, so after a disconnection the user is asked about
                    // the data up to the disconnection even if a cancel was also requested.
                    isContinue = await App.Confirm(Properties.Resources.Confirm, "機器との接続が解除されました。\r\n切断前までのスキャンデータを保存しますか？", View.IconType.Confirm);
                }
                else if (_isCanceling == true)
                {
                    isContinue = await App.Confirm(Properties.Resources.Confirm, "キャンセル前までのスキャンデータを保存しますか？", View.IconType.Confirm);
                }

                // Declining leaves _isCanceling as it was (true after a cancel or a disconnect),
                // so ScanEnd also deletes the panorama images.
                if (!isContinue)
                {
                    Progress.Show(Properties.Resources.Cancelling);
                    CancelStream();
                    
                }
                else
                {
                    // Resetting the flag to false makes ScanEnd treat the session as completed,
                    // keeping the images and clearing the model, even when the user had cancelled.
                    _isCanceling = false;
                    Progress.Hide();
                    Progress.Show(Properties.Resources.Saving);

                    int scanCount = 0;
                    // SaveStream returns an empty name when the stream reports a cancel, and by
                    // then it has already deleted the scan file and the panorama images.
                    string sdeFileName = SaveStream(out scanCount);
                    // The stored file name has the "/Sde.rwi/" fragment removed.
                    sdeFileName = sdeFileName.Replace("/Sde.rwi/", "");

                    if (string.IsNullOrEmpty(sdeFileName))
                    {
                        Progress.Hide();
                        // The error is shown only while still connected, so a disconnection does
                        // not trigger a second message.
                        if(ProjectSally.Ssi.ConnectionManager.IsConnected) await App.Error(Properties.Resources.Error, Properties.Resources.CancelSaveScan, View.IconType.Error);
                        _isCanceling = false;
                        ScanEnd();
                        return;
                    }

                    // The Model entries can be null here after a disconnect, so the ids copied at
                    // StartScan are used instead.
                    int stationId = Model.Station == null ? _backupStationId : Model.Station.Id;
                    int instId = Model.InstrumentPoint == null ? _backupInstPointId : Model.InstrumentPoint.Id;
                    int backId = Model.BacksightPoint == null ? _backupBackPointId : Model.BacksightPoint.Id;
                    var asm = System.Reflection.Assembly.GetExecutingAssembly();
                    // Records the running assembly's version with the scan.
                    string version = asm.GetName().Version.ToString() ?? "";
                    // Arguments in order: station id, scan type code from ToScanTypeInt, density,
                    // saved point count, distance, overlap and fixed-exposure settings, camera
                    // name, and stream file name.
                    var sData = new DbScanData(stationId,
                             ToScanTypeInt(Model.FrameType),
                             Model.GetDensityValue(),
                             scanCount,
                             Model.Distance,
                             
                             ProjectManager.GetContainer<RegScan>().Overlap,
                             ProjectManager.GetContainer<RegScan>().FixExposure,
                             ToCameraString(Model.GetPanoramaCamera()),
                             sdeFileName)
                    {
                        ScanDate = _startTime.ToString("yyyy/MM/dd HH:mm:ss"),
                        ProgramVersion = version
                    };

                    // Counts the scan rows of every station before inserting this one, then wraps
                    // the count into the palette by repeated subtraction. For example, with 10
                    // palette colours and 23 existing scans, 23 becomes 13 and then 3, so the new
                    // scan gets palette entry 3.
                    int cnt = 0;
                    foreach (DbScanStation st in Melvovex.Database.Database.Select<DbScanStation>())
                    {
                        var selector1 = Melvovex.Database.WhereSelector.Gen("ScanStationId", st.Id, Melvovex.Database.Comparison.Equal);
                        cnt += (int)Melvovex.Database.Database.Count<DbScanData>(selector1);
                    }
                    while (cnt >= ColorSelector.ColorPalettes.Count) cnt -= ColorSelector.ColorPalettes.Count;
                    var color = ColorSelector.ColorPalettes[cnt];
                    // Stored as decimal "A,R,G,B", for example "255,0,128,255".
                    sData.ScanColor = $"{color.A},{color.R},{color.G},{color.B}";

                    // sData.Id is read after this insert to link the panorama rows.
                    Melvovex.Database.Database.Insert<DbScanData>(sData);
                    Progress.Hide();
                    // The thumbnail review can turn the instrument and capture again, so it is
                    // offered only while connected and the link is up.
                    if (ProjectSally.Ssi.ConnectionManager.IsConnected && !ProjectSally.Ssi.ConnectionManager.LinkDowned)
                    {
                        await CheckThumbnail();
                    }
                   
                    // Linked and inserted after CheckThumbnail, so any recaptured image replaces
                    // its row before storage.
                    foreach (var p in _pData) p.ScanDataId = sData.Id;
                    if (_pData.Count > 0) Melvovex.Database.Database.Insert(_pData);
                }
                ScanEnd();
            }
        }

        /// <summary>
        /// Continues from the panorama stage into the point scan. After a cancel, or while the
        /// vision manager is disposing, it just ends the session. When the flag is null it does
        /// nothing. Otherwise it waits for every image to be saved before opening the stream,
        /// checking tilt and starting the scan.
        /// </summary>
        private async void OnPanoramaCompleted(object sender, EventArgs e)
        {
            if (_isCanceling == true || ProjectSally.Ssi.VisionManager.IsDisposing)
            {
                ScanEnd();
                return;
            }

            if (_isCanceling == false)
            {
                if (_panoramaTotal != 0)
                {
                    int idx = 0;
                    // Polls every 100 ms. Since idx++ > 50 tests the old value, the loop gives up
                    // after 52 waits, about 5.2 s.
                    while (_panoramaSaved != _panoramaTotal)
                    {
                        await Task.Delay(100);

                        if (idx++ > 50)
                        {
                            break;
                        }
                    }
                }

                // && binds tighter than ||, so this means "no progress was ever reported, or fewer
                // images were saved than reported". Either case force-cancels the panorama and
                // ends the session as cancelled.
                if (_panoramaTotal == 0 || _panoramaTotal != 0 && _panoramaSaved < _panoramaTotal)
                {
                    Progress.Hide();
                    Ssi.VisionManager.ForceCancelPanorama(Model.GetPanoramaCamera());
                    await App.Error(Properties.Resources.Error, Properties.Resources.AlertFailedToCompleteProgress, View.IconType.Error);
                    _isCanceling = true;
                    ScanEnd();

                }
                else
                {
                    try
                    {
                        // The stream must be open before StartScan so that the first points from
                        // FacadeScanData have somewhere to go.
                        OpenStream();

                        // If the tilt is out of range, this waits until the user closes the tilt
                        // popup. It does not recheck here; the compensator test below throws if
                        // the tilt is still out of range.
                        if (!await CheckTiltState())
                        {
                            Progress.Hide();
                            Popup.Show(PopupType.Tilt);
                            while (Popup.IsCurrent(PopupType.Tilt))
                            {
                                await Task.Delay(10);
                            }
                        }
                        else
                        {
                            Progress.Hide();
                        }

                        Progress.Show(Properties.Resources.Scanning, CancelScan);
                        var items = new List<ProgressStatusItem>();
                        var item1 = new ProgressStatusItem() { Title = Properties.Resources.RemainTime, Value = Properties.Resources.Calculating };
                        var item2 = new ProgressStatusItem() { Title = Properties.Resources.ScanPointNum, Value = Properties.Resources.Calculating };
                        items.Add(item1);
                        items.Add(item2);
                        Progress.UpdateProgressStatus(items);

                        Ssi.LightManager.LightOff();

                        // Both a tilt outside the compensator range and a refused StartScan raise
                        // InvalidOperationException, which the catch reports as a start failure.
                        // Any other exception gets the generic failure message.
                        if (Ssi.TiltManager.IsEnabledCompensator)
                        {
                            if (Ssi.TiltManager.CurrentTiltState != Brimeto.Ssi.Interfaces.Tilt.TiltState.InCompensatorRange)
                            {
                                throw new InvalidOperationException();
                            }
                        }
                        if (!Ssi.ScanManager.StartScan(Model.FrameType, Model.AngleList, Model.GetDensityValue()))
                        {
                            throw new InvalidOperationException();
                        }
                    }
                    catch (Exception ex)
                    {
                        Progress.Hide();
                        if (ex is InvalidOperationException)
                        {
                            await App.Error(Properties.Resources.Error, Properties.Resources.AlertFaledToStartScan, View.IconType.Error);
                        }
                        else
                        {
                            await App.Error(Properties.Resources.Error, Properties.Resources.AlertFailedToCompleteProgress, View.IconType.Error);
                        }
                        // Marking the session as cancelled makes ScanEnd delete the panorama
                        // images just taken.
                        _isCanceling = true;
                        ScanEnd();
                    }
                }
            }
        }

        /// <summary>
        /// Progress bar value is Complete / Total × 100; for example, 3 of 12 images gives 25. The
        /// total is also kept for the completion check.
        /// </summary>
        protected override void FacadePanoramaProgress(Ssi.PanoramaProgress e)
        {
            _panoramaTotal = e.Total;
            Progress.UpdateProgressValue((double)e.Complete / (double)e.Total * 100);
            var items = new List<ProgressStatusItem>();
            var item1 = new ProgressStatusItem() { Title = Properties.Resources.PhotoNum, Value = $"{e.Complete} / {e.Total}" };
            items.Add(item1);
            Progress.UpdateProgressStatus(items);
        }

        /// <summary>
        /// Done is a fraction, so the bar shows Done × 100. Remaining time includes hours and
        /// minutes only when they are non-zero, and seconds always; for example, 0:05:07 becomes
        /// "5" + Minutes + "7" + Seconds. The point count uses thousands separators and is padded
        /// to 12 characters, so 1234567 becomes three spaces and then "1,234,567".
        /// </summary>
        protected override void FacadeScanProgress(Ssi.ScanProgress e)
        {
            _scanProgress = e.Done;
            Progress.UpdateProgressValue(e.Done * 100);
            string remTimeStr = "";
            if (e.TimeRemaining.Hours != 0)
            {
                remTimeStr += e.TimeRemaining.Hours.ToString() + Properties.Resources.Hours;
            }
            if (e.TimeRemaining.Minutes != 0)
            {
                remTimeStr += e.TimeRemaining.Minutes.ToString() + Properties.Resources.Minutes;
            }
            remTimeStr += e.TimeRemaining.Seconds.ToString() + Properties.Resources.Seconds;
            var items = new List<ProgressStatusItem>();
            var item1 = new ProgressStatusItem() { Title = Properties.Resources.RemainTime, Value = remTimeStr };
            var item2 = new ProgressStatusItem() { Title = Properties.Resources.ScanPointNum, Value = $"{Sde.SdeManager.GetCurrentScanCount():#,0}".PadLeft(12, ' ') };
            items.Add(item1);
            items.Add(item2);
            Progress.UpdateProgressStatus(items);
        }

        /// <summary>
        /// The stream origin is the instrument point, with empty coordinates taken as 0. Z is
        /// raised by the station's true height: a point at Z 10.0 with a true height of 1.5 gives a
        /// Z of 11.5. Model.InstrumentPoint and Model.Station must not be null.
        /// </summary>
        private void OpenStream()
        {
            var instPos = new System.Windows.Media.Media3D.Vector3D(
                !Model.InstrumentPoint.X.IsEmpty() ? Model.InstrumentPoint.X : 0,
                !Model.InstrumentPoint.Y.IsEmpty() ? Model.InstrumentPoint.Y : 0,
                (!Model.InstrumentPoint.Z.IsEmpty() ? Model.InstrumentPoint.Z : 0) + Model.Station.GetTrueHeight());
            Sde.SdeManager.StartScan(instPos);
        }

        /// <summary>
        /// Discards the open stream; OnScanCompleted calls this when the user declines to save.
        /// </summary>
        private void CancelStream()
        {
            Sde.SdeManager.CancelScan();
        }

        /// <summary>
        /// Closes the stream with the project's range filter applied and returns the file name and
        /// point count through the outputs. If the stream reports a cancel, it deletes the scan
        /// file and the panorama images and returns an empty string.
        /// </summary>
        private string SaveStream(out int scanCount)
        {
            var isCancel = Sde.SdeManager.FinishScan(out string fName, out scanCount, ProjectManager.GetContainer<RegScan>().RangeFilter);

            if (isCancel)
            {
                Sde.SdeManager.DeleteScan(fName);
                DeletePanoramaData();
                return string.Empty;
            }

            return fName;
        }

        /// <summary>
        /// Same teardown as a disconnect, then a return to the main survey screen. Jump is invoked
        /// without a null check here.
        /// </summary>
        private void Prev()
        {
            Clear();
            Model.Clear();
            Jump.Invoke(typeof(PointSurveyMainViewModel));
        }

        private void ShowScanCount()
        {
            Model.IsVisibleScanCount = false;
        }

        private void ShowScanTime()
        {
            Model.IsVisibleScanCount = true;
        }

        private void ShowPanoramaCount()
        {
            Model.IsVisiblePanoramaCount = false;
        }

        private void ShowPanoramaTime()
        {
            Model.IsVisiblePanoramaCount = true;
        }

        /// <summary>
        /// Runs the start sequence. It resets the session state and backs up ids, checks disk
        /// space, records and stops the camera, turns off direct reflex, waits for the sensor queue
        /// and tilt, then starts either the panorama or the point scan. Model.Station,
        /// InstrumentPoint and BacksightPoint must not be null.
        /// </summary>
        private async void StartScan()
        {
            if (_isProcessing) return;
            _isProcessing = true;
            _startTime = DateTime.Now;
            _isCanceling = false;
            _panoramaTotal = 0;
            _scanProgress = 0;
            NowScannning = true;
            _backupStationId = Model.Station.Id;
            _backupInstPointId = Model.InstrumentPoint.Id;
            _backupBackPointId = Model.BacksightPoint.Id;

            // Removes any panorama images and thumbnails still tracked, so thumbnail indexes start
            // again from 0.
            DeletePanoramaData();
            DeleteThumbnail();

            
            // On failure it returns before touching the camera, targets or stream, undoing only
            // the two flags it set.
            if(!CheckEnoughDiskSpace())
            {
                await App.Error(Properties.Resources.Error, Properties.Resources.AlertNotEnoughFreeSpace, View.IconType.Error);
                NowScannning = false;
                _isProcessing = false;
                return;
            }

            // IsScanProgram set to false makes DrawOverlay clear the scan overlay while the scan
            // is running.
            Model.IsScanProgram = false;
            ProjectSally.Model.OverlayDataModel.Instance().ClearScanOverlay();
            ProjectSally.Model.OverlayDataModel.Instance().ClearCoordinateOverlay();
            ProjectSally.Model.OverlayDataModel.Instance().IsVisibleViewport = false;
            ProjectManager.ResetScanData?.Invoke();

            _prevCameraInformation = Ssi.VisionManager.CurrentCameraInformation;
            if (_prevCameraInformation == Brimeto.Ssi.Interfaces.Vision.Camera.CameraInformation.Rear)
            {
                _prevCameraInformation = Brimeto.Ssi.Interfaces.Vision.Camera.CameraInformation.Primary;
            }
            _prevZoomLevel = Ssi.VisionManager.CurrentZoomLevel;
            // Video stays off until ScanEnd restarts it with the saved camera and zoom.
            Ssi.VisionManager.StopVideo();

            // Turned off again by ScanEnd through IgnoreTiltOff.
            Request<TiltViewModel>(RequestType.IgnoreTiltOn);

            Popup.Hide();

            _prevDR = Ssi.TargetsManager.IsDirectReflex;
            _prevAutoLockOn = Ssi.TargetsManager.IsAutoLockOn;
            _prevLightOn = Ssi.LightManager.IsLightOn;
            _prevLightFlash = Ssi.LightManager.IsLightFlash;
            // The previous modes were read just above, so ScanEnd can restore the prism mode
            // afterwards.
            Ssi.TargetsManager.SetDirectReflexTarget(false);

            // Waits in 10 ms steps until the sensor queue is empty, so earlier commands finish
            // before the tilt check and the start commands.
            while(!Ssi.SensorManager.IsQueueEmpty)
            {
                await Task.Delay(10);
            }

            if (!await CheckTiltState())
            {
                Popup.Show(PopupType.Tilt);
                while (Popup.IsCurrent(PopupType.Tilt))
                {
                    await Task.Delay(10);
                }
            }

            // With a panorama, the point scan is started later by OnPanoramaCompleted. Without
            // one, the light is switched off and the scan starts right here.
            if (Model.IsWideAngle || Model.IsTelephoto)
            {
                Ssi.VisionManager.StartPanorama(Model.FrameType, Model.AngleList, ProjectManager.GetContainer<RegScan>().Overlap, ProjectManager.GetContainer<RegScan>().FixExposure, Model.GetPanoramaCamera());
                Progress.Show(Properties.Resources.PanoramaStarting ?? "", CancelScan);
                var items = new List<ProgressStatusItem>();
                var item1 = new ProgressStatusItem() { Title = Properties.Resources.PhotoNum, Value = Properties.Resources.Calculating };
                items.Add(item1);
                Progress.UpdateProgressStatus(items);
            }
            else
            {
                Ssi.LightManager.LightOff();
                OpenStream();

                // Waits again in 1 ms steps for the light-off command to drain before starting the
                // scan.
                while(!Ssi.SensorManager.IsQueueEmpty)
                {
                    await Task.Delay(1);
                }
                
                try
                {
                    if (Ssi.TiltManager.IsEnabledCompensator)
                    {
                        if (Ssi.TiltManager.CurrentTiltState != Brimeto.Ssi.Interfaces.Tilt.TiltState.InCompensatorRange)
                        {
                            throw new InvalidOperationException();
                        }
                    }

                    if (!Ssi.ScanManager.StartScan(Model.FrameType, Model.AngleList, Model.GetDensityValue()))
                    {
                        throw new InvalidOperationException();
                    }
                }
                catch (Exception ex)
                {
                    Progress.Hide();
                    if (ex is InvalidOperationException)
                    {
                        await App.Error(Properties.Resources.Error, Properties.Resources.AlertFaledToStartScan, View.IconType.Error);
                    }
                    else
                    {
                        await App.Error(Properties.Resources.Error, Properties.Resources.AlertFailedToCompleteProgress, View.IconType.Error);
                    }
                    // The cancel flag makes ScanEnd delete any images and restore the instrument.
                    // _isProcessing is released here because this path returns early.
                    _isCanceling = true;
                    ScanEnd();
                    _isProcessing = false;
                    return;
                }

                Progress.Show(Properties.Resources.Scanning, CancelScan);
                var items = new List<ProgressStatusItem>();
                var item1 = new ProgressStatusItem() { Title = Properties.Resources.RemainTime, Value = Properties.Resources.Calculating };
                var item2 = new ProgressStatusItem() { Title = Properties.Resources.ScanPointNum, Value = Properties.Resources.Calculating };
                items.Add(item1);
                items.Add(item2);
                Progress.UpdateProgressStatus(items);
            }
            // The scan itself goes on through the progress and completion events after this point.
            _isProcessing = false;
        }

        /// <summary>
        /// Called from the progress dialog. It sets the flag first so the completion handler sees a
        /// cancel, then cancels the panorama while it is in MeasurementBegin and the point scan
        /// otherwise.
        /// </summary>
        private void CancelScan()
        {
            _isCanceling = true;
            if (Ssi.VisionManager.PanoramaState == Brimeto.Ssi.Interfaces.Vision.Panorama.PanoramaState.MeasurementBegin)
            {
                Ssi.VisionManager.CancelPanorama(Model.GetPanoramaCamera());
            }
            else
            {
                Ssi.ScanManager.CancelScan();
            }
        }

        /// <summary>
        /// Returns true at once when the compensator is off. Otherwise it samples the tilt every 10
        /// ms and returns false at the first out-of-range reading. It returns true only after 102
        /// in-range readings in a row, about one second.
        /// </summary>
        private async Task<bool> CheckTiltState()
        {
            await Task.Delay(1);
            if (!Ssi.TiltManager.IsEnabledCompensator) return true;
            int idx = 0;
            bool isTiltOut;
            while (true)
            {
                await Task.Delay(10);
                isTiltOut = Ssi.TiltManager.CurrentTiltState != Brimeto.Ssi.Interfaces.Tilt.TiltState.InCompensatorRange;
                if (isTiltOut || idx++ > 100)
                {
                    break;
                }
            }
            if (!isTiltOut)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Common teardown for success, cancel and failure, in this order: clean up the images,
        /// wait for the viewer, delete the thumbnails, then restore tilt, video, targets and light,
        /// reset the ids and flag, and redraw. As an async void method, callers do not wait for it.
        /// The model is cleared only when the session was not cancelled.
        /// </summary>
        private async void ScanEnd()
        {
            NowScannning = false;
            if (_isCanceling == true)
            {
                DeletePanoramaData();
            }
            else
            {
                // Polls every 100 ms until the viewer is hidden, and only then invokes
                // ResetScanData.
                while (Visibility.ViewerVisible)
                {
                    await Task.Delay(100);
                }
                ProjectManager.ResetScanData?.Invoke();
            }

            // Thumbnails exist only for the review in CheckThumbnail, so they are removed whatever
            // the outcome.
            DeleteThumbnail();

            Model.IsScanProgram = true;
            _pData.Clear();
            Progress.Hide();

            if (_isCanceling == false)
            {
                Model.Clear();
            }

            Request<TiltViewModel>(RequestType.IgnoreTiltOff);

            Ssi.VisionManager.StartVideo(_prevCameraInformation, _prevZoomLevel);

            ProjectSally.Model.OverlayDataModel.Instance().IsVisibleViewport = true;

            // The prism mode is set again only when direct reflex was off before the scan:
            // AutomaticLocking if auto-lock was on, AimingLaserLock otherwise.
            if (!_prevDR)
            {
                Ssi.TargetsManager.SetPrismTarget(_prevAutoLockOn ? Brimeto.Ssi.Interfaces.TotalStation.Targets.WorkingMode.AutomaticLocking : Brimeto.Ssi.Interfaces.TotalStation.Targets.WorkingMode.AimingLaserLock);
            }
            if (_prevLightOn)
            {
                if (_prevLightFlash)
                {
                    Ssi.LightManager.LightFlash();
                }
                else
                {
                    Ssi.LightManager.LightOn();
                }
            }

            _backupStationId = -1;
            _backupInstPointId = -1;
            _backupBackPointId = -1;

            // Back to null, so any late ScanCompleted is ignored until the next StartScan.
            _isCanceling = null;

            DrawOverlay();
        }

        /// <summary>
        /// Deletes each tracked image file, skipping any file that is missing or cannot be deleted,
        /// then empties the list and resets the saved count. No database rows exist yet for these
        /// images.
        /// </summary>
        private void DeletePanoramaData()
        {
            foreach (var p in _pData)
            {
                string path = System.IO.Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, $"{ProjectManager.CurrentProject.Name} Files", p.FileName);
                if (System.IO.File.Exists(path))
                {
                    try
                    {
                        System.IO.File.Delete(path);
                    }
                    catch
                    { }
                }
            }
            _pData.Clear();
            _panoramaSaved = 0;
        }

        /// <summary>
        /// Deletes both thumbnail folders together with their contents, if present.
        /// </summary>
        private void DeleteThumbnail()
        {
            if (System.IO.Directory.Exists(PointSurveyThumbnailViewModel.ThumbnailPath))
            {
                System.IO.Directory.Delete(PointSurveyThumbnailViewModel.ThumbnailPath, true);
            }
            if (System.IO.Directory.Exists(PointSurveyThumbnailViewModel.ThumbnailPath + "l"))
            {
                System.IO.Directory.Delete(PointSurveyThumbnailViewModel.ThumbnailPath + "l", true);
            }
        }

        /// <summary>
        /// Lets the user swap any panorama image for a new capture before the rows are stored. This
        /// runs only when images exist and the project enables the check. The popup returns the
        /// index to recapture, or a negative value to finish.
        /// </summary>
        private async Task CheckThumbnail()
        {
            if (_pData.Count > 0 && ProjectManager.GetContainer<RegScan>().IsCheckThumbnail)
            {
                bool isFailed = false;
                bool isCancel = false;
                while (true)
                {
                    // A failed recapture is reported at the top of the next pass, just before the
                    // popup opens again.
                    if (isFailed || isCancel)
                    {
                        if (isFailed)
                        {
                            await App.Error(Properties.Resources.Error, Properties.Resources.AlertFailedToCompleteProgress, View.IconType.Error);
                        }
                    }

                    int recapture = await Popup.ShowAsync<int>(PopupType.PointSurveyThumbnail);
                    if (recapture >= 0)
                    {
                        Progress.Show(Properties.Resources.PanoramaRestarting ?? "");

                        bool isCallbackCalled = false;
                        // The turn completion arrives through a callback that sets a flag, which
                        // is polled every 1 ms. The 100 ms pause afterwards lets the instrument
                        // settle before capturing.
                        Ssi.ServoManager.TurnToAngles(_pData[recapture].HorizontalAngle, _pData[recapture].VerticalAngle, () =>
                        {
                            isCallbackCalled = true;
                        });
                        while (!isCallbackCalled)
                        {
                            await Task.Delay(1);
                        }
                        await Task.Delay(100);

                        isCallbackCalled = false;
                        // A null capture counts as a failure. Otherwise the old image and both
                        // thumbnails are replaced and the row at the same index is rebuilt.
                        // Completion is again signalled through isCallbackCalled.
                        Ssi.VisionManager.StartCapture(Model.GetPanoramaCamera(), cap =>
                        {
                            if (cap == null)
                            {
                                if (!isCancel) isFailed = true;
                                isCallbackCalled = true;
                            }
                            else
                            {
                                // The old files are deleted before the new ones are written, so
                                // the thumbnail paths are free for SaveImage.
                                string oldMain = System.IO.Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, $"{ProjectManager.CurrentProject.Name} Files", _pData[recapture].FileName);
                                string oldTnS = System.IO.Path.Combine(PointSurveyThumbnailViewModel.ThumbnailPath, $"{recapture}.JPG");
                                string oldTnL = System.IO.Path.Combine(PointSurveyThumbnailViewModel.ThumbnailPath + "l", $"{recapture}.JPG");
                                if (System.IO.File.Exists(oldMain))
                                {
                                    System.IO.File.Delete(oldMain);
                                }
                                if(System.IO.File.Exists(oldTnS))
                                {
                                    System.IO.File.Delete(oldTnS);
                                }
                                if (System.IO.File.Exists(oldTnL))
                                {
                                    System.IO.File.Delete(oldTnL);
                                }

                                // Named from the capture time alone, without the suffix search
                                // used in FacadePanoramaCapture.
                                string imgFileName = $"{ToCameraString(Model.GetPanoramaCamera())}_{cap.CreateDate.ToString("yyyyMMdd_HHmmss")}.JPG";
                                string path = System.IO.Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, $"{ProjectManager.CurrentProject.Name} Files", imgFileName);

                                // Reuses the recaptured index, so the popup finds the new
                                // thumbnails under the same "n.JPG" names.
                                SaveImage(cap.CaptureImage.Stream, path, recapture);

                                var pap = cap.PixelToAngles(0.5, 0.5);
                                var data = new DbPanoramaData(0,
                                             imgFileName,
                                             cap.CameraId,
                                             $"{cap.LensDistorsion.Lens}",
                                             cap.Width,
                                             cap.Height,
                                             cap.PixelSize,
                                             cap.IntrinsicImage.SourceWidthInPixel,
                                             cap.IntrinsicImage.SourceHeightInPixel,
                                             cap.IntrinsicImage.SourceColumnInPixel,
                                             cap.IntrinsicImage.SourceRowInPixel,
                                             cap.LensDistorsion.AngularMagnification,
                                             cap.LensDistorsion.Symmetric2,
                                             cap.LensDistorsion.Symmetric4,
                                             cap.LensDistorsion.Symmetric6,
                                             cap.LensDistorsion.Symmetric8,
                                             cap.LensDistorsion.AsymmetricCol,
                                             cap.LensDistorsion.AsymmetricRow,
                                             cap.Principal.PrincipalDistanceInPixel,
                                             cap.Principal.PrincipalPointColumnInPixel,
                                             cap.Principal.PrincipalPointRowInPixel,
                                             cap.CameraToTelescope.CameraPositionX,
                                             cap.CameraToTelescope.CameraPositionY,
                                             cap.CameraToTelescope.CameraPositionZ,
                                             cap.CameraToTelescope.CameraRotationX,
                                             cap.CameraToTelescope.CameraRotationY,
                                             cap.CameraToTelescope.CameraRotationZ,
                                             cap.TelescopeToInstrument.PositionX,
                                             cap.TelescopeToInstrument.PositionY,
                                             cap.TelescopeToInstrument.PositionZ,
                                             cap.TelescopeToInstrument.RotationX,
                                             cap.TelescopeToInstrument.RotationY,
                                             cap.TelescopeToInstrument.RotationZ,
                                             pap.HorizontalAngle,
                                             pap.VerticalAngle,
                                             cap.IsImageFlipped);
                                _pData[recapture] = data;

                                isCallbackCalled = true;
                            }
                        });
                        while (!isCallbackCalled)
                        {
                            await Task.Delay(1);
                        }
                        // Waits one second after the capture before hiding the progress dialog and
                        // reopening the popup.
                        await Task.Delay(1000);

                        Progress.Hide();
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the full JPEG bytes to mainPath, then decodes the image and writes a 100×75
        /// thumbnail to ThumbnailPath\&lt;index&gt;.JPG and a 520×390 one to ThumbnailPath +
        /// "l"\&lt;index&gt;.JPG. File.OpenWrite does not truncate an existing file, so callers
        /// pass paths that are unused or already deleted.
        /// </summary>
        private void SaveImage(System.IO.Stream stream, string mainPath, int thumbnailIndex)
        {
            using (var stm = new System.IO.MemoryStream())
            {
                // Copies from the start of the source stream, whatever its current position.
                stream.Position = 0;
                stream.CopyTo(stm);

                using (var fs = System.IO.File.OpenWrite(mainPath))
                {
                    using (var bw = new System.IO.BinaryWriter(fs))
                    {
                        bw.Write(stm.ToArray());
                    }
                }

                // The buffer is rewound so that Image.FromStream decodes it from the first byte.
                stm.Position = 0;
                using (var img = System.Drawing.Image.FromStream(stm))
                {
                    // The sizes are fixed at 4:3 whatever the source's aspect ratio. The
                    // false-returning callback and IntPtr.Zero fill GetThumbnailImage's required
                    // abort-callback and data arguments.
                    using (var thumbnailS = img.GetThumbnailImage(100, 75, () => false, System.IntPtr.Zero))
                    {
                        using (var dst = new System.IO.MemoryStream())
                        {
                            thumbnailS.Save(dst, System.Drawing.Imaging.ImageFormat.Jpeg);
                            using (var fs = System.IO.File.OpenWrite(System.IO.Path.Combine(PointSurveyThumbnailViewModel.ThumbnailPath, $"{thumbnailIndex}.JPG")))
                            {
                                using (var bw = new System.IO.BinaryWriter(fs))
                                {
                                    bw.Write(dst.ToArray());
                                }
                            }
                        }
                    }
                    using (var thumbnailL = img.GetThumbnailImage(520, 390, () => false, System.IntPtr.Zero))
                    {
                        using (var dst = new System.IO.MemoryStream())
                        {
                            thumbnailL.Save(dst, System.Drawing.Imaging.ImageFormat.Jpeg);
                            using (var fs = System.IO.File.OpenWrite(System.IO.Path.Combine(PointSurveyThumbnailViewModel.ThumbnailPath + "l", $"{thumbnailIndex}.JPG")))
                            {
                                using (var bw = new System.IO.BinaryWriter(fs))
                                {
                                    bw.Write(dst.ToArray());
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Redraws the station, coordinate and scan overlays when connected. It runs on the thread
        /// pool, and any exception clears the scan overlay. OnStart registers it as
        /// ProjectManager.RedrawOverlay.
        /// </summary>
        private async void DrawOverlay()
        {
            if (!ProjectSally.Ssi.ConnectionManager.IsConnected) return;

            await Task.Run(() =>
            {
                try
                {
                    // A free-scan instrument point (Id 0) is passed as null; the true height is
                    // passed in both cases.
                    OverlayDataModel.Instance().SetStation(Model.InstrumentPoint.Id != 0 ? Model.InstrumentPoint : null, Model.Station.GetTrueHeight());

                    // A null ResectionPoints list gives an empty list, and the backsight is always
                    // added to it.
                    var coords = Model.ResectionPoints?.ToList() ?? new List<DbCoordinateExt>();
                    coords.Add(Model.BacksightPoint);
                    OverlayDataModel.Instance().DrawCoordinateOverlay(coords);

                    var group = ProjectManager.GetContainer<RegScan>();
                    List<OverlayScanDataItem> items = null;
                    if (ProjectManager.GetContainer<RegScan>().IsDrawOverlay)
                    {
                        items = new List<OverlayScanDataItem>();
                        foreach (DbScanStation station in Melvovex.Database.Database.Select<DbScanStation>())
                        {
                            // 器械点・後視点が未設定の場合は表示しない
                            if (Model.InstrumentPoint == null || Model.BacksightPoint == null)
                            {
                                continue;
                            }
                            // フリースキャンだったら同じステーションでなければ表示しない
                            if (Model.InstrumentPoint.Id == 0 && Model.BacksightPoint.Id == 0)
                            {
                                if (station.Id != Model.Station.Id)
                                {
                                    continue;
                                }
                            }
                            // フリースキャン以外で器械点・後視点のどちらにもNoがない場合は表示しない
                            else
                            {
                                if (station.InstCoordId == 0 && station.BSCoordId == 0)
                                {
                                    continue;
                                }
                            }
                            // Stations are grouped by their instrument coordinate's No, with a
                            // missing coordinate giving the key "". A station is skipped only when
                            // its group is explicitly set to hidden, and an error during the
                            // lookup still lets it through.
                            try
                            {
                                var coord = CoordDataModel.CurrentCoordinates.FirstOrDefault(x => x.Id == station.InstCoordId);
                                var instNo = $"{coord?.No}";
                                if (group.GroupVisible.ContainsKey(instNo) && !group.GroupVisible[instNo])
                                {
                                    continue;
                                }

                            }
                            catch
                            {

                            }
                            var selector = Melvovex.Database.WhereSelector.Gen("ScanStationId", station.Id, Melvovex.Database.Comparison.Equal);
                            foreach (var scan in Melvovex.Database.Database.Select<DbScanData>(selector))
                            {

                                if (scan.ScanVisible)
                                {
                                    // Only scans whose ScanVisible flag is set get an item.
                                    var item = new OverlayScanDataItem { Height = station.GetTrueHeight(), DataFile = scan.FileName };
                                    try
                                    {
                                        // A free scan is drawn at the origin; other scans are
                                        // placed at the station's instrument coordinate with
                                        // InverseXY applied. Any exception while resolving the
                                        // position drops just that item.
                                        if (Model.InstrumentPoint.Id == 0)
                                        {
                                            item.Position = new System.Windows.Media.Media3D.Point3D(0, 0, 0);
                                        }
                                        else
                                        {
                                            item.Position = CoordDataModel.CurrentCoordinates.FirstOrDefault(x => x.Id == station.InstCoordId).GetPoint().InverseXY().ToPoint3D();
                                        }
                                        items.Add(item);
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }
                        }
                    }

                    // IsScanProgram is false while a scan is running, so the scan overlay stays
                    // cleared until ScanEnd sets it back.
                    if (Model.IsScanProgram)
                    {
                        OverlayDataModel.Instance().DrawScanOverlay(items);
                    }
                    else
                    {
                        OverlayDataModel.Instance().ClearScanOverlay();
                    }
                }
                catch (Exception)
                {
                    OverlayDataModel.Instance().ClearScanOverlay();
                }
            });
        }

        private int ToScanTypeInt(Brimeto.Ssi.Interfaces.Utilities.Types.FrameType frame)
        {
            switch (frame)
            {
#pragma warning disable CS0618
                case Brimeto.Ssi.Interfaces.Utilities.Types.FrameType.XYZ:
#pragma warning restore CS0618
                case Brimeto.Ssi.Interfaces.Utilities.Types.FrameType.HVR:
                case Brimeto.Ssi.Interfaces.Utilities.Types.FrameType.Spherical3D:
                    return 1;
#pragma warning disable CS0618
                case Brimeto.Ssi.Interfaces.Utilities.Types.FrameType.XYZ_T:
#pragma warning restore CS0618
                    return 2;
                case Brimeto.Ssi.Interfaces.Utilities.Types.FrameType.Cartesian3D_T:
                    return 0;
                case Brimeto.Ssi.Interfaces.Utilities.Types.FrameType.VCA_T:
                    return 3;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Telescope maps to "Primary" and every other camera to "Overview". The result is used in
        /// image file names and in the scan row's camera field.
        /// </summary>
        private string ToCameraString(Brimeto.Ssi.Interfaces.Vision.Camera.CameraInformation camera)
        {
            switch (camera)
            {
                case Brimeto.Ssi.Interfaces.Vision.Camera.CameraInformation.Telescope:
                    return "Primary";
                default:
                    return "Overview";
            }
        }

        /// <summary>
        /// Estimates the space needed as 20 bytes per point for the selected density's count, with
        /// commas removed. For example, "1,000,000" points gives 20,000,000 + 52,428,800 =
        /// 72,428,800 bytes. Space is read from the drive named by RootDir's first character. Any
        /// exception, such as a count that does not parse, is logged and the check passes.
        /// </summary>
        private bool CheckEnoughDiskSpace()
        {
            try
            {
                var sSize = int.Parse(Model.IsCoarse ? Model.ScanCount1.Replace(",", "") : Model.IsStandard ? Model.ScanCount2.Replace(",", "") : Model.IsFine ? Model.ScanCount3.Replace(",", "") : Model.IsSuperfine ? Model.ScanCount4.Replace(",", "") : "0") * 20;
                sSize = sSize + 52428800; // 根本データ分 50MB追加
                long diskSize = new System.IO.DriveInfo(App.RootDir.Substring(0, 1)).AvailableFreeSpace;   //保存先のドライブで判定
                return diskSize > sSize;
            }
            catch (Exception ex)
            {
                Melvovex.Logger.Trace("scanDiskSize: " + (Model.IsCoarse ? Model.ScanCount1.Replace(",", "") : Model.IsStandard ? Model.ScanCount2.Replace(",", "") : Model.IsFine ? Model.ScanCount3.Replace(",", "") : Model.IsSuperfine ? Model.ScanCount4.Replace(",", "") : "0"));
                Melvovex.Logger.Error(ex);
            }
            return true;
        }

        /// <summary>
        /// Leaving the screen clears the overlays, unregisters the redraw hook, stops measuring and
        /// clears the model.
        /// </summary>
        public override void OnEnd()
        {
            Clear();
            Model.Clear();
        }

        /// <summary>
        /// When both ids are 0 (a free scan), the title shows free scanning instead of the scanning
        /// menu. It registers DrawOverlay for redraws elsewhere and seeds Distance from the last
        /// slope distance unless that is NaN.
        /// </summary>
        public override void OnStart()
        {
            if (Model.InstrumentPoint.Id == 0 && Model.BacksightPoint.Id == 0)
            {
                SetTitle?.Invoke(Properties.Resources.FreeScanning);
            }
            else
            {
                SetTitle?.Invoke(Properties.Resources.ScanningMenu);
            }
            ProjectManager.RedrawOverlay = DrawOverlay;
            Model.IsScanProgram = true;
            if (!double.IsNaN(MeasureData.SD))
            {
                Model.Distance = MeasureData.SD;
            }
            DrawOverlay();
        }

        /// <summary>
        /// Copies the measured slope distance unconditionally, NaN included.
        /// </summary>
        public override void OnMeasure()
        {
            Model.Distance = MeasureData.SD;
        }

        /// <summary>
        /// Shared teardown for OnEnd, Prev and a disconnect. Setting RedrawOverlay to null stops
        /// outside redraw requests from reaching this view model.
        /// </summary>
        private void Clear()
        {
            Model.IsScanProgram = false;
            ProjectSally.Model.OverlayDataModel.Instance().ClearScanOverlay();
            ProjectSally.Model.OverlayDataModel.Instance().ClearCoordinateOverlay();
            ProjectManager.RedrawOverlay = null;
            StopMeasure();
        }

        /// <summary>
        /// The overlay is redrawn only when the settings popup returns true.
        /// </summary>
        private async void OnScanSetting()
        {
            if (await Popup.ShowAsync<bool>(PopupType.PointSurveyScanSetting))
            {
                DrawOverlay();
            }
        }

        /// <summary>
        /// The estimate is recalculated only when the panorama settings popup returns true.
        /// </summary>
        private async void OnPanoramaSetting()
        {
            if (await Popup.ShowAsync<bool>(PopupType.PointSurveyPanoramaSetting))
            {
                Model.Estimate();
            }
        }
    }
}
