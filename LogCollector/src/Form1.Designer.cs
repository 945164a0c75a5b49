namespace LogCollector
{
	partial class Form1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogCollector.Form1));
            this.panelConnect = new System.Windows.Forms.Panel();
            this.connectionUserControl1 = new Brimeto.Xnp.Common.UserControls.ConnectionUserControl.ConnectionUserControlLite();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.clbClearLogs = new System.Windows.Forms.CheckedListBox();
            this.btnClearLogs = new System.Windows.Forms.Button();
            this.btnCollectLogs = new System.Windows.Forms.Button();
            this.btnOpenOutputFolder = new System.Windows.Forms.Button();
            this.cbAutoSave = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rtfInfo = new System.Windows.Forms.RichTextBox();
            this.protocolSelectorUserControl1 = new Brimeto.Xnp.Common.UserControls.ProtocolSelectorUserControl.ProtocolSelectorUserControl();
            this.btnCancelProgress = new System.Windows.Forms.Button();
            this.panelConnect.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelConnect
            // 
            this.panelConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelConnect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelConnect.Controls.Add(this.connectionUserControl1);
            this.panelConnect.Location = new System.Drawing.Point(5, 7);
            this.panelConnect.Name = "panelConnect";
            this.panelConnect.Size = new System.Drawing.Size(535, 64);
            this.panelConnect.TabIndex = 0;
            // 
            // connectionUserControl1
            // 
            this.connectionUserControl1.CurrentLocalPort = "";
            this.connectionUserControl1.CurrentRemotePort = "";
            this.connectionUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionUserControl1.Location = new System.Drawing.Point(0, 0);
            this.connectionUserControl1.Name = "connectionUserControl1";
            this.connectionUserControl1.SetStateOnConnect = true;
            this.connectionUserControl1.Size = new System.Drawing.Size(533, 62);
            this.connectionUserControl1.TabIndex = 0;
            this.connectionUserControl1.WantedSupervisorState = Brimeto.Core.Supervisor.StateId.None;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelInfo,
            this.toolStripProgressBar,
            this.toolStripStatusLabelProgress});
            this.statusStrip1.Location = new System.Drawing.Point(0, 460);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(548, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelInfo
            // 
            this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
            this.toolStripStatusLabelInfo.Size = new System.Drawing.Size(133, 17);
            this.toolStripStatusLabelInfo.Text = "toolStripStatusLabelInfo";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar.Visible = false;
            // 
            // toolStripStatusLabelProgress
            // 
            this.toolStripStatusLabelProgress.AutoSize = false;
            this.toolStripStatusLabelProgress.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripStatusLabelProgress.Name = "toolStripStatusLabelProgress";
            this.toolStripStatusLabelProgress.Size = new System.Drawing.Size(220, 17);
            this.toolStripStatusLabelProgress.Text = "toolStripStatusLabelProgress";
            this.toolStripStatusLabelProgress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelProgress.Visible = false;
            // 
            // panelSettings
            // 
            this.panelSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSettings.Controls.Add(this.clbClearLogs);
            this.panelSettings.Controls.Add(this.btnClearLogs);
            this.panelSettings.Controls.Add(this.btnCollectLogs);
            this.panelSettings.Controls.Add(this.btnOpenOutputFolder);
            this.panelSettings.Controls.Add(this.cbAutoSave);
            this.panelSettings.Location = new System.Drawing.Point(5, 76);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(535, 58);
            this.panelSettings.TabIndex = 3;
            // 
            // clbClearLogs
            // 
            this.clbClearLogs.BackColor = System.Drawing.SystemColors.Control;
            this.clbClearLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbClearLogs.CheckOnClick = true;
            this.clbClearLogs.FormattingEnabled = true;
            this.clbClearLogs.Location = new System.Drawing.Point(250, 5);
            this.clbClearLogs.MultiColumn = true;
            this.clbClearLogs.Name = "clbClearLogs";
            this.clbClearLogs.Size = new System.Drawing.Size(222, 45);
            this.clbClearLogs.TabIndex = 6;
            this.clbClearLogs.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbClearLogs_ItemCheck);
            // 
            // btnClearLogs
            // 
            this.btnClearLogs.Location = new System.Drawing.Point(168, 5);
            this.btnClearLogs.Name = "btnClearLogs";
            this.btnClearLogs.Size = new System.Drawing.Size(75, 45);
            this.btnClearLogs.TabIndex = 5;
            this.btnClearLogs.Text = "Clear log files";
            this.btnClearLogs.UseVisualStyleBackColor = true;
            this.btnClearLogs.Click += new System.EventHandler(this.btnClearLogs_Click);
            // 
            // btnCollectLogs
            // 
            this.btnCollectLogs.Location = new System.Drawing.Point(6, 5);
            this.btnCollectLogs.Name = "btnCollectLogs";
            this.btnCollectLogs.Size = new System.Drawing.Size(75, 45);
            this.btnCollectLogs.TabIndex = 4;
            this.btnCollectLogs.Text = "Download log files";
            this.btnCollectLogs.UseVisualStyleBackColor = true;
            this.btnCollectLogs.Click += new System.EventHandler(this.btnCollectLogs_Click);
            // 
            // btnOpenOutputFolder
            // 
            this.btnOpenOutputFolder.Location = new System.Drawing.Point(87, 5);
            this.btnOpenOutputFolder.Name = "btnOpenOutputFolder";
            this.btnOpenOutputFolder.Size = new System.Drawing.Size(75, 45);
            this.btnOpenOutputFolder.TabIndex = 3;
            this.btnOpenOutputFolder.Text = "Open log folder";
            this.btnOpenOutputFolder.UseVisualStyleBackColor = true;
            this.btnOpenOutputFolder.Click += new System.EventHandler(this.btnOpenOutputFolder_Click);
            // 
            // cbAutoSave
            // 
            this.cbAutoSave.AutoSize = true;
            this.cbAutoSave.Location = new System.Drawing.Point(523, 5);
            this.cbAutoSave.Name = "cbAutoSave";
            this.cbAutoSave.Size = new System.Drawing.Size(74, 17);
            this.cbAutoSave.TabIndex = 1;
            this.cbAutoSave.Text = "Auto save";
            this.cbAutoSave.UseVisualStyleBackColor = true;
            this.cbAutoSave.Visible = false;
            this.cbAutoSave.CheckedChanged += new System.EventHandler(this.cbAutoCollect_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rtfInfo);
            this.panel1.Controls.Add(this.protocolSelectorUserControl1);
            this.panel1.Location = new System.Drawing.Point(5, 140);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(535, 317);
            this.panel1.TabIndex = 4;
            // 
            // rtfInfo
            // 
            this.rtfInfo.BackColor = System.Drawing.Color.Gainsboro;
            this.rtfInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfInfo.Location = new System.Drawing.Point(0, 0);
            this.rtfInfo.Name = "rtfInfo";
            this.rtfInfo.ReadOnly = true;
            this.rtfInfo.Size = new System.Drawing.Size(533, 315);
            this.rtfInfo.TabIndex = 0;
            this.rtfInfo.Text = "";
            this.rtfInfo.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtfInfo_LinkClicked);
            // 
            // protocolSelectorUserControl1
            // 
            this.protocolSelectorUserControl1.AutoLoadProtocolOnConnect = false;
            this.protocolSelectorUserControl1.InstrumentProtocol = null;
            this.protocolSelectorUserControl1.Location = new System.Drawing.Point(61, 35);
            this.protocolSelectorUserControl1.MinimumSize = new System.Drawing.Size(250, 185);
            this.protocolSelectorUserControl1.Name = "protocolSelectorUserControl1";
            this.protocolSelectorUserControl1.SelectedProtocol = null;
            this.protocolSelectorUserControl1.Size = new System.Drawing.Size(250, 185);
            this.protocolSelectorUserControl1.TabIndex = 7;
            this.protocolSelectorUserControl1.Visible = false;
            // 
            // btnCancelProgress
            // 
            this.btnCancelProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelProgress.Location = new System.Drawing.Point(454, 461);
            this.btnCancelProgress.Name = "btnCancelProgress";
            this.btnCancelProgress.Size = new System.Drawing.Size(75, 20);
            this.btnCancelProgress.TabIndex = 5;
            this.btnCancelProgress.Text = "Cancel";
            this.btnCancelProgress.UseVisualStyleBackColor = true;
            this.btnCancelProgress.Click += new System.EventHandler(this.BtnCancelProgress_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 482);
            this.Controls.Add(this.btnCancelProgress);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelSettings);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panelConnect);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(540, 197);
            this.Name = "Form1";
            this.Text = "Log Collector";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.panelConnect.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Panel panelConnect;
	    private Brimeto.Xnp.Common.UserControls.ConnectionUserControl.ConnectionUserControlLite connectionUserControl1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelInfo;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RichTextBox rtfInfo;
        private System.Windows.Forms.CheckBox cbAutoSave;
        internal System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelProgress;
        private System.Windows.Forms.Button btnOpenOutputFolder;
        private System.Windows.Forms.Button btnCollectLogs;
	    private System.Windows.Forms.Button btnClearLogs;
        private System.Windows.Forms.CheckedListBox clbClearLogs;
        private System.Windows.Forms.Button btnCancelProgress;
        private Brimeto.Xnp.Common.UserControls.ProtocolSelectorUserControl.ProtocolSelectorUserControl protocolSelectorUserControl1;
    }
}
