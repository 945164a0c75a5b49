/*
 * Shows a two-sided file browser. The left side lists local drives and folders in a tree, and the
 * files of the chosen folder in a list. The right side lists the folders and files held in one
 * file area of the connected device. Local drives come from a WMI query of logical disks, and
 * selecting a tree node reloads its subfolders and the file list. Every device listing, copy and
 * delete builds a FileTransferDevice from the model's current Device. Init must therefore run
 * before any device button is used, or the handlers throw. Both copy directions take the local
 * folder from _currentNode.
 */
using System;
using System.Collections.Generic;
using Brimeto.Core.FileTransfer;
using System.IO;
using System.Windows.Forms;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using System.Management;

namespace Brimeto.Xnp.Common.UserControls.FileTransferUserControl
{
	public partial class FileTransferUserControl : UserControl
	{
		/// <summary>
		/// The tree node whose folder was last opened. Its FullPath, minus the root label, is the
		/// local folder that copies read from and write to. It stays null until a folder is opened,
		/// and CopyFromDeviceClick checks for that.
		/// </summary>
		private TreeNode _currentNode;
		/// <summary>
		/// Set only by Init. Every device handler throws while this is still null.
		/// </summary>
		private IXnpClientModel _xnpClientModel;
		private ILogModel _logModel;

		/// <summary>
		/// Builds the controls and hooks the two selection handlers that the designer does not
		/// wire. It then fills the local columns, the drive tree and the file-area choices. The
		/// device side stays empty until Init is called and a listing is requested.
		/// </summary>
		public FileTransferUserControl()
		{
			InitializeComponent();

			tvFolders.AfterSelect += TvFoldersAfterSelect;
			folderView.SelectedIndexChanged += FolderViewSelectedIndexChanged;

			InitListView();
			PopulateDriveList();
			PopulateFileAreas();
		}

		/// <summary>
		/// Stores both models and subscribes to type and connection changes, so the device group
		/// box caption follows the current device.
		/// </summary>
		public void Init(IXnpClientModel xnpClientModel, ILogModel logModel)
		{
			_xnpClientModel = xnpClientModel;
			_xnpClientModel.CurrentXnpTypeChanged += XnpClientModelCurrentXnpTypeChanged;
			_xnpClientModel.ConnectedToSupervisorChanged += XnpClientModelConnectedToSupervisorChanged;

			_logModel = logModel;
		}

		private void XnpClientModelConnectedToSupervisorChanged(object sender, EventArgs e)
		{
			// Connection changes may be raised off the UI thread. The handler re-posts itself with
			// BeginInvoke and touches the caption only on the UI thread. Type changes, in
			// contrast, are handled on whatever thread raises them.
			if (InvokeRequired == true)
			{
				this.BeginInvoke(new MethodInvoker(() => XnpClientModelConnectedToSupervisorChanged(sender, e)));
			}
			else
			{
				UpdateDeviceType();
			}
		}

		private void XnpClientModelCurrentXnpTypeChanged(object sender, EventArgs e)
		{
			UpdateDeviceType();
		}

		private void UpdateDeviceType()
		{
			// Shows the current type's ToString, or "Device" when there is no model or no current
			// type.
			groupBoxDevice.Text = (_xnpClientModel != null && _xnpClientModel.CurrentXnpType != null) ? _xnpClientModel.CurrentXnpType.ToString() : "Device";
		}

		/// <summary>
		/// Rebuilds the tree from scratch: one "My Computer" root with image 0, and one child per
		/// logical disk. Image 0 marks the root, and TvFoldersAfterSelect and PopulateDirectory
		/// test SelectedImageIndex == 0 to tell it apart from drives and folders.
		/// </summary>
		private void PopulateDriveList()
		{

			Cursor = Cursors.WaitCursor;

			// First, clear out any existing items.
			tvFolders.Nodes.Clear();

			// Create an initial starting node.
			TreeNode myComputerNode = new TreeNode("My Computer", 0, 0);

			// Add the starting node to the tree view.
			tvFolders.Nodes.Add(myComputerNode);

			// The drive nodes are added below the "My Computer" node.
			TreeNodeCollection nodeCol = myComputerNode.Nodes;

			// Get the drive information. Go through the Win32_LogicalDisk class for the device id, drive type.
			ManagementObjectCollection drives = GetDrives();

			foreach (ManagementObject drive in drives)
			{
				int indexNodeImage;
				int indexNodeSelectedImage;

				// Get the type of drive.
				int driveType = int.Parse(drive["DriveType"].ToString());

				switch (driveType)
				{
					case 2: // Removable.
						indexNodeImage = 5;
						indexNodeSelectedImage = 5;
						break;

					case 3: // Local Drive.
						indexNodeImage = 6;
						indexNodeSelectedImage = 6;
						break;

					case 5: // CD/DVD.
						indexNodeImage = 7;
						indexNodeSelectedImage = 7;
						break;

					case 4: // Network Drive.
						indexNodeImage = 8;
						indexNodeSelectedImage = 8;
						break;

					// Unlisted types get the same images 2 and 3 that PopulateDirectory uses for
					// folders.
					default: // 1 = No root directory, 6 = RAM Disk.
						indexNodeImage = 2;
						indexNodeSelectedImage = 3;
						break;
				} // end switch.

				// Set up the drive node.
				myComputerNode = new TreeNode(drive["Name"] + "\\",
											 indexNodeImage,
											 indexNodeSelectedImage);

				// Add the drive node to the tree.   
				nodeCol.Add(myComputerNode);
			} // end foreach.

			// Drives are not opened yet, so the local file list is reset to empty columns.
			InitListView();

			Cursor = Cursors.Default;
		} // end PopulateDriveList method.

