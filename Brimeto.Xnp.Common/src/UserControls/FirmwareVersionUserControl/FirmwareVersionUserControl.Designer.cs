using System.Drawing;
using System.Windows.Forms;

namespace Brimeto.Xnp.Common.UserControls.FirmwareVersionUserControl
{
    partial class FirmwareVersionUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.dataGridView_FirmvareVersions = new DataGridView();
            this.button_GetFirmvareVersions = new Button();
            this.groupBox_DeviceFirmwareVersions = new GroupBox();
            this.groupBox_InstrumentInfo = new GroupBox();
            this.dataGridView_InstrumentInfo = new DataGridView();
            this.splitContainer1 = new SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_FirmvareVersions)).BeginInit();
            this.groupBox_DeviceFirmwareVersions.SuspendLayout();
            this.groupBox_InstrumentInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_InstrumentInfo)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_FirmvareVersions
            // 
            this.dataGridView_FirmvareVersions.AllowUserToAddRows = false;
            this.dataGridView_FirmvareVersions.AllowUserToDeleteRows = false;
            this.dataGridView_FirmvareVersions.AllowUserToResizeRows = false;
            this.dataGridView_FirmvareVersions.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_FirmvareVersions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_FirmvareVersions.Dock = DockStyle.Fill;
            this.dataGridView_FirmvareVersions.Location = new Point(3, 16);
            this.dataGridView_FirmvareVersions.Name = "dataGridView_FirmvareVersions";
            this.dataGridView_FirmvareVersions.ReadOnly = true;
            this.dataGridView_FirmvareVersions.RowHeadersVisible = false;
            this.dataGridView_FirmvareVersions.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_FirmvareVersions.Size = new Size(535, 391);
            this.dataGridView_FirmvareVersions.TabIndex = 0;
            // 
            // button_GetFirmvareVersions
            // 
            this.button_GetFirmvareVersions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button_GetFirmvareVersions.Location = new Point(3, 419);
            this.button_GetFirmvareVersions.Name = "button_GetFirmvareVersions";
            this.button_GetFirmvareVersions.Size = new Size(75, 23);
            this.button_GetFirmvareVersions.TabIndex = 1;
            this.button_GetFirmvareVersions.Text = "Get Versions";
            this.button_GetFirmvareVersions.UseVisualStyleBackColor = true;
            this.button_GetFirmvareVersions.Click += new System.EventHandler(this.ButtonGetFirmvareVersionsClick);
            // 
            // groupBox_DeviceFirmwareVersions
            // 
            this.groupBox_DeviceFirmwareVersions.Controls.Add(this.dataGridView_FirmvareVersions);
            this.groupBox_DeviceFirmwareVersions.Dock = DockStyle.Fill;
            this.groupBox_DeviceFirmwareVersions.Location = new Point(0, 0);
            this.groupBox_DeviceFirmwareVersions.Name = "groupBox_DeviceFirmwareVersions";
            this.groupBox_DeviceFirmwareVersions.Size = new Size(541, 410);
            this.groupBox_DeviceFirmwareVersions.TabIndex = 2;
            this.groupBox_DeviceFirmwareVersions.TabStop = false;
            this.groupBox_DeviceFirmwareVersions.Text = "Device Firmware Versions";
            // 
            // groupBox_InstrumentInfo
            // 
            this.groupBox_InstrumentInfo.Controls.Add(this.dataGridView_InstrumentInfo);
            this.groupBox_InstrumentInfo.Dock = DockStyle.Fill;
            this.groupBox_InstrumentInfo.Location = new Point(0, 0);
            this.groupBox_InstrumentInfo.Name = "groupBox_InstrumentInfo";
            this.groupBox_InstrumentInfo.Size = new Size(312, 410);
            this.groupBox_InstrumentInfo.TabIndex = 3;
            this.groupBox_InstrumentInfo.TabStop = false;
            this.groupBox_InstrumentInfo.Text = "Insrtument Info";
            // 
            // dataGridView_InstrumentInfo
            // 
            this.dataGridView_InstrumentInfo.AllowUserToAddRows = false;
            this.dataGridView_InstrumentInfo.AllowUserToDeleteRows = false;
            this.dataGridView_InstrumentInfo.AllowUserToResizeRows = false;
            this.dataGridView_InstrumentInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_InstrumentInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_InstrumentInfo.ColumnHeadersVisible = false;
            this.dataGridView_InstrumentInfo.Dock = DockStyle.Fill;
            this.dataGridView_InstrumentInfo.Location = new Point(3, 16);
            this.dataGridView_InstrumentInfo.Name = "dataGridView_InstrumentInfo";
            this.dataGridView_InstrumentInfo.ReadOnly = true;
            this.dataGridView_InstrumentInfo.RowHeadersVisible = false;
            this.dataGridView_InstrumentInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_InstrumentInfo.Size = new Size(306, 391);
            this.dataGridView_InstrumentInfo.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainer1.Location = new Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBox_InstrumentInfo);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox_DeviceFirmwareVersions);
            this.splitContainer1.Size = new Size(857, 410);
            this.splitContainer1.SplitterDistance = 312;
            this.splitContainer1.TabIndex = 4;
            // 
            // FirmwareVersionUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.button_GetFirmvareVersions);
            this.Name = "FirmwareVersionUserControl";
            this.Size = new Size(863, 445);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_FirmvareVersions)).EndInit();
            this.groupBox_DeviceFirmwareVersions.ResumeLayout(false);
            this.groupBox_InstrumentInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_InstrumentInfo)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DataGridView dataGridView_FirmvareVersions;
        private Button button_GetFirmvareVersions;
        private GroupBox groupBox_DeviceFirmwareVersions;
        private GroupBox groupBox_InstrumentInfo;
        private DataGridView dataGridView_InstrumentInfo;
        private SplitContainer splitContainer1;
    }
}
