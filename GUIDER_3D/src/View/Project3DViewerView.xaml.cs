/*
 * Hosts the 3D point-cloud viewer. A Helix SharpDX viewport holds a ScanModelWithViewHandler item
 * that SdeViewHandler renders into, and ScanItemModelHandler draws station, backsight, resection,
 * collect and coordinate markers over it from database rows. Visibility changes start and stop
 * rendering: on show the view restores menu icons, resets positions, sizes the SDE view, zooms to
 * the extents and keeps invalidating until the render completes; on hide it disposes the view
 * model and waits for the render to cancel. A half-second timer turns viewport clicks into
 * coordinate, distance or area picks kept in shared lists, and a one-second timer places the
 * instrument direction marker. Scan space and view space differ by the fixed _scanTransformMatrix,
 * which the markers and the scan model share.
 */
using HelixToolkit.Wpf.SharpDX;
using HelixToolkit.Wpf.SharpDX.Utilities;
using Melvovex;
using Melvovex.Database;
using Melvovex.Calc;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.HelixCustomObjects;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Sde;
using ProjectSally.Sde.ModelObject;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using SharpDX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using Brimeto.Sde;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Vision;
using Brimeto.Ssi.Interfaces.Vision.Panorama;
using Camera = HelixToolkit.Wpf.SharpDX.Camera;
using Button = System.Windows.Controls.Button;
using Color = System.Windows.Media.Color;
using Database = Melvovex.Database.Database;
using Colors = Brimeto.Sde.SdeColorMode;
using Matrix3D = System.Windows.Media.Media3D.Matrix3D;
using PerspectiveCamera = HelixToolkit.Wpf.SharpDX.PerspectiveCamera;
using Point3D = System.Windows.Media.Media3D.Point3D;
using ProjectionCamera = HelixToolkit.Wpf.SharpDX.ProjectionCamera;
using Size = System.Windows.Size;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace ProjectSally.View
{
    public partial class Project3DViewerView : BaseView
    {

        // For simulating keyboard input.
        private const uint KEYEVENTF_KEYUP = 0x0002;
        private const byte VK_SHIFT = 16;

        // Field Of View setting of the viewport.
        private const double FOV = 45.0;

        // The near and far plane for the perspective camera.
        private const double NearPlanePersp = 1.0;
        private const double FarPlane = 2000.0;

        // How many frames per second the viewport should render.
        private const double FPS = 30.0;

        // How long to wait while camera animates before updating viewport.
        private const int AnimationTime = 500;

        /// <summary>
        /// Rotate and pan use the same left-click gesture, so only one of these bindings may be in
        /// CameraController.InputBindings at a time; AddRotateGesture and AddPanGesture swap them.
        /// </summary>
        private readonly InputBinding _rotateBinding;
        private readonly InputBinding _panBinding;


        /// <summary>
        /// Near and far plane distances. Helix_Loaded applies them to the Helix camera, the SDE
        /// perspective and the zoom limits, and the show handler passes them to ResizeSdeView, so
        /// both renderers clip at the same depths.
        /// </summary>
        private readonly float _nearPlaneDistance = 0.1f;
        private float _farPlanceDistance = 10000.0f;
        /// <summary>
        /// Read by the idle timer: while this is false the timer stops itself on its next tick, and
        /// PostRedisplay starts it again.
        /// </summary>
        private bool _invalidateDisplay = false;
        /// <summary>
        /// Guards LookTo, FlyToStation and ZoomToExtents so only one camera move runs at a time; a
        /// call made while it is true returns at once and is not queued.
        /// </summary>
        private bool _animating = false;

        /// <summary>
        /// Row-vector transform from scan space to view space: (x, y, z) maps to (x, z, -y). A scan
        /// point (1, 2, 3), with Z up, lands at (1, 3, -2) in the Y-up viewport. Make3DPoint
        /// applies the inverse.
        /// </summary>
        private Matrix3D _scanTransformMatrix = new Matrix3D(
            1, 0, 0, 0,
            0, 0, -1, 0,
            0, 1, 0, 0,
            0, 0, 0, 1);

        /// <summary>
        /// True while the station panel opened by FlyToStation is showing; the first camera change
        /// after the fly window ends hides the panel and clears this flag.
        /// </summary>
        private bool _displayingText;

        /// <summary>
        /// View-space unit axes: +Y up, +X east, -Z north, +Z south. These match the E, Z and S
        /// axis labels and the compass view cube set in Helix_Loaded.
        /// </summary>
        private readonly Vector3D _upDir = new Vector3D(0, 1, 0);
        private readonly Vector3D _downDir = new Vector3D(0, -1, 0);
        private readonly Vector3D _northDir = new Vector3D(0, 0, -1);
        private readonly Vector3D _eastDir = new Vector3D(1, 0, 0);
        private readonly Vector3D _westDir = new Vector3D(-1, 0, 0);
        private readonly Vector3D _southDir = new Vector3D(0, 0, 1);

        // Box line colors
        private Color[] _boundingBoxColors = new Color[10]
        {
            Color.FromRgb(213,0,0),
            Color.FromRgb(255,234,0),
            Color.FromRgb(170,0,255),
            Color.FromRgb(48,79,254),
            Color.FromRgb(0,200,83),
            Color.FromRgb(144,202,249),
            Color.FromRgb(255,109,0),
            Color.FromRgb(0,131,143),
            Color.FromRgb(255,128,171),
            Color.FromRgb(121,85,72)
        };

        /// <summary>
        /// Long-lived handler for the station, line, grid and direction-angle markers. RemoveAll on
        /// it clears them before each reload and when the view is hidden.
        /// </summary>
        private ScanItemModelHandler _stationModelHandler;


        /// <summary>
        /// Started by FlyToStation for the animation length plus AnimationTime, and its only tick
        /// stops it. While it is enabled, Helix_CameraChanged leaves the station panel open.
        /// </summary>
        private DispatcherTimer _animationWaitTimer = new DispatcherTimer(DispatcherPriority.Background);
        /// <summary>
        /// Half-second poll that turns a click recorded on the scan model into a measurement pick
        /// for the current mode.
        /// </summary>
        private DispatcherTimer _coordDisplayTimer = new DispatcherTimer(DispatcherPriority.Background);

        /// <summary>
        /// トースト表示用ストーリーボード
        /// </summary>
        private Storyboard _toastStoryboard;

        /// <summary>
        /// トースト非表示タイマー
        /// </summary>
        private DispatcherTimer _toastHideTimer;

        /// <summary>
        /// 表示調整フラグ
        /// </summary>
        private bool _skipPointRender = false;

        /// <summary>
        /// パン回転モード
        /// </summary>
        private bool _panRotateMode = true;

        /// <summary>
        /// 方向角表示フラグ
        /// </summary>

        private bool _directionShow = true;

        /// <summary>
        /// グリッド線フラグ
        /// </summary>

        private bool _gridShow = false;

        #region 表示の切り替えをさせるフラグ

        /// <summary>
        /// 観測点データ表示フラグ
        /// </summary>
        private bool _setupDataShow = true;

        /// <summary>
        /// 既知点データ表示フラグ
        /// </summary>
        private bool _resectionDataShow = true;

        /// <summary>
        /// 観測データ表示フラグ
        /// </summary>
        private bool _collectDataShow = true;

        /// <summary>
        /// 座標データ表示フラグ
        /// </summary>
        private bool _coordDataShow = true;

        /// <summary>
        /// 座標データ名称なし表示フラグ
        /// </summary>
        private bool _coordNoNameDataShow = true;

        #endregion

        //3次元計測

        #region フィールド

        /// <summary>
        /// アイドルタイマー
        /// </summary>
        private DispatcherTimer _idleTimer = new DispatcherTimer(DispatcherPriority.Background);
        /// <summary>
        /// 方向角チェックタイマー
        /// </summary>
        private DispatcherTimer _checkDirectionAngleTimer = new DispatcherTimer(DispatcherPriority.Background);

        /// <summary>
        /// 操作モード
        /// </summary>
        private Mode _mode = Mode.OFF;

        /// <summary>
        /// 距離計算用座標リスト
        /// </summary>
        private List<Point3D> _distanceLine = new List<Point3D>();

        /// <summary>
        /// 面積計算用座標リスト
        /// </summary>
        private List<Point3D> _areaCoord = new List<Point3D>();

        /// <summary>
        /// 面積計算用線分世位置リスト
        /// </summary>
        private List<Point3D[]> _areaLines = new List<Point3D[]>();

        /// <summary>
        /// 点グラフィックオブジェクトリスト
        /// </summary>
        private List<ScanItemModelHandler.PointItemModel> _pointItems = new List<ScanItemModelHandler.PointItemModel>();

        /// <summary>
        /// モード
        /// </summary>
        private enum Mode
        {
            /// <summary>
            /// Coordinate mode keeps one marker, Distance mode up to two points, and Area mode an
            /// open list of polygon vertices; OFF drops clicks.
            /// </summary>
            Coordinate,
            Distance,
            Area,
            OFF
        }
        #endregion

        /// <summary>
        /// Taken from DataContext in the constructor, so the XAML must supply a
        /// Project3DViewerViewModel before InitializeComponent returns. Unloaded disposes it and
        /// sets it to null.
        /// </summary>
        public Project3DViewerViewModel ViewModel { get; private set; }

        /// <summary>
        /// Scan list handed to the scan model each time the view is shown.
        /// </summary>
        public ClientModelList ClientDisplayList => ViewModel.ScanData;

        public static readonly DependencyProperty PointCloudBackgroundProperty =
            DependencyProperty.Register(nameof(PointCloudBackground), typeof(Color), typeof(Project3DViewerView), new PropertyMetadata(_defaultPointCloudBackgroundColor));

        private static Color _defaultPointCloudBackgroundColor = Color.FromArgb(255, 255, 255, 255);

        /// <summary>
        /// Setting the colour through this wrapper also pushes it to SdeViewHandler. A WPF binding
        /// or style calls SetValue directly and skips that step; ResizeSdeView pushes the value
        /// again on every resize.
        /// </summary>
        public Color PointCloudBackground
        {
            get => (Color)GetValue(PointCloudBackgroundProperty);
            set
            {
                // SetValue runs first so that UpdatePointCloudBackgroundColor reads the new value
                // back through the getter.
                SetValue(PointCloudBackgroundProperty, value);
                UpdatePointCloudBackgroundColor();
            }
        }

        public Project3DViewerView()
        {
            this.InitializeComponent();
            // These three controls are made visible here whatever the XAML sets.
            DataShowSwitch.Visibility = Visibility.Visible;
            ButtonColorCodedIntensity.Visibility = Visibility.Visible;
            ButtonColorHeight.Visibility = Visibility.Visible;
            // The marker handler gets the same scan transform as the scan model, so its markers
            // line up with the point cloud.
            _stationModelHandler = new ScanItemModelHandler(Viewport, _scanTransformMatrix);
            // A direct cast: the next line subscribes to the result, so a missing or wrong
            // DataContext fails here.
            ViewModel = (Project3DViewerViewModel)DataContext;
            // When the view model finishes loading, the range box shows the saved
            // RegScan.RangeFilter and the viewport is forced to redraw.
            ViewModel.DataLoaded += () =>
            {
                {
                    RegScan reg = ProjectManager.GetContainer<RegScan>();
                    rangeBox.Value = reg.RangeFilter;
                }
                PostRedisplay();
            };
            // Mouse gestures for rotating and panning the camera.
            _rotateBinding = new InputBinding(CameraController.RotateCommand,
                        new MouseGesture(MouseAction.LeftClick, ModifierKeys.None));

            // Same gesture as _rotateBinding; PanRotate_CheckChanged decides which of the two is
            // active.
            _panBinding = new InputBinding(CameraController.PanCommand,
                        new MouseGesture(MouseAction.LeftClick, ModifierKeys.None));

            Viewport.Loaded += Helix_Loaded;
            Viewport.RenderExceptionOccurred += Viewport_RenderExceptionOccurred;



            // Every camera change may hide the station panel; see Helix_CameraChanged.
            Viewport.CameraChanged += Helix_CameraChanged;

            // Default show debug options.
            ShowDebugOptions(false);

            // Each call flips _panRotateMode only when CameraController already exists.
            // Helix_Loaded calls it again, so the starting mode depends on how many of the two
            // calls get past that check.
            PanRotate_CheckChanged(null, null);

            ViewModel.Zoom += ViewModel_Zoom;
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // Showing and hiding the view starts and tears down rendering. The handler is async
            // void, so each await yields to the dispatcher, and a later visibility change can
            // start while an earlier one is still waiting.
            IsVisibleChanged += async (s, e) =>
            {
                if (!IsVisible)
                {
                    // On hide: stop direction polling, release the view model and drop the
                    // markers. Then cancel the SDE render and check every 100 ms until
                    // IsRenderComplete is true; only after that is the overlay redraw requested.
                    this._checkDirectionAngleTimer.Stop();
                    this.ViewModel.Dispose();
                    _stationModelHandler.RemoveAll();
                    SdeViewHandler.CancelRender();
                    while (!SdeViewHandler.IsRenderComplete)
                    {
                        await Task.Delay(100);
                    }
                    ProjectManager.RedrawOverlay?.Invoke();
                }
                else
                {
                    // On show: resume direction polling and clear the coordinate and scan overlays
                    // before the 3D view draws.
                    this._checkDirectionAngleTimer.Start();
                    OverlayDataModel.Instance().ClearCoordinateOverlay();
                    OverlayDataModel.Instance().ClearScanOverlay();
                    {
                        // Restores the point-size menu label and its -B icon from the saved
                        // RegScan setting. Any size other than Largest, Larger or Smaller shows
                        // the S label.
                        var ps = ProjectManager.GetContainer<RegScan>().PointSize;
                        if (ps == SdePointSize.Largest)
                        {
                            PointSize.Content = Properties.Resources.PointSizeEL;
                            PointSize.Icon = Application.Current.Resources["Icon-ScanPointSizeEL-B"] as Viewbox;
                        }
                        else if (ps == SdePointSize.Larger)
                        {
                            PointSize.Content = Properties.Resources.PointSizeL;
                            PointSize.Icon = Application.Current.Resources["Icon-ScanPointSizeL-B"] as Viewbox;

                        }
                        else if (ps == SdePointSize.Smaller)
                        {
                            PointSize.Content = Properties.Resources.PointSizeM;
                            PointSize.Icon = Application.Current.Resources["Icon-ScanPointSizeM-B"] as Viewbox;
                        }
                        else
                        {
                            PointSize.Content = Properties.Resources.PointSizeS;
                            PointSize.Icon = Application.Current.Resources["Icon-ScanPointSizeS-B"] as Viewbox;
                        }
                    }

                    // Show and Setup three-d color viewer
                    {
                        var regCommon = ProjectManager.GetContainer<RegCommon>();
                        // ScanColorMode is stored as an integer and cast through long to the
                        // colour enum. Height, Grayscale and Intensity each have their own icon;
                        // any other value falls to the station or scan icon, chosen by
                        // IsStationScanColor.
                        var sc = (Colors)(long)regCommon.ScanColorMode;
                        var isStation = regCommon.IsStationScanColor;
                        if (sc == Colors.Height)
                        {
                            ScanColor.Icon = Application.Current.Resources["Icon-ScanColor-Height"] as Viewbox;
                        }
                        else if (sc == Colors.Grayscale)
                        {
                            ScanColor.Icon = Application.Current.Resources["Icon-ScanColor-Grayscale"] as Viewbox;

                        }
                        else if (sc == Colors.Intensity)
                        {
                            ScanColor.Icon = Application.Current.Resources["Icon-ScanColor-Color"] as Viewbox;
                        }
                        else
                        {
                            if (isStation)
                            {
                                ScanColor.Icon = Application.Current.Resources["Icon-ScanColor-Station"] as Viewbox;
                            }
                            else
                            {
                                ScanColor.Icon = Application.Current.Resources["Icon-ScanColor-Scan"] as Viewbox;
                            }
                        }
                    }

                    // ResetPositionInMeter runs on the thread pool, which keeps the dispatcher
                    // free while it works.
                    await Task.Run(() =>
                    {
                        ViewModel.ResetPositionInMeter();
                    });

                    // The scan model exists only after Helix_Loaded has added it, so it can be
                    // null here and both uses are guarded.
                    ScanModelWithViewHandler model = GetScanModelWithViewHandlerFromViewport();
                    if (model != null)
                    {
                        model.ClientDisplayList = ClientDisplayList;
                        // While this is false the model renders every frame, not only on camera
                        // changes, so the first load keeps drawing until SDE finishes; it is set
                        // back to true after the wait below.
                        model.RenderOnlyWhenCameraChanges = false;
                    }

                    // The SDE view is sized to the viewport with a 60 degree field of view and the
                    // same near and far planes as the Helix camera, then the view zooms to the
                    // extents from above.
                    ResizeSdeView(60, _nearPlaneDistance, _farPlanceDistance);
                    ZoomToExtents(true, true);

                    // This background loop checks IsRenderComplete every 100 ms and marshals
                    // InvalidateRender to the UI thread on each round, because the viewport can
                    // only be touched there.
                    await Task.Run(() =>
                    {
                        while (!SdeViewHandler.IsRenderComplete)
                        {
                            Thread.Sleep(100);
                            Dispatcher.Invoke(() => Viewport.InvalidateRender());
                        }
                    });

                    // Once the first full render is done, the model goes back to rendering only
                    // when the camera changes.
                    if (model != null) model.RenderOnlyWhenCameraChanges = true; ;
                }
            };

            // When the idle timer ticks, if the viewport is not being
            // invalidated then stop the idle timer.
            _idleTimer.Tick += (s, e) =>
            {
                if (!_invalidateDisplay)
                {
                    _idleTimer.Stop();
                }
            };
            // Ticks once a second from construction; after it stops, PostRedisplay starts it
            // again.
            _idleTimer.Interval = TimeSpan.FromSeconds(1);
            _idleTimer.Start();

            _animationWaitTimer.Tick += (s, e) =>
            {
                // A single tick ends the fly-animation window. Stopping the timer lets
                // Helix_CameraChanged hide the station panel again.
                _animationWaitTimer.Stop();
            };

            // Runs once a second while the view is visible. The direction button stays disabled
            // unless the instrument is connected, scanning and panorama are both idle, and a last
            // instrument point exists.
            _checkDirectionAngleTimer.Tick += (s, e) =>
            {
                //方向角計測出来るかの判定
                DirectionShow.IsEnabled = false;
                if ((ConnectionManager.IsConnected && ScanManager.ScanState == ScanState.Idle) && VisionManager.PanoramaState == PanoramaState.Idle)
                {
                    //器械点設置がまだされていないので折り返して戻る
                    DbCoordinateExt pos = InstrumentDataModel.Instance().LastInstrumentPoint;
                    // The marker sits at the instrument point raised by the instrument height: a
                    // point at Z 10.0 with a height of 1.5 puts it at Z 11.5. HA and VA from the
                    // measure model set its direction.
                    double height = InstrumentDataModel.Instance().LastInstrumentHeight;
                    if (pos == null)
                    {
                        return;
                    }
                    //器械点設置済みのため方向角表示ボタンを非活性から活性へ
                    DirectionShow.IsEnabled = true;
                    //器械点の位置を取得
                    if (_directionShow)
                    {
                        var itemPos = pos.GetPoint(0);
                        itemPos.Z += height;
                        _stationModelHandler.AddDirectionAngleItemModel(itemPos, MeasureDataModel.Instance().HA, MeasureDataModel.Instance().VA);
                    }
                    else
                    {
                        // With the direction toggle off, each tick removes the direction marker.
                        _stationModelHandler.RemoveDirectionAngleItemModel();
                    }
                }
            };
            // Started and stopped by visibility changes, not here.
            _checkDirectionAngleTimer.Interval = TimeSpan.FromSeconds(1);

            // Clicks are handled at most once every half second. The MouseClick flag on the scan
            // model is the only hand-off between the viewport and this view.
            _coordDisplayTimer.Interval = TimeSpan.FromSeconds(0.5);
            _coordDisplayTimer.Tick += (s, e) =>
            {
                ScanModelWithViewHandler model = GetScanModelWithViewHandlerFromViewport();

                if (model != null && model.MouseClick)
                {
                    if (_mode == Mode.Coordinate)
                    {
                        CoordinateMode(model);
                    }
                    else if (_mode == Mode.Distance)
                    {
                        DistanceMode(model);
                    }
                    else if (_mode == Mode.Area)
                    {
                        AreaMode(model);
                    }
                    // The flag is cleared in every mode, OFF included, so a click made while not
                    // measuring is dropped rather than handled later.
                    model.MouseClick = false;
                }
            };
            // Runs until Unloaded stops it.
            _coordDisplayTimer.Start();
        }

        /// <summary>
        /// 座標取得モード
        /// </summary>
        /// <param name="model"></param>
        private void CoordinateMode(ScanModelWithViewHandler model)
        {
            // The picked view-space point is turned back into scan space, because the marker
            // applies _scanTransformMatrix itself and would otherwise be transformed twice.
            var coord = Make3DPoint(model);
            ScanItemModelHandler.PointItemModel pointItem = new ScanItemModelHandler.PointItemModel(coord, "", PointImageType.Scan, false, _scanTransformMatrix);
            // Coordinate mode keeps a single marker in slot 0: the first click adds it and each
            // later click replaces it.
            if (!_pointItems.Any())
            {
                _pointItems.Add(pointItem);
                _pointItems[0].AddToViewPort(Viewport);
            }
            else
            {
                _pointItems[0].RemoveFromViewPort(Viewport);
                _pointItems[0] = pointItem;
                _pointItems[0].AddToViewPort(Viewport);
            }
            Viewport.ReAttach();

            // Shown in survey axes: X is scan Y (-model.Z), Y is scan X and Z is scan Z, each
            // rounded to 4 places. A click at view (2, 5, -3) shows X 3.0000, Y 2.0000 and Z
            // 5.0000.
            Coordinate.Text = "X : " + Math.Round(-model.Z, 4).ToString("F4")
                + " m\r\nY : " + Math.Round(model.X, 4).ToString("F4")
                + " m\r\nZ : " + Math.Round(model.Y, 4).ToString("F4") + " m";
        }

        /// <summary>
        /// 距離計測モード
        /// </summary>
        /// <param name="model"></param>
        private void DistanceMode(ScanModelWithViewHandler model)
        {
            // A third click first clears the previous pair, with its line and markers, and then
            // starts a new measurement from this point.
            if (_distanceLine.Count >= 2)
            {
                //2点以上選択していたら
                ClearButton_Click(null, null);
            }

            var coord = Make3DPoint(model);
            ScanItemModelHandler.PointItemModel pointItem = new ScanItemModelHandler.PointItemModel(coord, "", PointImageType.Scan, false, _scanTransformMatrix);
            if (_distanceLine.Count < 2)
            {
                // The scan-space point is kept for the distance sums, and the marker added below
                // holds the same position.
                _distanceLine.Add(Make3DPoint(model));
                _pointItems.Add(pointItem);
                _pointItems[_pointItems.Count - 1].AddToViewPort(Viewport);
                Viewport.ReAttach();
            }
            // In this mode the marker count equals the number of points in _distanceLine.
            SelectQuantity.Text = $"選択した点数 : {_pointItems.Count}";

            if (_distanceLine.Count == 2)
            {
                // A new handler on the same viewport draws the line between the two points with
                // index 0. ClearButton_Click and UndoButton_Click remove it through their own
                // handlers.
                ScanItemModelHandler model1 = new ScanItemModelHandler(Viewport, _scanTransformMatrix);
                model1.AddSelectPointLineItem(_distanceLine[0], _distanceLine[1], true, 0);

                PostRedisplay();

                // Coordinates are rounded to 4 places before the sums. Horizontal is the XY
                // distance and vertical is the second Z minus the first: (0, 0, 0) then (3, 4, 1)
                // give 5.0000 m and 1.0000 m, and picking them the other way round gives -1.0000
                // m.
                double pos1_X = Math.Round(_distanceLine[0].X, 4);
                double pos1_Y = Math.Round(_distanceLine[0].Y, 4);
                double pos1_Z = Math.Round(_distanceLine[0].Z, 4);
                double pos2_X = Math.Round(_distanceLine[1].X, 4);
                double pos2_Y = Math.Round(_distanceLine[1].Y, 4);
                double pos2_Z = Math.Round(_distanceLine[1].Z, 4);
                double horizontal_X = pos1_X - pos2_X;
                double horizontal_Y = pos1_Y - pos2_Y;
                double horizontal = Math.Round(Math.Sqrt(horizontal_X * horizontal_X + horizontal_Y * horizontal_Y), 4);
                double vertical = Math.Round(pos2_Z - pos1_Z, 4);

                Distance.Text = $"水平距離\r\n    {horizontal:F4} m \r\n鉛直距離\r\n    {vertical:F4} m";
            }
        }

        /// <summary>
        /// 面積計測モード
        /// </summary>
        /// <param name="model"></param>
        private void AreaMode(ScanModelWithViewHandler model)
        {
            // Each click adds one polygon vertex in scan space. Markers and edges are drawn at the
            // highest picked Z, so the outline lies in one horizontal plane.
            var coord = Make3DPoint(model);
            ScanItemModelHandler.PointItemModel pointItem = new ScanItemModelHandler.PointItemModel(coord, "", PointImageType.Scan, false, _scanTransformMatrix);
            ScanItemModelHandler model1 = new ScanItemModelHandler(Viewport, _scanTransformMatrix);

            _areaCoord.Add(coord);
            _pointItems.Add(pointItem);
            _pointItems[_pointItems.Count - 1].AddToViewPort(Viewport);
            SelectQuantity.Text = $"選択した点数 : {_pointItems.Count}";


            // Highest Z over all vertices. A new, higher vertex raises it, which is why every
            // marker and edge is redrawn below.
            double callMaxZ = _areaCoord.Max(x => x.Z);

            // Pairs the last _areaCoord.Count markers with the vertices in order and moves each
            // marker to (X, Y, callMaxZ). ClearButton_Click empties both lists when area mode
            // starts, so the offset is normally 0.
            for (int callCoordinate = 0, pointLength = _pointItems.Count - _areaCoord.Count; pointLength < _pointItems.Count; pointLength++)
            {
                double callAreaX = _areaCoord[callCoordinate].X;
                double callAreaY = _areaCoord[callCoordinate++].Y;
                _pointItems[pointLength].Reset(new Point3D(callAreaX, callAreaY, callMaxZ));
            }

            // Redraws every consecutive edge at the current callMaxZ. Edge i-1 joins vertex i-1 to
            // vertex i, so earlier edges follow a raised level.
            for (int areaCount = 1; areaCount < _areaCoord.Count; areaCount++)
            {
                double area_X = _areaCoord[areaCount - 1].X;
                double area_Y = _areaCoord[areaCount - 1].Y;
                double area_newX = _areaCoord[areaCount].X;
                double area_newY = _areaCoord[areaCount].Y;
                model1.AddSelectPointLineItem(new Point3D(area_X, area_Y, callMaxZ), new Point3D(area_newX, area_newY, callMaxZ), false, areaCount - 1);
            }
            Viewport.ReAttach();

            // _areaLines holds the consecutive edges followed by one closing edge. From the fourth
            // vertex on, the old closing edge is dropped here before the new edge and the new
            // closing edge are appended. Three vertices give [0-1, 1-2, 2-0]; a fourth turns this
            // into [0-1, 1-2, 2-3, 3-0].
            if (_areaCoord.Count >= 4)
            {
                _areaLines.RemoveAt(_areaLines.Count - 1);
            }

            // The newest edge, from the previous vertex to this one, is stored for the crossing
            // test. Point3D is a struct, so setting Z on these copies leaves _areaCoord unchanged.
            if (_areaCoord.Count >= 2)
            {
                Point3D pos1 = _areaCoord[_areaCoord.Count - 2];
                Point3D pos2 = _areaCoord[_areaCoord.Count - 1];

                pos1.Z = callMaxZ;
                pos2.Z = callMaxZ;

                model1.AddSelectPointLineItem(pos1, pos2, false, _areaCoord.Count - 2);

                Point3D[] line = { pos1, pos2 };
                _areaLines.Add(line);
            }

            //始点と終点を結ぶ線
            if (_areaCoord.Count >= 3)
            {
                // The closing edge joins the newest vertex back to the first and takes index Count
                // - 1, after the consecutive edges 0 to Count - 2.
                Point3D pos1 = _areaCoord[_areaCoord.Count - 1];
                Point3D pos2 = _areaCoord[0];

                pos1.Z = callMaxZ;
                pos2.Z = callMaxZ;

                model1.AddSelectPointLineItem(pos1, pos2, false, _areaCoord.Count - 1);

                Point3D[] line = { pos1, pos2 };
                _areaLines.Add(line);

                //面積計算
                if (_areaLines.Count >= 3)
                {
                    // With three or more edges, crossing edges give a cannot-calculate message and
                    // no area. Otherwise the area from the flattened vertices is shown with 9
                    // decimals.
                    if (CalcCross())
                    {
                        Area.Text = Properties.Resources.CanNotCalculateArea;
                        return;
                    }

                    CalcArea(out double baiseki, out double menseki);
                    Area.Text = menseki.ToString("F9") + " ㎡";
                }
            }
        }

        /// <summary>
        /// 交点があるかどうかの判定
        /// </summary>
        private bool CalcCross()
        {
            // Tests every pair of stored edges, adjacent ones included. Endpoints are rounded to 4
            // places and Z is set to 0 first. The loop runs to the end and returns true if any
            // pair crossed; adjacent edges meet only at a shared vertex, which CheckCross rejects.
            bool check = false;
            //交点計算
            for (int lineCounter = 0; lineCounter < _areaLines.Count - 1; lineCounter++)
            {
                for (int nextCoord = lineCounter + 1; nextCoord < _areaLines.Count; nextCoord++)
                {
                    double x = 0;
                    double y = 0;
                    var pos1 = _areaLines[lineCounter][0];
                    var pos2 = _areaLines[lineCounter][1];

                    var pos3 = _areaLines[nextCoord][0];
                    var pos4 = _areaLines[nextCoord][1];
                    pos1 = new Point3D(Math.Round(pos1.X, 4), Math.Round(pos1.Y, 4), 0);
                    pos2 = new Point3D(Math.Round(pos2.X, 4), Math.Round(pos2.Y, 4), 0);
                    pos3 = new Point3D(Math.Round(pos3.X, 4), Math.Round(pos3.Y, 4), 0);
                    pos4 = new Point3D(Math.Round(pos4.X, 4), Math.Round(pos4.Y, 4), 0);

                    // Crs4ten receives both segments' endpoints. Its first two outputs are used as
                    // the candidate point that CheckCross tests, rounded to 4 places to match the
                    // endpoints.
                    GeomCalc.Crs4ten(pos1.X, pos1.Y, pos2.X, pos2.Y, pos3.X, pos3.Y, pos4.X, pos4.Y, out x, out y, out _, out _, out _, out _, out _);

                    x = Math.Round(x, 4);
                    y = Math.Round(y, 4);
                    if (CheckCross(pos1, pos2, pos3, pos4, x, y))
                    {
                        check = true;
                    }
                }
            }

            return check;
        }

        /// <summary>
        /// A point C lies on segment AB when |AC| + |CB| equals |AB| after rounding to 4 places,
        /// and the candidate must lie on both segments. For A(0,0)-B(2,0) and S(1,-1)-T(1,1) with
        /// C(1,0), both sums give 1 + 1 = 2, so they cross. A candidate that equals any endpoint
        /// counts as no crossing, which ignores the shared corner of neighbouring edges.
        /// </summary>
        private bool CheckCross(Point3D pos1, Point3D pos2, Point3D pos3, Point3D pos4, double px, double py)
        {
            //AとCのベクトル
            double v1_x = px - pos1.X;
            double v1_y = py - pos1.Y;
            //Cと終点Bのベクトル
            double v2_x = pos2.X - px;
            double v2_y = pos2.Y - py;
            //ABの計算用ベクトル
            double ab_x = pos2.X - pos1.X;
            double ab_y = pos2.Y - pos1.Y;
            //SとDのベクトル
            double sd_x = px - pos3.X;
            double sd_y = py - pos3.Y;
            //Dから終点TのベクトルC
            double ed_x = pos4.X - px;
            double ed_y = pos4.Y - py;
            //SEの計算用ベクトル
            double se_x = pos4.X - pos3.X;
            double se_y = pos4.Y - pos3.Y;


            //　v1,v2,c1,ab(ac+cbの距離)の計量
            double _v1l = Math.Sqrt(v1_x * v1_x + v1_y * v1_y);
            double _v2l = Math.Sqrt(v2_x * v2_x + v2_y * v2_y);
            double _ablc = Math.Sqrt(ab_x * ab_x + ab_y * ab_y);

            //　v1,v2,c1,ab(ac+cbの距離)の計量
            double _sdl = Math.Sqrt(sd_x * sd_x + sd_y * sd_y);
            double _edl = Math.Sqrt(ed_x * ed_x + ed_y * ed_y);
            double _sel = Math.Sqrt(se_x * se_x + se_y * se_y);

            //ACとCTが交わっていたらTrue
            bool _checkAC = Math.Round(_v1l + _v2l, 4).Equals(Math.Round(_ablc, 4));
            bool _checkBD = Math.Round(_sdl + _edl, 4).Equals(Math.Round(_sel, 4));

            if (_checkAC & _checkBD)
            {
                // Exact equality works here because CalcCross rounded the endpoints and the
                // candidate to the same 4 places.
                if (pos1.X == px && pos1.Y == py)
                {
                    return false;
                }
                else if (pos2.X == px && pos2.Y == py)
                {
                    return false;
                }
                else if (pos3.X == px && pos3.Y == py)
                {
                    return false;
                }
                else if (pos4.X == px && pos4.Y == py)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                //点がかすってるだけで交点がないので計算続行
                return false;
            }
        }

        /// <summary>
        /// 座標変換
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private Point3D Make3DPoint(ScanModelWithViewHandler model)
        {
            // Inverse of _scanTransformMatrix: view (x, y, z) becomes scan (x, -z, y), so view (1,
            // 3, -2) goes back to (1, 2, 3).
            return new Point3D(model.X, -model.Z, model.Y);
        }

        /// <summary>
        /// スキャンデータをだす
        /// </summary>
        /// <returns></returns>
        private ScanModelWithViewHandler GetScanModelWithViewHandlerFromViewport()
        {
            // Returns the first ScanModelWithViewHandler among the viewport items, or null before
            // Helix_Loaded has added one.
            foreach (object currentItem in Viewport.Items)
                if (currentItem is ScanModelWithViewHandler model)
                    return model;
            return null;
        }

        /// <summary>
        /// レンダリングエラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Viewport_RenderExceptionOccurred(object sender, RelayExceptionEventArgs e)
        {
            // Render failures are only logged; nothing here stops or retries rendering.
            Logger.Error(e.Exception);
        }

        /// <summary>
        /// パフォーマンス情報の表示
        /// </summary>
        /// <param name="show"></param>
        private void ShowDebugOptions(bool show)
        {
            // The constructor passes false, so the camera, field-of-view and frame-rate readouts
            // stay hidden.
            Viewport.ShowCameraInfo = show;
            Viewport.ShowFieldOfView = show;
            Viewport.ShowFrameRate = show;
        }

        private void ViewModel_Zoom(double step)
        {
            // Zoom requests from the view model go straight to the Helix camera controller, with
            // the step passed unchanged.
            Viewport.CameraController.Zoom(step);
        }

        /// <summary>
        /// Viewの解放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Project3DViewerView_Unloaded(object sender, RoutedEventArgs e)
        {
            // On unload the view model is disposed and cleared, the viewport handlers are detached
            // and the click poll stops. A full garbage collection and a wait for pending
            // finalizers then run before the handler returns.
            ViewModel.Dispose();
            ViewModel = null;
            Viewport.Loaded -= Helix_Loaded;
            Viewport.RenderExceptionOccurred -= Viewport_RenderExceptionOccurred;
            _coordDisplayTimer.Stop();

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void AddRotateGesture()
        {
            // Remove comes before Add so the shared gesture is bound to one command only.
            Viewport.CameraController.InputBindings.Remove(_panBinding);
            Viewport.CameraController.InputBindings.Add(_rotateBinding);
        }

        private void AddPanGesture()
        {
            Viewport.CameraController.InputBindings.Remove(_rotateBinding);
            Viewport.CameraController.InputBindings.Add(_panBinding);
        }

        /// <summary>
        /// Turns the camera to face lookDirection with upDirection while keeping the current
        /// target: the new position is the target minus the direction scaled to the current look
        /// length. A camera at (0, 10, 0) looking (0, -10, 0) targets the origin, and
        /// LookTo(_northDir, _upDir) moves it to (0, 0, 10) looking (0, 0, -10). With movePos
        /// false, only direction and up change.
        /// </summary>
        private async void LookTo(Vector3D lookDirection, Vector3D upDirection, bool movePos = true)
        {
            if (_animating)
                return;
            _animating = true;

            lookDirection.Normalize();
            upDirection.Normalize();

            if (Viewport.Camera is ProjectionCamera camera)
            {
                Point3D target = camera.Position + camera.LookDirection;
                double distance = camera.LookDirection.Length;
                lookDirection *= distance;
                Point3D newPosition = target - lookDirection;

                if (!movePos)
                {
                    newPosition = Viewport.Camera.Position;
                }
                // The animation runs 500 ms, and the method then waits AnimationTime before
                // clearing _animating, so no other move can start during the animation.
                Viewport.Camera.AnimateTo(
                    newPosition,
                    lookDirection,
                    upDirection,
                    500.0);
                await Task.Delay(AnimationTime);
            }

            _animating = false;
        }

        private void UpdatePointCloudBackgroundColor()
        {
            // Pushes the dependency property value to the SDE renderer.
            SdeViewHandler.SetBackgroundColor(PointCloudBackground);
        }

        private void ResizeSdeView(double fov = 60, double nearPlane = NearPlanePersp, double farPlane = 10000)
        {
            // The viewport size is truncated to whole pixels, and the background colour is set
            // again after every resize.
            SdeViewHandler.Resize((int)Viewport.ActualWidth, (int)Viewport.ActualHeight, fov, nearPlane, farPlane);
            SdeViewHandler.SetBackgroundColor(PointCloudBackground);
        }

        private void TransformToScanSpace(ref Point3D point)
        {
            // Maps a scan-space point into view space in place: (1, 2, 3) becomes (1, 3, -2).
            point = _scanTransformMatrix.Transform(point);
        }

        /// <summary>
        /// 対象の地点へ飛ぶ
        /// </summary>
        /// <param name="item"></param>
        private async void FlyToStation(ScanStationItem item, int animationTime = 0)
        {
            // Flies the camera to a station. The camera sits at the station position, or at the
            // corner of the first included bounding box when there is no station item, and looks
            // at the centre of that box. The station's name and coordinates are then shown.
            if (_animating)
                return;
            _animating = true;

            var boundingBox = item.StationIncludedBoundingBoxes[0];
            // Only the first bounding box is used, so the list must hold at least one.
            // displayLocation keeps an untransformed scan-space copy for the text panel.
            Point3D initialLocation = item.StationItem != null ? item.StationItem.StationPosition : boundingBox.Location;
            Point3D displayLocation = initialLocation;
            TransformToScanSpace(ref initialLocation);

            // The box centre is Location plus half of each size. A box at the origin sized (10,
            // 20, 4) has its centre at (5, 10, 2), which becomes (5, 2, -10) in view space.
            Point3D target = boundingBox.Location + new Vector3D(boundingBox.SizeX / 2, boundingBox.SizeY / 2, boundingBox.SizeZ / 2);
            TransformToScanSpace(ref target);

            Point3D camPos = initialLocation;

            // Check to see if the camera target and the station are the same location.
            double length = target.DistanceTo2D(camPos);
            // Without this offset, a camera within 1 unit of the target would give a look vector
            // near zero length before Normalize.
            if (length < 1)
            {
                // Offset the camera target by 1 meter.
                camPos = new Point3D(camPos.X - 1, camPos.Y - 1, camPos.Z);
            }

            // The look vector keeps its full length, so the camera target lands on the box centre;
            // up is always world +Y.
            Vector3D newLook = target - camPos;
            double dist = newLook.Length;
            newLook.Normalize();

            Vector3D up = _upDir;
            Vector3D norm = newLook;
            norm.Normalize();

            // The wait timer covers the animation plus AnimationTime. While it runs, camera
            // changes caused by the fly do not hide the panel opened below.
            _animationWaitTimer.Interval = TimeSpan.FromMilliseconds(animationTime + AnimationTime);
            _animationWaitTimer.Start();

            Viewport.Camera.AnimateTo(
                camPos,
                newLook * dist,
                up,
                animationTime);
            ScanNameTextBlock.Text = item.ScanIndex;
            StationNameTextBlock.Text = "【器械点】" + item.StationName;
            // Shown in survey axes: X is the station Y, Y is the station X. The same location
            // chosen above is used, including its fallback when StationItem is null.
            XCoordTextBlock.Text = string.Format("X：{0:F3} m", displayLocation.Y);
            YCoordTextBlock.Text = string.Format("Y：{0:F3} m", displayLocation.X);
            ZCoordTextBlock.Text = string.Format("Z：{0:F3} m", displayLocation.Z);
            StationControlGrid.Visibility = Visibility.Visible;
            _displayingText = true;

            // With animationTime 0 the move is immediate and _animating is cleared at once.
            if (animationTime > 0)
            {
                await Task.Delay(animationTime);
            }

            _animating = false;
        }

        /// <summary>
        /// Hides the station panel on the first camera change after the fly window has ended.
        /// </summary>
        private void Helix_CameraChanged(object sender, RoutedEventArgs e)
        {
            if (_displayingText && !_animationWaitTimer.IsEnabled)
            {
                _displayingText = false;
                StationControlGrid.Visibility = Visibility.Collapsed;
            }
            ValidateHelixCamera();
        }

        private void ValidateHelixCamera()
        { 
            var newTarget = Viewport.CameraController.CameraTarget;
            var newPos = Viewport.CameraController.CameraPosition;
            var newLook = Viewport.CameraController.CameraLookDirection;
        }

        /// <summary>
        /// Runs once the viewport has loaded. It sets a 60 degree perspective with the shared near
        /// and far planes, mirrors them into SDE, tunes controller sensitivity and overlays,
        /// installs the custom effects manager, then adds the scan model that SDE renders into.
        /// </summary>
        private void Helix_Loaded(object sender, RoutedEventArgs e)
        {
            // Cast without a check: the viewport camera must be a PerspectiveCamera, or the next
            // line throws.
            PerspectiveCamera cam = Viewport.Camera as PerspectiveCamera;
            cam.FieldOfView = 60;
            cam.NearPlaneDistance = _nearPlaneDistance;
            cam.FarPlaneDistance = _farPlanceDistance;

            SdeViewHandler.ToPerspective(60, _nearPlaneDistance, _farPlanceDistance);

            // Called with null arguments so any open station panel closes under the new camera
            // settings.
            Helix_CameraChanged(this, null);

            // Post code load viewport config..
            Viewport.ZoomDistanceLimitNear = _nearPlaneDistance;
            Viewport.ZoomDistanceLimitFar = _farPlanceDistance;

            // Every controller sensitivity is halved to 0.5, and rotation and zoom centre on the
            // point under the mouse.
            Viewport.CameraController.MoveSensitivity = 0.5;
            Viewport.CameraController.ZoomSensitivity = 0.5;
            Viewport.CameraController.RotationSensitivity = 0.5;
            Viewport.CameraController.LeftRightPanSensitivity = 0.5;
            Viewport.CameraController.UpDownPanSensitivity = 0.5;
            Viewport.RotateAroundMouseDownPoint = true;
            Viewport.ZoomAroundMouseDownPoint = true;
            Viewport.ShowCoordinateSystem = true;
            Viewport.CoordinateSystemHeight = 100;
            Viewport.CoordinateSystemWidth = 100;
            // Axis labels follow the view-space convention: X is east, Y is height and Z is south.
            Viewport.CoordinateSystemLabelX = "E";
            Viewport.CoordinateSystemLabelY = "Z";
            Viewport.CoordinateSystemLabelZ = "S";
            Viewport.CoordinateSystemVerticalPosition = VerticalAlignment.Bottom;
            Viewport.CoordinateSystemHorizontalPosition = HorizontalAlignment.Left;
            Viewport.ShowViewCube = true;
            // Cube faces carry the same compass names that the LookTo buttons use.
            Viewport.ViewCubeFrontText = "N";
            Viewport.ViewCubeBackText = "S";
            Viewport.ViewCubeRightText = "E";
            Viewport.ViewCubeLeftText = "W";
            Viewport.ViewCubeHeight = 100;
            Viewport.ViewCubeWidth = 100;
            Viewport.ShowCameraTarget = true;

            Viewport.EffectsManager = new CustomEffectsManager(new CustomRenderer());

            // Flips the pan/rotate mode and binds the matching gesture, provided CameraController
            // exists.
            PanRotate_CheckChanged(null, null);

            var viewportHeight = Viewport.ActualHeight;
            var viewportWidth = Viewport.ActualWidth;
            // The scan geometry is sized to the SDE view's pixel dimensions. The model pulls
            // overlay points through GetUnionPointList and shares _scanTransformMatrix with the
            // markers.
            var scanModel = new ScanModelWithViewHandler(Viewport)
            {
                Geometry = new ScanGeometry((int)SdeViewHandler.Width, (int)SdeViewHandler.Height)
                {
                    Center = new Vector3(0, 0, 0) // translation..
                },
                GetUnionPointListFunc = GetUnionPointList,
                Transform = new MatrixTransform3D(_scanTransformMatrix),
            };

            Viewport.Items.Add(scanModel);
            Viewport.AddDefaultLights(false);
            Viewport.ReAttach();
        }

        /// <summary>
        /// Collects the distinct coordinate rows the scan model should show, with the same rules as
        /// ReloadScanDataItem but without drawing. For each station: its resection points or its
        /// backsight, then its collected points. Then come the current coordinates, unless the last
        /// reload found too many. List.Contains removes duplicates through DbCoordinateExt
        /// equality.
        /// </summary>
        private List<DbCoordinateExt> GetUnionPointList()
        {
            List<DbCoordinateExt> nullList = new List<DbCoordinateExt>();

            //観測点・既知点・路線点・座標点の全部がOFFなら帰す
            if (_setupDataShow || _resectionDataShow || _collectDataShow || _coordDataShow)
            {
                IEnumerable<DbScanStation> list = Database.Select<DbScanStation>();
                foreach (DbScanStation it in Database.Select<DbScanStation>())
                {
                    // A station with no matching coordinate row is skipped entirely, including its
                    // collected points.
                    DbCoordinateExt station = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Id", it.InstCoordId));
                    if (station == null)
                    {
                        continue;
                    }

                    // A station with any resection record takes the resection branch, and any
                    // other station uses its backsight; the two branches exclude each other.
                    if (Database.Count<DbScanResection>(WhereSelector.Gen("ScanStationId", it.Id)) > 0)
                    {
                        //SA結合で求めた座標は既知点を参照する
                        if (_resectionDataShow)
                        {
                            if (!nullList.Contains(station))
                            {
                                nullList.Add(station);
                            }

                            IEnumerable<DbScanResection> resectionList = Database.Select<DbScanResection>(WhereSelector.Gen("ScanStationId", it.Id));
                            foreach (var resection in resectionList)
                            {
                                IEnumerable<DbScanResectionMeasurement> measureList
                                     = Database.Select<DbScanResectionMeasurement>(WhereSelector.Gen("ScanResectionId", resection.Id));
                                foreach (var measure in measureList)
                                {
                                    // Every measured point of every resection for this station is
                                    // added once.
                                    DbCoordinateExt resectionCoord = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Id", measure.PointId));
                                    if (!nullList.Contains(resectionCoord))
                                    {
                                        nullList.Add(resectionCoord);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //後方交会法・四角法以外は後視点を参照する
                        if (_setupDataShow)
                        {
                            if (!nullList.Contains(station))
                            {
                                nullList.Add(station);
                            }

                            // The backsight is added together with the station while the setup
                            // toggle is on.
                            DbCoordinateExt bs = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Id", it.BSCoordId));
                            if (!nullList.Contains(bs))
                            {
                                nullList.Add(bs);
                            }
                        }
                    }

                    // Collected points are added for every station, whichever branch ran above,
                    // while _collectDataShow is on.
                    IEnumerable<DbScanCollect> collectList = Database.Select<DbScanCollect>(WhereSelector.Gen("ScanStationId", it.Id));
                    foreach (var collect in collectList)
                    {
                        if (_collectDataShow)
                        {
                            if (!nullList.Contains(station))
                            {
                                nullList.Add(station);
                            }

                            DbCoordinateExt collectCoord = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Id", collect.PointId));
                            if (!nullList.Contains(collectCoord))
                            {
                                nullList.Add(collectCoord);
                            }
                        }
                    }
                }


                //座標OFF状態では描画させない処理
                if (_coordDataShow && !_skipPointRender)
                {
                    // ReloadScanDataItem sets _skipPointRender when more than 1000 coordinates
                    // would be drawn, which keeps them out of this list too.
                    foreach (DbCoordinateExt coord in CoordDataModel.Instance().CurrentCoordinates)
                    {
                        if (!nullList.Contains(coord))
                        {
                            nullList.Add(coord);
                        }
                    }
                }
            }
            // When all four data toggles are off, the list comes back empty.
            return nullList;
        }

        /// <summary>
        /// 位置情報の抜き出し
        /// </summary>
        /// <param name="startLoc"></param>
        /// <param name="endLoc"></param>
        /// <returns></returns>
        private bool HasCenter(out Point3D startLoc, out Vector3D endLoc)
        {
            // Starts empty, and Union grows it to cover every included box and point.
            Rect3D total = Rect3D.Empty;

            // This could be cached separately from the rendering, but we'll just regenerate each time..
            bool isVisible = true;
            // DisplayItems is read in order as groups. A non-member item is a header whose
            // IsVisible applies to the members after it, until the next header. A member counts
            // only when both it and its header are visible, and headers add no box of their own.
            foreach (ScanStationItem item in ViewModel.DisplayItems)
            {
                if (!item.IsGroupMember)
                {
                    isVisible = item.IsVisible;
                    continue;
                }

                if (!isVisible || !item.IsVisible)
                    continue;

                total.Union(item.StationIncludedBoundingBoxes[0]);
            }

            // Points come from GetUnionPointList, so the data toggles and the 1000-point skip
            // shape the extent as well.
            List<DbCoordinateExt> pointList = GetUnionPointList();
            foreach (DbCoordinateExt point in pointList)
            {
                if (!point.IsValid3D)
                    continue;
                // Coordinates are added with X and Y swapped and Z doubled: a point with X 10, Y
                // 20 and Z 3 adds (20, 10, 6). Rows that are not valid in 3D are skipped.
                total.Union(new Point3D(point.Y, point.X, point.Z * 2));
            }

            startLoc = total.Location;
            endLoc = new Vector3D(total.SizeX, total.SizeY, total.SizeZ);

            var scan = GetScanModelWithViewHandlerFromViewport();
            if (scan != null && !total.IsEmpty)
            {
                // Both the corner and the size go through the scan model's matrix.
                // Matrix3D.Transform on a Vector3D ignores translation, so the size is rotated but
                // not moved.
                var mat = scan.ModelMatrix.ToMatrix3D();
                startLoc = mat.Transform(startLoc);
                endLoc = mat.Transform(endLoc);
                // True whenever the scan model exists and the extent is not empty. An empty
                // extent falls through and returns false.
                return true;
            }

            // Without a scan model, the extent is returned untransformed.
            return !total.IsEmpty;
        }

        /// <summary>
        /// ズームして全体表示
        /// </summary>
        private async void ZoomToExtents(bool fromAbove = true, bool enableAnimation = true)
        {
            if (_animating)
                return;
            _animating = true;

            // With no extent: a fixed view from 150 units above the origin, looking straight down
            // with +X up on screen.
            if (!HasCenter(out Point3D startLoc, out Vector3D endLoc))
            {
                //方向を決定
                Viewport.Camera.UpDirection = new Vector3D(1, 0, 0);
                //位置
                Viewport.Camera.Position = new Point3D(0, 150, 0);
                //見る場所
                Viewport.CameraController.CameraTarget = new Point3D(0, 0, 0);
                //位置から見るベクトルを作成
                Viewport.Camera.LookDirection = new Vector3D(0, -150, 0);
                _animating = false;
                return;
            }

            // The centre of the extent box, and half its diagonal as the radius; a zero radius is
            // replaced by 10.
            var center = startLoc + endLoc * 0.5;
            double radius = endLoc.Length * 0.5;

            // If radius is 0 or negative, center might be very wrong..
            if (radius <= 0)
            {
                radius = 10f;
            }

            Camera cam = Viewport.Camera;
            if (cam is PerspectiveCamera pcam)
            {
                try
                {
                    // Horizontal FOV calculations
                    var disth = radius / Math.Tan(0.5 * pcam.FieldOfView * Math.PI / 180.0);
                    // Vertical FOV calculations
                    var vfov = pcam.FieldOfView / Viewport.ActualWidth * Viewport.ActualHeight;
                    // The vertical field of view is the horizontal one scaled by height over
                    // width. With FieldOfView 60, radius 10 and an 800 x 600 viewport: disth = 10
                    // / tan 30° ≈ 17.32, vfov = 45, distv = 10 / tan 22.5° ≈ 24.14, so the camera
                    // backs off 24.14.
                    var distv = radius / Math.Tan(0.5 * vfov * Math.PI / 180.0);
                    // Distance required is the max of these..
                    var dist = Math.Max(disth, distv);

                    // From above, the camera looks along -Y. Otherwise it keeps its current look
                    // and up directions and only moves to frame the extent.
                    var dir = new Vector3D(0, -1, 0);
                    var up = new Vector3D(90, 0, -1);
                    if (!fromAbove)
                    {
                        dir = pcam.LookDirection;
                        up = pcam.UpDirection;
                    }

                    dir.Normalize();
                    // LookAt places the target on the centre with the look vector scaled to dist;
                    // the animation length is AnimationTime, or 0 when animation is off.
                    pcam.LookAt(center, dir * dist, up, enableAnimation ? AnimationTime : 0);
                    if (enableAnimation)
                    {
                        await Task.Delay(AnimationTime);
                    }
                }
                catch
                {
                    //座標が0か無限大の時注視点と視点が正常に計算できないのでリセットして終了する
                    //方向を決定
                    Viewport.Camera.UpDirection = new Vector3D(1, 0, 0);
                    //位置
                    Viewport.Camera.Position = new Point3D(0, 150, 0);
                    //見る場所
                    Viewport.CameraController.CameraTarget = new Point3D(0, 0, 0);
                    //位置から見るベクトルを作成
                    Viewport.Camera.LookDirection = new Vector3D(0, -150, 0);
                }
            }

            // Reached after a fit or after the catch reset. A camera that is not perspective skips
            // the fit, and only the flag is cleared.
            _animating = false;
        }

        private void PostRedisplay()
        {
            // ForceRender asks the scan model for a fresh frame even when the camera has not
            // moved, and the idle timer restarts if it had stopped.
            var scan = GetScanModelWithViewHandlerFromViewport();
            if (scan != null)
            {
                scan.ForceRender = true;
            }
            Viewport.InvalidateRender();
            if (!_idleTimer.IsEnabled)
                _idleTimer.Start();
        }

        #region PointCloud Display

        /// <summary>
        /// スキャン関係のデータを全部描画
        /// </summary>
        private void ReloadScanDataItem()
        {
            // Rebuilds every marker from scratch. Stations become squares, resection, backsight
            // and collect targets become triangles, and other current coordinates become rings;
            // each target joins its station by a line labelled R, K or C, and an optional grid
            // follows. Everything is removed first, so repeated calls give the same result.
            _stationModelHandler.RemoveAll();

            if (_setupDataShow || _resectionDataShow || _collectDataShow || _coordDataShow)
            {
                List<DbCoordinateExt> stationCoordinateList = new List<DbCoordinateExt>();//観測点リスト（頂点が四角いものリスト）
                // Targets of resection, backsight and collect lines. A coordinate can be both a
                // station and another station's target, and is then drawn in both lists.
                List<DbCoordinateExt> traficCoordinateList = new List<DbCoordinateExt>();
                IEnumerable<DbScanStation> list = Database.Select<DbScanStation>();

                //Stationテーブルから全て取得
                foreach (DbScanStation it in Database.Select<DbScanStation>())
                {
                    //スキャンに該当する座標取得
                    DbCoordinateExt station = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Id", it.InstCoordId));
                    if (station == null)
                    {
                        continue;
                    }

                    if (Database.Count<DbScanResection>(WhereSelector.Gen("ScanStationId", it.Id)) > 0)
                    {
                        //SA結合で求めた座標は既知点を参照する
                        if (_resectionDataShow)
                        {
                            if (!stationCoordinateList.Contains(station))
                            {
                                stationCoordinateList.Add(station);
                            }

                            IEnumerable<DbScanResection> resectionList = Database.Select<DbScanResection>(WhereSelector.Gen("ScanStationId", it.Id));
                            foreach (var resection in resectionList)
                            {
                                IEnumerable<DbScanResectionMeasurement> measureList
                                     = Database.Select<DbScanResectionMeasurement>(WhereSelector.Gen("ScanResectionId", resection.Id));
                                foreach (DbScanResectionMeasurement measure in measureList)
                                {
                                    DbCoordinateExt resectionCoord = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Id", measure.PointId));
                                    if (!traficCoordinateList.Contains(resectionCoord))
                                    {
                                        traficCoordinateList.Add(resectionCoord);
                                    }
                                    // A line is added for every measurement, even when its target
                                    // is already in the list.
                                    _stationModelHandler.AddLineItemModel("R", station, resectionCoord);
                                }
                            }
                        }
                    }
                    else
                    {

                        //後方交会法・四角法以外は後視点を参照する
                        {
                            if (_setupDataShow)
                            {

                                if (!stationCoordinateList.Contains(station))
                                {
                                    stationCoordinateList.Add(station);
                                }

                                DbCoordinateExt bs = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Id", it.BSCoordId));
                                if (!traficCoordinateList.Contains(bs))
                                {
                                    traficCoordinateList.Add(bs);
                                }
                                // Backsight line from the station to its backsight point.
                                _stationModelHandler.AddLineItemModel("K", station, bs);
                            }
                        }
                    }


                    foreach (DbScanCollect collect in Database.Select<DbScanCollect>(WhereSelector.Gen("ScanStationId", it.Id)))
                    {
                        if (_collectDataShow)
                        {

                            if (!stationCoordinateList.Contains(station))
                            {
                                stationCoordinateList.Add(station);
                            }

                            DbCoordinateExt collectCoord = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Id", collect.PointId));
                            if (!traficCoordinateList.Contains(collectCoord))
                            {
                                traficCoordinateList.Add(collectCoord);
                            }
                            // Collect line, one for each collected point.
                            _stationModelHandler.AddLineItemModel("C", station, collectCoord);
                        }
                    }
                }

                // Stations and targets are drawn after the loop, so each listed coordinate gets
                // one marker while it may end many lines.
                _stationModelHandler.AddPointItemModels(stationCoordinateList, PointImageType.Rect, _coordNoNameDataShow);
                _stationModelHandler.AddPointItemModels(traficCoordinateList, PointImageType.Triangle, _coordNoNameDataShow);


                //座標OFF状態では描画させない処理
                if (_coordDataShow)
                {
                    //すでに出力されている座標取得（トラバースとかで既に出力してたらおかしくなる）
                    List<DbCoordinateExt> allCoordinateList = new List<DbCoordinateExt>();
                    // Coordinates already drawn as a station or a target are left out of the ring
                    // set.
                    foreach (DbCoordinateExt coord in CoordDataModel.Instance().CurrentCoordinates)
                    {
                        if (!stationCoordinateList.Contains(coord) && !traficCoordinateList.Contains(coord))
                        {
                            allCoordinateList.Add(coord);
                        }
                    }

                    // Reset on each reload that reaches this branch. Above 1000 remaining points
                    // no rings are drawn, a toast says so, and GetUnionPointList also leaves the
                    // current coordinates out: 1000 points are drawn, 1001 are not.
                    _skipPointRender = false;
                    if (allCoordinateList.Count > 1000)
                    {
                        ShowToast("座標点数がビューワ表示限界(1000点)を超えたため、描画をキャンセルしました。");
                        _skipPointRender = true;
                    }
                    else
                    {
                        _stationModelHandler.AddPointItemModels(allCoordinateList, PointImageType.Ring, _coordNoNameDataShow);
                    }
                }
            }

            //グリッド線描画
            if (_gridShow)
            {
                Point3D startLoc;
                Vector3D endLoc;
                // Without any extent there is no grid; this return ends the reload after the
                // markers are already in place.
                if (!HasCenter(out startLoc, out endLoc))
                {
                    return;
                }

                // The grid is centred on the extent and sized by the larger of its X and Z spans:
                // spans of 40 and 25 give 40.
                var center = startLoc + endLoc * 0.5;
                var distX = Math.Abs(endLoc.X);
                var distZ = Math.Abs(endLoc.Z);
                _stationModelHandler.AddGridItemModel(center, distX > distZ ? distX : distZ);
            }
        }
        #endregion

        #region EventHandler

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //表示項目が変更されたら再描画

            if (e.PropertyName == "DisplayItems")
            {
                // A null list is ignored, and a non-null one rebuilds every marker.
                if (ViewModel.DisplayItems == null)
                    return;
                ReloadScanDataItem();
            }
        }

        #endregion

        #region Button_Click

        /// <summary>
        /// パン回転ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanRotate_CheckChanged(object sender, RoutedEventArgs e)
        {
            // Any open menu closes first, even when the controller is not ready yet.
            HideStack();

            if (Viewport.CameraController == null)
                return;

            // Each call flips the mode: false binds pan and shows the pan label, and true binds
            // rotate.
            _panRotateMode = !_panRotateMode;
            if (!_panRotateMode)
            {
                AddPanGesture();
                PanRotateSwitch.Content = Properties.Resources.ModePan;
                PanRotateSwitch.Icon = Application.Current.Resources["Icon-ModelPan"] as Viewbox;
            }
            else
            {
                AddRotateGesture();
                PanRotateSwitch.Content = Properties.Resources.ModeRotate;
                PanRotateSwitch.Icon = Application.Current.Resources["Icon-ModelRotate"] as Viewbox;
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Close_Click(object sender, RoutedEventArgs e)
        {
            HideStack();
            // Measuring mode is switched off first, which clears its markers and lines.
            OffButton_Click(null, null);

            // After 100 ms the rest runs on the UI thread: the viewport is detached, the viewer is
            // marked hidden, and any toast storyboard or hide timer is stopped and unhooked before
            // the toast is made fully transparent.
            await Task.Delay(100).ContinueWith(x =>
            {
                Dispatcher.Invoke(() =>
                {
                    Viewport.Detach();
                    VisibilityModel.Instance().ViewerVisible = false;

                    //問答無用でトーストを消しに行く
                    if (_toastStoryboard != null)
                    {
                        _toastStoryboard.Stop();
                        _toastStoryboard.Completed -= OnShowToastCompleted;
                        _toastStoryboard = null;
                    }
                    if (_toastHideTimer != null)
                    {
                        _toastHideTimer.Stop();
                        _toastHideTimer.Tick -= OnTickToastHideTimer;
                        _toastHideTimer = null;
                    }
                    toastBorder.Opacity = 0;

                });
            });
        }

        /// <summary>
        /// メニュー非活性化
        /// </summary>
        private void HideStack()
        {
            // Unchecks every menu toggle. Each menu's click handler calls this and then checks its
            // own toggle, so at most one menu stays open.
            List.IsChecked = false;
            PointSize.IsChecked = false;
            ScanColor.IsChecked = false;
            DataShowSwitch.IsChecked = false;
            LookDir.IsChecked = false;
            ModeVisible.IsChecked = false;
            ZoomButton.IsChecked = false;
        }

        /// <summary>
        /// 全体表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomToExtents_Up(object sender, RoutedEventArgs e)
        {
            //上から見た視点になる
            HideStack();
            // Always zooms from above with animation.
            ZoomToExtents(true, true);
        }

        private void CloseOptions_Down(object sender, RoutedEventArgs e)
        {
            // Leaves the event unhandled so it keeps routing after the menus close; all seven
            // CloseOptions handlers do the same.
            e.Handled = false;
            HideStack();
        }

        private void CloseOptions2_Down(object sender, RoutedEventArgs e)
        {
            e.Handled = false;
            HideStack();
        }

        private void CloseOptions3_Down(object sender, RoutedEventArgs e)
        {
            e.Handled = false;
            HideStack();
        }

        private void CloseOptions4_Down(object sender, RoutedEventArgs e)
        {
            e.Handled = false;
            HideStack();
        }

        private void CloseOptions5_Down(object sender, RoutedEventArgs e)
        {
            e.Handled = false;
            HideStack();
        }

        private void CloseOptions6_Down(object sender, RoutedEventArgs e)
        {
            e.Handled = false;
            HideStack();
        }

        private void CloseOptions7_Down(object sender, RoutedEventArgs e)
        {
            e.Handled = false;
            HideStack();
        }

        private void OnLookToUp(object sender, RoutedEventArgs e)
        {
            HideStack();
            // Looks down along -Y with east at the top of the screen.
            LookTo(_downDir, _eastDir);
        }

        private void OnLookToNorth(object sender, RoutedEventArgs e)
        {
            HideStack();
            LookTo(_northDir, _upDir);
        }

        private void OnLookToEast(object sender, RoutedEventArgs e)
        {
            HideStack();
            LookTo(_eastDir, _upDir);
        }

        private void OnLookToWest(object sender, RoutedEventArgs e)
        {
            HideStack();
            LookTo(_westDir, _upDir);
        }

        private void OnLookToSouth(object sender, RoutedEventArgs e)
        {
            HideStack();
            LookTo(_southDir, _upDir);
        }

        private void OnLookToDown(object sender, RoutedEventArgs e)
        {
            HideStack();
            // Looks up along +Y with west at the top of the screen.
            LookTo(_upDir, _westDir);
        }

        /// <summary>
        /// 表示切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowButton_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                // The button is identified by its Name. Every toggle here, the direction one
                // included, is followed by a full marker reload; the one-second timer updates the
                // direction marker itself.
                if (button.Name == "DirectionShow")
                {
                    _directionShow = !_directionShow;
                    DirectionShow.Content = _directionShow ? "ON" : "OFF";
                }
                else if (button.Name == "SetupShow")
                {
                    _setupDataShow = !_setupDataShow;
                    SetupShow.Content = _setupDataShow ? "ON" : "OFF";
                }
                else if (button.Name == "ResectionShow")
                {
                    _resectionDataShow = !_resectionDataShow;
                    ResectionShow.Content = _resectionDataShow ? "ON" : "OFF";
                }
                else if (button.Name == "CollectShow")
                {
                    _collectDataShow = !_collectDataShow;
                    CollectShow.Content = _collectDataShow ? "ON" : "OFF";
                }
                else if (button.Name == "CoordShow")
                {
                    _coordDataShow = !_coordDataShow;
                    CoordShow.Content = _coordDataShow ? "ON" : "OFF";
                }
                else if (button.Name == "CoordNoNameShow")
                {
                    _coordNoNameDataShow = !_coordNoNameDataShow;
                    CoordNoNameShow.Content = _coordNoNameDataShow ? "ON" : "OFF";
                }
                ReloadScanDataItem();
            }
        }

        private async void SetButton_Click(object sender, RoutedEventArgs e)
        {
            HideStack();
            busyRing.IsBusy = true;
            filteringGrid.Visibility = Visibility.Visible;
            // The range value is read on the UI thread, because the background task cannot touch
            // controls. The task disposes the view model, saves the new RangeFilter and reloads
            // positions, then goes back to the UI thread to hide the busy overlay.
            var filter = rangeBox.Value;
            await Task.Run(() =>
            {
                ViewModel.Dispose();
                RegScan reg = ProjectManager.GetContainer<RegScan>();
                reg.RangeFilter = filter;
                ProjectManager.SetContainer(reg, false);

                ViewModel.ResetPositionInMeter();
                Dispatcher.Invoke(() =>
                {
                    busyRing.IsBusy = false;
                    filteringGrid.Visibility = Visibility.Hidden;
                });
            });
        }

        /// <summary>
        /// 点群ラジオボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // If DataContext is not a Project3DViewerViewModel, the only thing that happens is
            // that the menus close.
            Project3DViewerViewModel viewModel = DataContext as Project3DViewerViewModel;
            if (viewModel != null)
            {
                SdePointSize size;
                // Tags "1" to "4" select Largest, Larger, Smaller and Smallest with the -W icon.
                // Any other tag returns at once, which skips the save, the redraw and HideStack.
                string tag = (string)((Button)sender).Tag;
                if (tag == "1")
                {
                    size = SdePointSize.Largest;
                    PointSize.Content = Properties.Resources.PointSizeEL;
                    PointSize.Icon = Application.Current.Resources["Icon-ScanPointSizeEL-W"] as Viewbox;
                }
                else if (tag == "2")
                {
                    size = SdePointSize.Larger;
                    PointSize.Content = Properties.Resources.PointSizeL;
                    PointSize.Icon = Application.Current.Resources["Icon-ScanPointSizeL-W"] as Viewbox;
                }
                else if (tag == "3")
                {
                    size = SdePointSize.Smaller;
                    PointSize.Content = Properties.Resources.PointSizeM;
                    PointSize.Icon = Application.Current.Resources["Icon-ScanPointSizeM-W"] as Viewbox;
                }
                else if (tag == "4")
                {
                    size = SdePointSize.Smallest;
                    PointSize.Content = Properties.Resources.PointSizeS;
                    PointSize.Icon = Application.Current.Resources["Icon-ScanPointSizeS-W"] as Viewbox;
                }
                else
                {
                    return;
                }
                // The view model gets the new size first; it is then saved to RegScan, which the
                // show handler reads to restore the label.
                viewModel.ChangePointSize(size);

                RegScan reg = ProjectManager.GetContainer<RegScan>();
                reg.PointSize = size;
                ProjectManager.SetContainer(reg, false);
                PostRedisplay();
            }

            HideStack();
        }


        private void Color_Button_Click(object sender, RoutedEventArgs e)
        {
            ProjectSally.ViewModel.Project3DViewerViewModel viewModel = DataContext as Project3DViewerViewModel;
            if (viewModel != null)
            {
                RegCommon reg = ProjectManager.GetContainer<RegCommon>();
                var b = sender as Button;
                // Scan and station colouring both store Colors.None and differ only in
                // IsStationScanColor; the grayscale, intensity and height buttons leave that flag
                // unchanged. An unknown sender still saves the unchanged settings and refreshes.
                if (b == ButtonScanColor)
                {
                    reg.ScanColorMode = (int)Colors.None;
                    reg.IsStationScanColor = false;
                    ScanColor.Icon = Application.Current.Resources["Icon-ScanColor-Scan"] as Viewbox;
                }
                else if (b == ButtonStationColor)
                {
                    reg.ScanColorMode = (int)Colors.None;
                    reg.IsStationScanColor = true;
                    ScanColor.Icon = Application.Current.Resources["Icon-ScanColor-Station"] as Viewbox;
                }
                else if (b == ButtonGrayScaleIntensity)
                {
                    reg.ScanColorMode = (int)Colors.Grayscale;
                    ScanColor.Icon = Application.Current.Resources["Icon-ScanColor-Grayscale"] as Viewbox;
                }
                else if (b == ButtonColorCodedIntensity)
                {
                    reg.ScanColorMode = (int)Colors.Intensity;
                    ScanColor.Icon = Application.Current.Resources["Icon-ScanColor-Color"] as Viewbox;
                }
                else if (b == ButtonColorHeight)
                {
                    reg.ScanColorMode = (int)Colors.Height;
                    ScanColor.Icon = Application.Current.Resources["Icon-ScanColor-Height"] as Viewbox;
                }
                ProjectManager.SetContainer(reg, false);
                // The settings are saved before the view model is told about the change and the
                // viewport is redrawn.
                viewModel.ChangeScanColorMode();
                PostRedisplay();
            }
            HideStack();

        }

        //スキャンポジションリスト関係

        /// <summary>
        /// 行徒移動ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoTo_CLicked(object sender, RoutedEventArgs e)
        {
            var b = sender as Button;
            // The row's DataContext is the station item, and the fly lasts AnimationTime.
            ScanStationItem item = b.DataContext as ScanStationItem;
            FlyToStation(item, AnimationTime);
            HideStack();
        }

        private void Checked_Click(object sender, RoutedEventArgs e)
        {
            var checkBox = sender as ToggleButton;
            ScanStationItem item = checkBox.DataContext as ScanStationItem;
            // The whole draw list is rebuilt and the viewport redrawn; an uncheck does the same.
            ViewModel.ReloadDrawList();
            PostRedisplay();
        }

        private void UnChecked_Click(object sender, RoutedEventArgs e)
        {
            var checkBox = sender as ToggleButton;
            ScanStationItem item = checkBox.DataContext as ScanStationItem;
            ViewModel.ReloadDrawList();
            PostRedisplay();
        }

        /// <summary>
        /// 開いたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataShow_Click(object sender, RoutedEventArgs e)
        {
            HideStack();
            // Opens the data menu and reloads the range box from the saved filter, so a value
            // edited but never applied is replaced.
            DataShowSwitch.IsChecked = true;

            //フィルタの範囲変数開始
            RegScan reg = ProjectManager.GetContainer<RegScan>();
            rangeBox.Value = reg.RangeFilter;
        }


        private void PointSize_Click(object sender, RoutedEventArgs e)
        {
            HideStack();
            PointSize.IsChecked = true; ;
        }

        private void ScanColor_Click(object sender, RoutedEventArgs e)
        {
            HideStack();
            ScanColor.IsChecked = true;
        }

        private void List_Click(object sender, RoutedEventArgs e)
        {
        }

        private void LookDir_Click(object sender, RoutedEventArgs e)
        {
            HideStack();
            LookDir.IsChecked = true;
        }

        private void CommandButton_Click(object sender, RoutedEventArgs e)
        {
            HideStack();
        }

        private void Listbox_DoubleClicked(object sender, EventArgs e)
        {
            // The sender is the station item itself, and only a visible group member can be flown
            // to.
            ScanStationItem item = sender as ScanStationItem;
            if (item != null)
            {
                if (item.IsVisible && item.IsGroupMember)
                {
                    FlyToStation(item, AnimationTime);
                    HideStack();
                }
            }
        }

        #endregion

        #region ToggleButton_Checked_UnChecked

        private void PointSize_Checked_Unchecked(object sender, RoutedEventArgs e)
        {
            // Picks the icon variant by menu state, -W while checked and -B while not; Smallest
            // and any other size use the S icon.
            var ps = ProjectManager.GetContainer<RegScan>().PointSize;
            if (ps == SdePointSize.Largest)
            {
                PointSize.Icon = Application.Current.Resources[$"Icon-ScanPointSizeEL{(PointSize.IsChecked.Value ? "-W" : "-B")}"] as Viewbox;
            }
            else if (ps == SdePointSize.Larger)
            {
                PointSize.Icon = Application.Current.Resources[$"Icon-ScanPointSizeL{(PointSize.IsChecked.Value ? "-W" : "-B")}"] as Viewbox;
            }
            else if (ps == SdePointSize.Smaller)
            {
                PointSize.Icon = Application.Current.Resources[$"Icon-ScanPointSizeM{(PointSize.IsChecked.Value ? "-W" : "-B")}"] as Viewbox;
            }
            else
            {
                PointSize.Icon = Application.Current.Resources[$"Icon-ScanPointSizeS{(PointSize.IsChecked.Value ? "-W" : "-B")}"] as Viewbox;
            }
        }

        private void DataShow_Checked_Unchecked(object sender, RoutedEventArgs e)
        {
            // The same -W/-B rule as the point-size menu; the four handlers below differ only in
            // the resource name.
            DataShowSwitch.Icon = Application.Current.Resources[$"Icon-ScanData-Show{(DataShowSwitch.IsChecked.Value ? "-W" : "-B")}"] as Viewbox;
        }

        private void LookDir_Checked_Unchecked(object sender, RoutedEventArgs e)
        {
            LookDir.Icon = Application.Current.Resources[$"Icon-View{(LookDir.IsChecked.Value ? "-W" : "-B")}"] as Viewbox;
        }

        private void ModeVisible_Checked_Unchecked(object sender, RoutedEventArgs e)
        {
            ModeVisible.Icon = Application.Current.Resources[$"Icon-Measure{(ModeVisible.IsChecked.Value ? "-W" : "-B")}"] as Viewbox;
        }

        private void ZoomButton_Checked_Unchecked(object sender, RoutedEventArgs e)
        {
            ZoomButton.Icon = Application.Current.Resources[$"Icon-Zoom{(ZoomButton.IsChecked.Value ? "-W" : "-B")}"] as Viewbox;
        }

        #endregion

        /// <summary>
        /// 全選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllSelectButton_Click(object sender, RoutedEventArgs e)
        {
            // Every item, headers included, is made visible before the draw list is rebuilt;
            // AllUnselectButton_Click does the reverse.
            foreach (ScanStationItem item in ViewModel.DisplayItems)
            {
                item.IsVisible = true;
            }
            ViewModel.ReloadDrawList();
            PostRedisplay();
        }

        private void AllUnselectButton_Click(object sender, RoutedEventArgs e)
        {
            foreach (ScanStationItem item in ViewModel.DisplayItems)
            {
                item.IsVisible = false;
            }
            ViewModel.ReloadDrawList();
            PostRedisplay();
        }

        private void ColorSelector_SelectedColorChanged(object sender, EventArgs e)
        {
            ColorSelector selector = sender as ColorSelector;
            ScanStationItem item = selector.DataContext as ScanStationItem;
            // The chosen colour goes onto the station item bound to the selector. Only a redraw is
            // requested; the draw list is not rebuilt.
            item.ScanColor = selector.SelectedColor;
            PostRedisplay();
        }

        private void ShowToast(string message)
        {
            // Fades the toast border from 0 to 0.4 opacity over 200 ms. When that ends,
            // OnShowToastCompleted starts a 5 second timer whose tick calls HideToast.
            _toastStoryboard = new Storyboard();
            _toastStoryboard.Completed += OnShowToastCompleted;
            var opanim = new DoubleAnimation
            {
                From = 0,
                To = 0.4,
                Duration = TimeSpan.FromMilliseconds(200),
                EasingFunction = new QuadraticEase()
            };
            Storyboard.SetTarget(opanim, toastBorder);
            Storyboard.SetTargetProperty(opanim, new PropertyPath(OpacityProperty));
            _toastStoryboard.Children.Add(opanim);

            toastBlock.Text = message;
            _toastStoryboard.Begin();
        }

        private void HideToast()
        {
            // Reverse fade from 0.4 to 0, with no Completed handler. _toastStoryboard keeps
            // pointing at it until Close_Click or the next ShowToast replaces it.
            _toastStoryboard = new Storyboard();
            var opanim = new DoubleAnimation
            {
                From = 0.4,
                To = 0,
                Duration = TimeSpan.FromMilliseconds(200),
                EasingFunction = new QuadraticEase()
            };
            Storyboard.SetTarget(opanim, toastBorder);
            Storyboard.SetTargetProperty(opanim, new PropertyPath(OpacityProperty));
            _toastStoryboard.Children.Add(opanim);
            _toastStoryboard.Begin();
        }

        private void OnShowToastCompleted(object sender, EventArgs e)
        {
            // The finished show storyboard is released before the hide timer is created.
            _toastStoryboard.Completed -= OnShowToastCompleted;
            _toastStoryboard.Children.Clear();
            _toastStoryboard = null;

            // 5秒後に自動で消える
            _toastHideTimer = new DispatcherTimer(DispatcherPriority.Background);
            _toastHideTimer.Interval = TimeSpan.FromSeconds(5);
            _toastHideTimer.Tick += OnTickToastHideTimer;
            _toastHideTimer.Start();
        }

        private void OnTickToastHideTimer(object sender,EventArgs e)
        {
            // One-shot: the timer unhooks itself and stops on its first tick.
            _toastHideTimer.Tick -= OnTickToastHideTimer;
            _toastHideTimer.Stop();
            _toastHideTimer = null;

            HideToast();
        }

        /// <summary>
        /// 面積計算 by 四角法
        /// </summary>
        /// <param name="baiseki">倍積</param>
        /// <param name="menseki">面積結果（単位：㎡）</param>
        private void CalcArea(out double baiseki, out double menseki)
        {
            // Vertices are rounded to 4 places and flattened to Z 0, the same rounding CalcCross
            // uses.
            List<Xyz> calclist = new List<Xyz>();
            foreach (Point3D p in _areaCoord)
            {
                Xyz pos = new Xyz(Math.Round(p.X, 4), Math.Round(p.Y, 4), 0);
                calclist.Add(pos);
            }

            RegCalc c = ProjectManager.GetContainer<RegCalc>();
            Digit fold = c.FoldAreaDigit;
            Digit area = c.AreaDigit;
            Digit coord = c.CoordDigit;

            // The project's digit settings are swapped for fixed ones (FoldAreaDigit Eight,
            // AreaDigit Nine, CoordDigit Four) and saved before MensekiZahyoList runs. Afterwards
            // the old values are restored and saved again. If the call throws, the restore does
            // not run.
            c.FoldAreaDigit = Melvovex.Calc.Digit.Eight;
            c.AreaDigit = Melvovex.Calc.Digit.Nine;
            c.CoordDigit = Melvovex.Calc.Digit.Four;
            RoundUtility.CoordinateDigit = c.CoordDigit;
            ProjectManager.SetContainer(c, false);
            GeomCalc.MensekiZahyoList(calclist, out baiseki, out menseki);

            //面積計算描画で変わった後は、通常の描画になるように数値を戻しておく
            c.FoldAreaDigit = fold;
            c.AreaDigit = area;
            c.CoordDigit = coord;
            RoundUtility.CoordinateDigit = coord;
            ProjectManager.SetContainer(c, false);
        }
        #region EventHandler

        /// <summary>
        /// 座標モードのボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CoordinateModeButton_Click(object sender, RoutedEventArgs e)
        {
            // Acts only when the mode changes. It shows the coordinate output, and
            // ClearButton_Click wipes the picks of the previous mode; clicking the active mode
            // again does nothing.
            if (_mode != Mode.Coordinate)
            {
                HideStack();
                _mode = Mode.Coordinate;
                VisibiltyChange(Visibility.Visible);
                Coordinate.Visibility = Visibility.Visible;
                Distance.Visibility = Visibility.Collapsed;
                Area.Visibility = Visibility.Collapsed;
                SelectQuantity.Visibility = Visibility.Collapsed;
                ModeText.Text = "座標";
                ClearButton_Click(sender, e);
            }
        }

        /// <summary>
        /// 距離モードのボタンを押したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DistanceModeButton_Click(object sender, RoutedEventArgs e)
        {
            if (_mode != Mode.Distance)
            {
                HideStack();
                _mode = Mode.Distance;
                VisibiltyChange(Visibility.Visible);
                Coordinate.Visibility = Visibility.Collapsed;
                Distance.Visibility = Visibility.Visible;
                Area.Visibility = Visibility.Collapsed;
                SelectQuantity.Visibility = Visibility.Visible;
                ModeText.Text = "距離";
                ClearButton_Click(sender, e);
            }
        }

        /// <summary>
        /// 面積計算モードのボタンを押したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AreaModeButton_Click(object sender, RoutedEventArgs e)
        {
            if (_mode != Mode.Area)
            {
                HideStack();
                _mode = Mode.Area;
                VisibiltyChange(Visibility.Visible);
                Coordinate.Visibility = Visibility.Collapsed;
                Distance.Visibility = Visibility.Collapsed;
                Area.Visibility = Visibility.Visible;
                SelectQuantity.Visibility = Visibility.Visible;
                ModeText.Text = "面積";
                ClearButton_Click(sender, e);
                // _mode is already Area when ClearButton_Click runs, so rotation stays off. The
                // camera turns to look straight down, and rotation remains disabled until a later
                // ClearButton_Click outside area mode turns it back on.
                LookTo(_downDir, _eastDir);
                Viewport.IsRotationEnabled = false;
            }
        }

        /// <summary>
        /// クリアボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            // A new handler on the shared viewport removes the measurement lines, and the lists,
            // texts and markers are then reset.
            ScanItemModelHandler model = new ScanItemModelHandler(Viewport, _scanTransformMatrix);
            model.RemoveLine();
            _distanceLine.Clear();
            _areaCoord.Clear();
            _areaLines.Clear();
            Coordinate.Text = "";
            Distance.Text = "";
            Area.Text = "";
            SelectQuantity.Text = "";
            PostRedisplay();

            if (_pointItems.Count > 0)
            {
                for (int i = 0; i < _pointItems.Count; i++)
                {
                    _pointItems[i].RemoveFromViewPort(Viewport);
                }
                _pointItems.Clear();
            }

            // Rotation is re-enabled in every mode except Area, which keeps the plan view.
            if (_mode != Mode.Area)
            {
                Viewport.IsRotationEnabled = true;
            }

            // Leaves the count reading 0 after the reset.
            SelectQuantity.Text = $"選択した点数 : {_pointItems.Count}";
        }

        /// <summary>
        /// 距離モードの取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UndoButton_Click(object sender, RoutedEventArgs e)
        {
            // With no marker there is nothing to undo.
            if (_pointItems.Count == 0)
            {
                return;
            }

            // The newest marker is removed first in every mode; the matching point, vertex or
            // edges are removed below.
            _pointItems[_pointItems.Count - 1].RemoveFromViewPort(Viewport);
            _pointItems.RemoveAt(_pointItems.Count - 1);

            SelectQuantity.Text = $"選択した点数 : {_pointItems.Count}";
            Coordinate.Text = "";
            Distance.Text = "";
            Area.Text = "";

            ScanItemModelHandler model = new ScanItemModelHandler(Viewport, _scanTransformMatrix);
            model.RemovePreviewLine();

            Viewport.ReAttach();

            // Distance mode: drops the last picked point.
            if (_distanceLine.Count != 0)
            {
                _distanceLine.RemoveAt(_distanceLine.Count - 1);
            }

            // Area mode with at least two vertices. _areaLines ends with the closing edge (three
            // or more vertices) or the single edge (two). That entry and the last vertex go, and
            // if two or more vertices remain, the edge into the removed vertex goes too. [0-1,
            // 1-2, 2-3, 3-0] becomes [0-1, 1-2], then [0-1, 1-2, 2-0] once the closing edge is
            // rebuilt below; [0-1, 1-2, 2-0] becomes [0-1], and [0-1] becomes empty.
            if (_areaLines.Count != 0)
            {
                _areaLines.RemoveAt(_areaLines.Count - 1);
                _areaCoord.RemoveAt(_areaCoord.Count - 1);

                if (_areaCoord.Count >= 2)
                {
                    model.RemovePreviewLine();
                    _areaLines.RemoveAt(_areaLines.Count - 1);
                }

                // callMaxZ is recomputed over the remaining vertices and may drop, and markers and
                // consecutive edges are redrawn at the new level.
                double callMaxZ = 0;
                if (_areaCoord.Any())
                {
                    callMaxZ = _areaCoord.Max(x => x.Z);

                    for (int callCoordinate = 0, pointLength = _pointItems.Count - _areaCoord.Count; pointLength < _pointItems.Count; pointLength++)
                    {
                        double callAreaX = _areaCoord[callCoordinate].X;
                        double callAreaY = _areaCoord[callCoordinate++].Y;
                        _pointItems[pointLength].Reset(new Point3D(callAreaX, callAreaY, callMaxZ));
                    }

                    for (int areaCount = 1; areaCount < _areaCoord.Count; areaCount++)
                    {
                        double area_X = _areaCoord[areaCount - 1].X;
                        double area_Y = _areaCoord[areaCount - 1].Y;
                        double area_newX = _areaCoord[areaCount].X;
                        double area_newY = _areaCoord[areaCount].Y;
                        model.AddSelectPointLineItem(new Point3D(area_X, area_Y, callMaxZ), new Point3D(area_newX, area_newY, callMaxZ), false, areaCount - 1);
                    }
                }

                //始点と終点を結ぶ線
                if (_areaCoord.Count >= 3)
                {
                    Point3D pos1 = _areaCoord[_areaCoord.Count - 1];
                    Point3D pos2 = _areaCoord[0];

                    pos1.Z = callMaxZ;
                    pos2.Z = callMaxZ;

                    model.AddSelectPointLineItem(pos1, pos2, false, _areaCoord.Count - 1);

                    Point3D[] line = { pos1, pos2 };
                    _areaLines.Add(line);
                }
            }
            else
            {
                // A single vertex has no edge, so _areaLines is empty and the vertex is removed
                // here.
                if (_areaCoord.Count != 0)
                {
                    _areaCoord.RemoveAt(0);
                }
            }

            Viewport.ReAttach();

            // In area mode, the area or crossing message is worked out again once three or more
            // edges remain; with fewer, the text stays cleared.
            if (_mode == Mode.Area)
            {
                //面積計算
                ScanModelWithViewHandler modelModelWithViewHandler = GetScanModelWithViewHandlerFromViewport();
                if (_areaLines.Count >= 3)
                {
                    if (CalcCross())
                    {
                        Area.Text = Properties.Resources.CanNotCalculateArea;
                        return;
                    }

                    CalcArea(out double baiseki, out double menseki);
                    Area.Text = menseki.ToString("F9") + " ㎡";
                }
            }
        }

        /// <summary>
        /// メニュー表示モードを押したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModeVisible_Click(object sender, RoutedEventArgs e)
        {
            HideStack();
            ModeVisible.IsChecked = true;
        }
        /// <summary>
        /// ズーム
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomButton_Click(object sender, RoutedEventArgs e)
        {
            HideStack();
            ZoomButton.IsChecked = true;
        }
        /// <summary>
        /// OFFモードのボタンを押したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OffButton_Click(object sender, RoutedEventArgs e)
        {
            if (_mode != Mode.OFF)
            {
                // Only when leaving a measuring mode: the panels are hidden and all picks are
                // cleared.
                _mode = Mode.OFF;

                ScanModelWithViewHandler model = GetScanModelWithViewHandlerFromViewport();
                HideStack();
                VisibiltyChange(Visibility.Collapsed);
                ClearButton_Click(null, null);
            }
        }

        /// <summary>
        /// 要素の表示非表示
        /// </summary>
        /// <param name="visibility"></param>
        private void VisibiltyChange(Visibility visibility)
        {
            // Shows or hides the measurement output panels together.
            PositionVisible.Visibility = visibility;
            MeasureGrid.Visibility = visibility;

        }
        #endregion
    }
}