		private void PopulateFileAreas()
		{
			comboBox_FileArea.Items.Clear();

			// Every FileArea value is offered. Memory is preselected only when the enum
			// contains it.
			foreach (FileArea fileArea in Enum.GetValues(typeof(FileArea)))
			{
				comboBox_FileArea.Items.Add(fileArea);
			}

			// Without Memory, SelectedItem stays null and GetSelectedFileArea falls back to
			// default(FileArea).
			if (comboBox_FileArea.Items.Contains(FileArea.Memory))
			{
				comboBox_FileArea.SelectedItem = FileArea.Memory;
			}
		}

		/// <summary>
		/// Every selection clears the node's children and reloads them, so the tree matches the
		/// disk at the time of the click. Any deeper expanded levels are dropped. Selecting the
		/// root rebuilds the whole drive list instead.
		/// </summary>
		private void TvFoldersAfterSelect(object sender, TreeViewEventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			// Get the selected node.
			TreeNode currNode = e.Node;

			// Clear the node.
			currNode.Nodes.Clear();

			if (currNode.SelectedImageIndex == 0)
			{
				// Populate the list of drives.
				PopulateDriveList();
			}
			else
			{
				// Populate the files and folders.
				PopulateDirectory(currNode, currNode.Nodes);
			} // end if.

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clear removes both items and columns, so the four columns are added again each time.
		/// Their order matches the subItems array filled in PopulateFiles.
		/// </summary>
		protected void InitListView()
		{
			lvFiles.Clear();
			lvFiles.Columns.Add("Name", 150, HorizontalAlignment.Left);
			lvFiles.Columns.Add("Size", 75, HorizontalAlignment.Right);
			lvFiles.Columns.Add("Created", 140, HorizontalAlignment.Left);
			lvFiles.Columns.Add("Modified", 140, HorizontalAlignment.Left);
		}

		/// <summary>
		/// Records the node as the current local folder before checking that it exists. It then
		/// fills the file list and adds one child per subdirectory, using folder images 2 and 3.
		/// Failures are shown in a message box instead of propagating, and the node is left without
		/// new children.
		/// </summary>
		protected void PopulateDirectory(TreeNode nodeCurrent, TreeNodeCollection nodeCurrentCollection)
		{
			_currentNode = nodeCurrent;

			if (nodeCurrent.SelectedImageIndex != 0)
			{
				try
				{
					if (Directory.Exists(GetFullPath(nodeCurrent.FullPath)) == false)
					{
						MessageBox.Show(@"Directory or path " + nodeCurrent + " does not exist.");
						return;
					}

					// Populate the files for this folder.
					PopulateFiles(nodeCurrent);

					// The directory is read from the disk path, not the tree path. For example,
					// "My Computer\C:\" becomes "C:\".
					string[] directoryNames = Directory.GetDirectories(GetFullPath(nodeCurrent.FullPath));

					foreach (string directoryName in directoryNames)
					{
						string stringPath = directoryName;
						// The display name is the last segment, so "C:\Data\Logs" shows as "Logs".
						string displayName = GetPathName(stringPath);

						var newNode = new TreeNode(displayName, 2, 3); // dirs, open dirs.
						nodeCurrentCollection.Add(newNode);
					} // end foreach.
				}
				catch (IOException)
				{
					MessageBox.Show(@"Error: Drive not ready or directory does not exist.");
				}
				catch (UnauthorizedAccessException)
				{
					MessageBox.Show(@"Error: Drive or directory access denided.");
				}
				catch (Exception ex)
				{
					MessageBox.Show(@"Error: " + ex);
				}
			} // end if.
		}

		/// <summary>
		/// Returns the chosen FileArea, or default(FileArea) when nothing is selected.
		/// </summary>
		private FileArea GetSelectedFileArea()
		{
			var fileArea = default(FileArea);
			if (comboBox_FileArea.SelectedItem is FileArea)
			{
				fileArea = (FileArea) comboBox_FileArea.SelectedItem;
			}

			return fileArea;
		}

		/// <summary>
		/// Splits on backslashes only and returns the last piece. A path that ends in a backslash
		/// therefore yields an empty string.
		/// </summary>
		protected string GetPathName(string stringPath)
		{
			string[] pathParts = stringPath.Split(new[] { '\\' });
			int intArrayLength = pathParts.Length;

			return pathParts[intArrayLength - 1];
		}

		/// <summary>
		/// Rebuilds the local list with one row per file: the name, the size from FormatSize, and
		/// the creation and last-write times from FormatDate in local time.
		/// </summary>
		protected void PopulateFiles(TreeNode nodeCurrent)
		{
			string[] subItems = new string[4];

			// Initialize the List view control.
			InitListView();

			if (nodeCurrent.SelectedImageIndex != 0)
			{
				if (Directory.Exists(GetFullPath(nodeCurrent.FullPath)) == false)
				{
					MessageBox.Show(@"Directory or path " + nodeCurrent + " does not exist.");
					return;
				}

				try
				{
					string[] fileNames = Directory.GetFiles(GetFullPath(nodeCurrent.FullPath));

					foreach (string fileName in fileNames)
					{
						string stringPath = fileName;

						var fileInfo = new FileInfo(stringPath);
						long fileSize = fileInfo.Length; // size in bytes.
						DateTime dtCreated = fileInfo.CreationTime;
						DateTime dtModified = fileInfo.LastWriteTime;

						string displayName = GetPathName(stringPath);

						subItems[0] = displayName;
						subItems[1] = FormatSize(fileSize);

						if (TimeZone.CurrentTimeZone.IsDaylightSavingTime(dtCreated) == false)
						{
							subItems[2] = FormatDate(dtCreated);
						}
						else
						{
							subItems[2] = FormatDate(dtCreated);
						} // end if.

						if (TimeZone.CurrentTimeZone.IsDaylightSavingTime(dtModified) == false)
						{
							subItems[3] = FormatDate(dtModified);
						}
						else
						{
							subItems[3] = FormatDate(dtModified);
						} // end if.

						var item = new ListViewItem(subItems, 0); // initial index for the view.
						lvFiles.Items.Add(item);

					} // end foreach.
				}
				catch (IOException)
				{
					MessageBox.Show(@"Error: Drive not ready or directory does not exist.");
				}
				catch (UnauthorizedAccessException)
				{
					MessageBox.Show(@"Error: Drive or directory access denided.");
				}
				catch (Exception ex)
				{
					MessageBox.Show(@"Error: " + ex);
				}
			} // end if.
		}

		/// <summary>
		/// Strips the tree's root label from a node's FullPath to get a disk path.
		/// </summary>
		protected string GetFullPath(string stringPath)
		{
			return stringPath.Replace(@"My Computer\", "");
		}

		/// <summary>
		/// Runs a WMI query with one ManagementObject per logical disk. PopulateDriveList reads the
		/// DriveType and Name properties from each.
		/// </summary>
		protected ManagementObjectCollection GetDrives()
		{
			// Query the logical disks.
			var query = new ObjectQuery("SELECT * From Win32_LogicalDisk ");
			var searcher = new ManagementObjectSearcher(query);

			// Hold the drive information.
			ManagementObjectCollection results = searcher.Get();

			return results;
		}

		/// <summary>
		/// Short date and short time in the current culture, joined by a space.
		/// </summary>
		protected string FormatDate(DateTime dtDate)
		{
			return dtDate.ToShortDateString() + " " + dtDate.ToShortTimeString();
		}

		/// <summary>
		/// Reports whole kilobytes using integer division. Zero gives "0 KB", and any size from 1
		/// to 1023 bytes shows as "1 KB". A fresh NumberFormatInfo uses invariant separators. For
		/// example, 2,500,000 / 1024 = 2441 formats as "2,441.00", which becomes "2,441 KB".
		/// </summary>
		protected string FormatSize(long lSize)
		{
			string stringSize;
			var numFormat = new System.Globalization.NumberFormatInfo();

			if (lSize < 1024)
			{
				if (lSize == 0)
				{
					stringSize = "0";
				}
				else
				{
					stringSize = "1";
				}
			}
			else
			{
				stringSize = (lSize / 1024).ToString(@"n", numFormat);
				stringSize = stringSize.Replace(@".00", "");
			} // end if.

			return stringSize + @" KB";
		}

		/// <summary>
		/// Sends the first selected local file from _currentNode's folder to the device, into the
		/// chosen file area under the selected device folder. It then relists the device files.
		/// With no local file selected, it only relists. Write failures appear in a message box and
		/// the relist still runs.
		/// </summary>
		private void CopyToDeviceClick(object sender, EventArgs e)
		{
			if(_xnpClientModel == null)
			{
				throw new Exception("User control not initiated, XnpClientModel is null!");
			}

			// XNP from and to are defined from Receivers point of view. That means
			// that the controller is reading from "Receiver" to "Terminal". Terminal
			// is actually the users Laptop.

			// ****************************************
			// * To direction PC to Device            *
			// ****************************************
			var selectedFolder = "";
			// Builds the device path prefix. For example, folder "LOGS" and file "a.txt" give
			// "LOGS\a.txt", and with no folder selected the bare name is used.
			if (folderView.SelectedItems.Count > 0)
			{
				ListViewItem itemFolder = folderView.SelectedItems[0];
				selectedFolder = itemFolder.SubItems[0].Text + "\\";
			}

			if (lvFiles.SelectedItems.Count > 0)
			{
				ListViewItem item = lvFiles.SelectedItems[0];
				string fileName = item.SubItems[0].Text;

				string stringPath = GetFullPath(_currentNode.FullPath) + "\\" + fileName;

				var device = _xnpClientModel.CurrentXnpType as Device;

				if(device == null)
				{
					MessageBox.Show("No XNP device selected!");
					return;
				}

				var fileTransferDevice = new FileTransferDevice(device.DeviceHandler, _logModel);
				// The local file is opened outside the try. Errors opening it, such as a missing
				// or locked file, propagate out of the click handler instead of showing the
				// message.
				using (FileStream fs = System.IO.File.Open(stringPath, System.IO.FileMode.Open, FileAccess.Read))
				{
					var br = new BinaryReader(fs);

					try
					{

						fileTransferDevice.WriteFileToDevice(GetSelectedFileArea(), selectedFolder + fileName, br);
					}
					catch (Exception ex)
					{
						MessageBox.Show(@"Write file failed, " + ex.Message);
					}
					finally
					{
						fs.Close();
					}
				}
			}

			ListFiles(GetSelectedFileArea(), selectedFolder);
		}

		/// <summary>
		/// Needs an opened local folder. It reads the first selected device file and writes it
		/// under the same name into that folder, then reloads the local list. FileMode.Create
		/// replaces an existing file of that name, and the local file already exists before the
		/// read starts, so it stays after a failed read.
		/// </summary>
		private void CopyFromDeviceClick(object sender, EventArgs e)
		{
			if (_xnpClientModel == null)
			{
				throw new Exception("User control not initiated, XnpClientModel is null!");
			}

			// XNP from and to are defined from Receivers point of view. That means
			// that the controller is reading from "Receiver" to "Terminal". Terminal
			// is actually the users Laptop. 
			if (_currentNode != null)
			{
				// ****************************************
				// * From direction Device to PC          *
				// ****************************************
				var selectedFolder = "";
				if (folderView.SelectedItems.Count > 0)
				{
					ListViewItem itemFolder = folderView.SelectedItems[0];
					selectedFolder = itemFolder.SubItems[0].Text + "\\"; 
				}

				if (fileView.SelectedItems.Count > 0)
				{
					ListViewItem item = fileView.SelectedItems[0];
					string fileName = item.SubItems[0].Text;

					var device = _xnpClientModel.CurrentXnpType as Device;

					if (device == null)
					{
						MessageBox.Show("No XNP device selected!");
						return;
					}

					var fileTransferDevice = new FileTransferDevice(device.DeviceHandler, _logModel);

					using (FileStream fs = System.IO.File.Open(GetFullPath(_currentNode.FullPath) + "\\" + fileName, FileMode.Create, FileAccess.Write))
					{
						var bw = new BinaryWriter(fs);
						try
						{
							fileTransferDevice.ReadFileFromDevice(GetSelectedFileArea(), selectedFolder + fileName, bw);
						}
						catch (Exception ex)
						{
							MessageBox.Show(@"Read file failed, " + ex.Message);
						}
						finally
						{
							fs.Close();
						}
					}
					PopulateFiles(_currentNode);
				}
			}
		}

		/// <summary>
		/// Unlike the copies, this handles every selected device file. It stops at the first failed
		/// delete and leaves the remaining files. It then reloads the folder list, which also
		/// relists the files. With nothing selected, it only reloads.
		/// </summary>
		private void ButtonDeleteFileFromDeviceClick(object sender, EventArgs e)
		{
			if (_xnpClientModel == null)
			{
				throw new Exception("User control not initiated, XnpClientModel is null!");
			}

			var selectedFolder = "";
			if (folderView.SelectedItems.Count > 0)
			{
				ListViewItem itemFolder = folderView.SelectedItems[0];
				selectedFolder = itemFolder.SubItems[0].Text + "\\";
			}

			foreach (ListViewItem item in fileView.SelectedItems)
			{
				string fileName = item.SubItems[0].Text;

				var device = _xnpClientModel.CurrentXnpType as Device;

				if (device == null)
				{
					MessageBox.Show("No XNP device selected!");
					return;
				}

				var fileTransferDevice = new FileTransferDevice(device.DeviceHandler, _logModel);

				try
				{
					fileTransferDevice.DeleteFileFromDevice(GetSelectedFileArea(), selectedFolder + fileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(@"Delete file failed, " + ex.Message);
					break;
				}
			}

			ListFileArea();
		}

		private void FolderViewSelectedIndexChanged(object sender, EventArgs e)
		{

			if (folderView.SelectedItems.Count > 0)
			{
				ListViewItem item = folderView.SelectedItems[0];
				string folderName = item.SubItems[0].Text;
				// The folder name goes without a trailing backslash here, unlike the prefixes the
				// copy and delete handlers build.
				ListFiles(GetSelectedFileArea(), folderName);
			}
		}

		/// <summary>
		/// Clear removes the columns too, so the single column is added again. A missing device
		/// shows a message. Listing errors are swallowed silently and leave the view empty.
		/// </summary>
		private void ListFiles(FileArea fileArea, string folderName)
		{
			if (_xnpClientModel == null)
			{
				throw new Exception("User control not initiated, XnpClientModel is null!");
			}

			fileView.Clear();
			fileView.Columns.Add("File", 150, HorizontalAlignment.Left);

			var device = _xnpClientModel.CurrentXnpType as Device;

			if (device == null)
			{
				MessageBox.Show("No XNP device selected!");
				return;
			}

			var fileTransferDevice = new FileTransferDevice(device.DeviceHandler, _logModel);
			var filesOnDevice = new List<string>();
			try
			{
				fileTransferDevice.ListFiles(fileArea, folderName, filesOnDevice);
			}
			catch (Exception)
			{
				return;
			}

			foreach (string fileOnDevice in filesOnDevice)
			{
				var item = new ListViewItem(fileOnDevice, 0); // initial index for the view.
				fileView.Items.Add(item);
			}

			fileView.Update();
		}

		private void ListFolderButtonClick(object sender, EventArgs e)
		{
			ListFileArea();
		}

		/// <summary>
		/// Reloads the device folder list for the chosen area, then relists the files. Failures
		/// behave as in ListFiles.
		/// </summary>
		private void ListFileArea()
		{
			if (_xnpClientModel == null)
			{
				throw new Exception("User control not initiated, XnpClientModel is null!");
			}

			folderView.Clear();
			folderView.Columns.Add("Folder", 150, HorizontalAlignment.Left);

			var device = _xnpClientModel.CurrentXnpType as Device;

			if (device == null)
			{
				MessageBox.Show("No XNP device selected!");
				return;
			}

			var fileTransferDevice = new FileTransferDevice(device.DeviceHandler, _logModel);
			var foldersOnDevice = new List<string>();
			try
			{
				fileTransferDevice.ListFolders(GetSelectedFileArea(), foldersOnDevice);
			}
			catch (Exception)
			{
				return;
			}

			foreach (string folderOnDevice in foldersOnDevice)
			{
				var item = new ListViewItem(folderOnDevice, 0); // initial index for the view.
				folderView.Items.Add(item);
			}

			folderView.Update();

			//update the file display
			string folderName = "";
			// The items were just added and none has been selected yet, so this normally passes an
			// empty folder name.
			if (folderView.SelectedItems.Count > 0)
			{
				ListViewItem item = folderView.SelectedItems[0];
				folderName = item.SubItems[0].Text;
			}
			ListFiles(GetSelectedFileArea(), folderName);
		}

		/// <summary>
		/// Switching areas empties both device views, items and columns, so nothing from the
		/// previous area stays on screen until the list button is pressed again.
		/// </summary>
		private void ComboBoxFileAreaSelectedIndexChanged(object sender, EventArgs e)
		{
			folderView.Clear();
			fileView.Clear();
		}

	} // end class.
} // end namespace.
