/*
 * Loads scan point clouds into a 3D view, placing each at its survey station and turning it by the
 * station's backsight direction, and lists them grouped by station. ResetPositionInMeter drives a
 * load under the shared loading semaphore. It reads scan stations and scan records from the
 * database and builds one ScanStationItem per record into _internalItems, through
 * PrepareSingleCloud or PrepareMultiCloud. On the UI thread it then groups those items into header
 * and member rows in DisplayItems, and ReloadDrawList turns row visibility into the ScanData draw
 * list. A first load appends items, while later loads work by scan number and keep items whose
 * station position has not changed. Dispose empties all three lists, resets the first-load flag
 * and is registered as the project's scan reset callback.
 */
using Brimeto.Sde;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Controls;
using ProjectSally.Sde;
using ProjectSally.ViewModel.AntennaAndRover;
using BrimetoCSI.Jxl.Survey;
using ProjectSally.Sde.ModelObject;
using ProjectSally.Model;
using Melvovex.TotalStation.Calc;
using Database = Melvovex.Database.Database;

namespace ProjectSally.ViewModel
{
    public class Project3DViewerViewModel : BaseViewModel
    {
        #region 3D View

        /// <summary>
        /// Size of each zoom step. ZoomIn sends it negated and ZoomOut sends it unchanged, so
        /// subscribers read a negative value as zooming in.
        /// </summary>
        private const double ZoomStep = 0.5;

        public event Action<double> Zoom;
        public event Action DataLoaded;
        public SyncCommand<TurnTo> StartJoystickCommand { get; }
        public SyncCommand StopJoystickCommand { get; }
        public SyncCommand ZoomInCommand { get; }
        public SyncCommand ZoomOutCommand { get; }

        public ProjectDataModel CurrentProject => ProjectManager.CurrentProject;
        /// <summary>
        /// Flat list bound by the view: each station header row (IsGroupMember false, no model) is
        /// followed by that station's scan rows.
        /// </summary>
        public List<ScanStationItem> DisplayItems { get; set; } = new List<ScanStationItem>();
        /// <summary>
        /// Loaded scans in scan-number order, where slot i holds scan number i + 1; reloads use
        /// this to find the item to keep or replace.
        /// </summary>
        private List<ScanStationItem> _internalItems = new List<ScanStationItem>();

        /// <summary>
        /// Maps a station's point name to a palette colour, so that with station colouring on,
        /// every scan of one station gets the same colour.
        /// </summary>
        private Dictionary<string, Color> _colorMap = new Dictionary<string, Color>();
        /// <summary>
        /// True until a load completes; while it is true the prepare methods append new items
        /// instead of updating slots in place.
        /// </summary>
        private bool _isFirstLoad = true;

        public ProjectSally.Sde.ModelObject.ClientModelList ScanData { get; set; } = new ProjectSally.Sde.ModelObject.ClientModelList();
        /// <summary>
        /// 前回読み込み時に適用したレンジフィルタの値
        /// </summary>
        private double _currentRange;

        #endregion

        public Project3DViewerViewModel()
        {
            ZoomInCommand = new SyncCommand(ZoomIn);
            ZoomOutCommand = new SyncCommand(ZoomOut);
            // Recorded so that the first load can tell whether the range filter has changed since
            // construction.
            _currentRange = ProjectManager.GetContainer<RegScan>().RangeFilter;

            // Dispose also serves as the reset callback, so a project scan reset releases every
            // model and makes the next load start from scratch.
            ProjectManager.ResetScanData = Dispose;
        }

