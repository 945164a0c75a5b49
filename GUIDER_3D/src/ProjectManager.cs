/*
 * Manages jobs stored as folders under the application root. Each job folder is recognised by its
 * database.ntdb file and holds its own settings container, while a common container at the root
 * keeps shared settings such as the last opened job name. Initialize must run first to open the
 * common container. OpenProject then points the database, the project container and the per-job
 * models at one folder, runs one-time data migrations, and ends in SetupMelvovex, which reloads
 * both containers and copies calculation and correction settings into process-wide statics. The
 * remaining methods list, close, clear, rename, copy and delete job folders and reset the shared
 * state to match.
 */
using Melvovex.Calc;
using Melvovex.Container;
using Melvovex.Database;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Sde;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;

namespace ProjectSally
{
    public static class ProjectManager
    {
        /// <summary>
        /// Folder name used when no job name has been saved, and the name of the job created on
        /// first run.
        /// </summary>
        public static readonly string DefaultJobName = "genba1";

        public static ProjectDataModel CurrentProject { get; private set; }

        /// <summary>
        /// Holds a deferred LINQ query, not a snapshot: each enumeration rescans the root folder,
        /// so it reflects folder changes made after it was assigned.
        /// </summary>
        public static IEnumerable<ProjectDataModel> ProjectList;

        /// <summary>
        /// The same kind of deferred query, over the folders under the path given to
        /// ImportProjectListInit.
        /// </summary>
        public static IEnumerable<ProjectDataModel> ImportProjectList;

        public static Action ResetScanData { get; set; }

        public static Action RedrawOverlay { get; set; }

        /// <summary>
        /// Container at the root for settings whose SaveTo is Common.
        /// </summary>
        public static Container CommonContainer { get; private set; }

        /// <summary>
        /// Container in the current job folder. It is null after Dispose until a project is opened,
        /// and while it is null GetContainer returns defaults and SetContainer stores nothing for
        /// project settings.
        /// </summary>
        public static Container ProjectContainer { get; private set; }

        /// <summary>
        /// Passed to every Database.Initialize call in this class.
        /// </summary>
        private static readonly Melvovex.Support.Database.DatabaseSupport _support = new Melvovex.Support.Database.DatabaseSupport();

        public static void Initialize()
        {
            // Uses App.RootDir, the same root that the listing, rename, copy and delete methods
            // build their paths from.
            Initialize(App.RootDir);
        }

        /// <summary>
        /// Opens the settings containers of the root folder (which must exist); the databases and
        /// containers opened after it are placed under the same root.
        /// </summary>
        public static void Initialize(string rootDir)
        {
            Melvovex.Setup.fileSystem = new Melvovex.Support.WindowsFileSystem { RootDir = rootDir };

            CommonContainer = new Melvovex.Container.Container(rootDir, ".container.");

            // The saved job name chooses the folder for the project container; an empty name falls
            // back to DefaultJobName, giving rootDir\genba1.
            var regCommon = CommonContainer.Pop<RegCommon>();
            var path = Path.Combine(rootDir, string.IsNullOrEmpty(regCommon.JobName) ? DefaultJobName : regCommon.JobName);
            //泥縄畑v1.5.0.0以前対応
            var regPopup = CommonContainer.Pop<RegPopupLocation>();
            // An empty Version marks popup settings saved without a version; they get a version
            // stamp and an empty location table and are saved, so this block runs only once.
            if (string.IsNullOrEmpty(regPopup.Version))
            {
                regPopup.Version = "1.6.0.0";
                regPopup.PopupLocations = new DictionaryData<string, string>();
                SetContainer<RegPopupLocation>(regPopup);
            }

            // The job folder is created if missing, so the project container can be opened there
            // even on first run.
            if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }

            ProjectContainer = new Melvovex.Container.Container(path, ".container.");
        }

