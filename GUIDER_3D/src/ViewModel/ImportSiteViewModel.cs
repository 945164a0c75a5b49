/*
 * Popup that lists the site folders in a chosen backup folder and copies the ticked ones into the
 * application's root directory. Setting SelectFolderName checks that the path exists and rebuilds
 * ImportProjectList, with sizes and a selection callback. The callback keeps AllChecked and the
 * selected-size text in step. OnAcceptAsync validates free space, the location and the path
 * length, then asks the user to confirm. It stores the folder in RegCommon and copies through
 * CopyDirectory and the recursive CopySubDirectory. Cancelling from the progress view sets
 * waitFlag. The copy loops check it between items, ask the user, and on confirmation stop and
 * delete the half-copied site held in workingSite.
 */
using Melvovex.Database;
using Melvovex.Sil.FileManager;
using Microsoft.WindowsAPICodePack.Dialogs;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Melvovex.Jscript;
using Brimeto.Ssi.Interfaces.Portable;
using Melvovex.Sil.MessageDefine;

namespace ProjectSally.ViewModel
{
	/// <summary>
	/// Opened as a site-selection popup. Double-clicking a row toggles its selection.
	/// </summary>
	public class ImportSiteViewModel : BasePopupViewModel
	{

		private ObservableCollection<ProjectDataModel> _importProjectList;

		public ObservableCollection<ProjectDataModel> ImportProjectList
		{
			get => _importProjectList;
			set { Set(ref _importProjectList, value); }
		}

		private string _selectFolderName;

		public string SelectFolderName
		{
			get => _selectFolderName;
			set { Set(ref _selectFolderName, value); CheckExsistPath(); }
		}

		private bool _allCheck;
		/// <summary>
		/// The setter pushes the value to every project's IsSelected. It raises no change
		/// notification itself, and OnSelectedChanged raises the one for this property.
		/// </summary>
		public bool AllChecked
		{
			get
			{
				return _allCheck;
			}
			set
			{
				_allCheck = value;
				foreach (ProjectDataModel project in ImportProjectList)
				{
					if( project.IsSelected != value)
					{
						project.IsSelected = value;
					}
				} 
				_allCheck = value;
			}
		}


		public string _sizeText;
		public string SizeText
		{
			get { return _sizeText; }
			set { Set(ref _sizeText, value); }
		}

		public string _selectFolderSizeText;
		public string SelectFolderSizeText
		{
			get => _selectFolderSizeText;
			set { Set(ref _selectFolderSizeText, value); }
		}
		public SyncCommand<ProjectDataModel> DoubleClickCommand { get; }
		public SyncCommand SelectFolder { get; }
		/// <summary>
		/// Becomes true once the user confirms a cancel. Both copy methods then skip all remaining
		/// work.
		/// </summary>
		private bool cancelImport = false;
		/// <summary>
		/// Set by the progress view's cancel callback. It only requests a confirmation, which the
		/// copy loops show at their next check.
		/// </summary>
		private bool waitFlag = false;
		/// <summary>
		/// The trailing separator is removed so that StartsWith checks match the root folder itself
		/// as well as anything below it.
		/// </summary>
		private readonly string RootDir = App.RootDir.TrimEnd(Path.DirectorySeparatorChar);
		/// <summary>
		/// Records that at least one imported site had to take a " (n)" name, so a notice can
		/// follow the completion message.
		/// </summary>
		private bool renameFlag = false;
		/// <summary>
		/// The destination folder of the site being copied right now. It is deleted if the import
		/// is cancelled or fails.
		/// </summary>
		private DirectoryInfo workingSite;
		public ImportSiteViewModel() : base(PopupType.SelectSite)
		{
			DoubleClickCommand = new SyncCommand<ProjectDataModel>(DoubleClick);
			SelectFolder = new SyncCommand(SelectImportFolder);
		}
		private void DoubleClick(ProjectDataModel provider)
		{
			provider.IsSelected = !provider.IsSelected;
		}

		private async void SelectImportFolder()
		{
			using (var cofd = new CommonOpenFileDialog
			{
				Title = Properties.Resources.SelectFolder,
				InitialDirectory = SelectFolderName,
				RestoreDirectory = true,
				IsFolderPicker = true,
			})
			{
				if (cofd.ShowDialog() == CommonFileDialogResult.Ok)
				{
					// Folder paths longer than 141 characters are refused here and again in
					// OnAcceptAsync.
					if (cofd.FileName.Length > 141)
					{
						await App.Information(Properties.Resources.Confirm, Properties.Resources.TooLongSelectedFolderPath, IconType.Information, true);
						return;
					}
					// Folders inside the root directory cannot be an import source.
					if (cofd.FileName.StartsWith(RootDir))
					{
						await App.Information(Properties.Resources.Confirm, Properties.Resources.CanNotSelectFolder, IconType.Information, true);
						return;
					}
					SelectFolderName = cofd.FileName;
					var reg = ProjectManager.GetContainer<RegCommon>();
					reg.BackupFolderPath = SelectFolderName;
					ProjectManager.SetContainer<RegCommon>(reg);
					// OnShown reads back the path just saved, which reloads the list and refreshes
					// the free-space text.
					OnShown();
				}
			}
		}

