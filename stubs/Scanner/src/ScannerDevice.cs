// Stand-in for the X-Series laser scanner (a device): its state. The scanner stands in a room with open top
// (walls 3 m high, floor 1.5 m below the head); measurements and scans are rays cast into that room. Scans are
// written as files into a folder, one subfolder per project; their thumbnails and previews are drawn from those files.
// Diagnostics runs and calibration reports test its own status; a storage format empties the folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ScannerStandIn
{
    public class ScannerDevice
    {
        /// <summary>Highest joystick speed of the head, in radians per second.</summary>
        public const double MaximumSpeed = 0.9424777960769379;

        private readonly object _lock = new object();
        private readonly DateTime _started = DateTime.UtcNow;
        private DateTime _lastTick = DateTime.UtcNow;
        private int _nextTaskId = 1;
        /// <summary>Numbers a scan's tzf and its image alike.</summary>
        private int _nextFileId = 1;
        private int _nextMeasurementId = 1;
        private int _nextProjectId = 1;

        public ScannerDevice(string folder)
        {
            Folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(Folder);
            foreach (var dir in Directory.GetDirectories(Folder).OrderBy(d => d, StringComparer.Ordinal))
            {
                var project = AddProject(Path.GetFileName(dir), Guid.NewGuid());
                foreach (var file in Directory.GetFiles(dir, "*.tzf").OrderBy(f => f, StringComparer.Ordinal))
                {
                    int.TryParse(Path.GetFileNameWithoutExtension(file), out var number);
                    var tzi = Path.ChangeExtension(file, ".tzi");
                    var scan = new ScanRecord
                    {
                        Id = _nextFileId, ImageId = _nextFileId++, Uuid = Guid.NewGuid(), Project = project.Name,
                        Number = number, Leveled = true, ColorMode = File.Exists(tzi) ? "normalQuality" : "disabled",
                        ImageCount = 15, WhiteBalanceMode = "mode_1"
                    };
                    Scans.Add(scan);
                    project.NextScanId = Math.Max(project.NextScanId, number + 1);
                }
            }
            if (Projects.Count == 0)
                AddProject("ScanData", Guid.NewGuid());
            ScanConfiguration = new Dictionary<string, object>
            {
                { "scanMode", "STD_L1" }, { "autoAngularCalibration", true }, { "autoDistanceCalibration", true },
                { "autoLeveling", true }, { "colorAutoExpositionMode", "outdoor" }, { "colorMode", "disabled" },
                { "colorNbPosition", 6 }, { "exposureTime", 200000 }, { "projectName", Projects[0].Name },
                { "projectUUID", Projects[0].Uuid }, { "whiteBalanceMode", "mode_1" }, { "levelingMethod", "coarse" }
            };
        }

        /// <summary>Folder the scans are stored in; the FTP server serves it as /Scandata.</summary>
        public string Folder { get; }

        public string InstrumentName { get; set; } = "X7 stand-in";
        public string SerialNumber { get; set; } = "SN-000001";
        public string PackageVersion { get; set; } = "2.2.0";
        public string FirmwareVersion { get; set; } = "1.4.0";
        public int BatteryLevel { get; set; } = 87;
        public double Trunnion { get; set; } = 0.0012;
        public double Sighting { get; set; } = -0.0008;
        public bool CompensatorOn { get; set; } = true;
        public bool StorageReadOnly { get; set; }
        public long StorageTotal { get; set; } = 32L * 1024 * 1024 * 1024;
        /// <summary>Too little light for the colour camera: panoramas fail.</summary>
        public bool Dark { get; set; }
        /// <summary>Seconds a scan takes.</summary>
        public double ScanSeconds { get; set; } = 4;
        public double MeasurementSeconds { get; set; } = 0.5;
        /// <summary>Seconds a diagnostics run, a calibration report or a storage format takes.</summary>
        public double ActionSeconds { get; set; } = 2;

        public double HA { get; private set; }
        public double VA { get; private set; } = Math.PI / 2;
        public bool LaserEnabled { get; set; }
        private double _speedHa, _speedVa;

        public string Ssid { get; set; } = "X7-000001";
        public int Channel { get; set; } = 6;
        public string Key { get; set; } = "scanner1";
        public string SecurityMode { get; set; } = "wpa2_psk";
        public string RegionCode { get; set; } = "DE";
        public string WifiBand { get; set; } = "both";
        public bool IndoorOnly { get; set; }
        public bool UseDfs60s { get; set; }
        public bool LevelingGuide { get; set; } = true;
        public bool StatusLights { get; set; } = true;

        public Dictionary<string, object> ScanConfiguration { get; private set; }
        public List<ProjectRecord> Projects { get; } = new List<ProjectRecord>();
        public List<ScanRecord> Scans { get; } = new List<ScanRecord>();
        public List<ErrorRecord> Errors { get; } = new List<ErrorRecord>();
        public List<MeasurementRecord> Measurements { get; } = new List<MeasurementRecord>();
        public List<TestRecord> Diagnostics { get; } = new List<TestRecord>();
        public List<TestRecord> CalibrationReports { get; } = new List<TestRecord>();
        public TaskRecord CurrentTask { get; private set; }

        /// <summary>All access to the state goes through here, after the clock has moved the device on.</summary>
        public T Locked<T>(Func<T> action)
        {
            lock (_lock)
            {
                Tick();
                return action();
            }
        }

        public void Locked(Action action)
        {
            Locked(() => { action(); return 0; });
        }

        /// <summary>Moves the head at the joystick speed and runs the current task on.</summary>
        private void Tick()
        {
            var now = DateTime.UtcNow;
            var seconds = (now - _lastTick).TotalSeconds;
            _lastTick = now;
            if (_speedHa != 0 || _speedVa != 0)
            {
                HA = Wrap(HA + _speedHa * seconds);
                VA = Math.Min(Math.PI - 0.0012, Math.Max(0.0012, VA + _speedVa * seconds));
            }
            var task = CurrentTask;
            if (task == null || task.State != "running")
                return;
            var duration = task.Type == "scan" ? ScanSeconds : task.Type == "measurement" ? MeasurementSeconds : ActionSeconds;
            task.Percentage = Math.Min(100.0, task.Percentage + 100.0 * seconds / Math.Max(duration, 0.001));
            if (task.Percentage < 100.0)
                return;
            if (task.Type == "scan")
                FinishScan(task);
            else if (task.Type == "measurement")
                FinishMeasurement(task);
            else if (task.Type == "diagnostic")
                Diagnostics.Add(Diagnose(task));
            else if (task.Type == "calibrationReport")
                CalibrationReports.Add(CalibrationReport(task));
            else if (task.Type == "storageAction")
                Format();
            CurrentTask = null;
        }

        private static double Wrap(double angle)
        {
            angle %= 2 * Math.PI;
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }

        public ProjectRecord AddProject(string name, Guid uuid)
        {
            var project = new ProjectRecord { Id = _nextProjectId++, Name = name, Uuid = uuid == Guid.Empty ? Guid.NewGuid() : uuid, NextScanId = 1 };
            Directory.CreateDirectory(Path.Combine(Folder, name));
            Projects.Add(project);
            return project;
        }

        public string ScanFile(ScanRecord scan) => scan.Project + "/" + scan.Number + ".tzf";

        public string ImageFile(ScanRecord scan) => scan.Project + "/" + scan.Number + ".tzi";

        public string LocalPath(string file) => Path.Combine(Folder, file.Replace('/', Path.DirectorySeparatorChar));

        /// <summary>Scans whose file is still in the folder.</summary>
        public IEnumerable<ScanRecord> ListScans()
        {
            return Scans.Where(s => File.Exists(LocalPath(ScanFile(s))));
        }

        public long UsedBytes()
        {
            return Directory.GetFiles(Folder, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length);
        }

        /// <summary>Starts a scan with the given configuration; null when a task runs already.</summary>
        public TaskRecord StartScan(Dictionary<string, object> configuration)
        {
            if (CurrentTask != null)
                return null;
            var name = configuration.TryGetValue("projectName", out var value) && !string.IsNullOrEmpty(value as string) ? (string)value : "ScanData";
            var project = Projects.FirstOrDefault(p => p.Name == name) ?? AddProject(name, Guid.Empty);
            var number = project.NextScanId++;
            CurrentTask = new TaskRecord
            {
                Id = _nextTaskId++, Type = "scan", State = "running", Configuration = configuration,
                File = project.Name + "/" + number + ".tzf", ScanNumber = number, Project = project.Name
            };
            return CurrentTask;
        }

        /// <summary>Takes a whole scan at once, as if it had been taken before; false when a task runs.</summary>
        public bool TakeScan(Dictionary<string, object> configuration)
        {
            var task = StartScan(configuration);
            if (task == null)
                return false;
            FinishScan(task);
            CurrentTask = null;
            return true;
        }

        /// <summary>Writes the points of the room seen from the head, and the panorama when colour was asked.</summary>
        private void FinishScan(TaskRecord task)
        {
            var colorMode = task.Configuration.TryGetValue("colorMode", out var mode) ? mode as string ?? "disabled" : "disabled";
            var nbPosition = task.Configuration.TryGetValue("colorNbPosition", out var positions) ? Convert.ToInt32(positions) : 6;
            var scan = new ScanRecord
            {
                Id = _nextFileId, ImageId = _nextFileId++, Uuid = Guid.NewGuid(), Project = task.Project, Number = task.ScanNumber,
                Leveled = LevelingStatus() == "ok", ColorMode = colorMode,
                ImageCount = nbPosition == 12 ? 30 : nbPosition == 8 ? 20 : 15,
                WhiteBalanceMode = task.Configuration.TryGetValue("whiteBalanceMode", out var wb) ? wb as string ?? "mode_1" : "mode_1"
            };
            File.WriteAllBytes(LocalPath(ScanFile(scan)), ScanPoints());
            if (colorMode != "disabled")
            {
                if (Dark)
                {
                    scan.ColorMode = "disabled";
                    Errors.Add(new ErrorRecord { Type = "MozaicDarkEnvironmentError", Description = "Too dark for the colour images." });
                }
                else
                {
                    File.WriteAllBytes(LocalPath(ImageFile(scan)), Panorama(scan.ImageCount));
                }
            }
            Scans.Add(scan);
        }

        private static byte[] ScanPoints()
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(Encoding.ASCII.GetBytes("XYZ1"));
                for (var va = 1; va < 60; va++)
                {
                    for (var ha = 0; ha < 120; ha++)
                    {
                        var h = ha * Math.PI / 60;
                        var v = va * Math.PI / 60;
                        var d = Distance(h, v);
                        if (double.IsNaN(d))
                            continue;
                        writer.Write((float)(d * Math.Sin(v) * Math.Sin(h)));
                        writer.Write((float)(d * Math.Sin(v) * Math.Cos(h)));
                        writer.Write((float)(d * Math.Cos(v)));
                    }
                }
                writer.Flush();
                return stream.ToArray();
            }
        }

        /// <summary>A grey picture per image: the distance in each direction, as bytes.</summary>
        private static byte[] Panorama(int images)
        {
            var data = new byte[images * 64 * 64];
            for (var i = 0; i < images; i++)
            for (var y = 0; y < 64; y++)
            for (var x = 0; x < 64; x++)
            {
                var d = Distance(2 * Math.PI * (i + x / 64.0) / images, Math.PI * (y + 1) / 66.0);
                data[(i * 64 + y) * 64 + x] = (byte)(double.IsNaN(d) ? 0 : Math.Min(255, d * 25));
            }
            return data;
        }

        /// <summary>A grey picture of the scan file as seen from the head, 3 degrees a pixel (120 x 60), row by row.</summary>
        public byte[] ScanImage(ScanRecord scan)
        {
            var image = new byte[120 * 60];
            var data = File.ReadAllBytes(LocalPath(ScanFile(scan)));
            for (var i = 4; i + 12 <= data.Length; i += 12)
            {
                double x = BitConverter.ToSingle(data, i), y = BitConverter.ToSingle(data, i + 4), z = BitConverter.ToSingle(data, i + 8);
                var d = Math.Sqrt(x * x + y * y + z * z);
                var column = (int)Math.Round(Wrap(Math.Atan2(x, y)) * 60 / Math.PI) % 120;
                var row = Math.Min(59, (int)Math.Round(Math.Acos(z / d) * 60 / Math.PI));
                image[row * 120 + column] = (byte)Math.Min(255, d * 25);
            }
            return image;
        }

        /// <summary>Image n of the scan's panorama (64 x 64 grey); null when there is none.</summary>
        public byte[] PanoramaImage(ScanRecord scan, int n)
        {
            var local = LocalPath(ImageFile(scan));
            if (n < 0 || n >= scan.ImageCount || !File.Exists(local))
                return null;
            return File.ReadAllBytes(local).Skip(n * 64 * 64).Take(64 * 64).ToArray();
        }

        /// <summary>Starts a diagnostics run, a calibration report or a storage format; null when a task runs.</summary>
        public TaskRecord StartAction(string type, Dictionary<string, object> request)
        {
            if (CurrentTask != null)
                return null;
            CurrentTask = new TaskRecord { Id = _nextTaskId++, Type = type, State = "running", Configuration = request };
            return CurrentTask;
        }

        /// <summary>Empties the card: every file and project.</summary>
        private void Format()
        {
            foreach (var dir in Directory.GetDirectories(Folder))
                Directory.Delete(dir, true);
            foreach (var file in Directory.GetFiles(Folder))
                File.Delete(file);
            Scans.Clear();
            Projects.Clear();
        }

        private TestRecord Diagnose(TaskRecord task)
        {
            var free = StorageTotal - UsedBytes();
            return Report("Diagnostics", task,
                Test("power", "battery", "Battery", BatteryLevel >= 10 ? "passed" : "failed", BatteryLevel + " %"),
                Test("storage", "card", "Storage card", StorageReadOnly || free <= 0 ? "failed" : "passed", $"{free} of {StorageTotal} bytes free"),
                Test("leveling", "tilt", "Tilt", LevelTest(), $"trunnion {Trunnion} sighting {Sighting} rad"),
                Test("leveling", "compensator", "Compensator", CompensatorOn ? "passed" : "failed", CompensatorOn ? "on" : "off"));
        }

        private TestRecord CalibrationReport(TaskRecord task)
        {
            bool Setting(string name) => ScanConfiguration.TryGetValue(name, out var value) && Convert.ToBoolean(value);
            return Report("Calibration report", task,
                Test("calibration", "required", "Field calibration required", LevelingStatus() == "ok" ? "passed" : "failed", (LevelingStatus() != "ok").ToString()),
                Test("calibration", "angular", "Automatic angular calibration", Setting("autoAngularCalibration") ? "passed" : "warning", Setting("autoAngularCalibration") ? "on" : "off"),
                Test("calibration", "distance", "Automatic distance calibration", Setting("autoDistanceCalibration") ? "passed" : "warning", Setting("autoDistanceCalibration") ? "on" : "off"),
                Test("leveling", "compensator", "Compensator index", LevelTest(), $"trunnion {Trunnion} sighting {Sighting} rad"));
        }

        private string LevelTest() => LevelingStatus() == "ok" ? "passed" : LevelingStatus() == "warning" ? "warning" : "failed";

        private static TestRecord Test(string subsystem, string key, string name, string status, string value)
        {
            return new TestRecord { Subsystem = subsystem, Key = key, Name = name, Status = status, Value = value };
        }

        /// <summary>The tests under one entry named after the run, with the worst of their results.</summary>
        private static TestRecord Report(string name, TaskRecord task, params TestRecord[] tests)
        {
            var status = tests.Any(t => t.Status == "failed") ? "failed" : tests.Any(t => t.Status == "warning") ? "warning" : "passed";
            var created = task.Configuration != null && task.Configuration.TryGetValue("creationTime", out var time) ? string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:o}", time) : "";
            return new TestRecord { Subsystem = "system", Key = name.ToLowerInvariant().Replace(' ', '-'), Name = name, Status = status, Info = created, Content = tests };
        }

        /// <summary>Turns the head, then measures there after MeasurementSeconds.</summary>
        public TaskRecord StartMeasurement(double ha, double va)
        {
            if (CurrentTask != null)
                return null;
            TurnTo(ha, va);
            CurrentTask = new TaskRecord { Id = _nextTaskId++, Type = "measurement", State = "running", HA = HA, VA = VA };
            return CurrentTask;
        }

        private void FinishMeasurement(TaskRecord task)
        {
            var distance = Distance(task.HA, task.VA);
            if (double.IsNaN(distance))
            {
                Errors.Add(new ErrorRecord { Type = "NoDistance", Description = "No return of the laser." });
                return;
            }
            Measurements.Add(new MeasurementRecord { Id = _nextMeasurementId++, HA = task.HA, VA = task.VA, Distance = distance });
        }

        /// <summary>Stops a task; a stopped scan leaves no file.</summary>
        public bool StopTask(int id)
        {
            if (CurrentTask == null || CurrentTask.Id != id)
                return false;
            CurrentTask = null;
            return true;
        }

        public void TurnTo(double ha, double va)
        {
            _speedHa = _speedVa = 0;
            HA = Wrap(ha);
            VA = va;
        }

        /// <summary>Speeds as the service takes them: a fraction of twice the highest speed.</summary>
        public void Joystick(double hSpeed, double vSpeed)
        {
            _speedHa = hSpeed * 2 * MaximumSpeed;
            _speedVa = vSpeed * 2 * MaximumSpeed;
        }

        public string LevelingStatus()
        {
            var angle = Math.Sqrt(Trunnion * Trunnion + Sighting * Sighting);
            if (angle < 0.0175)
                return "ok";
            return angle < 0.0873 ? "warning" : "error";
        }

        /// <summary>
        /// Distance in metres to the room along the direction (horizontal angle clockwise from +Y, vertical angle
        /// from the zenith; above pi the head looks through face 2); NaN when the ray leaves through the open top.
        /// </summary>
        public static double Distance(double ha, double va)
        {
            double dx = Math.Sin(va) * Math.Sin(ha), dy = Math.Sin(va) * Math.Cos(ha), dz = Math.Cos(va);
            const double xMin = -4, xMax = 6, yMin = -3, yMax = 5, zMin = -1.5, zMax = 1.5;
            var best = double.NaN;
            void Try(double t, Func<double, bool> inside)
            {
                if (t > 1e-9 && inside(t) && (double.IsNaN(best) || t < best))
                    best = t;
            }
            if (dx != 0)
            {
                Try(xMin / dx, t => Between(t * dy, yMin, yMax) && Between(t * dz, zMin, zMax));
                Try(xMax / dx, t => Between(t * dy, yMin, yMax) && Between(t * dz, zMin, zMax));
            }
            if (dy != 0)
            {
                Try(yMin / dy, t => Between(t * dx, xMin, xMax) && Between(t * dz, zMin, zMax));
                Try(yMax / dy, t => Between(t * dx, xMin, xMax) && Between(t * dz, zMin, zMax));
            }
            if (dz != 0)
                Try(zMin / dz, t => Between(t * dx, xMin, xMax) && Between(t * dy, yMin, yMax));
            return best;
        }

        private static bool Between(double value, double min, double max)
        {
            return value >= min - 1e-9 && value <= max + 1e-9;
        }

        public double UptimeSeconds => (DateTime.UtcNow - _started).TotalSeconds;
    }

    public class ProjectRecord
    {
        public int Id;
        public string Name;
        public Guid Uuid;
        public int NextScanId;
    }

    public class ScanRecord
    {
        public int Id;
        public int ImageId;
        public Guid Uuid;
        public string Project;
        public int Number;
        public bool Leveled;
        public string ColorMode;
        public int ImageCount;
        public string WhiteBalanceMode;
    }

    public class TaskRecord
    {
        public int Id;
        public string Type;
        public string State;
        public double Percentage;
        public string File;
        public string Project;
        public int ScanNumber;
        public Dictionary<string, object> Configuration;
        public double HA;
        public double VA;
    }

    public class ErrorRecord
    {
        public string Type;
        public string Description;
    }

    /// <summary>A test of a diagnostics run or a calibration report; a run's tests are the Content of its own entry.</summary>
    public class TestRecord
    {
        public string Subsystem;
        public string Key;
        public string Name;
        public string Status;
        public string Value;
        public string Info;
        public TestRecord[] Content;
    }

    public class MeasurementRecord
    {
        public int Id;
        public double HA;
        public double VA;
        public double Distance;
    }
}
