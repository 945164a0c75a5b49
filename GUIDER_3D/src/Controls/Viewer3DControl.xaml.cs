/*
 * Hosts a Helix SharpDX viewport that draws scan point clouds through a ScanModelWithViewHandler
 * and aims its camera from horizontal and vertical angles. A change to ScanData or BasePosition
 * rebuilds the display list. Each item's semicolon-separated files are matched to loaded clouds,
 * merged, placed relative to BasePosition, rotated by the station's backsight direction and
 * colored, all while SdeManager's data-loading semaphore is held. A HaVa change becomes a camera
 * look and up direction, and is skipped while a rebuild runs, while the viewport is hidden, or
 * when the angles repeat the last ones applied. The scan model is rebuilt on each Loaded and
 * dropped on Unloaded, after which rebuilds return early until the next Loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf.SharpDX;
using Melvovex.Calc;
using Melvovex.Database;
using Melvovex.TotalStation.Calc;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using ProjectSally.HelixCustomObjects;
using ProjectSally.Sde;
using ProjectSally.Sde.ModelObject;
using ProjectSally.Ssi;
using Brimeto.Extension;
using Brimeto.Ssi;
using Brimeto.Sde;
using Brimeto.Sde.SdeCommonEnums;
using static Brimeto.Sde.ScanId;
using Database = Melvovex.Database.Database;
using PerspectiveCamera = HelixToolkit.Wpf.SharpDX.PerspectiveCamera;

namespace ProjectSally.Controls
{
    /// <summary>
    /// Viewer3DControl.xaml の相互作用ロジック
    /// </summary>
    public partial class Viewer3DControl : UserControl
    {
        /// <summary>
        /// Shares the ScanData callback, so moving the base point rebuilds and re-places every
        /// cloud.
        /// </summary>
        public static DependencyProperty BasePositionProperty = DependencyProperty.Register(
            nameof(BasePosition),
            typeof(Point3D),
            typeof(Viewer3DControl),
            new PropertyMetadata(new Point3D(0.0, 0.0, 0.0), OnScanDataPropertyChangedCallback));
        public Point3D BasePosition { get => (Point3D)GetValue(BasePositionProperty); set => SetValue(BasePositionProperty, value); }

        public static DependencyProperty ScanDataProperty = DependencyProperty.Register(
            nameof(ScanData),
            typeof(IEnumerable<OverlayScanDataItem>),
            typeof(Viewer3DControl),
            new PropertyMetadata(default(IEnumerable<OverlayScanDataItem>), OnScanDataPropertyChangedCallback));
        public IEnumerable<OverlayScanDataItem> ScanData { get => (IEnumerable<OverlayScanDataItem>)GetValue(ScanDataProperty); set => SetValue(ScanDataProperty, value); }

        public static DependencyProperty FieldOfViewProperty = DependencyProperty.Register(
            nameof(FieldOfView),
            typeof(double),
            typeof(Viewer3DControl),
            new PropertyMetadata(60.0, OnFieldOfViewPropertyChangedCallback));
        /// <summary>
        /// Only assignments through this wrapper resize the SdeViewHandler. Bindings and SetValue
        /// go straight to the callback, which updates just the camera field of view.
        /// </summary>
        public double FieldOfView { get => (double)GetValue(FieldOfViewProperty); set { SetValue(FieldOfViewProperty, value); SdeViewHandler.Resize((long)_width, (long)_height, FieldOfView, NearPlanePersp, FarPlane); } }

        public static DependencyProperty HaVaProperty = DependencyProperty.Register(
            nameof(HaVa),
            typeof(Avd),
            typeof(Viewer3DControl),
            new PropertyMetadata(default(Avd), OnHaVaPropertyChangedCallback));
        /// <summary>
        /// Horizontal and vertical angles in radians that drive the camera direction in
        /// InternalUpdateHaVa.
        /// </summary>
        public Avd HaVa { get => (Avd)GetValue(HaVaProperty); set => SetValue(HaVaProperty, value); }

        public static DependencyProperty ImageContainerProperty = DependencyProperty.Register(
            nameof(ImageContainer),
            typeof(ImageContainer),
            typeof(Viewer3DControl),
            new PropertyMetadata(default(ImageContainer), OnImageContainerPropertyChangedCallback));

        /// <summary>
        /// Its flip flag is read when the next camera update runs, so changing it alone does not
        /// re-orient the view.
        /// </summary>
        public ImageContainer ImageContainer { get => (ImageContainer)GetValue(ImageContainerProperty); set => SetValue(ImageContainerProperty, value); }


        public static DependencyProperty PointSizeProperty = DependencyProperty.Register(
            nameof(PointSize),
            typeof(SdePointSize),
            typeof(Viewer3DControl),
            new PropertyMetadata(default(SdePointSize)));
        /// <summary>
        /// Has no change callback; it is read only while models are built, so a new size shows
        /// after the next scan data rebuild.
        /// </summary>
        public SdePointSize PointSize { get => (SdePointSize)GetValue(PointSizeProperty); set => SetValue(PointSizeProperty, value); }

        public static DependencyProperty IsVisibleViewportProperty = DependencyProperty.Register(
            nameof(IsVisibleViewport),
            typeof(bool),
            typeof(Viewer3DControl),
            new PropertyMetadata(true, OnIsVisibleViewportPropertyChangedCallback));

        public bool IsVisibleViewport { get => (bool)GetValue(IsVisibleViewportProperty); set => SetValue(IsVisibleViewportProperty, value); }

        private ClientCamera _clientCameraRef;
        public ClientCamera ClientCameraRef
        {
            get => _clientCameraRef;
            // Stores the value only when it is a different instance from the current one.
            set
            {
                if (!ReferenceEquals(_clientCameraRef, value))
                {
                    _clientCameraRef = value;
                }
            }
        }

        private bool _flipped = false;
        private ScanModelWithViewHandler _scanModel = null;

        /// <summary>
        /// Under WPF's row-vector convention this maps (x, y, z) to (x, z, -y), swapping the Y and
        /// Z axes with a sign change.
        /// </summary>
        private Matrix3D _scanTransformMatrix = new Matrix3D(
            1, 0, 0, 0
            , 0, 0, -1, 0
            , 0, 1, 0, 0
            , 0, 0, 0, 1);

        private const double NearPlanePersp = 0.1;
        private const double FarPlane = 100d;
        /// <summary>
        /// Initial camera axes applied on Loaded: up along -Y, looking along -Z.
        /// </summary>
        private Vector3D _upDir = new Vector3D(0, -1, 0);
        private Vector3D _lookDir = new Vector3D(0, 0, -1);
        /// <summary>
        /// Field of view set on Loaded, which differs from the FieldOfView default of 60 until that
        /// property changes.
        /// </summary>
        private double _fov = 53;
        /// <summary>
        /// True while the display list is rebuilt; camera updates are ignored during that time.
        /// </summary>
        private bool _isDataSetting = false;
        private double _width;
        private double _height;
        /// <summary>
        /// Last applied angles in RadToSec units. Resetting them to 0 lets the next HaVa value
        /// through even if it repeats the previous angles.
        /// </summary>
        private long _haSec = 0;
        private long _vaSec = 0;

        public Viewer3DControl()
        {
            InitializeComponent();

            // デザインモードでは動かさない
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this)) return;

            this.ClientCameraRef = new ClientCamera();

            this.Helix.Loaded += Helix_Loaded;
            this.Helix.Unloaded += Helix_Unloaded;
            Helix.EffectsManager = new CustomEffectsManager(new CustomRenderer());

            // Temporary model; Helix_Loaded replaces it with one that has geometry sized to the
            // control.
            _scanModel = new ScanModelWithViewHandler(Helix);
            _scanModel.UseDepth = false;
        }
        private void Helix_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaches the viewport before the scan model, then clears the field so later rebuilds
            // stop at their null check.
            Viewport.Detach();
            Viewport.RemoveDefaultLights();
            _scanModel.Detach();

            this._scanModel = null;
        }

        private void Helix_Loaded(object sender, RoutedEventArgs e)
        {
            // The control's size at load time sets both the scan geometry and later Resize calls;
            // nothing shown updates it afterwards.
            _width = this.ActualWidth;
            _height = this.ActualHeight;
            Helix.Camera.UpDirection = this._upDir;
            Helix.Camera.Position = new Point3D(0, 0, 0);
            Helix.Camera.LookDirection = _lookDir * 10;


            var pCam = Helix.Camera as PerspectiveCamera;
            pCam.FieldOfView = this._fov;
            pCam.NearPlaneDistance = NearPlanePersp;
            pCam.FarPlaneDistance = FarPlane;

            Helix.ShowViewCube = false;
            // Disposes models left over from an earlier load before the model is replaced.
            if (_scanModel?.ClientDisplayList != null)
            {
                ClearDisplayList();
            }
            _scanModel = new ScanModelWithViewHandler(Helix)
            {
                Geometry = new ScanGeometry((int)_width, (int)_height)
                {
                    Center = new SharpDX.Vector3(0, 0, 0),
                },
                UseDepth = false,
            };

            // Inserted at index 0 so the scan model sits ahead of any items the XAML declared.
            Viewport.Items.Insert(0, _scanModel);

            Viewport.AddDefaultLights(true);
            Viewport.ReAttach();

            // Scan data bound before loading was built against no geometry, so it is rebuilt here.
            if (this.ScanData != null)
            {
                InternalUpdateScanData();
            }
        }

        public Viewport3DX Viewport
        {
            get => this.Helix;
        }

        private static void OnIsVisibleViewportPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as Viewer3DControl;
            if (ctrl != null)
            {
                // Hidden, unlike Collapsed, keeps the viewport's layout space.
                ctrl.Viewport.Visibility = ctrl.IsVisibleViewport ? Visibility.Visible : Visibility.Hidden;
                // Clears the cached angles so the first HaVa change after toggling is not dropped
                // as a repeat.
                ctrl._haSec = 0;
                ctrl._vaSec = 0;
            }
        }
        private static void OnScanDataPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as Viewer3DControl;
            ctrl?.InternalUpdateScanData();
        }

        /// <summary>
        /// Runs as async void from property callbacks. Exceptions are not returned to the caller,
        /// and the flag is cleared in finally even if loading throws.
        /// </summary>
        private async void InternalUpdateScanData()
        {
            if (this._scanModel == null) return;
            this._isDataSetting = true;
            try
            {
            // Empties and redraws the view first, so stale clouds disappear before the semaphore
            // wait.
            ClearDisplayList();
            var newClientModelList = new ClientModelList();

            SdeViewHandler.CancelRender();
            this._scanModel.ForceRender = true;
            this._scanModel.InvalidateRender();


            if (this.ScanData != null)
            {
                // Resizes with the current FieldOfView before any cloud is placed.
                SdeViewHandler.Resize((long)_width, (long)_height, this.FieldOfView, NearPlanePersp, FarPlane);

                var table = Database.Select<DbScanData>();
                var clouds = SdeManager.GetClouds();

                // Held while clouds and models are built; it is released once the loop ends.
                await SdeManager.DataLoadingSemaphore.WaitAsync();
                try
                {
                Dictionary<int, Color> colorMap = new Dictionary<int, Color>();
                foreach (var scan in this.ScanData)
                {
                    Cloud newCloud = null;
                    // For example "a.rwi;b.rwi;" yields two names. Each is matched against a cloud
                    // path such as "/Sde.rwi/a.rwi".
                    var files = scan.DataFile.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var file in files)
                    {
                        var cloud = clouds.FirstOrDefault(x => x.GetFilePath() == "/Sde.rwi/" + file);
                        if (cloud != null)
                        {
                            // The first match is used as is. Each further match is combined with
                            // the running cloud through SdeCloudAdditionOperator, producing one
                            // cloud per scan item.
                            newCloud = newCloud == null
                                ? cloud
                                : new Cloud(newCloud, cloud, new SdeCloudAdditionOperator());
                        }
                    }

                    // Items with no matching cloud, or no table row for the full DataFile string,
                    // add no model.
                    if (newCloud != null)
                    {
                        var data = table.FirstOrDefault(x => x.FileName == scan.DataFile);
                        if (data != null)
                        {
                            var selector = WhereSelector.Gen(nameof(DbScanStation.Id), data.ScanStationId);
                            var station = Database.SelectFirst<DbScanStation>(selector);
                            var ip = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen(nameof(DbScanStation.Id), station.InstCoordId));
                            var bp = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen(nameof(DbScanStation.Id), station.BSCoordId));
                            // A missing instrument or backsight coordinate is replaced by a "FREE"
                            // coordinate with zero values.
                            if (ip == null) ip = new DbCoordinateExt(0, "FREE", 0, 0, 0);
                            if (bp == null) bp = new DbCoordinateExt(0, "FREE", 0, 0, 0);

                            // Rotation about Z is the negated direction angle from the instrument
                            // point to the backsight point, plus the station's recorded backsight
                            // angle.
                            double BS_angle = -BasicCalc.DirectionAngle(ip.GetPoint(0.0), bp.GetPoint(0.0));
                            double anglephi = station.BSAngle;
                            var direction = BS_angle + anglephi;

                            // Snaps near-zero rounding results to exactly 0, so the identity
                            // orientation is kept.
                            if (Math.Abs(direction) <= 0.0000000001)
                            {
                                direction = 0;
                            }

                            // Placed relative to BasePosition and raised by Height. For example,
                            // Position (105, 210, 3), base (100, 200, 0) and height 1.5 give (5,
                            // 10, 4.5).
                            var position = scan.Position - this.BasePosition;
                            newCloud.SetPositionInMeter(new Point3D(position.X, position.Y, position.Z + scan.Height));
                            var orient = new CoordinateSystem() { XDirection = new Vector3D(1, 0, 0), YDirection = new Vector3D(0, 1, 0), ZDirection = new Vector3D(0, 0, 1) };
                            if (direction != 0)
                            {
                                // Rotates the X and Y axes about Z. For example, direction π/2
                                // gives X = (0, 1, 0) and Y = (-1, 0, 0).
                                orient.XDirection = new Vector3D(Math.Cos(direction), Math.Sin(direction), 0);
                                orient.YDirection = new Vector3D(-Math.Sin(direction), Math.Cos(direction), 0);
                                orient.ZDirection = new Vector3D(0, 0, 1);
                            }
                            newCloud.SetOrientation(orient);

                            Brimeto.Sde.Model m = new Brimeto.Sde.Model(newCloud);

                            var regCommon = ProjectManager.GetContainer<RegCommon>();
                            var colorMode = (SdeColorMode)regCommon.ScanColorMode;
                            m.SetColorMode(colorMode);
                            // Only PureColor mode gets the blending and a single color; other
                            // modes keep just the color mode.
                            if (colorMode == SdeColorMode.PureColor)
                            {
                                m.SetBlending(-0.2, 1.0, 0.4);
                                byte a, r, g, b;
                                if (!regCommon.IsStationScanColor)
                                {
                                    // ScanColor is read as "A,R,G,B", for example "255,0,128,255".
                                    var argb = data.ScanColor.Split(',');
                                    a = byte.Parse(argb[0]);
                                    r = byte.Parse(argb[1]);
                                    g = byte.Parse(argb[2]);
                                    b = byte.Parse(argb[3]);
                                }
                                else
                                {
                                    // Keyed by the instrument coordinate's number, so scans from
                                    // the same instrument point share one color within this
                                    // rebuild.
                                    if (colorMap.ContainsKey(ip.No))
                                    {
                                        a = colorMap[ip.No].A;
                                        r = colorMap[ip.No].R;
                                        g = colorMap[ip.No].G;
                                        b = colorMap[ip.No].B;
                                    }
                                    else
                                    {
                                        // Wraps the index over the palette. For example, with 8
                                        // palette colors and 10 keys already assigned, index 2 is
                                        // used.
                                        int cnt = colorMap.Count;
                                        while (cnt >= ColorSelector.ColorPalettes.Count)
                                        {
                                            cnt -= ColorSelector.ColorPalettes.Count;
                                        }
                                        var color = ColorSelector.ColorPalettes[cnt];
                                        a = color.A;
                                        r = color.R;
                                        g = color.G;
                                        b = color.B;
                                        colorMap.Add(ip.No, color);
                                    }
                                }

                                m.SetColor(Color.FromArgb(a, r, g, b));
                            }
                            m.SetPointSize(PointSize);

                            newClientModelList.Add(m);
                        }
                    }
                    newCloud = null;
                }
                }
                finally
                {
                    // Released in finally so a failed load does not block other users of the
                    // semaphore.
                    SdeManager.DataLoadingSemaphore.Release();
                }
            }

            // Assigned even when ScanData is null, which leaves the view with an empty list.
            this._scanModel.ClientDisplayList = newClientModelList;

            // Forces the next HaVa value to re-aim the camera for the new data.
            _haSec = 0;
            _vaSec = 0;
            this._scanModel.ForceRender = true;
            this._scanModel.InvalidateRender();

            }
            finally
            {
                this._isDataSetting = false;
            }
        }

        /// <summary>
        /// Disposes the scan model's display models and empties its list.
        /// </summary>
        private void ClearDisplayList()
        {
            // Needs a non-null _scanModel. Each model is disposed before the list is emptied.
            foreach (var oldModel in this._scanModel.ClientDisplayList)
            {
                oldModel.Dispose();
            }
            this._scanModel.ClientDisplayList.Clear();
        }

        private static void OnFieldOfViewPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as Viewer3DControl;
            ctrl?.InternalUpdateFieldOfView();
        }

        private void InternalUpdateFieldOfView()
        {
            // A NaN field of view is ignored, and the camera keeps its previous value.
            if (!double.IsNaN(this.FieldOfView))
            {
                (this.Helix.Camera as PerspectiveCamera).FieldOfView = this.FieldOfView;
            }
        }

        private static void OnHaVaPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as Viewer3DControl;
            ctrl?.InternalUpdateHaVa();
        }

        private void InternalUpdateHaVa()
        {
            if (this.HaVa == null) return;

            long sec_ha = AngUtil.RadToSec(this.HaVa.Ha);
            long sec_va = AngUtil.RadToSec(this.HaVa.Va);

            // The cached angles are compared in whole RadToSec units, so smaller changes do not
            // move the camera.
            if (sec_ha == this._haSec && sec_va == this._vaSec
                || !this.IsVisibleViewport)
            {
                return;
            }

            // A call during a rebuild leaves the cached angles untouched, so a later HaVa change
            // still applies.
            if (this.HaVa != null && !this._isDataSetting && this._scanModel.ClientDisplayList != null)
            {
                var startArrow = new Vector3D(0, 0, 1);
                var startArrow2 = new Vector3D(0, 1, 0);
                // Quaternion angles are given in degrees, hence the conversion from radians.
                Quaternion q_h = new Quaternion(
                    new Vector3D(0, 0, 1),
                    this.HaVa.Ha * 180 / Math.PI);
                Quaternion q_v = new Quaternion(
                    new Vector3D(1, 0, 0),
                    this.HaVa.Va * 180 / Math.PI);
                var q = q_h * q_v;
                Matrix3D m = new Matrix3D();
                m.Rotate(q);

                Vector3D xyz1 = m.Transform(startArrow);
                Vector3D xyz2 = m.Transform(startArrow2);



                xyz1.Y *= -1;
                xyz2.Y *= -1;


                // Ha is measured from +Y toward +X and Va from the zenith. For example, Ha = 0 and
                // Va = π/2 give look (0, 1, 0) and up (0, 0, 1).
                Vector3D n = new Vector3D()
                {
                    X = Math.Sin(this.HaVa.Ha) * Math.Sin(this.HaVa.Va),
                    Y = Math.Cos(this.HaVa.Ha) * Math.Sin(this.HaVa.Va),
                    Z = Math.Cos(this.HaVa.Va),
                };
                // Up is the look vector's derivative with respect to Va, so it stays perpendicular
                // to the look direction at every angle.
                Vector3D up = new Vector3D()
                {
                    X = -Math.Sin(this.HaVa.Ha) * Math.Cos(this.HaVa.Va),
                    Y = -Math.Cos(this.HaVa.Ha) * Math.Cos(this.HaVa.Va),
                    Z = Math.Sin(this.HaVa.Va),
                };
                // A flipped image turns the view upside down by reversing up.
                if (this._flipped)
                {
                    up.Negate();
                    xyz2.Negate();
                }
                this.Helix.Camera.LookDirection = n;
                this.Helix.Camera.UpDirection = up;

                this._haSec = sec_ha;
                this._vaSec = sec_va;

                var x = this._scanModel.X;
                var y = this._scanModel.Y;
                var z = this._scanModel.Z;
            }
        }

        private static void OnImageContainerPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as Viewer3DControl;
            ctrl?.InternalUpdateImageContainer();
        }

        private void InternalUpdateImageContainer()
        {
            if (this.ImageContainer == null)
            {
                this._flipped = false;
            }
            else
            {
                // Mirrors the container's flip flag; a null container means not flipped.
                this._flipped = this.ImageContainer.IsImageFlipped;
            }
        }

    }
}
