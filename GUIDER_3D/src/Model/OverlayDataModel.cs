/*
 * Keeps, in one shared instance, the values a point-cloud overlay binds to: the station point and
 * height, coordinates and one connection line shifted so the station sits at the origin, scan
 * data, view angle, Ha/Va and whether the overlay is shown. SetStation has to come before
 * DrawCoordinateOverlay and AddConnectionOverlay, because both subtract the station's Y, X and Z,
 * and the station height from Z, from every point they receive. Properties are stored through the
 * base model's Set. ScanPosition and PointSize have no field of their own, so the code raises
 * their change by name when their inputs change.
 */
using Melvovex.Calc;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using Brimeto.Csi.Scan.Model;
using Brimeto.Sde;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;

namespace ProjectSally.Model
{
    /// <summary>
    /// 点群オーバーレイに関わる値を保持します。
    /// </summary>
    public class OverlayDataModel : BaseModel
    {
        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        private static OverlayDataModel _instance;

        /// <summary>
        /// Station-relative points built by DrawCoordinateOverlay; null after a clear or after a
        /// draw call without a station or without input points.
        /// </summary>
        private IEnumerable<DbCoordinateExt> _coordinates;
        private IEnumerable<ConnectionPoint> _connections;
        private DbCoordinateExt _stationPoint;
        private double _stationHeight;
        private IEnumerable<OverlayScanDataItem> _scanData;
        private double _fieldOfView;
        /// <summary>
        /// Starts as a new Avd, so HaVa is not null before anything assigns it.
        /// </summary>
        private Avd _hava = new Avd();
        private bool _isVisibleViewport = true;

        /// <summary>
        /// 座標リストを取得します。
        /// </summary>
        public IEnumerable<DbCoordinateExt> Coordinates
        {
            get => _coordinates;
            private set => Set(ref _coordinates, value);
        }

        /// <summary>
        /// 接続情報を取得します。
        /// </summary>
        public IEnumerable<ConnectionPoint> Connections
        {
            get => _connections;
            private set => Set(ref _connections, value);
        }

        /// <summary>
        /// 器械局（アウトバウンドの場合、スキャナ局）を取得します。
        /// </summary>
        public DbCoordinateExt StationPoint
        {
            get => _stationPoint;
            // ScanPosition is computed from StationPoint and StationHeight, so each of those
            // setters raises its change by name.
            private set
            {
                Set(ref _stationPoint, value);
                RaisePropertyChanged("ScanPosition");
            }
        }

        /// <summary>
        /// 器械高（アウトバウンドの場合、スキャナ高）を取得します。
        /// </summary>
        public double StationHeight
        {
            get => _stationHeight;
            private set
            {
                Set(ref _stationHeight, value);
                RaisePropertyChanged("ScanPosition");
            }
        }

        /// <summary>
        /// 概略のスキャン位置を取得します。
        /// </summary>
        public Point3D ScanPosition
        {
            get
            {
                if (StationPoint != null)
                {
                    // The first component takes Y and the second takes X. For example, station
                    // Y=10, X=20, Z=5 with height 1.5 gives (10, 20, 6.5).
                    return new Point3D(StationPoint.Y, StationPoint.X, StationPoint.Z + StationHeight);
                }

                // With no station, the position is the origin raised by the station height.
                return new Point3D(0, 0, StationHeight);
            }
        }

        /// <summary>
        /// スキャンデータを取得します。
        /// </summary>
        public IEnumerable<OverlayScanDataItem> ScanData
        {
            get => _scanData;
            private set => Set(ref _scanData, value);
        }

        /// <summary>
        /// 表示角度を取得します。
        /// </summary>
        public double FieldOfView
        {
            get => _fieldOfView;
            set => Set(ref _fieldOfView, value);
        }

        /// <summary>
        /// Ha/Vaを取得します。
        /// </summary>
        public Avd HaVa
        {
            get => _hava;
            set => Set(ref _hava, value);
        }

        /// <summary>
        /// 点群の表示サイズを取得します。
        /// </summary>
        public SdePointSize PointSize => ProjectManager.GetContainer<RegScan>().PointSize;

        /// <summary>
        /// オーバーレイ部分の表示を取得、設定します。
        /// </summary>
        public bool IsVisibleViewport
        {
            get => _isVisibleViewport;
            set => Set(ref _isVisibleViewport, value);
        }


        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private OverlayDataModel()
        {
        }

