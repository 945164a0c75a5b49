// Stand-in for the maker's point-cloud engine (Brimeto.Sde): a database of scans kept as point files next to the
// database file, clouds made of scans (filtered or added together), display models and lists, and a view. The
// view is a plain stand-in for the engine's renderer: it clears its buffers to the background and finds nothing
// when picking.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Brimeto.Sde
{
    public enum SdePointSize
    {
        Smallest,
        Smaller,
        Larger,
        Largest,
    }

    public enum SdeColorMode
    {
        None,
        Fixed,
        SingleColor,
        PureColor,
        PointColor,
        GrayScale,
        Grayscale = GrayScale,
        Intensity,
        Height,
        HeightColors,
        ColorCoded,
        ColorCodedIntensity,
        SdeColorDefined,
        SdeColorHeight,
        SdeColorReflectivityColor,
        SdeColorReflectivityGray,
    }

    public enum SdeBool
    {
        False,
        True,
    }

    public enum SdeCallbackResult
    {
        Continue,
        Abort,
    }

    /// <summary>Which result of a filter a new cloud keeps: Left the points the filter accepts.</summary>
    public enum SdePointSource
    {
        Left,
        Right,
    }

    public enum SdeBufferType
    {
        Colordepth,
    }

    /// <summary>Settings of the engine as a whole.</summary>
    public static class Library
    {
        internal static bool IsInitialized { get; private set; }

        public static long RenderCacheSize { get; set; }

        public static long CloudCacheSize { get; set; }

        public static void Init()
        {
            IsInitialized = true;
        }

        public static void Uninit()
        {
            IsInitialized = false;
        }
    }

    /// <summary>A point of a scan: position in metres, normal, colour and luminance (0 to 1).</summary>
    public struct ScanPoint
    {
        public ScanPoint(Point3D coordinates, Vector3D normal, Color color, float luminance)
        {
            Coordinates = coordinates;
            Normal = normal;
            Color = color;
            Luminance = luminance;
        }

        public Point3D Coordinates { get; set; }

        public Vector3D Normal { get; set; }

        public Color Color { get; set; }

        public float Luminance { get; set; }
    }

    /// <summary>One scan of a database: its point file and where it stands in the project.</summary>
    public class ScanId
    {
        /// <summary>The axes of a scan in project coordinates.</summary>
        public class CoordinateSystem
        {
            public Vector3D XDirection { get; set; }

            public Vector3D YDirection { get; set; }

            public Vector3D ZDirection { get; set; }
        }

        internal ScanId(Database database, string fileName, long pointCount)
        {
            Database = database;
            FileName = fileName;
            PointCount = pointCount;
        }

        internal Database Database { get; }

        internal string FileName { get; }

        /// <summary>The scan's path inside the database, such as /Sde.rwi/Scan1.pts.</summary>
        public string FilePath => "/" + Database.DataFolderName + "/" + FileName;

        public long PointCount { get; }

        public Point3D PositionInMeter { get; set; }

        public CoordinateSystem Orientation { get; set; }

        internal IEnumerable<ScanPoint> ReadPoints()
        {
            return PointFile.Read(Path.Combine(Database.DataFolder, FileName));
        }
    }

    /// <summary>Which points of a scan belong to a cloud (all of them when Mask is null).</summary>
    internal sealed class CloudPart
    {
        public CloudPart(ScanId scan, bool[] mask)
        {
            Scan = scan;
            Mask = mask;
        }

        public ScanId Scan { get; }

        public bool[] Mask { get; }

        public long PointCount => Mask == null ? Scan.PointCount : Mask.LongCount(m => m);

        public IEnumerable<ScanPoint> ReadPoints()
        {
            long index = 0;
            foreach (var point in Scan.ReadPoints())
            {
                if (Mask == null || (index < Mask.Length && Mask[index]))
                    yield return point;
                index++;
            }
        }
    }

    /// <summary>A cloud kept in a database.</summary>
    public class CloudId
    {
        internal CloudId(IEnumerable<CloudPart> parts)
        {
            Parts = parts.ToList();
        }

        internal List<CloudPart> Parts { get; }

        public IList<ScanId> ScanList => Parts.Select(p => p.Scan).Distinct().ToList();
    }

    /// <summary>How two clouds are put together: the union of their points.</summary>
    public class SdeCloudAdditionOperator
    {
    }

    /// <summary>A point as a custom filter sees it; the filter sets IsTrue for the points it keeps.</summary>
    public struct CustomFilterPoint
    {
        public double X;
        public double Y;
        public double Z;
        public SdeBool IsTrue;
    }

    public delegate SdeCallbackResult CustomFilterCallback(CustomFilterPoint[] pointList, long count);

    /// <summary>A filter given by a function that judges the points block by block.</summary>
    public class FilterCustom
    {
        public FilterCustom(CustomFilterCallback callback)
        {
            Callback = callback;
        }

        internal CustomFilterCallback Callback { get; }
    }

    /// <summary>Points of one or more scans.</summary>
    public class Cloud
    {
        private const int FilterBlockSize = 4096;

        public Cloud(ScanId scanId)
            : this(new[] { new CloudPart(scanId, null) })
        {
        }

        public Cloud(Cloud left, Cloud right, SdeCloudAdditionOperator addition)
            : this((left?.Parts ?? new List<CloudPart>()).Concat(right?.Parts ?? new List<CloudPart>()))
        {
        }

        /// <summary>
        /// Runs the filter over the points of the source: this cloud gets the points the filter keeps (Left) or drops
        /// (Right), the other cloud the rest.
        /// </summary>
        public Cloud(Cloud source, FilterCustom filter, SdePointSource pointSource, out Cloud otherCloud, object progress, IntPtr cancel)
        {
            var kept = new List<CloudPart>();
            var dropped = new List<CloudPart>();
            foreach (var part in source.Parts)
            {
                var decisions = Filter(part, filter);
                var keep = new bool[decisions.Length];
                var drop = new bool[decisions.Length];
                for (int i = 0; i < decisions.Length; i++)
                {
                    var accepted = decisions[i] == (pointSource == SdePointSource.Left);
                    keep[i] = accepted;
                    drop[i] = !accepted;
                }
                kept.Add(new CloudPart(part.Scan, keep));
                dropped.Add(new CloudPart(part.Scan, drop));
            }
            Parts = kept;
            otherCloud = new Cloud(dropped);
        }

        internal Cloud(CloudId cloudId)
            : this(cloudId.Parts)
        {
        }

        private Cloud(IEnumerable<CloudPart> parts)
        {
            Parts = parts.ToList();
        }

        internal List<CloudPart> Parts { get; }

        public IList<ScanId> ScanList => Parts.Select(p => p.Scan).Distinct().ToList();

        public long PointCount => Parts.Sum(p => p.PointCount);

        internal IEnumerable<ScanPoint> ReadPoints()
        {
            return Parts.SelectMany(p => p.ReadPoints());
        }

        /// <summary>The filter's verdict on each point of the part (points outside the part count as dropped).</summary>
        private static bool[] Filter(CloudPart part, FilterCustom filter)
        {
            var result = new List<bool>();
            var block = new CustomFilterPoint[FilterBlockSize];
            var member = new bool[FilterBlockSize];
            int count = 0;
            long index = 0;
            bool aborted = false;
            foreach (var point in part.Scan.ReadPoints())
            {
                member[count] = part.Mask == null || (index < part.Mask.Length && part.Mask[index]);
                block[count] = new CustomFilterPoint { X = point.Coordinates.X, Y = point.Coordinates.Y, Z = point.Coordinates.Z, IsTrue = SdeBool.False };
                count++;
                index++;
                if (count == FilterBlockSize)
                {
                    aborted = Judge(filter, block, member, count, result, aborted);
                    count = 0;
                }
            }
            if (count > 0)
                Judge(filter, block, member, count, result, aborted);
            return result.ToArray();
        }

        private static bool Judge(FilterCustom filter, CustomFilterPoint[] block, bool[] member, int count, List<bool> result, bool aborted)
        {
            if (!aborted && filter.Callback(block, count) == SdeCallbackResult.Abort)
                aborted = true;
            for (int i = 0; i < count; i++)
                result.Add(member[i] && block[i].IsTrue == SdeBool.True);
            return aborted;
        }
    }

    /// <summary>
    /// A database of scans: the file at its path lists the scans and clouds; the points lie in the folder
    /// &lt;name&gt;.rwi beside it.
    /// </summary>
    public sealed class Database : IDisposable
    {
        private static bool _automaticSaving = true;
        private readonly string _path;
        private readonly List<ScanId> _scans = new List<ScanId>();
        private readonly List<CloudId> _clouds = new List<CloudId>();
        private bool _closed;

        private Database(string path)
        {
            _path = Path.GetFullPath(path);
            DataFolderName = Path.GetFileNameWithoutExtension(_path) + ".rwi";
            DataFolder = Path.Combine(Path.GetDirectoryName(_path), DataFolderName);
            Directory.CreateDirectory(DataFolder);
        }

        internal string DataFolderName { get; }

        internal string DataFolder { get; }

        /// <summary>Whether Close saves the database first.</summary>
        public static void AutomaticSaving(bool enabled)
        {
            _automaticSaving = enabled;
        }

        public static Database Create(string path)
        {
            var database = new Database(path);
            database.Save();
            return database;
        }

        public static Database Open(string path)
        {
            var database = new Database(path);
            database.Load();
            return database;
        }

        public IEnumerable<ScanId> GetScanIdList()
        {
            return _scans.ToList();
        }

        public IEnumerable<CloudId> GetCloudIdList()
        {
            return _clouds.ToList();
        }

        /// <summary>Keeps the cloud in the database.</summary>
        public CloudId AddCloudId(Cloud cloud)
        {
            var cloudId = new CloudId(cloud.Parts);
            _clouds.Add(cloudId);
            return cloudId;
        }

        /// <summary>Removes the scan, its point file and the clouds made from it.</summary>
        public static void RemoveId(ScanId scanId)
        {
            scanId.Database.Remove(scanId);
        }

        public static void RemoveIdList(IEnumerable<ScanId> scanIds)
        {
            foreach (var scanId in scanIds.ToList())
                RemoveId(scanId);
        }

        public static void RemoveIdList(IEnumerable<CloudId> cloudIds)
        {
            foreach (var cloudId in cloudIds.ToList())
            {
                foreach (var database in cloudId.Parts.Select(p => p.Scan.Database).Distinct())
                    database._clouds.Remove(cloudId);
            }
        }

        public static IEnumerable<Cloud> CreateCloudListFromCloudIdList(IEnumerable<CloudId> cloudIds)
        {
            return cloudIds.Select(c => new Cloud(c)).ToList();
        }

        public static IEnumerable<Cloud> CreateCloudListFromScanIdList(IEnumerable<ScanId> scanIds)
        {
            return scanIds.Select(s => new Cloud(s)).ToList();
        }

        /// <summary>Reading RWCX files needs the maker's reader, which is not here.</summary>
        public ScanId ImportRwcx(string path, object progress, IntPtr cancel)
        {
            throw new NotSupportedException("Importing RWCX files is not available.");
        }

        /// <summary>Writes the list of scans and clouds (and the clouds' point masks).</summary>
        public void Save()
        {
            var lines = new List<string>();
            foreach (var scan in _scans)
            {
                var p = scan.PositionInMeter;
                lines.Add(string.Join("|", "scan", scan.FileName, scan.PointCount.ToString(CultureInfo.InvariantCulture),
                    Format(p.X), Format(p.Y), Format(p.Z)));
            }
            for (int i = 0; i < _clouds.Count; i++)
            {
                var parts = _clouds[i].Parts.Select((part, j) =>
                {
                    var maskFile = string.Empty;
                    if (part.Mask != null)
                    {
                        maskFile = $"Cloud{i + 1}_{j + 1}.mask";
                        File.WriteAllBytes(Path.Combine(DataFolder, maskFile), part.Mask.Select(m => m ? (byte)1 : (byte)0).ToArray());
                    }
                    return part.Scan.FileName + "*" + maskFile;
                });
                lines.Add("cloud|" + string.Join(";", parts));
            }
            File.WriteAllLines(_path, lines);
        }

        public void Close()
        {
            if (_closed)
                return;
            if (_automaticSaving)
                Save();
            _closed = true;
        }

        public void Dispose()
        {
            Close();
        }

        internal string NewScanFileName()
        {
            int n = 1;
            string name;
            do
            {
                name = $"Scan{n++}.pts";
            }
            while (File.Exists(Path.Combine(DataFolder, name)) || _scans.Any(s => s.FileName == name));
            return name;
        }

        internal ScanId AddScan(string fileName, long pointCount)
        {
            var scan = new ScanId(this, fileName, pointCount);
            _scans.Add(scan);
            return scan;
        }

        private void Remove(ScanId scanId)
        {
            _scans.Remove(scanId);
            _clouds.RemoveAll(c => c.Parts.Any(p => p.Scan == scanId));
            var file = Path.Combine(DataFolder, scanId.FileName);
            if (File.Exists(file))
                File.Delete(file);
        }

        private void Load()
        {
            foreach (var line in File.ReadAllLines(_path))
            {
                var fields = line.Split('|');
                if (fields[0] == "scan" && fields.Length >= 6)
                {
                    var scan = AddScan(fields[1], long.Parse(fields[2], CultureInfo.InvariantCulture));
                    scan.PositionInMeter = new Point3D(Parse(fields[3]), Parse(fields[4]), Parse(fields[5]));
                }
                else if (fields[0] == "cloud" && fields.Length >= 2)
                {
                    var parts = new List<CloudPart>();
                    foreach (var item in fields[1].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        var pair = item.Split('*');
                        var scan = _scans.FirstOrDefault(s => s.FileName == pair[0]);
                        if (scan == null)
                            continue;
                        bool[] mask = null;
                        if (pair.Length > 1 && pair[1].Length > 0 && File.Exists(Path.Combine(DataFolder, pair[1])))
                            mask = File.ReadAllBytes(Path.Combine(DataFolder, pair[1])).Select(b => b != 0).ToArray();
                        parts.Add(new CloudPart(scan, mask));
                    }
                    _clouds.Add(new CloudId(parts));
                }
            }
        }

        private static string Format(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static double Parse(string value)
        {
            return double.Parse(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Writes the points of a new scan into the database.</summary>
    public sealed class ScanStream : IDisposable
    {
        private readonly Database _database;
        private readonly string _fileName;
        private BinaryWriter _writer;
        private long _count;

        private ScanStream(Database database)
        {
            _database = database;
            _fileName = database.NewScanFileName();
            _writer = PointFile.Create(Path.Combine(database.DataFolder, _fileName));
        }

        public static ScanStream Open(Database database)
        {
            return new ScanStream(database);
        }

        public void AddPoint(ScanPoint point)
        {
            if (_writer == null)
                throw new InvalidOperationException("The scan stream is closed.");
            PointFile.Write(_writer, point);
            _count++;
        }

        /// <summary>Ends the scan and adds it to the database.</summary>
        public ScanId Close()
        {
            if (_writer == null)
                throw new InvalidOperationException("The scan stream is closed.");
            _writer.Dispose();
            _writer = null;
            return _database.AddScan(_fileName, _count);
        }

        public void Dispose()
        {
            _writer?.Dispose();
            _writer = null;
        }
    }

    /// <summary>The point file of a scan: x, y, z (double), luminance (float) and colour (ARGB) per point.</summary>
    internal static class PointFile
    {
        public static BinaryWriter Create(string path)
        {
            return new BinaryWriter(File.Create(path));
        }

        public static void Write(BinaryWriter writer, ScanPoint point)
        {
            writer.Write(point.Coordinates.X);
            writer.Write(point.Coordinates.Y);
            writer.Write(point.Coordinates.Z);
            writer.Write(point.Luminance);
            var c = point.Color;
            writer.Write((c.A << 24) | (c.R << 16) | (c.G << 8) | c.B);
        }

        public static IEnumerable<ScanPoint> Read(string path)
        {
            if (!File.Exists(path))
                yield break;
            using (var reader = new BinaryReader(File.OpenRead(path)))
            {
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var p = new Point3D(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble());
                    var luminance = reader.ReadSingle();
                    var argb = reader.ReadInt32();
                    var color = Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
                    yield return new ScanPoint(p, new Vector3D(), color, luminance);
                }
            }
        }
    }

    /// <summary>A cloud as it is displayed: colour, blending and point size.</summary>
    public class Model : IDisposable
    {
        private Rect3D? _boundingBox;

        public Model(Cloud cloud)
        {
            Cloud = cloud;
        }

        public Cloud Cloud { get; }

        internal SdeColorMode ColorMode { get; private set; } = SdeColorMode.Intensity;

        internal Color Color { get; private set; } = Colors.White;

        internal SdePointSize PointSize { get; private set; } = SdePointSize.Smaller;

        internal double BlendingOffset { get; private set; }

        internal double BlendingScale { get; private set; } = 1.0;

        internal double BlendingOpacity { get; private set; } = 1.0;

        /// <summary>The box around the points of the cloud.</summary>
        public Rect3D BoundingBox
        {
            get
            {
                if (_boundingBox == null)
                {
                    var box = Rect3D.Empty;
                    foreach (var point in Cloud.ReadPoints())
                        box.Union(point.Coordinates);
                    _boundingBox = box;
                }
                return _boundingBox.Value;
            }
        }

        public void SetColorMode(SdeColorMode colorMode)
        {
            ColorMode = colorMode;
        }

        public void SetColor(Color color)
        {
            Color = color;
        }

        public void SetBlending(double offset, double scale, double opacity)
        {
            BlendingOffset = offset;
            BlendingScale = scale;
            BlendingOpacity = opacity;
        }

        public void SetPointSize(SdePointSize pointSize)
        {
            PointSize = pointSize;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The models a view draws.</summary>
    public class List
    {
        private readonly List<Model> _models = new List<Model>();

        internal int Count => _models.Count;

        public void Add(Model model)
        {
            _models.Add(model);
        }

        public void Remove(Model model)
        {
            _models.Remove(model);
        }

        public void Clear()
        {
            _models.Clear();
        }
    }

    /// <summary>Where a view looks from, and how it projects.</summary>
    public class Camera : IDisposable
    {
        public class PerspectiveProperty
        {
            public double AspectRatio { get; set; }

            public double VerticalFOfViewAngleInDegree { get; set; }

            public double NearInMeter { get; set; }

            public double FarInMeter { get; set; }
        }

        public class OrthographicProperty
        {
            public double AspectRatio { get; set; }

            public double NearInMeter { get; set; }

            public double FarInMeter { get; set; }

            public double HeightInMeter { get; set; }
        }

        /// <summary>Model-view and projection matrices in OpenGL (column-major) order.</summary>
        public class GlMatrix
        {
            public GlMatrix(Matrix3D modelView, Matrix3D projection)
            {
                ModelView = ToArray(modelView);
                Projection = ToArray(projection);
            }

            public double[] ModelView { get; }

            public double[] Projection { get; }

            private static double[] ToArray(Matrix3D m)
            {
                return new[]
                {
                    m.M11, m.M12, m.M13, m.M14,
                    m.M21, m.M22, m.M23, m.M24,
                    m.M31, m.M32, m.M33, m.M34,
                    m.OffsetX, m.OffsetY, m.OffsetZ, m.M44,
                };
            }
        }

        public PerspectiveProperty PerspectiveRightHanded { get; set; }

        public OrthographicProperty OrthographicRightHanded { get; set; }

        public GlMatrix MatrixGlInMeter { get; set; }

        public void Dispose()
        {
        }
    }

    /// <summary>What a pick found.</summary>
    public class PickingResult
    {
        public bool IsPickingFound { get; set; }

        public Point3D Point3D { get; set; }

        public Vector3D Normal { get; set; }

        public ScanId Scan { get; set; }
    }

    /// <summary>Asks a view which point lies under a place of the image.</summary>
    public abstract class Picker
    {
        public PickingResult PickingResult { get; internal set; }
    }

    public enum SdePickerStrategy
    {
        AllTextures,
    }

    /// <summary>A place of the image, 0 to 1 across (U) and up (V).</summary>
    public struct PointUV
    {
        public PointUV(double u, double v)
        {
            U = u;
            V = v;
        }

        public double U { get; }

        public double V { get; }
    }

    /// <summary>Picks the point nearest to a place of the image, within a square of Size pixels.</summary>
    public class AperturePointPicker : Picker
    {
        public AperturePointPicker(PointUV point)
        {
            Point = point;
        }

        public PointUV Point { get; }

        public int Size { get; set; }

        public SdePickerStrategy Strategy { get; set; }
    }

    /// <summary>An error of the engine (rendering, picking).</summary>
    public class SdeException : Exception
    {
        public SdeException(string message) : base(message) { }
    }

    /// <summary>
    /// A rendered image of models. The engine's renderer is not here: rendering clears the buffers to the
    /// background colour and the farthest depth, and picking finds nothing.
    /// </summary>
    public class View : IDisposable
    {
        private Color _background = Colors.Black;

        public View(long width, long height, long pointBudget, SdeBufferType bufferType, int flags)
        {
            Width = width;
            Height = height;
        }

        public long Width { get; private set; }

        public long Height { get; private set; }

        public bool IsRenderComplete()
        {
            return true;
        }

        public bool CancelRender()
        {
            return true;
        }

        public void Resize(long width, long height)
        {
            Width = width;
            Height = height;
        }

        public void SetBackgroundColor(Color color)
        {
            _background = color;
        }

        public void SetRenderByHeightParameters(Point3D origin, Vector3D up, double period, bool enabled)
        {
        }

        public void Render(Camera camera, List list, ref int[] colorBuffer, ref int[] depthBuffer)
        {
            var size = (int)(Width * Height);
            if (colorBuffer == null || colorBuffer.Length != size)
                colorBuffer = new int[size];
            if (depthBuffer == null || depthBuffer.Length != size)
                depthBuffer = new int[size];
            var background = (_background.A << 24) | (_background.R << 16) | (_background.G << 8) | _background.B;
            for (int i = 0; i < size; i++)
            {
                colorBuffer[i] = background;
                depthBuffer[i] = int.MaxValue;
            }
        }

        public void Pick(Picker picker)
        {
            picker.PickingResult = new PickingResult { IsPickingFound = false };
        }

        public void Dispose()
        {
        }
    }
}