		private void ShowProjectList()
		{
			ProjectManager.ImportProjectListInit(SelectFolderName);
			ImportProjectList = new ObservableCollection<ProjectDataModel>(ProjectManager.ImportProjectList);
			foreach (ProjectDataModel project in _importProjectList)
			{
				// Each listed project name is a folder directly under the selected folder, and its
				// size is shown per row.
				var importSite = new DirectoryInfo($"{SelectFolderName}\\{project.Name}");
				var size = ProjectManager.GetDirectorySize(importSite, true);
				project.Capacity = size;
				project.SetAction(OnSelectedChanged);
			}
			// Called once after the loop so AllChecked and the size text reflect the loaded
			// selection. An empty list counts as all checked.
			OnSelectedChanged();
		}

		private void CheckExsistPath()
		{
			// A null path throws here. OnShown catches that and falls back to C:\. An empty or
			// missing path just clears the list.
			if (SelectFolderName.Length > 0)
			{
				DirectoryInfo di = new DirectoryInfo(SelectFolderName);
				if (di.Exists)
				{
					ShowProjectList();
					return;
				}
			}
			if (ImportProjectList != null)
			{
				ImportProjectList.Clear();
			}
		}

		private void CancelImport()
		{
			waitFlag = true;
			// Hiding the progress view lets the confirmation dialog appear. CopySubDirectory shows
			// it again if the user keeps going.
			Progress.Hide();
		}


		/// <summary>
		/// Only the top-level call, with rootDir true, copies anything. It matches source
		/// subfolders to selected names and hands each match to CopySubDirectory.
		/// </summary>
		private async Task CopyDirectory(string selectDir, string destinationDir, ObservableCollection<ProjectDataModel> importList, bool rootDir)
		{
			if (!cancelImport)
			{

				var dir = new DirectoryInfo(selectDir);

				if (!dir.Exists)
					throw new DirectoryNotFoundException(
						"Source directory not found: " + dir.FullName);

				DirectoryInfo[] dirs = dir.GetDirectories();

				DirectoryInfo newDir = Directory.CreateDirectory(destinationDir);

				if (rootDir)
				{
					var newDestinationDir = "";
					foreach (DirectoryInfo dirsItem in dirs)
					{
						foreach (var importItem in importList)
						{
							if (waitFlag)
							{
								if (await App.Confirm(Properties.Resources.SiteImport, Properties.Resources.ConfirmCancelImport, IconType.Confirm, true))
								{
									cancelImport = true;
								}
								waitFlag = false;
							}
							if (!cancelImport)
							{
								if (importItem.Name == dirsItem.Name)
								{
									Progress.Show(string.Format(Properties.Resources.NowImportingUpShowProgressSite, importItem.Name), CancelImport);
									// The one-millisecond delay yields to the UI so the progress
									// text and any cancel click are processed.
									await Task.Delay(1);
									newDestinationDir = Path.Combine(newDir.FullName, dirsItem.Name);
									var exist = Directory.Exists(newDestinationDir);
									if (exist)
									{
										// Free names are searched upward. If "SiteA" and "SiteA
										// (1)" exist, the copy goes to "SiteA (2)".
										var i = 1;
										while (exist)
										{
											var newDirName = dirsItem.Name + string.Format(" ({0})", i);
											newDestinationDir = Path.Combine(destinationDir, newDirName);
											exist = Directory.Exists(newDestinationDir);
											i++;
										}
										renameFlag = true;
									}
									// Set before copying starts, so a cancel or exception deletes
									// exactly this partly written folder.
									workingSite = new DirectoryInfo(newDestinationDir);
									await CopySubDirectory(dirsItem.FullName, newDestinationDir, null);
								}
							}
						}
					}
				}
			}
		}

