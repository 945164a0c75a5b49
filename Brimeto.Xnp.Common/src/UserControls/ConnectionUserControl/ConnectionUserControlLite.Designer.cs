using System;
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.UserControls.ConnectionUserControl {
    partial class ConnectionUserControlLite {

        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent () {
            this.components = new System.ComponentModel.Container();
            this.comboBox_LocalIP = new System.Windows.Forms.ComboBox();
            this.button_InstrumentSearch = new System.Windows.Forms.Button();
            this.textBox_RemotePort = new System.Windows.Forms.TextBox();
            this.textBox_LocalPort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Connect = new System.Windows.Forms.Button();
            this.comboBox_RemoteIP = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelAdvancedConnect = new System.Windows.Forms.Panel();
            this.panelSimpleConnect = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panelAdvancedConnect.SuspendLayout();
            this.panelSimpleConnect.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_LocalIP
            // 
            this.comboBox_LocalIP.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right);
            this.comboBox_LocalIP.FormattingEnabled = true;
            this.comboBox_LocalIP.Location = new System.Drawing.Point(73, 7);
            this.comboBox_LocalIP.Name = "comboBox_LocalIP";
            this.comboBox_LocalIP.Size = new System.Drawing.Size(152, 21);
            this.comboBox_LocalIP.TabIndex = 0;
            this.comboBox_LocalIP.Visible = false;
            // 
            // button_InstrumentSearch
            // 
            this.button_InstrumentSearch.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.button_InstrumentSearch.Location = new System.Drawing.Point(297, 20);
            this.button_InstrumentSearch.Name = "button_InstrumentSearch";
            this.button_InstrumentSearch.Size = new System.Drawing.Size(75, 21);
            this.button_InstrumentSearch.TabIndex = 7;
            this.button_InstrumentSearch.Text = "Scan";
            this.button_InstrumentSearch.UseVisualStyleBackColor = true;
            this.button_InstrumentSearch.Click += new System.EventHandler(this.ButtonInstrumentSearchClick);
            // 
            // textBox_RemotePort
            // 
            this.textBox_RemotePort.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.textBox_RemotePort.Location = new System.Drawing.Point(231, 35);
            this.textBox_RemotePort.Name = "textBox_RemotePort";
            this.textBox_RemotePort.Size = new System.Drawing.Size(45, 20);
            this.textBox_RemotePort.TabIndex = 6;
            this.toolTip1.SetToolTip(this.textBox_RemotePort, "Port");
            this.textBox_RemotePort.Visible = false;
            // 
            // textBox_LocalPort
            // 
            this.textBox_LocalPort.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.textBox_LocalPort.Location = new System.Drawing.Point(231, 7);
            this.textBox_LocalPort.Name = "textBox_LocalPort";
            this.textBox_LocalPort.Size = new System.Drawing.Size(45, 20);
            this.textBox_LocalPort.TabIndex = 5;
            this.toolTip1.SetToolTip(this.textBox_LocalPort, "Port");
            this.textBox_LocalPort.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Remote IP";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Local IP";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Visible = false;
            // 
            // button_Connect
            // 
            this.button_Connect.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.button_Connect.Location = new System.Drawing.Point(383, 8);
            this.button_Connect.Name = "button_Connect";
            this.button_Connect.Size = new System.Drawing.Size(75, 45);
            this.button_Connect.TabIndex = 2;
            this.button_Connect.Text = "Connect";
            this.button_Connect.UseVisualStyleBackColor = true;
            this.button_Connect.Click += new System.EventHandler(this.ButtonConnectClick);
            // 
            // comboBox_RemoteIP
            // 
            this.comboBox_RemoteIP.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right);
            this.comboBox_RemoteIP.DropDownWidth = 300;
            this.comboBox_RemoteIP.FormattingEnabled = true;
            this.comboBox_RemoteIP.Location = new System.Drawing.Point(65, 13);
            this.comboBox_RemoteIP.Name = "comboBox_RemoteIP";
            this.comboBox_RemoteIP.Size = new System.Drawing.Size(219, 21);
            this.comboBox_RemoteIP.TabIndex = 1;
            this.comboBox_RemoteIP.TextChanged += new System.EventHandler(this.ComboBoxRemoteIpTextChanged);
            // 
            // panelAdvancedConnect
            // 
            this.panelAdvancedConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAdvancedConnect.Controls.Add(this.label1);
            this.panelAdvancedConnect.Controls.Add(this.textBox_RemotePort);
            this.panelAdvancedConnect.Controls.Add(this.label2);
            this.panelAdvancedConnect.Controls.Add(this.comboBox_LocalIP);
            this.panelAdvancedConnect.Controls.Add(this.textBox_LocalPort);
            this.panelAdvancedConnect.Location = new System.Drawing.Point(4, 81);
            this.panelAdvancedConnect.Name = "panelAdvancedConnect";
            this.panelAdvancedConnect.Size = new System.Drawing.Size(287, 67);
            this.panelAdvancedConnect.TabIndex = 8;
            this.panelAdvancedConnect.Visible = false;
            // 
            // panelSimpleConnect
            // 
            this.panelSimpleConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSimpleConnect.Controls.Add(this.label3);
            this.panelSimpleConnect.Controls.Add(this.comboBox_RemoteIP);
            this.panelSimpleConnect.Location = new System.Drawing.Point(4, 8);
            this.panelSimpleConnect.Name = "panelSimpleConnect";
            this.panelSimpleConnect.Size = new System.Drawing.Size(287, 67);
            this.panelSimpleConnect.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Instrument";
            // 
            // ConnectionUserControlLite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSimpleConnect);
            this.Controls.Add(this.panelAdvancedConnect);
            this.Controls.Add(this.button_InstrumentSearch);
            this.Controls.Add(this.button_Connect);
            this.Name = "ConnectionUserControlLite";
            this.Size = new System.Drawing.Size(461, 194);
            this.Load += new System.EventHandler(this.ConnectionUserControlLoad);
            this.panelAdvancedConnect.ResumeLayout(false);
            this.panelAdvancedConnect.PerformLayout();
            this.panelSimpleConnect.ResumeLayout(false);
            this.panelSimpleConnect.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comboBox_LocalIP;
        private System.Windows.Forms.Button button_Connect;
        private System.Windows.Forms.ComboBox comboBox_RemoteIP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_RemotePort;
        private System.Windows.Forms.TextBox textBox_LocalPort;
        private System.Windows.Forms.Button button_InstrumentSearch;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelAdvancedConnect;
        private System.Windows.Forms.Panel panelSimpleConnect;
        private System.Windows.Forms.Label label3;


    }
}
