/*
 * Runs the scan workflow against one SDE database file per project. OpenDatabase closes any open
 * database and then opens or creates the project's Sde.sdb. StartScan opens a stream. AddPoints
 * queues point batches, and OnDoWork writes them to the stream on the queue's worker after range
 * filtering. FinishScan or CancelScan then drains the queue and closes the stream into a scan id.
 * Scan ids gathered during a run sit in _scans. FinishScan turns each one into a cloud, cut to a
 * radius around the scan position when range is positive. All state is static and shared across
 * calls, so a scan needs an open database and only one scan runs at a time.
 */
using Melvovex;
using Melvovex.NET.Extension;
using Melvovex.TotalStation.Calc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Brimeto.Sde;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.Utilities.Point;
using Brimeto.Ssi.Interfaces.Scanner.Points;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace ProjectSally.Sde
{
    public static class SdeManager
    {
        static ProcessingQueue<IEnumerable<I3DPoint>> _scanDataProcessingQueue = new ProcessingQueue<IEnumerable<I3DPoint>>();
        static Vector3D _normal;
        static bool _isScanRunning = false;
        static Database _database = null;
        static ScanStream _stream;
        /// <summary>
        /// Counts points written to the current stream. FinishScan and CancelScan check it for
        /// zero.
        /// </summary>
        static long _pointCount;
        static long _totalScanCount;
        static RegScanRange _scanRange;
        /// <summary>
        /// Scan ids closed since the last StartScan. FinishScan builds clouds from them and joins
        /// their paths, and DeleteScan() removes them.
        /// </summary>
        static List<ScanId> _scans = new List<ScanId>();
        static bool _memoryRefreshed = false;
        /// <summary>
        /// Capacity one, so at most one caller holds it at a time.
        /// </summary>
        public static SemaphoreSlim DataLoadingSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Opens and Sde database
        /// </summary>
        /// <returns>True or False if the database was opened successfully.</returns>
        public static bool OpenDatabase()
        {
            try
            {
                // Closing first keeps CreateDatabase from throwing when a database is already
                // open. Subscribing again after the close keeps a single OnDoWork handler, because
                // CloseDatabase unsubscribes only when it actually closed something.
                CloseDatabase();

                _scanDataProcessingQueue.DoWork += OnDoWork;

                CreateDatabase();

                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// SDE libraries initialization.
        /// </summary>
        public static void Init()
        {
            Brimeto.Sde.Library.Init();

            Brimeto.Sde.Library.RenderCacheSize = 200000000;
            Brimeto.Sde.Library.CloudCacheSize = 20000000;

            // Automatic saving is off, which is why the methods below call Save after each change
            // to the database.
            Brimeto.Sde.Database.AutomaticSaving(false);

            SdeViewHandler.Initialize();
        }

        /// <summary>
        /// SDE libraries destroy.
        /// </summary>
        public static void Uninit()
        {
            Brimeto.Sde.Library.Uninit();

            SdeViewHandler.Dispose();
        }

        /// <summary>
        /// Closes the current Sde database opened with OpenDatabase().
        /// </summary>
        public static void CloseDatabase()
        {
            if (_database != null)
            {
                try
                {
                    // A running scan is cancelled first, so its stream is closed and its scan
                    // removed before the database is saved and closed.
                    if (_isScanRunning)
                    {
                        CancelScan();
                    }

                    _database.Save();
                    _database.Close();
                    _database.Dispose();
                    _database = null;

                    Logger.Trace("Sde: Close database.");

                    _scanDataProcessingQueue.DoWork -= OnDoWork;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }

            // The collection runs even when no database was open.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Starts the Scan process. Once the process is finished you can use the Cancelscan or FinishScan methods.
        /// </summary>
        /// <returns>True or False if the scan was started successfully.</returns>
        public static bool StartScan(Vector3D normal)
        {
            try
            {
                Logger.Trace("Sde: Start scan.");

                _normal = normal;
                _isScanRunning = true;
                // This needs an open database, because the stream is opened on _database.
                _stream = ScanStream.Open(_database);
                _pointCount = 0;
                _totalScanCount = 0;
                _scanRange = ProjectManager.GetContainer<RegScanRange>();

                // Clearing the list here limits FinishScan to the scans of this run.
                _scans.Clear();
                _memoryRefreshed = false;
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                _isScanRunning = false;
                return false;
            }
        }

        /// <summary>
        /// Cancels the Scan.
        /// </summary>
        public static void CancelScan()
        {
            try
            {
                if (_stream != null && _isScanRunning)
                {
                    Logger.Trace("Sde: Cancel scan.");

                    // Waiting for the queue to go idle lets batches that are already queued reach
                    // the stream before it closes.
                    _scanDataProcessingQueue.WaitForIdle();

                    if(_pointCount == 0)
                    {
                        Logger.Trace("Sde: Scaned points is zero.");
                        // A single placeholder point gives the stream content to close into a scan
                        // id, so the empty scan can be recorded and then deleted like any other.
                        _stream.AddPoint(new ScanPoint(new Point3D(0, 0, 0), new Vector3D(0, 0, 0), Color.FromArgb(0, 0, 0, 0), 100));
                    }

                    var Scan = _stream.Close();
                    _scans.Add(Scan);
                    _stream.Dispose();
                    _isScanRunning = false;
                    _stream = null;

                    DeleteScan();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        static bool DeleteLastScan()
        {
            try
            {
                // GetScanIdList returns an empty list when no database is open, so these checks
                // also cover that case.
                if ((_database == null) || (GetScanIdList().Count() == 0))
                {
                    return false;
                }

                // This takes the last entry of the database's scan list, not an entry of _scans.
                var LastScanId = GetScanIdList().Last();

                Logger.Trace("Sde: Delete last scan. [" + LastScanId.FilePath + "]");

                Database.RemoveId(LastScanId);
                _database.Save();

                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }

        static bool DeleteScan()
        {
            try
            {
                // Returns false when no database is open, when the database has no scans, or when
                // this run recorded none. Otherwise it removes every id in _scans and empties the
                // list.
                if ((_database == null) || (GetScanIdList().Count() == 0) || _scans.Count == 0)
                {
                    return false;
                }

                foreach (ScanId Scan in _scans)
                {
                    Logger.Trace("Sde: Delete scan. [" + Scan.FilePath + "]");
                }

                Database.RemoveIdList(_scans);
                _scans.Clear();
                _database.Save();

                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Accepts several paths joined by ";", as FinishScan returns them. Every path that
        /// matches is removed.
        /// </summary>
        public static bool DeleteScan(string fileName)
        {
            try
            {
                if (_database == null)
                {
                    return false;
                }

                // The split skips empty entries, so an empty string gives no files and the method
                // returns false. For example, "a;;b" yields a and b.
                string[] files = fileName.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                bool deleted = false;

                foreach (string file in files)
                {
                    // Paths must match exactly. Each match is saved as soon as it is removed.
                    var Scan = _database.GetScanIdList().Where(x => x.FilePath == file).FirstOrDefault();

                    if (Scan != null)
                    {
                        Logger.Trace("Sde: Delete scan. [" + Scan.FilePath + "]");
                        Database.RemoveId(Scan);
                        _database.Save();
                        deleted = true;
                    }
                }

                return deleted;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return false;
        }

        /// <summary>
        /// Finishes and closes the Sde Scan.
        /// </summary>
        /// <returns>True or False if the scan was stopped successfully.</returns>
        public static bool FinishScan(out string fileName, out int scanCount, double range)
        {
            bool isExtraScan = false;
            scanCount = (int)_totalScanCount;

            // The flag is cleared before the queue drains. Batches still queued then reach
            // OnDoWork, see the scan as stopped and add no points.
            _isScanRunning = false;
            fileName = "";

            if (_stream != null)
            {
                Logger.Trace("Sde: Finish scan.");

                _scanDataProcessingQueue.WaitForIdle();

                // With no points, a placeholder is added so Close still produces a scan id.
                if (_pointCount == 0)
                {
                    isExtraScan = true;
                    _stream.AddPoint(new ScanPoint(new Point3D(0, 0, 0), new Vector3D(0, 0, 0), Color.FromArgb(0, 0, 0, 0), 100));
                }

                var Scan = _stream.Close();
                _scans.Add(Scan);

                // If this run already holds other scans, the empty scan is dropped from _scans and
                // DeleteLastScan removes the database's last listed scan, and the method returns
                // false. If it is the only scan, it is kept and the method returns true.
                if (isExtraScan)
                {
                    if (_scans.Count > 1)
                    {
                        isExtraScan = false;
                        _scans.Remove(Scan);
                        DeleteLastScan();
                    }
                }
                
                if (isExtraScan)
                {
                    Logger.Trace("Sde: Scaned points is zero.");
                }

                _stream.Dispose();

                // Each scan from the run gets its own cloud. A range of zero or less gives an
                // unfiltered cloud.
                foreach (var item in _scans)
                {
                    AddCloudInRange(item, range);
                }

                _database.Save();
                // For example, scans at a.rwi and b.rwi give "a.rwi;b.rwi", which is the format
                // DeleteScan(string) splits.
                fileName = string.Join(";", _scans.Select(x => x.FilePath));
            }

            _stream = null;

            return isExtraScan;
        }

        public static IEnumerable<Cloud> GetInRangeClouds(double range, bool isRefresh)
        {
            // The clouds are rebuilt when the number of scans and clouds differ or when a refresh
            // is requested. All cloud ids are removed and one cloud is added per scan at the given
            // range. Clouds with zero points are left out of the result.
            if ((GetScanIdList().Count() != GetCloudIdList().Count()) || isRefresh)
            {
                var CloudIds = GetCloudIdList();

                foreach (var CloudId in CloudIds)
                {
                    foreach (var Scan in CloudId.ScanList)
                    {
                        Logger.Trace("Sde: Delete exit cloud. [" + Scan.FilePath + "]");
                    }
                }

                Database.RemoveIdList(CloudIds);

                foreach (var item in GetScanIdList())
                {
                    AddCloudInRange(item, range);
                }

                _database.Save();
            }

            return Database.CreateCloudListFromCloudIdList(GetCloudIdList()).Where(x => x.PointCount != 0);
        }

        public static IEnumerable<Cloud> GetClouds()
        {
            // One cloud is built per scan id, unfiltered. Scans with no points are dropped.
            return Database.CreateCloudListFromScanIdList(GetScanIdList()).Where(x => x.PointCount != 0);
        }

        public static void AddPoints(IEnumerable<I3DPoint> points)
        {
            // This only queues the batch. Points are written later by OnDoWork on the queue's
            // worker, and only while a scan is running.
            _scanDataProcessingQueue.QueueForWork(points);
        }

        public static bool ClearScan()
        {
            try
            {
                if (_database == null)
                {
                    return false;
                }

                Logger.Trace("Sde: Clear all scans.");

                if (GetScanIdList().Count() != 0) Database.RemoveIdList(GetScanIdList());
                if (GetCloudIdList().Count() != 0) Database.RemoveIdList(GetCloudIdList());
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return false;
        }

        public static long GetScanPointsCount(string fileName)
        {
            try
            {
                if (_database == null)
                {
                    return 0;
                }

                // Returns the point count of the first scan whose path matches exactly. It returns
                // 0 when no scan matches or no database is open.
                var Scan = GetScanIdList().FirstOrDefault(x => x.FilePath == fileName);

                if (Scan != null)
                {
                    return Scan.PointCount;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return 0;
        }

        public static bool LoadExistScanData(params string[] fileNames)
        {
            try
            {
                // This opens its own Database handle at the same project Sde.sdb path that
                // CreateDatabase uses, not _database, and saves and closes that handle after
                // importing.
                var db = Database.Create(Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, ProjectManager.CurrentProject.Name + " Files", "Sde.sdb"));

                foreach (var item in fileNames)
                {
                    Logger.Trace("Sde: Load exist scan. [/Sde.rwi/" + item + "]");
                    var Scan = db.ImportRwcx(item, null, IntPtr.Zero);
                }
                db.Save();

                db.Close();

                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return false;
        }

        private static IEnumerable<ScanId> GetScanIdList()
        {
            // An empty list when no database is open lets callers count and enumerate without a
            // null check.
            return _database != null ? _database.GetScanIdList() : new List<ScanId>();
        }

        private static IEnumerable<CloudId> GetCloudIdList()
        {
            return _database != null ? _database.GetCloudIdList() : new List<CloudId>();
        }

        private static void AddCloudInRange(ScanId scanId, double range)
        {
            Logger.Trace("Sde: Add cloud. [" + scanId.FilePath + "]");

            // A range of zero or less keeps every point of the scan.
            if (range <= 0)
            {
                _database.AddCloudId(new Cloud(scanId));
            }
            else
            {
                Point3D Pos = scanId.PositionInMeter;

                // The filter keeps a point when its 3D Euclidean distance from the scan position
                // is within range. For example, with the position at (0,0,0) and range 10, the
                // point (6,8,0) is at distance 10 and is kept, while (6,8,1) is about 10.05 and is
                // dropped.
                var f = new FilterCustom(delegate (CustomFilterPoint[] pointList, long count)
                {
                    for (int i = 0; i < count; i++)
                    {
                        double distance = Math.Sqrt(Math.Pow(Pos.X - pointList[i].X, 2) + Math.Pow(Pos.Y - pointList[i].Y, 2) + Math.Pow(Pos.Z - pointList[i].Z, 2));
                        pointList[i].IsTrue = distance <= range ? SdeBool.True : SdeBool.False;
                    }

                    return SdeCallbackResult.Continue;
                });

                Cloud cl, cloud;
                cl = new Cloud(new Cloud(scanId), f, SdePointSource.Left, out cloud, null, IntPtr.Zero);

                _database.AddCloudId(cl);
            }
        }

        private static void OnDoWork(object sender, ProcessingQueueEventArgs<IEnumerable<I3DPoint>> e)
        {
            if (!_isScanRunning)
            {
                return;
            }

            // Only Cartesian3DPointAndLuminance items are used; other point types in the batch are
            // ignored.
            List<Cartesian3DPointAndLuminance> points = e.Work.OfType<Cartesian3DPointAndLuminance>().Cast<Cartesian3DPointAndLuminance>().ToList();

            lock (_stream)
            {
                var MemoryWorkingSet = Environment.WorkingSet;
                // When the working set is over the limit and points have already been written,
                // collection alternates across batches. The first such batch collects and sets the
                // flag, the next resets it, and the one after collects again.
                if (MemoryWorkingSet > 2000000000) // 2,000,000,000/1,024/1,024/1,024 = 1.8GB
                {
                    if (_pointCount != 0)
                    {
                        if (!_memoryRefreshed)
                        {
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            _memoryRefreshed = true;
                        }
                        else
                        {
                            _memoryRefreshed = false;
                        }
                    }
                }

                foreach (Cartesian3DPointAndLuminance item in points)
                {
                    var p = new Point3D(item.X, item.Y, item.Z);
                    // A point is skipped when its DistanceTo2D from _origin is below an enabled
                    // minimum or above an enabled maximum in the project's scan range.
                    var distance = Math.Abs(_origin.DistanceTo2D(p));

                    if (_scanRange.EnableMinimum && (distance < _scanRange.Minimum))
                        continue;

                    if (_scanRange.EnableMaximum && (distance > _scanRange.Maximum))
                        continue;

                    ScanPoint sp = new ScanPoint()
                    {
                        Coordinates = p,
                        Luminance = item.Luminance / 255f
                    };

                    _stream.AddPoint(sp);
                    _pointCount += 1;
                    _totalScanCount += 1;
                }
            }
        }

        public static int GetCurrentScanCount() => (int)(_totalScanCount);

        static void CreateDatabase()
        {
            if (_database != null)
            {
                throw new Exception("Database is currently open.");
            }

            // For a project named P1, this gives RootDir\P1\P1 Files\Sde.sdb. CreateDirectory does
            // nothing when the folder already exists.
            string DirectoryPath = Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, ProjectManager.CurrentProject.Name + " Files");
            string FilePath = Path.Combine(DirectoryPath, "Sde") + ".sdb";

            Directory.CreateDirectory(DirectoryPath);

            if (File.Exists(FilePath))
            {
                Logger.Trace("Sde: Open database. [" + FilePath + "]");
                _database = Database.Open(FilePath);
            }
            else
            {
                Logger.Trace("Sde: Create database. [" + FilePath + "]");
                _database = Database.Create(FilePath);
            }
        }

        /// <summary>
        /// This is the reference point for the scan range check in OnDoWork.
        /// </summary>
        static readonly Point3D _origin = new Point3D(0, 0, 0);
    }
}