		private async Task CopySubDirectory(string selectDir, string destinationDir, ObservableCollection<ProjectDataModel> importList)
		{
			if (!cancelImport)
			{
				var dir = new DirectoryInfo(selectDir);

				if (!dir.Exists)
					throw new DirectoryNotFoundException(
						"Source directory not found: " + dir.FullName);

				DirectoryInfo[] dirs = dir.GetDirectories();

				DirectoryInfo newDir = Directory.CreateDirectory(destinationDir);

				foreach (FileInfo file in dir.GetFiles())
				{
					// A yield per file lets a cancel click reach waitFlag during long copies.
					await Task.Delay(1);
					if (waitFlag)
					{
						if (await App.Confirm(Properties.Resources.SiteImport, Properties.Resources.ConfirmCancelImport, IconType.Confirm, true))
						{
							cancelImport = true;
							waitFlag = false;
							return;
						}
						Progress.Show(string.Format(Properties.Resources.NowImportingUpShowProgressSite, workingSite.Name), CancelImport);
						waitFlag = false;
					}
					if (!cancelImport)
					{
						string targetFilePath = Path.Combine(destinationDir, file.Name);
						// Existing files are overwritten. Creation and write times are copied from
						// the source.
						FileInfo fi = file.CopyTo(targetFilePath, true);
						fi.CreationTime = file.CreationTime;
						fi.LastWriteTime = file.LastWriteTime;
					}
				}

				foreach (DirectoryInfo subDir in dir.GetDirectories())
				{
					string newDestinationDir;
					// A folder named "<parent name> Files" is renamed to "<destination folder name>
					// Files" when its parent's name differs from the destination's. This keeps
					// companion folders matched to a site that was renamed to " (n)".
					if (subDir.Name.Contains("Files"))
					{
						var replaceDirName = subDir.Name.Replace(" Files", "");
						// For example, a site copied to "SiteA (1)" has its "SiteA Files" folder
						// copied as "SiteA (1) Files".
						if (subDir.Parent.Name != newDir.Name && replaceDirName == subDir.Parent.Name)
						{
							newDestinationDir = Path.Combine(destinationDir, newDir.Name + " Files");
						}
						else
						{
							newDestinationDir = Path.Combine(destinationDir, subDir.Name);
						}

					}
					else
					{
						newDestinationDir = Path.Combine(destinationDir, subDir.Name);
					}
					// The timestamps below are set only after the recursive copy, because writing
					// into the folder would change its last write time again.
					await CopySubDirectory(subDir.FullName, newDestinationDir, null);

					if (!cancelImport)
					{
						// The copied destination folder gets the source subfolder's timestamps.
						// The source folder is left untouched.
						Directory.SetCreationTime(newDestinationDir, subDir.CreationTime);
						Directory.SetLastWriteTime(newDestinationDir, subDir.LastWriteTime);
					}
				}
			}
		}

		private void OnSelectedChanged()
		{

			// Any state other than all selected clears AllChecked, including a partial selection.
			if (ImportProjectList.Count == ImportProjectList.Count(x => x.IsSelected))
			{
				_allCheck = true;
				RaisePropertyChanged(nameof(AllChecked));
			}
			else if (ImportProjectList.Count(x => x.IsSelected) == 0 || ImportProjectList.Count != ImportProjectList.Count(x => x.IsSelected))
			{
				_allCheck = false;
				RaisePropertyChanged(nameof(AllChecked));
			}
			SelectFolderSizeText = $"{ProjectManager.ByteConversion(SelectProjectSize())}";
		}

		private long SelectProjectSize()
		{
			var size = (long)0;

			foreach (var item in ImportProjectList)
			{
				if (item.IsSelected)
				{
					var selectSite = new DirectoryInfo(Path.Combine(SelectFolderName, item.Name));
					// The sum covers only the selected sites and feeds both the size text and the
					// free-space check.
					size = size + ProjectManager.GetDirectorySize(selectSite, false);
				}
			}
			return size;
		}

		private bool CheckCapacity()
		{
			var free = new DriveInfo("C").TotalFreeSpace;
			var total = new DriveInfo("C").TotalSize;

			SizeText = $"{ProjectManager.ByteConversion(free)}";
			// Free space on drive C must exceed the selection plus 10% of the drive. On a 500 GB
			// drive with 20 GB selected, more than 70 GB must be free.
			return free > SelectProjectSize() + total * 0.1;
		}

