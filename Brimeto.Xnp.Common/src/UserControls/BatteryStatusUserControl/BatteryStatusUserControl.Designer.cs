namespace Brimeto.Xnp.Common.UserControls.BatteryStatusUserControl
{
    partial class BatteryStatusUserControl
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
            this.groupBox_BatteryStatus = new System.Windows.Forms.GroupBox();
            this.checkBox_Subscribe = new System.Windows.Forms.CheckBox();
            this.panel_Frame = new System.Windows.Forms.Panel();
            this.panel_BatteryLevel = new System.Windows.Forms.Panel();
            this.button_UpdateStatus = new System.Windows.Forms.Button();
            this.propertyGrid_BatteryStatus = new System.Windows.Forms.PropertyGrid();
            this.groupBox_BatteryStatus.SuspendLayout();
            this.panel_Frame.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_BatteryStatus
            // 
            this.groupBox_BatteryStatus.Controls.Add(this.checkBox_Subscribe);
            this.groupBox_BatteryStatus.Controls.Add(this.panel_Frame);
            this.groupBox_BatteryStatus.Controls.Add(this.button_UpdateStatus);
            this.groupBox_BatteryStatus.Controls.Add(this.propertyGrid_BatteryStatus);
            this.groupBox_BatteryStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_BatteryStatus.Location = new System.Drawing.Point(0, 0);
            this.groupBox_BatteryStatus.Name = "groupBox_BatteryStatus";
            this.groupBox_BatteryStatus.Size = new System.Drawing.Size(456, 393);
            this.groupBox_BatteryStatus.TabIndex = 0;
            this.groupBox_BatteryStatus.TabStop = false;
            this.groupBox_BatteryStatus.Text = "Battery Status";
            // 
            // checkBox_Subscribe
            // 
            this.checkBox_Subscribe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_Subscribe.AutoSize = true;
            this.checkBox_Subscribe.Location = new System.Drawing.Point(84, 368);
            this.checkBox_Subscribe.Name = "checkBox_Subscribe";
            this.checkBox_Subscribe.Size = new System.Drawing.Size(73, 17);
            this.checkBox_Subscribe.TabIndex = 3;
            this.checkBox_Subscribe.Text = "Subscribe";
            this.checkBox_Subscribe.UseVisualStyleBackColor = true;
            this.checkBox_Subscribe.CheckedChanged += new System.EventHandler(this.CheckBoxSubscribeCheckedChanged);
            // 
            // panel_Frame
            // 
            this.panel_Frame.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Frame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Frame.Controls.Add(this.panel_BatteryLevel);
            this.panel_Frame.Location = new System.Drawing.Point(163, 364);
            this.panel_Frame.Name = "panel_Frame";
            this.panel_Frame.Size = new System.Drawing.Size(287, 23);
            this.panel_Frame.TabIndex = 2;
            this.panel_Frame.Resize += new System.EventHandler(this.PanelFrameResize);
            // 
            // panel_BatteryLevel
            // 
            this.panel_BatteryLevel.BackColor = System.Drawing.Color.DarkGreen;
            this.panel_BatteryLevel.Location = new System.Drawing.Point(0, 0);
            this.panel_BatteryLevel.Margin = new System.Windows.Forms.Padding(0);
            this.panel_BatteryLevel.Name = "panel_BatteryLevel";
            this.panel_BatteryLevel.Size = new System.Drawing.Size(117, 23);
            this.panel_BatteryLevel.TabIndex = 0;
            // 
            // button_UpdateStatus
            // 
            this.button_UpdateStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_UpdateStatus.Location = new System.Drawing.Point(3, 364);
            this.button_UpdateStatus.Name = "button_UpdateStatus";
            this.button_UpdateStatus.Size = new System.Drawing.Size(75, 23);
            this.button_UpdateStatus.TabIndex = 1;
            this.button_UpdateStatus.Text = "Update";
            this.button_UpdateStatus.UseVisualStyleBackColor = true;
            this.button_UpdateStatus.Click += new System.EventHandler(this.ButtonUpdateStatusClick);
            // 
            // propertyGrid_BatteryStatus
            // 
            this.propertyGrid_BatteryStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid_BatteryStatus.Location = new System.Drawing.Point(3, 19);
            this.propertyGrid_BatteryStatus.Name = "propertyGrid_BatteryStatus";
            this.propertyGrid_BatteryStatus.Size = new System.Drawing.Size(447, 339);
            this.propertyGrid_BatteryStatus.TabIndex = 0;
            // 
            // BatteryStatusUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_BatteryStatus);
            this.Name = "BatteryStatusUserControl";
            this.Size = new System.Drawing.Size(456, 393);
            this.groupBox_BatteryStatus.ResumeLayout(false);
            this.groupBox_BatteryStatus.PerformLayout();
            this.panel_Frame.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_BatteryStatus;
        private System.Windows.Forms.Button button_UpdateStatus;
        private System.Windows.Forms.PropertyGrid propertyGrid_BatteryStatus;
        private System.Windows.Forms.Panel panel_Frame;
        private System.Windows.Forms.Panel panel_BatteryLevel;
        private System.Windows.Forms.CheckBox checkBox_Subscribe;
    }
}