        /// <summary>
        /// インスタンス化を行います。
        /// </summary>
        /// <returns></returns>
        public static OverlayDataModel Instance()
        {
            // Lazy creation with no locking: the first call creates the object and later calls
            // return that same one.
            if (_instance == null) _instance = new OverlayDataModel();
            return _instance;
        }

        /// <summary>
        /// 器械局（アウトバウンドの場合、スキャナ局）を設定します。局情報がDbCoordinateExtで、高さが器械高の値になります。
        /// </summary>
        /// <param name="stationPoint"></param>
        /// <param name="stationHeight"></param>
        public void SetStation(DbCoordinateExt stationPoint, double stationHeight)
        {
            // Each of the two setters raises ScanPosition, so one call raises it twice.
            StationPoint = stationPoint;
            StationHeight = stationHeight;
        }

        /// <summary>
        /// 座標情報を画面上に表示出来る形に変換して、オーバーレイ部分に表示出来るようにします。
        /// </summary>
        /// <param name="coordinates"></param>
        public void DrawCoordinateOverlay(List<DbCoordinateExt> coordinates)
        {
            // All three conditions must hold. Otherwise both Coordinates and Connections are
            // cleared.
            if (StationPoint != null && coordinates != null && coordinates.Any())
            {
                int length = coordinates.Count;
                var coordinateArray = new DbCoordinateExt[length];
                // The loop walks this array copy, not the caller's list.
                coordinates.CopyTo(coordinateArray);
                var overlayCoordinates = new List<DbCoordinateExt>();
                foreach (var coordinate in coordinateArray)
                {
                    // Leaves out the station itself, matched by Id, and any point that is not
                    // valid in 3D.
                    if (coordinate.Id != _stationPoint.Id && coordinate.IsValid3D) 
                    {
                        // Offsets from the station. For example, point Y=110, X=205, Z=12 with
                        // station Y=100, X=200, Z=10 and height 1.5 gives Y 10, X 5, Z 0.5. No and
                        // Name are copied unchanged.
                        overlayCoordinates.Add(new DbCoordinateExt(coordinate.No, coordinate.Name, coordinate.Y - _stationPoint.Y, coordinate.X - _stationPoint.X, coordinate.Z - _stationPoint.Z - StationHeight));
                    }
                }
                // Set even when every point was filtered out, which leaves an empty list rather
                // than null.
                Coordinates = overlayCoordinates;
            }
            else
            {
                Coordinates = null;
                Connections = null;
            }
        }

        /// <summary>
        /// 2点間の接続線をオーバーレイ表示します。
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        public void AddConnectionOverlay(DbCoordinateExt point1, DbCoordinateExt point2)
        {
            // Replaces any earlier list, so only one connection line is held at a time. Both ends
            // use the same station offset as DrawCoordinateOverlay and read _stationPoint without
            // a null check.
            Connections = new List<ConnectionPoint>() { new ConnectionPoint { Point1 = new Xyz(point1.Y - _stationPoint.Y, point1.X - _stationPoint.X, point1.Z - _stationPoint.Z - StationHeight), Point2 = new Xyz(point2.Y - _stationPoint.Y, point2.X - _stationPoint.X, point2.Z - _stationPoint.Z - StationHeight) } };
        }

        /// <summary>
        /// 座標情報のオーバーレイ表示を消去します。
        /// </summary>
        public void ClearCoordinateOverlay()
        {
            Coordinates = null;
            Connections = null;
        }

        /// <summary>
        /// スキャンデータを画面上に表示出来る形に変換して、オーバーレイ部分に表示出来るようにします。
        /// </summary>
        /// <param name="scanData"></param>
        public void DrawScanOverlay(List<OverlayScanDataItem> scanData)
        {
            // PointSize is read from the RegScan container on each get, so raising it here makes
            // bindings fetch the current size along with the new scan data.
            RaisePropertyChanged("PointSize");

            // The caller's list is stored as given; ClearScanOverlay sets it back to null.
            ScanData = scanData;
        }

        /// <summary>
        /// スキャンデータのオーバーレイ表示を消去します。
        /// </summary>
        public void ClearScanOverlay()
        {
            ScanData = null;
        }

    }
}