		public override async Task<bool> OnAcceptAsync()
		{

			var importList = new ObservableCollection<ProjectDataModel>();

			// Only ticked projects are imported. An empty selection shows a notice and keeps the
			// popup open.
			foreach (var project in _importProjectList)
			{
				if (project.IsSelected)
				{
					importList.Add(project);
				}
			}
			if (importList.Count != 0)
			{
				if (!CheckCapacity())
				{
					await App.Information(Properties.Resources.SiteImport, Properties.Resources.LowCapacity, IconType.Information, true);
					return false;
				}
				if (SelectFolderName.StartsWith(RootDir))
				{
					await App.Information(Properties.Resources.Confirm, Properties.Resources.CanNotSelectFolder, IconType.Information, true);
					return false;
				}
				if (SelectFolderName.Length > 141)
				{
					await App.Information(Properties.Resources.SiteImport, Properties.Resources.CanNotExecutionSiteImportTooLongPath, IconType.Information, true);
					return false;
				}
				if (!await App.Confirm(Properties.Resources.SiteImport, Properties.Resources.ConfirmImportSite, IconType.Confirm, true))
				{
					return false;
				}
				var reg = ProjectManager.GetContainer<RegCommon>();
				reg.BackupFolderPath = SelectFolderName;
				ProjectManager.SetContainer<RegCommon>(reg);
				Progress.Show("現場取り込み中…");
				// The popup is closed before copying. OnClose also saves the folder path again.
				OnClose();
				try
				{
					// The cancel, rename and working-site state is reset so a previous import
					// cannot affect this one.
					cancelImport = false;
					waitFlag = false;
					workingSite = null;
					renameFlag = false;
					await CopyDirectory(SelectFolderName, RootDir, importList, true);

					Progress.Hide();
					if (!cancelImport)
					{
						await App.Information(Properties.Resources.SiteImport, Properties.Resources.CompleteSiteImport, IconType.Information, true);
						if (renameFlag)
						{
							await App.Information(Properties.Resources.SiteImport, Properties.Resources.ChangedImportSiteName, IconType.Information, true);
						}
					}
					else
					{
						await App.Information(Properties.Resources.SiteImport, Properties.Resources.ImportCanceled, IconType.Information, true);
						// Only the site that was being copied is removed. Sites finished before
						// the cancel stay in the root directory.
						if (Directory.Exists(workingSite.FullName))
						{
							Directory.Delete(workingSite.FullName, true);
						}
						return false;
					}
				}
				catch (DirectoryNotFoundException)
				{
					await App.Information(Properties.Resources.SiteImport, Properties.Resources.CanNotAccessBackupFolder, IconType.Information, true);
					DeleteIncompleteImportSite();
				}
				catch (IOException)
				{
					await App.Information(Properties.Resources.SiteImport, Properties.Resources.FaildBackupAccess, IconType.Information, true);
					DeleteIncompleteImportSite();
				}
				catch (Exception)
				{
					await App.Information(Properties.Resources.SiteImport, Properties.Resources.AbortedImport, IconType.Information, true);
					DeleteIncompleteImportSite();
				}
				finally
				{
					// The project list is rebuilt in every case, so imported sites show up even
					// after a partial import.
					Progress.Hide();
					cancelImport = false;
					ProjectManager.ProjectListInit();
				}
			}
			else
			{
				await App.Information(Properties.Resources.SiteImport, Properties.Resources.NotSelectedSite, IconType.Information, true); return false;
			}

			return await base.OnAcceptAsync();
		}

		private async void DeleteIncompleteImportSite()
		{
			// Nothing is deleted if the failure came before any site was started. A failed delete
			// is reported with the site's name.
			if (workingSite == null) return;
			try
			{
				Directory.Delete(workingSite.FullName, true);
			}
			catch
			{
				await App.Information(Properties.Resources.SiteImport, string.Format(Properties.Resources.CanNotDeleteIncompleteSite, workingSite.Name), IconType.Information, true);
			}
		}

		public override bool OnClose()
		{
			// The folder is remembered on close only when it exists, lies outside the root
			// directory and is shorter than 141 characters.
			if (new DirectoryInfo(SelectFolderName).Exists)
			{
				if (!SelectFolderName.StartsWith(RootDir))
				{
					if (SelectFolderName.Length < 141)
					{
						var reg = ProjectManager.GetContainer<RegCommon>();
						reg.BackupFolderPath = SelectFolderName;
						ProjectManager.SetContainer<RegCommon>(reg);
					}
				}
			}
			return base.OnClose();
		}

		public override void OnShown()
		{
			RegCommon reg = ProjectManager.GetContainer<RegCommon>();
			try
			{
				SelectFolderName = reg.BackupFolderPath;
				DirectoryInfo info = new DirectoryInfo(SelectFolderName);
				// A saved path that no longer exists falls back to C:\. Setting SelectFolderName
				// reloads the list either way.
				if (!info.Exists)
				{
					SelectFolderName = @"C:\";
				}
			}
			catch
			{
				SelectFolderName = @"C:\";
			}
			// Called for its side effect of filling SizeText with the free space. The result is
			// ignored.
			CheckCapacity();
		}
	}
}