        /// <summary>
        /// The fresh new T() serves two purposes: it tells which container holds this type through
        /// SaveTo, and it is the default value returned when that container is not open.
        /// </summary>
        public static T GetContainer<T>() where T : class, ICustomContainerData, new()
        {
            T container = new T();
            if (container.SaveTo == SaveTo.Common)
            {
                if (CommonContainer == null)
                {
                    return container;
                }

                return CommonContainer.Pop<T>();
            }
            else
            {
                if (ProjectContainer == null)
                {
                    return container;
                }

                return ProjectContainer.Pop<T>();
            }
        }

        /// <summary>
        /// Common settings are flushed on every call. Project settings are only pushed and stay
        /// buffered until doFlush is true or a later Flush, such as the one in SetupMelvovex. When
        /// the target container is null nothing is stored.
        /// </summary>
        public static void SetContainer<T>(T data, bool doFlush = false) where T : class, ICustomContainerData, new()
        {
            if (data.SaveTo == SaveTo.Common)
            {
                CommonContainer?.Push(data);
                CommonContainer?.Flush();
            }
            else
            {
                ProjectContainer?.Push(data);
                if (doFlush) { ProjectContainer?.Flush(); }
            }
        }

        /// <summary>
        /// Reopens the job named in the saved settings if a folder with a database still exists for
        /// it; otherwise creates and opens DefaultJobName. Returns false only when CreateProject
        /// fails.
        /// </summary>
        public static async Task<bool> InitProject()
        {
            var reg = GetContainer<RegCommon>();
            var defaultName = reg.JobName;
            if (!string.IsNullOrEmpty(defaultName))
            {
                ProjectListInit();
                foreach (var prj in ProjectList)
                {
                    if (prj.Name == defaultName)
                    {
                        // isInit true keeps the saved scan range filter settings, which
                        // OpenProject resets when a user opens a job.
                        await OpenProject(prj, true);
                        return true;
                    }
                }
            }

            if (await CreateDefaultProject())
            {
                // Refreshes the list so the newly created default job appears in ProjectList.
                ProjectListInit();
                return true;
            }
            return false;
        }

        public static void ProjectListInit()
        {
            ProjectList = GetProjectList();
        }

        public static void ImportProjectListInit(string path)
        {
            ImportProjectList = GetBackupProjectList(path);
        }

        public static IEnumerable<ProjectDataModel> GetProjectList()
        {
            // Each subfolder is probed twice, once to filter and once to build the model. Results
            // are sorted by creation time, newest first.
            return Directory.GetDirectories(App.RootDir)
                .Where(x => GetProjectData(x) != null)
                .Select(x => GetProjectData(x))
                .OrderByDescending(x => x.CreationTime);
        }

        public static IEnumerable<ProjectDataModel> GetBackupProjectList(string path)
        {
            return Directory.GetDirectories(path)
                .Where(x => GetImportProjectData(x) != null)
                .Select(x => GetImportProjectData(x))
                .OrderByDescending(x => x.CreationTime);
        }

