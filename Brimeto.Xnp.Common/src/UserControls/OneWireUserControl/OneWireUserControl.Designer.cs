using System.Windows.Forms;
using Brimeto.Xnp.Common.Models;

namespace Brimeto.Xnp.Common.UserControls.OneWireUserControl
{
    partial class OneWireUserControl : UserControl
    {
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
            this.dataGridView_OneWireData = new System.Windows.Forms.DataGridView();
            this.button_Read = new System.Windows.Forms.Button();
            this.groupBox_OneWireData = new System.Windows.Forms.GroupBox();
            this.button_ClearCache = new System.Windows.Forms.Button();
            this.button_ExportToText = new System.Windows.Forms.Button();
            this.labelOneWireBusStatus = new System.Windows.Forms.Label();
            this.tableLayoutOneWire = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_OneWireData)).BeginInit();
            this.groupBox_OneWireData.SuspendLayout();
            this.tableLayoutOneWire.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_OneWireData
            // 
            this.dataGridView_OneWireData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_OneWireData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_OneWireData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutOneWire.SetColumnSpan(this.dataGridView_OneWireData, 4);
            this.dataGridView_OneWireData.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_OneWireData.Name = "dataGridView_OneWireData";
            this.dataGridView_OneWireData.Size = new System.Drawing.Size(641, 354);
            this.dataGridView_OneWireData.TabIndex = 0;
            // 
            // button_Read
            // 
            this.button_Read.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Read.Location = new System.Drawing.Point(3, 363);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new System.Drawing.Size(75, 23);
            this.button_Read.TabIndex = 1;
            this.button_Read.Text = "Read Cache";
            this.button_Read.UseVisualStyleBackColor = true;
            this.button_Read.Click += new System.EventHandler(this.ButtonReadClick);
            // 
            // groupBox_OneWireData
            // 
            this.groupBox_OneWireData.Controls.Add(this.tableLayoutOneWire);
            this.groupBox_OneWireData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_OneWireData.Location = new System.Drawing.Point(0, 0);
            this.groupBox_OneWireData.Name = "groupBox_OneWireData";
            this.groupBox_OneWireData.Size = new System.Drawing.Size(653, 408);
            this.groupBox_OneWireData.TabIndex = 2;
            this.groupBox_OneWireData.TabStop = false;
            this.groupBox_OneWireData.Text = "OneWire Data";
            // 
            // button_ClearCache
            // 
            this.button_ClearCache.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_ClearCache.Location = new System.Drawing.Point(165, 363);
            this.button_ClearCache.Name = "button_ClearCache";
            this.button_ClearCache.Size = new System.Drawing.Size(75, 23);
            this.button_ClearCache.TabIndex = 2;
            this.button_ClearCache.Text = "Clear Cache";
            this.button_ClearCache.UseVisualStyleBackColor = true;
            this.button_ClearCache.Click += new System.EventHandler(this.ButtonClearCacheClick);
            // 
            // button_ExportToText
            // 
            this.button_ExportToText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_ExportToText.Location = new System.Drawing.Point(84, 363);
            this.button_ExportToText.Name = "button_ExportToText";
            this.button_ExportToText.Size = new System.Drawing.Size(75, 23);
            this.button_ExportToText.TabIndex = 2;
            this.button_ExportToText.Text = "Export...";
            this.button_ExportToText.UseVisualStyleBackColor = true;
            this.button_ExportToText.Click += new System.EventHandler(this.ButtonExportToTextClick);
            // 
            // labelOneWireBusStatus
            // 
            this.labelOneWireBusStatus.AutoSize = true;
            this.labelOneWireBusStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOneWireBusStatus.ForeColor = System.Drawing.Color.Red;
            this.labelOneWireBusStatus.Location = new System.Drawing.Point(246, 360);
            this.labelOneWireBusStatus.Name = "labelOneWireBusStatus";
            this.labelOneWireBusStatus.Size = new System.Drawing.Size(398, 29);
            this.labelOneWireBusStatus.TabIndex = 3;
            this.labelOneWireBusStatus.Text = "Warning: Data unreliabled.  Xxxxxx";
            this.labelOneWireBusStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelOneWireBusStatus.Visible = false;
            // 
            // tableLayoutOneWire
            // 
            this.tableLayoutOneWire.ColumnCount = 4;
            this.tableLayoutOneWire.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutOneWire.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutOneWire.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutOneWire.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutOneWire.Controls.Add(this.dataGridView_OneWireData, 0, 0);
            this.tableLayoutOneWire.Controls.Add(this.labelOneWireBusStatus, 3, 1);
            this.tableLayoutOneWire.Controls.Add(this.button_Read, 0, 1);
            this.tableLayoutOneWire.Controls.Add(this.button_ClearCache, 2, 1);
            this.tableLayoutOneWire.Controls.Add(this.button_ExportToText, 1, 1);
            this.tableLayoutOneWire.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutOneWire.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutOneWire.Name = "tableLayoutOneWire";
            this.tableLayoutOneWire.RowCount = 2;
            this.tableLayoutOneWire.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutOneWire.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutOneWire.Size = new System.Drawing.Size(647, 389);
            this.tableLayoutOneWire.TabIndex = 4;
            // 
            // OneWireUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_OneWireData);
            this.Name = "OneWireUserControl";
            this.Size = new System.Drawing.Size(653, 408);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_OneWireData)).EndInit();
            this.groupBox_OneWireData.ResumeLayout(false);
            this.tableLayoutOneWire.ResumeLayout(false);
            this.tableLayoutOneWire.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private IXnpClientModel _xnpClientModel;
        private ILogModel _logModel;
        private DataGridView dataGridView_OneWireData;
        private Button button_Read;
        private GroupBox groupBox_OneWireData;
        private Button button_ExportToText;
        private Button button_ClearCache;
        private Label labelOneWireBusStatus;
        private TableLayoutPanel tableLayoutOneWire;
    }
}