        public override void Dispose()
        {
            base.Dispose();
            // Refreshed here so the next load compares against the filter that was in force at
            // reset time.
            _currentRange = ProjectManager.GetContainer<RegScan>().RangeFilter; 
            foreach (var item in ScanData)
            {
                item.Dispose();
            }
            ScanData.Clear();

            // Hidden scans are never in ScanData after ReloadDrawList, so their models are reached
            // only through the items.
            foreach (var item in _internalItems)
            {
                item.Model.Dispose();
            }
            _internalItems.Clear();

            DisplayItems.Clear();

            // List changes go through the UI thread: DataLoaded fires first, then a new empty list
            // is assigned and announced so bindings drop the old rows.
            Application.Current.Dispatcher.Invoke(() =>
            {
                DataLoaded?.Invoke();
                DisplayItems = new List<ScanStationItem>();
                RaisePropertyChanged(nameof(DisplayItems));
            });

            // The next load then appends from scan number one instead of matching old slots.
            _isFirstLoad = true;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public void ChangePointSize(SdePointSize ps)
        {
            foreach (var item in DisplayItems)
            {
                // Header rows have no model and are skipped.
                if (item.IsGroupMember) item.Model.SetPointSize(ps);
            }
        }

        public void ChangeScanColorMode()
        {
            // Clearing the map restarts palette assignment, so station colours are handed out
            // again from the first entry, in list order.
            _colorMap.Clear();
            foreach (var item in DisplayItems)
            {
                if(item.IsGroupMember) UpdateColor(item);
            }
        }

        /// <summary>
        /// 準備している全クラウドをStationポジション基準で初期化する
        /// </summary>
        public async void ResetPositionInMeter()
        {
            // Serializes this load with other users of the semaphore; both the failure path and
            // the normal end release it.
            await SdeManager.DataLoadingSemaphore.WaitAsync();

            try
            {
                var range = ProjectManager.GetContainer<RegScan>().RangeFilter;
                // The second argument tells the cloud source whether the range filter changed
                // since the previous load.
                var cloudList = SdeManager.GetInRangeClouds(range, _currentRange != range);
                _currentRange = range;
                var tables = Database.Select<DbScanStation>(); 
                
                var scanPoint = new ScanPointContainer(); 
                var coord = scanPoint.Coordinates;

                _colorMap.Clear();
                var scanIndex = 1;

                foreach (var table in tables)
                {
                    var station = Database.Select<DbCoordinateExt>(WhereSelector.Gen(nameof(DbCoordinateExt.Id), table.InstCoordId, Comparison.Equal)).FirstOrDefault();
                    // An InstCoordId of 0 marks a free station, which replaces the lookup result
                    // with a FREE point at the origin.
                    if (table.InstCoordId == 0) station = new DbCoordinateExt(0, "FREE", 0, 0, 0);
                    var backsight = Database.Select<DbCoordinateExt>(WhereSelector.Gen(nameof(DbCoordinateExt.Id), table.BSCoordId, Comparison.Equal)).FirstOrDefault();
                    // A backsight id of 0 is handled the same way, giving a FREE point at the
                    // origin.
                    if (table.BSCoordId == 0) backsight = new DbCoordinateExt(0, "FREE", 0, 0, 0);

                    // Heading of the cloud's X axis, used later with Math.Cos and Math.Sin: the
                    // negated direction angle from station to backsight plus the recorded
                    // backsight angle.
                    var stationAndBs = -BasicCalc.DirectionAngle(station.GetPoint(), backsight.GetPoint());
                    var unitAndBs = table.BSAngle;
                    var direction = stationAndBs + unitAndBs;
                    // Rounding residue is snapped to zero so that the prepare methods keep the
                    // identity orientation.
                    if (Math.Abs(direction) <= 1e-10) direction = 0;

                    var dbScanData = Database.Select<DbScanData>(WhereSelector.Gen("ScanStationId", table.Id, Comparison.Equal));
                    foreach (var data in dbScanData)
                    {
                        var dbScanFileName = GetFileName(data.FileName);
                        // A record's file name can list several clouds separated by ';'. One entry
                        // is loaded alone, while two or more are merged into one model.
                        var dbScanFileNames = dbScanFileName.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                        
                        if (dbScanFileNames.Length == 1)
                        {
                            // scanIndex is passed by ref and advances for each item created or
                            // kept, so numbering continues across records and stations.
                            PrepareSingleCloud(cloudList, dbScanFileName, station, table, data, direction, ref scanIndex, !_isFirstLoad);
                        }
                        else
                        {
                            PrepareMultiCloud(cloudList, dbScanFileNames, station, table, data, direction, ref scanIndex, !_isFirstLoad);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the reads, matching or colour parsing ends the load here.
                // _internalItems keeps whatever was added before the failure, and the rows and
                // draw list are not rebuilt.
                SdeManager.DataLoadingSemaphore.Release();
                return;
            }

            //stationの名前ごとのディクショナリを作成
            var dic = new Dictionary<string, List<ScanStationItem>>();
            foreach (var item in _internalItems)
            {
                if (!dic.ContainsKey(item.StationName)) dic.Add(item.StationName, new List<ScanStationItem>());
                dic[item.StationName].Add(item);
            }

            //UIスレッドで操作を行わなければスレッドエラーが起こる
            Application.Current.Dispatcher.Invoke(() =>
            {
                DataLoaded?.Invoke();
                CreateDisplayItems();
            });
            // Rebuilds ScanData from the new rows, so it runs only after the UI-thread block has
            // created them.
            ReloadDrawList();

            // Later loads update slots in place instead of appending.
            _isFirstLoad = false;
            SdeManager.DataLoadingSemaphore.Release();
        }

        /// <summary>
        /// 各クラウドを単体で処理する場合の読み込み方法
        /// </summary>
        /// <param name="dbScanFileName"></param>
        /// <param name="station"></param>
        /// <param name="dbScanStation"></param>
        /// <param name="dbScanData"></param>
        /// <param name="direction"></param>
        /// <param name="scanIndex"></param>
        private void PrepareSingleCloud(IEnumerable<Cloud> cloudList,string dbScanFileName, DbCoordinateExt station, DbScanStation dbScanStation, DbScanData dbScanData, double direction, ref int scanIndex, bool isUpdate=false)
        {
            // Every cloud whose file name matches is handled, so each copy of a repeated name
            // takes its own scan number.
            foreach (var cloud in cloudList)
            {
                var name = GetFileName(cloud.GetFilePath());
                if (name != dbScanFileName) continue; 

                // The station position comes from the station coordinate and the scan station's
                // true height.
                var stationItem = new StationItem(station, dbScanStation.GetTrueHeight()) { Name = GetPointName(station) }; 
                cloud.SetPositionInMeter(stationItem.StationPosition);

                var ori = new Brimeto.Sde.ScanId.CoordinateSystem()
                {
                    XDirection = new Vector3D(1, 0, 0),
                    YDirection = new Vector3D(0, 1, 0),
                    ZDirection = new Vector3D(0, 0, 1)
                };

                // Rotation about the vertical axis by direction. For example, direction π/2 gives
                // X = (0, 1, 0) and Y = (-1, 0, 0).
                if (direction != 0)
                {
                    ori.XDirection = new Vector3D(Math.Cos(direction), Math.Sin(direction), 0);
                    ori.YDirection = new Vector3D(-Math.Sin(direction), Math.Cos(direction), 0);
                    ori.ZDirection = new Vector3D(0, 0, 1);
                }

                cloud.SetOrientation(ori);
                var argbStr = dbScanData.ScanColor.Split(',');
                byte A, R, G, B;
                A = byte.Parse(argbStr[0]); R = byte.Parse(argbStr[1]); G = byte.Parse(argbStr[2]); B = byte.Parse(argbStr[3]);

                // Recolours the item already in this slot under the current colour mode before the
                // keep check below.
                if(_internalItems.Count > scanIndex)
                {
                    UpdateColor(_internalItems[scanIndex - 1]); 
                }

                // On reload, a slot whose station position matches exactly in X, Y and Z keeps its
                // item and model, and only the scan number advances.
                if (isUpdate && _internalItems.Count >= scanIndex && _internalItems[scanIndex - 1].StationItem.StationPosition.X == stationItem.StationPosition.X &&
                    _internalItems[scanIndex - 1].StationItem.StationPosition.Y == stationItem.StationPosition.Y &&
                    _internalItems[scanIndex -1].StationItem.StationPosition.Z == stationItem.StationPosition.Z)
                {
                    scanIndex++;
                    continue;
                }
                var model = new Brimeto.Sde.Model(cloud);
                model.SetPointSize(ProjectManager.GetContainer<RegScan>().PointSize);
                var selector = WhereSelector.Gen(nameof(DbCoordinateExt.Id), dbScanStation.InstCoordId, Comparison.Equal);
                var instCoord = Database.SelectFirst<DbCoordinateExt>(selector);
                // The label stays "---" when the instrument coordinate is not found and the id is
                // not 0; an id of 0 gives FREE.
                string station_name = "---";
                if (instCoord != null)
                {
                    station_name = GetPointName(instCoord);
                }
                else
                if (dbScanStation.InstCoordId == 0)
                {
                    station_name = "FREE";
                }
                // The label is the Scan resource plus the number padded to three digits: 7 gives
                // 007, while 1234 stays 1234.
                var scanStationItem = new ScanStationItem(dbScanData.ScanVisible)
                {
                    ScanIndex = Properties.Resources.Scan + scanIndex.ToString().PadLeft(3, '0'),
                    StationName = station_name,
                    StationItem = stationItem,
                    Model = model,
                    FileName = name,
                    DefaultColor =  StringToColor(dbScanData.ScanColor),
                };

                // Applies the current colour mode, which may give a new station its palette
                // colour.
                UpdateColor(scanStationItem); 
                scanStationItem.SetBoundingBoxes(); 
   
                // A reload replaces the slot in place so list order and scan numbers stay stable;
                // a first load, or a reload past the end of the list, appends and numbers the new scan.
                if (isUpdate && _internalItems.Count >= scanIndex)
                {
                    _internalItems[scanIndex - 1] = scanStationItem;
                    scanIndex++;
                }
                else
                {
                    scanIndex++;
                    // Only visible scans join the draw list here; ReloadDrawList rebuilds it from
                    // visibility after the load.
                    if (dbScanData.ScanVisible) ScanData.Add(model);
                    _internalItems.Add(scanStationItem);
                }
            }
        }

        /// <summary>
        /// Parses "A,R,G,B" as decimal bytes, so "255,0,128,255" gives an opaque colour with R 0, G
        /// 128 and B 255. Fewer than four parts, or a value over 255, throws.
        /// </summary>
        private Color StringToColor(string argbStr)
        {
            var values = argbStr.Split(',');
            byte A, R, G, B;
            A = byte.Parse(values[0]); R = byte.Parse(values[1]); G = byte.Parse(values[2]); B = byte.Parse(values[3]);
            return Color.FromArgb(A, R, G, B);
        }

        /// <summary>
        /// 各クラウドを結合して読み込む場合はこちらを読み込む
        /// </summary>
        /// <param name="dbScanFileNames"></param>
        /// <param name="station"></param>
        /// <param name="dbScanStation"></param>
        /// <param name="dbScanData"></param>
        /// <param name="direction"></param>
        /// <param name="scanIndex"></param>
        private void PrepareMultiCloud(IEnumerable<Cloud> cloudList, string[] dbScanFileNames, DbCoordinateExt station, DbScanStation dbScanStation, DbScanData dbScanData, double direction, ref int scanIndex, bool isUpdate = false)
        {
            // Deferred query, so Count() and the foreach each run the filter over cloudList again.
            // Names are collected in cloudList order, not in the order of the database string.
            var clouds = cloudList.Where(x => dbScanFileNames.Contains(GetFileName(x.GetFilePath())));
            var cloudNames = new string[clouds.Count()];
            Cloud totalCloud = null;
            var count = 0;

            foreach (var cloud in clouds)
            {
                cloudNames[count++] = GetFileName(cloud.GetFilePath());
                // Left fold over the matches: the first cloud starts the total, and each later one
                // is added to it, so A, B, C become Cloud(Cloud(A, B), C).
                if (totalCloud == null)
                {
                    totalCloud = cloud;
                    continue;
                }
                totalCloud = new Brimeto.Sde.Cloud(totalCloud, cloud,
                            new Brimeto.Sde.SdeCloudAdditionOperator());
            }

            // With no matching cloud the method returns without using a scan number, so the next
            // record takes this number.
            if (totalCloud == null) return;
            var stationItem = new StationItem(station, dbScanStation.GetTrueHeight()) { Name = GetPointName(station) };
            totalCloud.SetPositionInMeter(stationItem.StationPosition);

            var ori = new Brimeto.Sde.ScanId.CoordinateSystem()
            {
                XDirection = new Vector3D(1, 0, 0),
                YDirection = new Vector3D(0, 1, 0),
                ZDirection = new Vector3D(0, 0, 1)
            };

            if (direction != 0)
            {
                ori.XDirection = new Vector3D(Math.Cos(direction), Math.Sin(direction), 0);
                ori.YDirection = new Vector3D(-Math.Sin(direction), Math.Cos(direction), 0);
                ori.ZDirection = new Vector3D(0, 0, 1);
            }

            totalCloud.SetOrientation(ori);
            var argbStr = dbScanData.ScanColor.Split(',');
            byte A, R, G, B;
            A = byte.Parse(argbStr[0]); R = byte.Parse(argbStr[1]); G = byte.Parse(argbStr[2]); B = byte.Parse(argbStr[3]);

            // Recolours the item already in this slot under the current colour mode.
            if (_internalItems.Count >= scanIndex)
            {
                UpdateColor(_internalItems[scanIndex - 1]);
            }

            // Same keep rule as for single clouds: an exact position match on reload keeps the
            // existing item.
            if (isUpdate && _internalItems.Count >= scanIndex && _internalItems[scanIndex - 1].StationItem.StationPosition.X == stationItem.StationPosition.X &&
                    _internalItems[scanIndex - 1].StationItem.StationPosition.Y == stationItem.StationPosition.Y &&
                    _internalItems[scanIndex - 1].StationItem.StationPosition.Z == stationItem.StationPosition.Z)
            {
                scanIndex++;
                return;
            }

            var model = new Brimeto.Sde.Model(totalCloud);
            model.SetPointSize(ProjectManager.GetContainer<RegScan>().PointSize);
            var selector = WhereSelector.Gen(nameof(DbCoordinateExt.Id), dbScanStation.InstCoordId, Comparison.Equal);
            var instCoord = Database.SelectFirst<DbCoordinateExt>(selector);
            string station_name = "---";
            if (instCoord != null)
            {
                station_name = GetPointName(instCoord);
            }
            else
            if (dbScanStation.InstCoordId == 0)
            {
                station_name = "FREE";
            }
            // FileName records the merged cloud names joined with ';'.
            var scanStationItem = new ScanStationItem(dbScanData.ScanVisible)
            {
                ScanIndex = Properties.Resources.Scan + scanIndex.ToString().PadLeft(3, '0'),
                StationName = station_name,
                StationItem = stationItem,
                Model = model,
                FileName = string.Join(";", cloudNames),
                DefaultColor = StringToColor(dbScanData.ScanColor)
            };

            UpdateColor(scanStationItem);
            scanStationItem.SetBoundingBoxes(); 

            if (isUpdate && _internalItems.Count >= scanIndex)
            {
                _internalItems[scanIndex - 1] = scanStationItem;
                scanIndex++;
            }
            else
            {
                scanIndex++;
                if (dbScanData.ScanVisible) ScanData.Add(model);
                _internalItems.Add(scanStationItem);
            }
        }

        private void UpdateColor(ScanStationItem scanStationItem)
        {
            //カラーモードの確認
            var common = ProjectManager.GetContainer<RegCommon>();
            // PointColor and SingleColor both fall through to the scan's own colour.
            var sdeMode = (SdeColorMode)common.ScanColorMode;
            switch (sdeMode)
            {
                case SdeColorMode.PointColor:
                case SdeColorMode.SingleColor:
                    scanStationItem.SetScanColor();
                    break;
                case SdeColorMode.HeightColors:
                    scanStationItem.SetHeightColor();
                    break;
                case SdeColorMode.GrayScale:
                    scanStationItem.SetGrayScaleIntensityColor();
                    break;
                case SdeColorMode.ColorCoded:
                    scanStationItem.SetColorCodedIntensityColor();
                    break;
                // Any other mode uses per-station palette colours when station colouring is
                // enabled, and the scan's own colour otherwise.
                default:
                    if (!common.IsStationScanColor)
                    {
                        scanStationItem.SetScanColor();
                    }
                    else
                    {
                        Color color; 
                        if (_colorMap.ContainsKey(scanStationItem.StationItem.Name))
                        {
                            color = _colorMap[scanStationItem.StationItem.Name];
                        }
                        else
                        {
                            // A new station takes the palette entry at the number of stations
                            // already mapped, wrapped by the palette size. With 8 palette colours
                            // and 10 stations mapped, the eleventh station gets index 2.
                            var count = _colorMap.Count;
                            while (count >= ColorSelector.ColorPalettes.Count) count -= ColorSelector.ColorPalettes.Count;
                            color = ColorSelector.ColorPalettes[count];
                            _colorMap.Add(scanStationItem.StationItem.Name, color);
                        }
                        scanStationItem.SetStationColor(color);
                    }
                    break;
            }
        }

        private string GetFileName(string filePath) =>
            Path.GetFileName(filePath);

        /// <summary>
        /// Gives "12" when the name is empty and "12:A" when the point has the name A.
        /// </summary>
        private string GetPointName(DbCoordinateExt point) =>
            string.IsNullOrEmpty(point.Name)
                ? $"{point.No}"
                : $"{point.No}:{point.Name}";


        internal void ReloadDrawList()
        {
            ScanData.Clear(); 
            // Rows before the first header count as being under a visible header.
            var isHeaderVisible = true; 

            foreach (var item in DisplayItems)
            {
                if (!item.IsGroupMember)
                {
                    // A header row sets the visibility for the member rows that follow it, up to
                    // the next header.
                    isHeaderVisible = item.IsVisible;
                    continue;
                }

                item.UpdateIsVisible();
                // Members under a hidden header are marked as disabled and are left out of the
                // draw list, whatever their own visibility.
                item.IsHeaderEnabled = isHeaderVisible;
                if(isHeaderVisible && item.IsVisible) ScanData.Add(item.Model);
            }

        }

        private void ZoomIn()
        {
            Zoom?.Invoke(-1 * ZoomStep);
        }

        private void ZoomOut()
        {
            Zoom?.Invoke(ZoomStep);
        }

        private void CreateDisplayItems()
        {
            // Groups scans by their station label; each group becomes one header row followed by
            // its members.
            var dic = new Dictionary<string, List<ScanStationItem>>();
            foreach (var item in _internalItems)
            {
                if (!dic.ContainsKey(item.StationName)) dic.Add(item.StationName, new List<ScanStationItem>());
                dic[item.StationName].Add(item);
            }
            var container = ProjectManager.GetContainer<RegScan>();
            var scanItemList = new List<ScanStationItem>();
            foreach (var key in dic.Keys)
            {
                var stationItem = new ScanStationItem(true)
                {
                    ScanIndex = key,
                    IsGroupMember = false,
                };
                // The visibility key is the text before the first ':', which is the point number
                // for "No:Name" labels; "---" and "FREE" are used whole.
                var stationName = stationItem.ScanIndex.Split(':')[0];
                // A station seen for the first time defaults to visible, and its key is stored in
                // the settings container.
                if (!container.GroupVisible.ContainsKey(stationName))
                {
                    container.GroupVisible.Add(stationName, true);
                    stationItem.IsVisible = true;
                }
                else
                {
                    stationItem.IsVisible = container.GroupVisible[stationName];
                }

                scanItemList.Add(stationItem);

                foreach (var item in dic[key])
                {
                    item.IsGroupMember = true;
                    scanItemList.Add(item);
                }
            }
            // Writes the container back so that new GroupVisible entries are kept, passing doFlush
            // false.
            ProjectManager.SetContainer<RegScan>(container, doFlush: false);

            // Announcing null first makes bound controls let go of the old list before the new one
            // is assigned.
            DisplayItems = null; RaisePropertyChanged(nameof(DisplayItems));
            DisplayItems = scanItemList; RaisePropertyChanged(nameof(DisplayItems));
        }

    }
}
