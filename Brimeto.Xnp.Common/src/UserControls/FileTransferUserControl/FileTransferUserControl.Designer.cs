namespace Brimeto.Xnp.Common.UserControls.FileTransferUserControl
{
	partial class FileTransferUserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBox_FileArea = new System.Windows.Forms.ComboBox();
			this.ListFolderButton = new System.Windows.Forms.Button();
			this.folderView = new System.Windows.Forms.ListView();
			this.CopyFromDevice = new System.Windows.Forms.Button();
			this.CopyToDevice = new System.Windows.Forms.Button();
			this.tvFolders = new System.Windows.Forms.TreeView();
			this.lvFiles = new System.Windows.Forms.ListView();
			this.groupBoxComputer = new System.Windows.Forms.GroupBox();
			this.splitContainerComputerSide = new System.Windows.Forms.SplitContainer();
			this.groupBoxDevice = new System.Windows.Forms.GroupBox();
			this.splitContainerDeviceSide = new System.Windows.Forms.SplitContainer();
			this.fileView = new System.Windows.Forms.ListView();
			this.splitContainerMain = new System.Windows.Forms.SplitContainer();
			this.splitContainerRightInsideMain = new System.Windows.Forms.SplitContainer();
			this.button_DeleteFileFromDevice = new System.Windows.Forms.Button();
			this.groupBoxComputer.SuspendLayout();
			this.splitContainerComputerSide.Panel1.SuspendLayout();
			this.splitContainerComputerSide.Panel2.SuspendLayout();
			this.splitContainerComputerSide.SuspendLayout();
			this.groupBoxDevice.SuspendLayout();
			this.splitContainerDeviceSide.Panel1.SuspendLayout();
			this.splitContainerDeviceSide.Panel2.SuspendLayout();
			this.splitContainerDeviceSide.SuspendLayout();
			this.splitContainerMain.Panel1.SuspendLayout();
			this.splitContainerMain.Panel2.SuspendLayout();
			this.splitContainerMain.SuspendLayout();
			this.splitContainerRightInsideMain.Panel1.SuspendLayout();
			this.splitContainerRightInsideMain.Panel2.SuspendLayout();
			this.splitContainerRightInsideMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboBox_FileArea
			// 
			this.comboBox_FileArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_FileArea.FormattingEnabled = true;
			this.comboBox_FileArea.Location = new System.Drawing.Point(0, 3);
			this.comboBox_FileArea.Name = "comboBox_FileArea";
			this.comboBox_FileArea.Size = new System.Drawing.Size(144, 21);
			this.comboBox_FileArea.TabIndex = 19;
			this.comboBox_FileArea.SelectedIndexChanged += new System.EventHandler(this.ComboBoxFileAreaSelectedIndexChanged);
			// 
			// ListFolderButton
			// 
			this.ListFolderButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ListFolderButton.Location = new System.Drawing.Point(0, 30);
			this.ListFolderButton.Name = "ListFolderButton";
			this.ListFolderButton.Size = new System.Drawing.Size(144, 23);
			this.ListFolderButton.TabIndex = 16;
			this.ListFolderButton.Text = "List file area";
			this.ListFolderButton.UseVisualStyleBackColor = true;
			this.ListFolderButton.Click += new System.EventHandler(this.ListFolderButtonClick);
			// 
			// folderView
			// 
			this.folderView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.folderView.Location = new System.Drawing.Point(0, 0);
			this.folderView.Name = "folderView";
			this.folderView.Size = new System.Drawing.Size(141, 495);
			this.folderView.TabIndex = 15;
			this.folderView.UseCompatibleStateImageBehavior = false;
			this.folderView.View = System.Windows.Forms.View.Details;
			// 
			// CopyFromDevice
			// 
			this.CopyFromDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.CopyFromDevice.Location = new System.Drawing.Point(0, 165);
			this.CopyFromDevice.Name = "CopyFromDevice";
			this.CopyFromDevice.Size = new System.Drawing.Size(144, 31);
			this.CopyFromDevice.TabIndex = 14;
			this.CopyFromDevice.Text = "<-- Copy from device";
			this.CopyFromDevice.UseVisualStyleBackColor = true;
			this.CopyFromDevice.Click += new System.EventHandler(this.CopyFromDeviceClick);
			// 
			// CopyToDevice
			// 
			this.CopyToDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.CopyToDevice.Location = new System.Drawing.Point(0, 123);
			this.CopyToDevice.Name = "CopyToDevice";
			this.CopyToDevice.Size = new System.Drawing.Size(144, 31);
			this.CopyToDevice.TabIndex = 13;
			this.CopyToDevice.Text = "Copy to device -->";
			this.CopyToDevice.UseVisualStyleBackColor = true;
			this.CopyToDevice.Click += new System.EventHandler(this.CopyToDeviceClick);
			// 
			// tvFolders
			// 
			this.tvFolders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvFolders.Location = new System.Drawing.Point(0, 0);
			this.tvFolders.Name = "tvFolders";
			this.tvFolders.Size = new System.Drawing.Size(122, 495);
			this.tvFolders.TabIndex = 12;
			// 
			// lvFiles
			// 
			this.lvFiles.AllowDrop = true;
			this.lvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvFiles.Location = new System.Drawing.Point(0, 0);
			this.lvFiles.Name = "lvFiles";
			this.lvFiles.Size = new System.Drawing.Size(247, 495);
			this.lvFiles.TabIndex = 11;
			this.lvFiles.UseCompatibleStateImageBehavior = false;
			this.lvFiles.View = System.Windows.Forms.View.Details;
			// 
			// groupBoxComputer
			// 
			this.groupBoxComputer.Controls.Add(this.splitContainerComputerSide);
			this.groupBoxComputer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxComputer.Location = new System.Drawing.Point(0, 0);
			this.groupBoxComputer.Name = "groupBoxComputer";
			this.groupBoxComputer.Size = new System.Drawing.Size(379, 514);
			this.groupBoxComputer.TabIndex = 17;
			this.groupBoxComputer.TabStop = false;
			this.groupBoxComputer.Text = "Computer";
			// 
			// splitContainerComputerSide
			// 
			this.splitContainerComputerSide.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerComputerSide.Location = new System.Drawing.Point(3, 16);
			this.splitContainerComputerSide.Name = "splitContainerComputerSide";
			// 
			// splitContainerComputerSide.Panel1
			// 
			this.splitContainerComputerSide.Panel1.Controls.Add(this.tvFolders);
			// 
			// splitContainerComputerSide.Panel2
			// 
			this.splitContainerComputerSide.Panel2.Controls.Add(this.lvFiles);
			this.splitContainerComputerSide.Size = new System.Drawing.Size(373, 495);
			this.splitContainerComputerSide.SplitterDistance = 122;
			this.splitContainerComputerSide.TabIndex = 0;
			// 
			// groupBoxDevice
			// 
			this.groupBoxDevice.Controls.Add(this.splitContainerDeviceSide);
			this.groupBoxDevice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxDevice.Location = new System.Drawing.Point(0, 0);
			this.groupBoxDevice.Name = "groupBoxDevice";
			this.groupBoxDevice.Size = new System.Drawing.Size(429, 514);
			this.groupBoxDevice.TabIndex = 18;
			this.groupBoxDevice.TabStop = false;
			this.groupBoxDevice.Text = "Device";
			// 
			// splitContainerDeviceSide
			// 
			this.splitContainerDeviceSide.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerDeviceSide.Location = new System.Drawing.Point(3, 16);
			this.splitContainerDeviceSide.Name = "splitContainerDeviceSide";
			// 
			// splitContainerDeviceSide.Panel1
			// 
			this.splitContainerDeviceSide.Panel1.Controls.Add(this.folderView);
			// 
			// splitContainerDeviceSide.Panel2
			// 
			this.splitContainerDeviceSide.Panel2.Controls.Add(this.fileView);
			this.splitContainerDeviceSide.Size = new System.Drawing.Size(423, 495);
			this.splitContainerDeviceSide.SplitterDistance = 141;
			this.splitContainerDeviceSide.TabIndex = 0;
			// 
			// fileView
			// 
			this.fileView.AllowDrop = true;
			this.fileView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fileView.Location = new System.Drawing.Point(0, 0);
			this.fileView.Name = "fileView";
			this.fileView.Size = new System.Drawing.Size(278, 495);
			this.fileView.TabIndex = 2;
			this.fileView.UseCompatibleStateImageBehavior = false;
			this.fileView.View = System.Windows.Forms.View.Details;
			// 
			// splitContainerMain
			// 
			this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
			this.splitContainerMain.Name = "splitContainerMain";
			// 
			// splitContainerMain.Panel1
			// 
			this.splitContainerMain.Panel1.Controls.Add(this.groupBoxComputer);
			// 
			// splitContainerMain.Panel2
			// 
			this.splitContainerMain.Panel2.Controls.Add(this.splitContainerRightInsideMain);
			this.splitContainerMain.Size = new System.Drawing.Size(963, 514);
			this.splitContainerMain.SplitterDistance = 379;
			this.splitContainerMain.TabIndex = 20;
			// 
			// splitContainerRightInsideMain
			// 
			this.splitContainerRightInsideMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerRightInsideMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerRightInsideMain.Location = new System.Drawing.Point(0, 0);
			this.splitContainerRightInsideMain.Name = "splitContainerRightInsideMain";
			// 
			// splitContainerRightInsideMain.Panel1
			// 
			this.splitContainerRightInsideMain.Panel1.Controls.Add(this.button_DeleteFileFromDevice);
			this.splitContainerRightInsideMain.Panel1.Controls.Add(this.comboBox_FileArea);
			this.splitContainerRightInsideMain.Panel1.Controls.Add(this.CopyToDevice);
			this.splitContainerRightInsideMain.Panel1.Controls.Add(this.ListFolderButton);
			this.splitContainerRightInsideMain.Panel1.Controls.Add(this.CopyFromDevice);
			// 
			// splitContainerRightInsideMain.Panel2
			// 
			this.splitContainerRightInsideMain.Panel2.Controls.Add(this.groupBoxDevice);
			this.splitContainerRightInsideMain.Size = new System.Drawing.Size(580, 514);
			this.splitContainerRightInsideMain.SplitterDistance = 147;
			this.splitContainerRightInsideMain.TabIndex = 0;
			// 
			// button_DeleteFileFromDevice
			// 
			this.button_DeleteFileFromDevice.Location = new System.Drawing.Point(0, 212);
			this.button_DeleteFileFromDevice.Name = "button_DeleteFileFromDevice";
			this.button_DeleteFileFromDevice.Size = new System.Drawing.Size(144, 31);
			this.button_DeleteFileFromDevice.TabIndex = 20;
			this.button_DeleteFileFromDevice.Text = "X Delete file(s) from device";
			this.button_DeleteFileFromDevice.UseVisualStyleBackColor = true;
			this.button_DeleteFileFromDevice.Click += new System.EventHandler(this.ButtonDeleteFileFromDeviceClick);
			// 
			// FileTransferUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainerMain);
			this.Name = "FileTransferUserControl";
			this.Size = new System.Drawing.Size(963, 514);
			this.groupBoxComputer.ResumeLayout(false);
			this.splitContainerComputerSide.Panel1.ResumeLayout(false);
			this.splitContainerComputerSide.Panel2.ResumeLayout(false);
			this.splitContainerComputerSide.ResumeLayout(false);
			this.groupBoxDevice.ResumeLayout(false);
			this.splitContainerDeviceSide.Panel1.ResumeLayout(false);
			this.splitContainerDeviceSide.Panel2.ResumeLayout(false);
			this.splitContainerDeviceSide.ResumeLayout(false);
			this.splitContainerMain.Panel1.ResumeLayout(false);
			this.splitContainerMain.Panel2.ResumeLayout(false);
			this.splitContainerMain.ResumeLayout(false);
			this.splitContainerRightInsideMain.Panel1.ResumeLayout(false);
			this.splitContainerRightInsideMain.Panel2.ResumeLayout(false);
			this.splitContainerRightInsideMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ComboBox comboBox_FileArea;
		private System.Windows.Forms.Button ListFolderButton;
		private System.Windows.Forms.ListView folderView;
		private System.Windows.Forms.Button CopyFromDevice;
		private System.Windows.Forms.Button CopyToDevice;
		private System.Windows.Forms.TreeView tvFolders;
		private System.Windows.Forms.ListView lvFiles;
		private System.Windows.Forms.GroupBox groupBoxComputer;
		private System.Windows.Forms.GroupBox groupBoxDevice;
		private System.Windows.Forms.ListView fileView;
		private System.Windows.Forms.SplitContainer splitContainerMain;
		private System.Windows.Forms.SplitContainer splitContainerRightInsideMain;
		private System.Windows.Forms.SplitContainer splitContainerComputerSide;
		private System.Windows.Forms.SplitContainer splitContainerDeviceSide;
		private System.Windows.Forms.Button button_DeleteFileFromDevice;
	}
}
