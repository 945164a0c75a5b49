/*
 * Lists the project's scan data for selection and exports the selected scans. JxlHandler writes a
 * .jxl under the chosen file name. The .jxl, the Sde.sdb database, each selected scan's RWI files
 * and panoramas, and every scan shot image are then copied from the project folder into
 * FolderPath. The lists fromScanFiles and toScanFiles are built in step, so entry i of each names
 * the source and the target of the same file. OnShown rebuilds the list, the file name and the
 * folder from the current project, and runs again after each export that does not throw.
 */
using Melvovex;
using Melvovex.Database;
using ProjectSally.Common.Compatibility;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.View;
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace ProjectSally.ViewModel
{
    public class PointSurveyScanDataEditViewModel : BasePopupViewModel
    {
        public Action DataReload;

        private string _folderPath;
        private string _fileName;
        /// <summary>
        /// Set to null on close and before each rebuild in OnShown.
        /// </summary>
        private ObservableCollection<ScanDataEditItem> _scanList;

        public string FolderPath
        {
            get { return _folderPath; }
            set { Set(ref _folderPath, value); }
        }

        public string FileName
        {
            get { return _fileName; }
            set { Set(ref _fileName, value); }
        }

        public SyncCommand AllSelectCommand { get; }

        public SyncCommand AllUnselectCommand { get; }

        public SyncCommand OutputCommand { get; }

        public SyncCommand SelectFolderCommand { get; }

        public ObservableCollection<ScanDataEditItem> ScanList
        {
            get { return _scanList; }
            set { Set(ref _scanList, value); }
        }

        public SyncCommand<ScanDataEditItem> DoubleClickCommand { get; }

        public PointSurveyScanDataEditViewModel() : base(PopupType.PointSurveyScanDataEdit)
        {
            // UseOk is off; exporting is started only through OutputCommand.
            UseOk = false;

            OutputCommand = new SyncCommand(OutputJxl);
            AllSelectCommand = new SyncCommand(AllSelect);
            AllUnselectCommand = new SyncCommand(AllUnselect);
            SelectFolderCommand = new SyncCommand(SelectFolder);
            DoubleClickCommand = new SyncCommand<ScanDataEditItem>(DoubleClick);
        }

        private async void OutputJxl()
        {
            // Nothing happens unless the confirm dialog returns true.
            if (await App.Confirm(Properties.Resources.Confirm, Properties.Resources.ConfirmExportScanData, IconType.Confirm))
            {
                Progress.Show(Properties.Resources.Exporting);

                try
                {
                    var targetDir = FolderPath;
                    // Source files are resolved under RootDir combined with the project name;
                    // targets are resolved under FolderPath.
                    var sourceDir = System.IO.Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name);

                    // Only rows with IsSelected set are passed to the export, under FileName.
                    await ProjectSally.Common.File.JxlHandler.Export(ScanList.Where(x => x.IsSelected).Select(x => x.DbData), FileName);

                    // The first two entries are the .jxl and the database. On the target side, the
                    // project's " Files" folder is renamed after FileName: with project P and
                    // FileName Out, P Files\Sde.sdb maps to Out Files\Sde.sdb.
                    var fromScanFiles = new List<string>()
                    {
                        FileName + ".jxl",
                        System.IO.Path.Combine(ProjectManager.CurrentProject.Name + " Files", "Sde.sdb"),
                    };
                    var toScanFiles = new List<string>()
                    {
                        FileName + ".jxl",
                        System.IO.Path.Combine(FileName + " Files", "Sde.sdb"),
                    };

                    foreach (var scan in ScanList.Where(x => x.IsSelected))
                    {
                        // RWIへの相対パスをセットする。
                        foreach (var fileName in scan.DbData.FileName.Split(';'))
                        {
                            // DbData.FileName holds RWI file names separated by semicolons; each
                            // name becomes one pair of entries under Sde.rwi.
                            fromScanFiles.Add(System.IO.Path.Combine(ProjectManager.CurrentProject.Name + " Files", "Sde.rwi", fileName));
                            toScanFiles.Add(System.IO.Path.Combine(FileName + " Files", "Sde.rwi", fileName));
                        }

                        // パノラマへの相対パスをセットする。
                        var selector = WhereSelector.Gen("ScanDataId", scan.DbData.Id, Comparison.Equal);
                        // Panoramas are looked up by a ScanDataId equal to this scan's Id.
                        foreach (var panorama in Database.Select<DbPanoramaData>(selector))
                        {
                            fromScanFiles.Add(System.IO.Path.Combine(ProjectManager.CurrentProject.Name + " Files", panorama.FileName));
                            toScanFiles.Add(System.IO.Path.Combine(FileName + " Files", panorama.FileName));
                        }
                    }

                    // 測点画像のパスをセットする
                    foreach (var shot in Database.Select<DbScanShot>())
                    {
                        // Every DbScanShot row is added, not only the rows for selected scans.
                        fromScanFiles.Add(System.IO.Path.Combine(ProjectManager.CurrentProject.Name + " Files", shot.FileName));
                        toScanFiles.Add(System.IO.Path.Combine(FileName + " Files", shot.FileName));
                    }

                    // コピー先にフォルダがなければ作成する。
                    if (!System.IO.Directory.Exists(FolderPath))
                    {
                        // The target folder is created before the drive and size checks run.
                        Directory.CreateDirectory(FolderPath);
                    }

                    // A UNC path has no drive letter for DriveInfo; as for site backups, its free
                    // space is not checked.
                    var toDrive = FolderPath.StartsWith(@"\") ? null : new DriveInfo(FolderPath.Substring(0, 1));
                    long scanSize = 0;
                    foreach (string scanFile in fromScanFiles)
                    {
                        try
                        {
                            // Sums the lengths of the source files that exist; a
                            // FileNotFoundException leaves that file out of the total.
                            scanSize += new FileInfo(System.IO.Path.Combine(sourceDir, scanFile)).Length;
                        }
                        catch (FileNotFoundException)
                        {
                        }

                    }
                    // On a drive, the free space must be strictly greater than the total source size.
                    // Otherwise nothing is copied.
                    if (toDrive == null || toDrive.AvailableFreeSpace > scanSize)
                    {
                        // RWIフォルダを作成しておく。
                        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(FolderPath, FileName + " Files", "Sde.rwi"));

                        Logger.Info($"OutputJxl() : Start to copy {fromScanFiles.Count} files.");
                        for (var count = 0; count < fromScanFiles.Count;)
                        {
                            // 移動元の測点情報ファイルが存在しないの場合
                            if (!File.Exists(Path.Combine(sourceDir, fromScanFiles[count])))
                            {
                                // A missing source is logged and skipped, and copying moves on to
                                // the next pair.
                                Logger.Warning($"OutputJxl() : \"{fromScanFiles[count]}\" is not exist.");
                                count++;
                                continue;
                            }

                            // Overwrites any file already at the target.
                            File.Copy(Path.Combine(sourceDir, fromScanFiles[count]), Path.Combine(targetDir, toScanFiles[count]), true);

                            // 移動先に転送した測点情報ファイルが存在しない場合
                            if (!File.Exists(Path.Combine(targetDir, toScanFiles[count])))
                            {
                                Logger.Warning($"OutputJxl() : [{count + 1,3}] failed to copy \"{fromScanFiles[count]}\".");
                                continue;
                            }

                            Logger.Info($"OutputJxl() : [{count + 1,3}] \"{fromScanFiles[count]}\" copied.");
                            count++;
                        }

                        // Progress is hidden before the completion message is shown.
                        Progress.Hide();
                        await App.Information(Properties.Resources.Information, Properties.Resources.AlertEndExportScanData, IconType.Information);
                    }
                    else
                    {
                        Progress.Hide();
                        await App.Error(Properties.Resources.Error, Properties.Resources.AlertLessMemory, IconType.Error, true);
                    }
                    // Runs after either branch, rebuilding ScanList and resetting FileName and
                    // FolderPath, so selections and a changed folder are lost.
                    OnShown();
                }
                catch (Exception exp)
                {
                    // On an exception OnShown is not called, so the list and the selection stay as
                    // they were.
                    Logger.Error(exp);
                    Progress.Hide();
                    await App.Error(Properties.Resources.Error, Properties.Resources.FailedExportScanData, IconType.Error, true);
                }
            }
        }

        private void AllSelect()
        {
            // Expects ScanList to be set, as it is between OnShown and OnClose.
            foreach (var items in ScanList)
            {
                items.IsSelected = true;
            }
        }

        private void AllUnselect()
        {
            foreach (var items in ScanList)
            {
                items.IsSelected = false;
            }
        }

        private void SelectFolder()
        {
            // A single-folder picker that opens on the desktop.
            var dialog = new CommonOpenFileDialog
            {
                Title = Properties.Resources.SelectSaveFolder,
                IsFolderPicker = true,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                AddToMostRecentlyUsedList = false,
                AllowNonFileSystemItems = false,
                DefaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                EnsureFileExists = true,
                EnsurePathExists = true,
                EnsureReadOnly = false,
                EnsureValidNames = true,
                Multiselect = false,
                ShowPlacesList = true,
            };

            // Only OK replaces FolderPath; FileName is unchanged, so the export writes
            // FileName.jxl and the FileName Files folder inside the picked folder.
            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                FolderPath = dialog.FileName;
            }
        }

        private void DoubleClick(ScanDataEditItem provider)
        {
            // A double-click toggles the row's selection.
            provider.IsSelected = !provider.IsSelected;
        }

        public override void OnShown()
        {
            // Cleared before the rebuild and set again once the new list is complete.
            ScanList = null;
            var number = 1;
            var list = new List<ScanDataEditItem>();
            foreach (var item in Database.Select<DbScanData>())
            {
                // Each label is the Scan resource plus a 1-based running number padded to three
                // digits: the third row gets 003, and the 1000th row gets 1000.
                list.Add(new ScanDataEditItem(Properties.Resources.Scan + number++.ToString().PadLeft(3, '0'), item));
            }
            FileName = ProjectManager.CurrentProject.Name;
            // The default target is a folder named after the project on the desktop, for example
            // Desktop\P for project P.
            FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\" + FileName;
            ScanList = new ObservableCollection<ScanDataEditItem>(list);
        }

        public override bool OnClose()
        {
            // The list is dropped on close; OnShown builds it again on the next showing.
            ScanList = null;
            return base.OnClose();
        }
    }
}
