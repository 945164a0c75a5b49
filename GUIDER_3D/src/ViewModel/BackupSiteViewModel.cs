/*
 * Backs up the selected site folders from the data root into a folder the user picks, all within a
 * popup. OnShown loads the site list, the saved target path and each site's size, and registers
 * OnSelectedChanged on every item so the all-checked flag and the selected size stay current.
 * OnAcceptAsync checks the target and asks for confirmation. It then runs CopyDirectory, which
 * matches the root's child folders against the selection and calls CopySubDirectory recursively
 * for each match. An existing copy in the target is first renamed with a _(Backup) suffix and
 * recorded in tempSite. On success those saved copies are deleted; on cancel or error the partial
 * copy is removed and RollBackSite restores them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.WindowsAPICodePack.Dialogs;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{

    public class BackupSiteViewModel : BasePopupViewModel
    {

        #region プロパティ   

        public ObservableCollection<ProjectDataModel> ProjectList
        {
            get => _projectList;
            set => Set(ref _projectList, value);
        }

        public string SelectFolderName
        {
            get => _selectFolderName;
            set => Set(ref _selectFolderName, value);
        }

        public string SelectSiteSizeText
        {
            get => _selectSiteSizeText;
            set => Set(ref _selectSiteSizeText, value);
        }

        public string BackupDirSizeText
        {
            get => _backupDirSizeText;
            set => Set(ref _backupDirSizeText, value);
        }

        /// <summary>
        /// Stores the flag and copies it onto every item whose IsSelected differs, so one toggle
        /// selects or clears all sites. ProjectList must already be loaded by OnShown, because the
        /// loop dereferences it.
        /// </summary>
        public bool AllChecked
        {
            get => _allCheck;
            set
            {
                _allCheck = value;
                foreach (var item in ProjectList)
                {
                    if (item.IsSelected != value)
                    {
                        item.IsSelected = value;
                    }
                }
                _allCheck = value;
            }
        }

        public string SizeText
        {
            get => _sizeText;
            set => Set(ref _sizeText, value);
        }

        public Visibility VisibleBackupSizeUnit
        {
            get => _visibleBackupSizeUnit;
            set => Set(ref _visibleBackupSizeUnit, value);
        }

        #endregion


        #region フィールド

        public string _selectSiteSizeText;
        public string _backupDirSizeText;
        private ObservableCollection<ProjectDataModel> _projectList;
        private string _selectFolderName;
        private bool _allCheck;
        public string _sizeText;
        private Visibility _visibleBackupSizeUnit;
        /// <summary>
        /// Set only after the user confirms a cancel. Both copy methods return early while it is
        /// true, and OnAcceptAsync resets it before and after each run.
        /// </summary>
        private bool cancelBackup = false;
        /// <summary>
        /// Raised by CancelBackup when cancel is pressed on the progress display. The copy loops
        /// check it between items, ask the user, and clear it whatever the answer.
        /// </summary>
        private bool waitFlag = false;
        /// <summary>
        /// Target paths renamed with the _(Backup) suffix during the current run. They are deleted
        /// after success, moved back by RollBackSite after a failure, and the list is cleared in
        /// the finally block of OnAcceptAsync.
        /// </summary>
        private List<string> tempSite = new List<string>();
        /// <summary>
        /// Target folder of the site being copied right now. It supplies the progress text and
        /// tells the failure paths which partial copy to delete.
        /// </summary>
        private DirectoryInfo workingSite;
        /// <summary>
        /// Source root holding one child folder per site. Target paths under it are rejected so a
        /// backup never copies into its own source.
        /// </summary>
        private readonly string RootDir = @"C:\ProgramData\Bellerio-Brimeto\GUIDER 3D";


        #endregion
        #region コマンド
        public SyncCommand<ProjectDataModel> DoubleClickCommand { get; }
        /// <summary>
        /// フォルダ選択コマンドを取得します。
        /// </summary>
        public SyncCommand SelectFolder { get; }
        #endregion
        #region コンストラクタ

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        public BackupSiteViewModel() : base(PopupType.BackupSite)
        {
            DoubleClickCommand = new SyncCommand<ProjectDataModel>(DoubleClick);
            SelectFolder = new SyncCommand(SelectBackupFolder);

        }

        private void DoubleClick(ProjectDataModel provider)
        {
            provider.IsSelected = !(provider.IsSelected);
        }
        #endregion

        #region オーバーライド
        /// <summary>
        /// フォルダ選択処理を行います。
        /// </summary>
        private async void SelectBackupFolder()
        {
            // Opens a folder picker that starts at the current target. A choice longer than 141
            // characters or under RootDir only shows a message. Any other choice becomes the
            // target, is saved in the RegCommon container, and refreshes the free-space display.
            using (var cofd = new CommonOpenFileDialog
            {
                Title = Resources.SelectFolder,
                RestoreDirectory = true,
                InitialDirectory = SelectFolderName,
                IsFolderPicker = true
            })
            {
                if (cofd.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    if (cofd.FileName.Length > 141)
                    {
                        await App.Information(Resources.Confirm, Resources.TooLongSelectedFolderPath, IconType.Information);

                    }
                    else if (cofd.FileName.StartsWith(RootDir))
                    {
                        await App.Information(Resources.Confirm, Resources.CanNotSelectFolder, IconType.Information);
                    }
                    else
                    {
                        SelectFolderName = cofd.FileName;
                        RegCommon reg = ProjectManager.GetContainer<RegCommon>();
                        reg.BackupFolderPath = SelectFolderName;
                        ProjectManager.SetContainer<RegCommon>(reg);
                        // The return value is ignored here; the call only refreshes
                        // BackupDirSizeText and the unit visibility.
                        CheckCapacity();
                    }
                }
            }
        }
        /// <summary>
        /// Does not stop the copy itself. It only raises waitFlag and hides the progress display;
        /// the next check inside a copy loop asks whether to really cancel.
        /// </summary>
        private void CancelBackup()
        {
            this.waitFlag = true;
            BaseViewModel.Progress.Hide();
        }

        /// <summary>
        /// Copies each child folder of inputPath whose name equals a selected site into outputPath
        /// under the same name. Example: with sites A and B under the root and only B selected,
        /// only B is copied, to target\B. Returns at once if a cancel is already confirmed, and
        /// throws DirectoryNotFoundException when the source root is missing.
        /// </summary>
        private async Task CopyDirectory(string inputPath, string outputPath, ObservableCollection<ProjectDataModel> backupList)
        {

            if (cancelBackup == true)
            {
                return;
            }
            var inputDir = new DirectoryInfo(inputPath);
            if (!inputDir.Exists)
                throw new DirectoryNotFoundException("Source directory not found: " + inputDir.FullName);

            DirectoryInfo[] dirs = inputDir.GetDirectories();
            var outputDir = new DirectoryInfo(outputPath);
            foreach (var dirsItem in dirs)
            {
                //今回バックアップするサイト(省く場合は配列から外す)
                foreach (var backupItem in backupList)
                {
                    // A pending cancel request: if the user confirms, the whole run stops; if they
                    // decline, the flag is cleared and copying goes on.
                    if (waitFlag == true)
                    {
                        if (await App.Confirm(Resources.SiteBackup, Resources.ConfirmCancelBackup, IconType.Confirm))
                        {
                            cancelBackup = true;
                            waitFlag = false;
                            return;
                        }
                        else
                        {
                            waitFlag = false;
                        }
                    }
                    if (cancelBackup == false)
                    {
                        if (backupItem.Name == dirsItem.Name)
                        {
                            BaseViewModel.Progress.Show(string.Format(Resources.NowBackingUpShowProgressSite, backupItem.Name), CancelBackup);
                            // Awaiting a short delay yields control so the new progress text can
                            // appear before the copy starts.
                            await Task.Delay(1);
                            string newOutputDir = Path.Combine(outputDir.FullName, dirsItem.Name);
                            workingSite = null;
                            // An earlier backup of the same site is set aside rather than
                            // overwritten. target\B becomes target\B_(Backup), replacing any older
                            // saved copy, and the path is recorded for later restore or deletion.
                            if (System.IO.Directory.Exists(newOutputDir))
                            {
                                if (System.IO.Directory.Exists(newOutputDir + "_(Backup)"))
                                {
                                    System.IO.Directory.Delete(newOutputDir + "_(Backup)", recursive: true);
                                }
                                System.IO.Directory.Move(newOutputDir, newOutputDir + "_(Backup)");
                                tempSite.Add(newOutputDir + "_(Backup)");
                            }
                            workingSite = new DirectoryInfo(newOutputDir);
                            await CopySubDirectory(dirsItem.FullName, newOutputDir);

                        }

                    }

                }
            }


        }

        /// <summary>
        /// Recreates inputPath at outputPath recursively: it creates the folder, copies each file
        /// with its timestamps, then recurses into each subfolder. Cancellation is checked before
        /// every file. Once cancelBackup is set, the remaining files are skipped and each recursive
        /// call returns at its start.
        /// </summary>
        private async Task CopySubDirectory(string inputPath, string outputPath)
        {
            if (cancelBackup == true)
            {
                return;
            }
            var inputDir = new DirectoryInfo(inputPath);
            if (!inputDir.Exists)
                throw new DirectoryNotFoundException("Source directory not found: " + inputDir.FullName);

            var newDir = System.IO.Directory.CreateDirectory(outputPath);
            newDir.CreationTime = inputDir.CreationTime;
            FileInfo[] files = inputDir.GetFiles();
            foreach (FileInfo file in files)
            {
                // Yielding once per file keeps the UI responsive, so a cancel click can set
                // waitFlag between files.
                await Task.Delay(1);
                if (waitFlag == true)
                {
                    if (await App.Confirm(Resources.SiteBackup, Resources.ConfirmCancelBackup, IconType.Confirm))
                    {
                        cancelBackup = true;
                        waitFlag = false;
                        return;
                    }
                    else
                    {
                        // When the user declines to cancel, the progress display hidden by
                        // CancelBackup is shown again for the site in progress.
                        BaseViewModel.Progress.Show(string.Format(Resources.NowBackingUpShowProgressSite, workingSite.Name), CancelBackup);
                        waitFlag = false;
                    }
                }
                if (cancelBackup == false)
                {
                    string targetFilePath = Path.Combine(outputPath, file.Name);
                    // Overwriting is allowed because the target folder may already hold files.
                    // Times are set after copying so the backup keeps the source file's creation
                    // and write times.
                    var fi = file.CopyTo(targetFilePath, true);
                    fi.CreationTime = file.CreationTime;
                    fi.LastWriteTime = file.LastWriteTime;
                }
            }
            var subDirs = inputDir.GetDirectories();
            foreach (DirectoryInfo subDir in subDirs)
            {
                string newDestinationDir = Path.Combine(outputPath, subDir.Name);
                await CopySubDirectory(subDir.FullName, newDestinationDir);
            }
        }

        /// <summary>
        /// Writes the field and raises the change directly, so the AllChecked setter does not push
        /// the value back onto the items. Example: 3 of 3 selected gives true, 2 of 3 gives false.
        /// The selected-size text is then refreshed.
        /// </summary>
        private void OnSelectedChanged()
        {
            if (ProjectList.Count == ProjectList.Count(x => x.IsSelected))
            {
                _allCheck = true;
                RaisePropertyChanged("AllChecked");
            }
            else if (ProjectList.Count(x => x.IsSelected) == 0 || ProjectList.Count != ProjectList.Count(x => x.IsSelected))
            {
                _allCheck = false;
                RaisePropertyChanged("AllChecked");
            }
            SelectSiteSizeText = ProjectManager.ByteConversion(SelectProjectSize());

        }

        /// <summary>
        /// Adds up the on-disk size of every selected site folder under RootDir; the result is zero
        /// when nothing is selected.
        /// </summary>
        private long SelectProjectSize()
        {
            long selectSize = 0;
            foreach (var item in ProjectList)
            {

                if (item.IsSelected)
                {
                    var proj = new DirectoryInfo(Path.Combine(RootDir, item.Name));
                    selectSize += ProjectManager.GetDirectorySize(proj, directoryOnly: false);
                }

            }
            return selectSize;
        }
        /// <summary>
        /// Refreshes the free-space text for the target drive and returns whether the selected
        /// sites fit. A path starting with a backslash has no drive letter, so a message is shown
        /// instead of a size and the check passes. On drive C, the free space left after copying
        /// must stay above 10 percent of the drive: 100 GB total, 30 GB free and 15 GB selected
        /// leaves 15 GB, which is over 10 GB, so it passes. On any other drive, any positive
        /// remainder passes.
        /// </summary>
        private bool CheckCapacity()
        {
            VisibleBackupSizeUnit = System.Windows.Visibility.Visible;
            if (SelectFolderName.StartsWith(@"\"))
            {
                BackupDirSizeText = Resources.CanNotGetCapacity;
                VisibleBackupSizeUnit = System.Windows.Visibility.Hidden;
                return true;
            }
            // The drive comes from the path's first character, so by this point the path must
            // start with a drive letter.
            long curCapacity = new DriveInfo(SelectFolderName[0].ToString()).TotalFreeSpace;
            long totalCapacity = new DriveInfo(SelectFolderName[0].ToString()).TotalSize;
            BackupDirSizeText = ProjectManager.ByteConversion(curCapacity);
            long selectSize = SelectProjectSize();

            if (SelectFolderName[0].ToString() == "C")
            {
                return curCapacity - selectSize > totalCapacity * 0.1;
            }
            else
            {
                return curCapacity - selectSize > 0;
            }
        }
        /// <summary>
        /// Runs the backup when the popup is accepted. After collecting the selected sites, the
        /// target is checked in this order: it exists, it is not under RootDir, it is at most 141
        /// characters, there is enough space, and the user confirms. Each failed check shows a
        /// message and returns false.
        /// </summary>
        public override async Task<bool> OnAcceptAsync()
        {
            this.cancelBackup = false;
            ObservableCollection<ProjectDataModel> backupList = new ObservableCollection<ProjectDataModel>();
            foreach (var project in ProjectList)
            {
                if (project.IsSelected == true)
                {
                    backupList.Add(project);
                }
            }
            if (backupList.Count != 0)
            {
                if (!new DirectoryInfo(SelectFolderName).Exists)
                {
                    await App.Information(Resources.SiteBackup, Resources.NotExsistSelectFolderConfirmFolderPath, IconType.Information);
                    return false;
                }
                else if (SelectFolderName.StartsWith(RootDir))
                {
                    await App.Information(Resources.Confirm, Resources.CanNotSelectFolder, IconType.Information);
                    return false;
                }
                else if (SelectFolderName.Length > 141)
                {
                    await App.Information(Resources.SiteBackup, Resources.CanNotExecutionSiteBackupTooLongPath, IconType.Information);
                    return false;
                }
                else if (CheckCapacity() == false)
                {
                    await App.Information(Resources.SiteBackup, Resources.LowCapacity, IconType.Information);
                    return false;
                }
                else if (!await App.Confirm(Resources.SiteBackup, Resources.ConfirmBackupSite, IconType.Confirm))
                {
                    return false;
                }
                RegCommon reg = ProjectManager.GetContainer<RegCommon>();
                reg.BackupFolderPath = SelectFolderName;
                ProjectManager.SetContainer<RegCommon>(reg);
                var outputDir = new DirectoryInfo(SelectFolderName);
                DirectoryInfo[] outputDirs = outputDir.GetDirectories();
                bool duplication = false;
                // If any selected site already has a same-named folder in the target, the user is
                // asked once about overwriting before any copying starts.
                foreach (var dirsItem in outputDirs)//バックアップ先のディレクトリに重複するサイトの名前がないかチェック
                {
                    foreach (var backupItem in backupList)
                    {
                        if (backupItem.Name == dirsItem.Name)
                        {
                            duplication = true;
                        }
                    }
                }
                if (duplication == true)
                {
                    if (await App.Confirm(Resources.Confirm, Resources.ConfirmOverwriteDuplicateSite, IconType.Confirm) == false)
                    {
                        this.cancelBackup = true;
                        return false;
                    }
                }

                BaseViewModel.Progress.Show("現場バックアップ中…");
                await Task.Delay(10);
                // The popup closes before copying begins, and OnClose also saves the target path
                // at this point.
                OnClose();
                try
                {
                    this.workingSite = null;
                    // Any exception from the copy lands in one of the handlers below. Each handler
                    // removes the current site's partial copy and restores the saved copies before
                    // showing its own message.
                    await CopyDirectory(RootDir, SelectFolderName, backupList);
                    if (!cancelBackup)
                    {
                        BaseViewModel.Progress.Hide();
                        await App.Information(Resources.SiteBackup, Resources.CompleteSiteBackup, IconType.Information);
                        // After a complete run, the saved _(Backup) folders are no longer needed
                        // and are removed.
                        Task t = DeleteTempFolder();
                    }
                    else
                    {
                        BaseViewModel.Progress.Hide();
                        await App.Information(Resources.SiteBackup, Resources.BackupCanceled, IconType.Information);
                        // On a confirmed cancel, the half-copied site is deleted first so
                        // RollBackSite can move its saved copy back under the original name.
                        if (workingSite != null)
                        {
                            if (Directory.Exists(workingSite.FullName))
                            {
                                DeleteIncompleteBackupSite();
                            }
                        }
                        RollBackSite();
                        return false;
                    }
                }
                catch (DirectoryNotFoundException e)
                {
                    BaseViewModel.Progress.Hide();
                    if (workingSite != null)
                    {
                        if (Directory.Exists(workingSite.FullName))
                        {
                            DeleteIncompleteBackupSite();
                        }
                    }
                    RollBackSite();
                    await App.Information(Resources.SiteBackup, Resources.CanNotAccessBackupFolder, IconType.Information);
                }
                catch (IOException e)
                {
                    BaseViewModel.Progress.Hide();
                    if (workingSite != null)
                    {
                        DeleteIncompleteBackupSite();
                    }
                    RollBackSite();
                    await App.Information(Resources.SiteBackup, Resources.FaildBackupAccess, IconType.Information);
                }
                catch (Exception e)
                {
                    BaseViewModel.Progress.Hide();
                    if (workingSite != null)
                    {
                        DeleteIncompleteBackupSite();
                    }
                    RollBackSite();
                    await App.Information(Resources.SiteBackup, Resources.AbortedBackup, IconType.Information);
                }
                finally
                {
                    // Runs on every path, so the next run starts with no saved copies and no
                    // cancel state.
                    tempSite.Clear();
                    cancelBackup = false;
                }
            }
            else
            {
                await App.Information(Resources.SiteBackup, Resources.NotSelectedSite, IconType.Information);
                return false;
            }

            return await base.OnAcceptAsync();
        }


        /// <summary>
        /// Deletes the target folder of the site that was being copied when the run stopped part
        /// way.
        /// </summary>
        private void DeleteIncompleteBackupSite()
        {
            try
            {

                // Errors are not rethrown, so a failed cleanup never hides the original failure
                // message; the saved copy of this site is then kept out of the rollback.
                Directory.Delete(workingSite.FullName, true);

            }
            catch
            {
                tempSite.Remove(workingSite.FullName + "_(Backup)");
            }
        }

        /// <summary>
        /// Removes each saved _(Backup) folder that still exists. Errors are swallowed, and the
        /// first one ends the loop.
        /// </summary>
        private Task DeleteTempFolder()
        {
            try
            {
                foreach (var item in tempSite)
                {
                    if (Directory.Exists(item))
                    {
                        Directory.Delete(item, true);
                    }
                }

            }
            catch { }
            return null;
        }

        /// <summary>
        /// Undoes the renames made by CopyDirectory. If the original name exists again, as it does
        /// for sites copied in full earlier in the run, the new copy is kept and the saved copy is
        /// deleted. Otherwise the saved copy is moved back: target\B_(Backup) becomes target\B once
        /// the partial target\B has been deleted.
        /// </summary>
        private async void RollBackSite()
        {
            try
            {
                foreach (var tempItem in tempSite)
                {
                    // Removing the suffix gives back the site's original target path.
                    var command = tempItem.Replace("_(Backup)", "");
                    if (Directory.Exists(command))
                    {
                        Directory.Delete(tempItem, true);
                    }
                    else
                    {
                        System.IO.Directory.Move(tempItem, command);
                    }
                }
            }
            catch
            {
                // Any failure stops the remaining restores and shows a single message.
                await App.Information(Resources.SiteBackup, Resources.FaildRollBackSite, IconType.Information);
            }


        }
        /// <summary>
        /// Loads the saved target path, falling back to C:\ when that folder does not exist or
        /// reading it throws. It then rebuilds the site list, stores each site's folder size,
        /// registers OnSelectedChanged on each item, and refreshes the free-space and selected-size
        /// texts.
        /// </summary>
        public override void OnShown()
        {
            ProjectManager.ProjectListInit();
            var reg = ProjectManager.GetContainer<RegCommon>();
            try
            {
                SelectFolderName = reg.BackupFolderPath;
                DirectoryInfo dir = new DirectoryInfo(SelectFolderName);
                if (!dir.Exists)
                {
                    SelectFolderName = @"C:\";
                }
            }

            catch
            {
                SelectFolderName = @"C:\";

            }
            ProjectManager.ProjectListInit();
            ProjectList = new ObservableCollection<ProjectDataModel>(ProjectManager.ProjectList);
            foreach (var proj in ProjectList)
            {
                DirectoryInfo folder = new DirectoryInfo(RootDir + "\\" + proj.Name);
                var size = ProjectManager.GetDirectorySize(folder, directoryOnly: true);


                proj.Capacity = size;
                proj.SetAction(OnSelectedChanged);
            }
            CheckCapacity();
            OnSelectedChanged();
        }

        /// <summary>
        /// Also runs from OnAcceptAsync before copying starts. A path of exactly 141 characters
        /// passes the picker and accept checks but is not saved here.
        /// </summary>
        public override bool OnClose()
        {
            //選択したバックアップ先が存在しなかった場合は何もしない(元々存在したものを選択した場合は可能性アリ)
            if (new DirectoryInfo(SelectFolderName).Exists)
            {
                //RootDir配下のパスを選択した場合はバックアップ失敗するのでレジストリを登録しない
                if (!(SelectFolderName.StartsWith(RootDir)))
                {
                    //パス長が141より下の時だけ登録する
                    if (SelectFolderName.Length < 141)
                    {
                        RegCommon reg = ProjectManager.GetContainer<RegCommon>();
                        reg.BackupFolderPath = SelectFolderName;
                        ProjectManager.SetContainer<RegCommon>(reg);
                    }

                }

            }
            return base.OnClose();
        }

        #endregion
    }
}