        public static async Task OpenProject(ProjectDataModel project, bool isInit = false)
        {
            // The database is switched to the job's file before any model below reads from it.
            Database.Initialize(_support, project.Name, "database.ntdb");
            CurrentProject = project;

            CoordDataModel.Instance().InitCoordList();
            FieldBookDataModel.Instance().InitFieldBookList();

            var reg = GetContainer<RegCommon>();
            reg.JobName = project.Name;
            SetContainer(reg);

            // Both flushes come before ProjectContainer is replaced, so buffered settings of the
            // previous job are written to its own folder.
            CommonContainer.Flush();
            ProjectContainer?.Flush();

            ProjectContainer = new Melvovex.Container.Container(Path.Combine(App.RootDir, project.Name), ".container.");

            PartRecordModel.Instance().Update();

            // One-time migration keyed by a DbMigration row. Finished collect records (EndFlg
            // true) have HA and VA converted by avg. The marker row is then inserted, so reopening
            // the job does not convert them a second time.
            var migrations = Database.Select<DbMigration>();
            if (!migrations.Any(x => x.Version == "1.1.0.0"))
            {
                var all = Database.Select<DbCollectDataExt>();
                foreach (var collect in all.Where(x => x.EndFlg == true))
                {
                    collect.HA = avg(collect.HA);
                    collect.VA = avg(collect.VA);
                    Database.Update(collect);
                }

                Database.Insert(new DbMigration("1.1.0.0"));
            }

            // Runs on a thread-pool thread and is awaited, so the rest of the method continues
            // only after it returns.
            await Task.Run(() => Sde.SdeManager.OpenDatabase());

            var projectSchema = GetContainer<RegProjectSchema>();
            // Schema migration stored in a container: every scan data row gets a palette colour
            // written as "A,R,G,B", handed out in turn across all stations. cnt is not reset per
            // station, so with a three-colour palette, scans s1 to s5 get colours 0,1,2,0,1.
            if (projectSchema.Version < 1100)
            {
                var cnt = 0;
                var stations = Database.Select<DbScanStation>();
                foreach (var station in stations)
                {
                    var selector = WhereSelector.Gen("ScanStationId", station.Id);
                    var datalist = Database.Select<DbScanData>(selector);
                    foreach (var scanData in datalist)
                    {
                        var color = ColorSelector.ColorPalettes[cnt++];
                        scanData.ScanColor = $"{color.A},{color.R},{color.G},{color.B}";
                        if (cnt >= ColorSelector.ColorPalettes.Count) { cnt = 0; }
                    }
                    Database.Update(datalist);
                }
                // Pushed without a flush; the flush at the start of SetupMelvovex, at the end of
                // this method, writes it.
                projectSchema.Version = 1100;
                SetContainer(projectSchema);
            }

            ResetScanData?.Invoke();
            ScanParameterModel.Instance().Clear(true);

            // Only for jobs opened after startup: the range filter and the minimum and maximum
            // range limits are turned off.
            if (!isInit)
            {
                var pointSize = GetContainer<RegScan>();
                pointSize.RangeFilter = 0;
                SetContainer(pointSize);

                var range = GetContainer<RegScanRange>();
                range.EnableMinimum = false;
                range.EnableMaximum = false;
                SetContainer(range);
            }

            // Clears the previous job's instrument point, backsight point and instrument height.
            InstrumentDataModel.Instance().ProjectName = CurrentProject.Name;
            InstrumentDataModel.Instance().LastInstrumentPoint = null;
            InstrumentDataModel.Instance().LastBacksightPoint = null;
            InstrumentDataModel.Instance().LastInstrumentHeight = 0;

            InputControlDataModel.Instance().Load();

            // Must stay last, because it reopens both containers and loads this job's rounding and
            // correction settings.
            SetupMelvovex();
        }

        public static void CloseProject()
        {
            Dispose();
        }

        /// <summary>
        /// Flushes shared settings, releases the project container and the database, and clears
        /// CurrentProject. Until OpenProject runs again, project settings fall back to defaults and
        /// are not saved.
        /// </summary>
        public static void Dispose()
        {
            CommonContainer.Flush();

            ProjectContainer.Dispose();

            ProjectContainer = null;

            Database.Dispose();

            CurrentProject = null;

            PartRecordModel.Instance().Clear();

            SdeManager.CloseDatabase();
        }

        public static async Task<bool> RenameProject(ProjectDataModel prjData, string rename)
        {
            // If the renamed job is the open one, it is closed first so its database and container
            // are released before the folders move. It is reopened under the new name on success,
            // or under the old name on failure.
            var reopen = false;
            if (CurrentProject.Name == prjData.Name)
            {
                CloseProject();
                reopen = true;
            }

            if (prjData.Name != rename)
            {
                // isfirst stays true until the inner "<name> Files" folder has moved. If the outer
                // folder move then fails, that inner move is undone so the job keeps its old
                // layout.
                var isfirst = true;
                try
                {
                    Directory.Move(Path.Combine(App.RootDir + prjData.Name, prjData.Name + " Files"), Path.Combine(App.RootDir + prjData.Name, rename + " Files"));
                    isfirst = false;
                    Directory.Move(App.RootDir + prjData.Name, App.RootDir + rename);
                }
                catch (Exception)
                {
                    if (!isfirst)
                    {
                        Directory.Move(Path.Combine(App.RootDir + prjData.Name, rename + " Files"), Path.Combine(App.RootDir + prjData.Name, prjData.Name + " Files"));
                    }
                    if (reopen)
                    {
                        await OpenProject(prjData);
                    }
                    return false;
                }
            }

            // Rebuilt from the renamed folder so the model carries the new name. This also runs
            // when the name is unchanged.
            var rnmPrjData = GetProjectData(App.RootDir + rename);
            if (reopen)
            {
                await OpenProject(rnmPrjData);
            }
            return true;
        }

        public static ProjectDataModel CopyProject(ProjectDataModel prjData, string copy)
        {
            // After the recursive copy, the inner folder is renamed to match the new job: copying
            // job A to B moves B\A Files to B\B Files.
            CopyDir(App.RootDir + prjData.Name, App.RootDir + copy);
            DirectoryInfo dInfo = new DirectoryInfo(Path.Combine(App.RootDir, copy, prjData.Name + " Files"));
            dInfo.MoveTo(Path.Combine(App.RootDir, copy, copy + " Files"));
            return GetProjectData(App.RootDir + copy);
        }

        public static void ClearProject()
        {
            // Empties the open job while keeping its folder: tables are dropped, scans cleared and
            // models reset.
            Database.DropAll();

            SdeManager.ClearScan();

            ScanParameterModel.Instance().Clear(true);

            PartRecordModel.Instance().DeleteAll();

            CoordDataModel.Instance().InitCoordList();

            FieldBookDataModel.Instance().InitFieldBookList();

            // Deletes .jxl and .xml files in the job folder and .JPG files in its "<name> Files"
            // folder. EndsWith is case-sensitive, so a file named photo.jpg is kept.
            foreach (var path in Directory.GetFiles(Path.Combine(App.RootDir, CurrentProject.Name)))
            {
                if (path.EndsWith(".jxl") || path.EndsWith(".xml")) File.Delete(Path.Combine(App.RootDir, CurrentProject.Name, path));
            }

            foreach (var path in Directory.GetFiles(Path.Combine(App.RootDir, CurrentProject.Name, CurrentProject.Name + " Files")))
            {
                if (path.EndsWith(".JPG")) File.Delete(Path.Combine(App.RootDir, CurrentProject.Name, CurrentProject.Name + " Files", path));
            }

            InstrumentDataModel.Instance().LastInstrumentPoint = null;
            InstrumentDataModel.Instance().LastBacksightPoint = null;
            InstrumentDataModel.Instance().LastInstrumentHeight = 0;

            InputControlDataModel.Instance().Load();

            // The project container is deleted before SetupMelvovex opens a new one in the same
            // folder.
            ProjectContainer.Delete();

            SetupMelvovex();
        }

        /// <summary>
        /// Creates the database for newname without opening the job; CurrentProject is left
        /// unchanged and the caller opens the job. Returns false if any step throws.
        /// </summary>
        public static bool CreateProject(string newname)
        {
            try
            {
                string temp = "";
                // When a job is open, its project settings are flushed first; then, if its folder
                // holds a .container file, that file is copied into the new folder, overwriting
                // any copy already there.
                if (CurrentProject != null)
                {
                    temp = CurrentProject.Name;
                    ProjectContainer.Flush();
                }
                Database.Initialize(_support, newname, "database.ntdb");
                if (temp != "")
                {
                    foreach (var path in Directory.GetFiles(Path.Combine(App.RootDir, CurrentProject.Name)))
                    {
                        FileInfo file = new FileInfo(path);
                        if (file.Extension.Equals(".container"))
                        {
                            File.Copy(Path.Combine(App.RootDir, temp, ".container"), Path.Combine(App.RootDir, newname, ".container"), true);
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes the whole folder recursively and returns false on any exception. It does not
        /// close the job if it is the open one.
        /// </summary>
        public static bool DeleteProject(ProjectDataModel prjData)
        {
            try
            {
                Directory.Delete(App.RootDir + prjData.Name, true);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A folder counts as a job only if it holds database.ntdb; otherwise the result is null.
        /// The name comes from the folder, and both times come from the database file, so list
        /// sorting follows that file.
        /// </summary>
        private static ProjectDataModel GetProjectData(string prjPath)
        {
            if (File.Exists(prjPath + "\\database.ntdb"))
            {
                FileInfo fi = new FileInfo(prjPath + "\\database.ntdb");
                return new ProjectDataModel(fi.Directory.Name, fi.CreationTime, fi.LastWriteTime);
            }

            return null;
        }

        /// <summary>
        /// Same test and model as GetProjectData, applied to folders under an import path.
        /// </summary>
        private static ProjectDataModel GetImportProjectData(string prjPath)
        {
            if (File.Exists(prjPath + "\\database.ntdb"))
            {
                var fi = new FileInfo(prjPath + "\\database.ntdb");
                return new ProjectDataModel(fi.Directory.Name, fi.CreationTime, fi.LastWriteTime);
            }

            return null;
        }

        /// <summary>
        /// Returns true once CreateProject succeeds, even if no database file is found afterwards
        /// and the job is therefore not opened.
        /// </summary>
        private static async Task<bool> CreateDefaultProject()
        {
            if (CreateProject(DefaultJobName))
            {
                var project = GetProjectData(App.RootDir + DefaultJobName);
                if (project != null)
                {
                    await OpenProject(project);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Recursive copy that creates dst, overwrites existing files and keeps the subfolder tree.
        /// A trailing separator is added so file names can be appended directly.
        /// </summary>
        private static void CopyDir(string src, string dst)
        {
            if (!Directory.Exists(dst)) Directory.CreateDirectory(dst);

            if (dst[dst.Length - 1] != Path.DirectorySeparatorChar) dst += Path.DirectorySeparatorChar;

            string[] files = Directory.GetFiles(src);
            foreach (string filePath in files) File.Copy(filePath, dst + Path.GetFileName(filePath), true);

            string[] dirs = Directory.GetDirectories(src);
            foreach (string dirPath in dirs) CopyDir(dirPath, dst + Path.GetFileName(dirPath));
        }

        /// <summary>
        /// Flushes both containers and opens them again, so the settings read below come from what
        /// is on disk for the root and the current job folder. CurrentProject must be set.
        /// </summary>
        private static void SetupMelvovex()
        {
            CommonContainer.Flush();
            ProjectContainer.Flush();

            CommonContainer = new Melvovex.Container.Container(App.RootDir, ".container.");
            ProjectContainer = new Melvovex.Container.Container(Path.Combine(App.RootDir, CurrentProject.Name), ".container.");

            var reg1 = GetContainer<RegCalc>();
            RoundUtility.CoordinateCalculation = reg1.CoordCalc;
            RoundUtility.CoordinateDigit = reg1.CoordDigit;
            RoundUtility.CoordinateRounding = reg1.CoordDecimal;
            RoundUtility.DistanceDigit = reg1.SlopeDistanceDigit;
            RoundUtility.DistanceRounding = reg1.SlopeDistanceDecimal;
            RoundUtility.AntilogarithmDigit = reg1.AntilogarithmDigit;
            RoundUtility.AngleDigit = reg1.AngleDigit;
            RoundUtility.AngleRounding = reg1.AngleDecimal;
            RoundUtility.HeightDigit = reg1.HeightDigit;
            RoundUtility.HeightRounding = reg1.HeightDecimal;
            // Only D6 is kept; any other antilogarithm digit becomes FLOAT.
            if (RoundUtility.AntilogarithmDigit != Digit.D6)
            {
                RoundUtility.AntilogarithmDigit = Digit.FLOAT;
            }

            var reg2 = GetContainer<RegInst>();
            RoundUtility.AngleSecond = reg2.MinimumAngleSecond;

            var reg3 = GetContainer<RegCorr>();

            // Refractive index, carrier wavelength and humidity are fixed values. The enable flags
            // and the temperature, pressure, scale, projection and curvature values come from
            // RegCorr.
            Melvovex.TotalStation.Calc.CorrectionCalc.RefractiveIndex = 269.36;
            Melvovex.TotalStation.Calc.CorrectionCalc.CarrierWaveLength = 78.09;
            Melvovex.TotalStation.Calc.CorrectionCalc.Humidity = 60;
            Melvovex.TotalStation.Calc.CorrectionCalc.EnableWeather = reg3.Weather;
            Melvovex.TotalStation.Calc.CorrectionCalc.EnableScale = reg3.Scale;
            Melvovex.TotalStation.Calc.CorrectionCalc.EnableProjection = reg3.Projection;
            Melvovex.TotalStation.Calc.CorrectionCalc.EnableCurvatureRefraction = reg3.Curvature;
            Melvovex.TotalStation.Calc.CorrectionCalc.Temperature = reg3.Temperature;
            Melvovex.TotalStation.Calc.CorrectionCalc.Pressure = reg3.Pressure;
            Melvovex.TotalStation.Calc.CorrectionCalc.Scale = reg3.ScaleFactor;
            Melvovex.TotalStation.Calc.CorrectionCalc.Projection = reg3.ProjectionHeight;
            Melvovex.TotalStation.Calc.CorrectionCalc.CurvatureRefraction = reg3.CurvatureConstant;

            Melvovex.Calc.AngUtil.VerticalOffset = reg2.VerticalAngleOffset;
        }

        /// <summary>
        /// フォルダーサイズを取得する関数
        /// </summary>
        public static long GetDirectorySize(DirectoryInfo dirInfo, bool directoryOnly)
        {
            long size = 0;

            // A folder whose name starts with "." counts as zero along with everything inside it;
            // this applies to the folder passed in as well.
            if (dirInfo.Name.StartsWith(".", StringComparison.CurrentCulture))
            {
                return size;
            }

            // Each file is rounded up to a whole 4096-byte block. For 5000 bytes, 5000 % 4096 =
            // 904 and 4096 - 904 = 3192, so 8192 is added. A 0-byte or 4096-byte file adds its own
            // length.
            foreach (FileInfo fi in dirInfo.GetFiles())
            {
                if (fi.Length % 4096 == 0)
                {
                    size += fi.Length;
                }
                else
                {
                    long sisu = fi.Length % 4096;
                    long zansa = 4096 - sisu;

                    size += (fi.Length + zansa);
                }

            }

            foreach (DirectoryInfo di in dirInfo.GetDirectories())
            {
                size += GetDirectorySize(di, false);
            }

            return size;
        }

        /// <summary>
        /// Byte単位をMB単位に変換する関数
        /// </summary>
        public static string ByteConversion(long size)
        {
            // Divides by 1024 twice and keeps one decimal, so 1572864 gives "1.5"; the decimal
            // separator follows the current culture.
            return Math.Round(size / 1024.0 / 1024.0, 1).ToString("F1");
        }

        /// <summary>
        /// Converts radians into a number packed as degrees.minutes-seconds. The angle becomes
        /// whole arc seconds, which are split and parsed back: 3723 seconds (1°02'03") builds
        /// "1.0203", giving 1.0203. The sign is removed before splitting and restored at the end.
        /// </summary>
        internal static double avg(double d)
        {
            var t = d * 360 * 60 * 60 / (2 * Math.PI);
            var f1 = (int)RoundUtility.Numeric(t, Digit.D0);
            bool minus = f1 < 0;
            f1 = Math.Abs(f1);
            var s1 = double.Parse($"{f1 / 3600 }.{f1 / 60 % 60:00}{f1 % 60:00}");
            // プラスマイナス戻す
            return s1 * (minus ? -1 : 1);
        }
    }
}
