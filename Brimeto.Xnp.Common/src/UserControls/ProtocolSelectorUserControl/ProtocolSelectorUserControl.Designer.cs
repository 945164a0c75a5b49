using System.Windows.Forms;

namespace Brimeto.Xnp.Common.UserControls.ProtocolSelectorUserControl
{
    partial class ProtocolSelectorUserControl : UserControl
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
            this.groupBox_Main = new System.Windows.Forms.GroupBox();
            this.checkBox_AutoLoadProtocol = new System.Windows.Forms.CheckBox();
            this.textBox_LoadedProtocols = new System.Windows.Forms.TextBox();
            this.textBox_InstrumentProtocol = new System.Windows.Forms.TextBox();
            this.label_InstrumentProtocol = new System.Windows.Forms.Label();
            this.label_AvailableProtocols = new System.Windows.Forms.Label();
            this.label_LoadedProtocols = new System.Windows.Forms.Label();
            this.button_LoadProtocol = new System.Windows.Forms.Button();
            this.comboBox_AvailableProtocols = new System.Windows.Forms.ComboBox();
            this.groupBox_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Main
            // 
            this.groupBox_Main.Controls.Add(this.checkBox_AutoLoadProtocol);
            this.groupBox_Main.Controls.Add(this.textBox_LoadedProtocols);
            this.groupBox_Main.Controls.Add(this.textBox_InstrumentProtocol);
            this.groupBox_Main.Controls.Add(this.label_InstrumentProtocol);
            this.groupBox_Main.Controls.Add(this.label_AvailableProtocols);
            this.groupBox_Main.Controls.Add(this.label_LoadedProtocols);
            this.groupBox_Main.Controls.Add(this.button_LoadProtocol);
            this.groupBox_Main.Controls.Add(this.comboBox_AvailableProtocols);
            this.groupBox_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Main.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Main.Name = "groupBox_Main";
            this.groupBox_Main.Size = new System.Drawing.Size(250, 185);
            this.groupBox_Main.TabIndex = 1;
            this.groupBox_Main.TabStop = false;
            this.groupBox_Main.Text = "XNP Protocol";
            // 
            // checkBox_AutoLoadProtocol
            // 
            this.checkBox_AutoLoadProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_AutoLoadProtocol.AutoSize = true;
            this.checkBox_AutoLoadProtocol.Location = new System.Drawing.Point(87, 160);
            this.checkBox_AutoLoadProtocol.Name = "checkBox_AutoLoadProtocol";
            this.checkBox_AutoLoadProtocol.Size = new System.Drawing.Size(163, 17);
            this.checkBox_AutoLoadProtocol.TabIndex = 5;
            this.checkBox_AutoLoadProtocol.Text = "Auto load instrument protocol";
            this.checkBox_AutoLoadProtocol.UseVisualStyleBackColor = true;
            this.checkBox_AutoLoadProtocol.CheckedChanged += new System.EventHandler(this.CheckBoxAutoLoadProtocolCheckedChanged);
            // 
            // textBox_LoadedProtocols
            // 
            this.textBox_LoadedProtocols.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_LoadedProtocols.Location = new System.Drawing.Point(6, 77);
            this.textBox_LoadedProtocols.Multiline = true;
            this.textBox_LoadedProtocols.Name = "textBox_LoadedProtocols";
            this.textBox_LoadedProtocols.ReadOnly = true;
            this.textBox_LoadedProtocols.Size = new System.Drawing.Size(238, 33);
            this.textBox_LoadedProtocols.TabIndex = 4;
            this.textBox_LoadedProtocols.Text = "Protocol A\r\nProtocol B";
            // 
            // textBox_InstrumentProtocol
            // 
            this.textBox_InstrumentProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_InstrumentProtocol.Location = new System.Drawing.Point(6, 32);
            this.textBox_InstrumentProtocol.Name = "textBox_InstrumentProtocol";
            this.textBox_InstrumentProtocol.ReadOnly = true;
            this.textBox_InstrumentProtocol.Size = new System.Drawing.Size(238, 20);
            this.textBox_InstrumentProtocol.TabIndex = 3;
            // 
            // label_InstrumentProtocol
            // 
            this.label_InstrumentProtocol.AutoSize = true;
            this.label_InstrumentProtocol.Location = new System.Drawing.Point(6, 16);
            this.label_InstrumentProtocol.Name = "label_InstrumentProtocol";
            this.label_InstrumentProtocol.Size = new System.Drawing.Size(101, 13);
            this.label_InstrumentProtocol.TabIndex = 2;
            this.label_InstrumentProtocol.Text = "Instrument Protocol:";
            // 
            // label_AvailableProtocols
            // 
            this.label_AvailableProtocols.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_AvailableProtocols.AutoSize = true;
            this.label_AvailableProtocols.Location = new System.Drawing.Point(6, 113);
            this.label_AvailableProtocols.Name = "label_AvailableProtocols";
            this.label_AvailableProtocols.Size = new System.Drawing.Size(100, 13);
            this.label_AvailableProtocols.TabIndex = 2;
            this.label_AvailableProtocols.Text = "Available Protocols:";
            // 
            // label_LoadedProtocols
            // 
            this.label_LoadedProtocols.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.label_LoadedProtocols.Location = new System.Drawing.Point(6, 61);
            this.label_LoadedProtocols.Name = "label_LoadedProtocols";
            this.label_LoadedProtocols.Size = new System.Drawing.Size(147, 13);
            this.label_LoadedProtocols.TabIndex = 2;
            this.label_LoadedProtocols.Text = "Loaded Protocols:";
            // 
            // button_LoadProtocol
            // 
            this.button_LoadProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_LoadProtocol.Location = new System.Drawing.Point(6, 156);
            this.button_LoadProtocol.Name = "button_LoadProtocol";
            this.button_LoadProtocol.Size = new System.Drawing.Size(75, 23);
            this.button_LoadProtocol.TabIndex = 1;
            this.button_LoadProtocol.Text = "Load";
            this.button_LoadProtocol.UseVisualStyleBackColor = true;
            this.button_LoadProtocol.Click += new System.EventHandler(this.ButtonLoadProtocolClick);
            // 
            // comboBox_AvailableProtocols
            // 
            this.comboBox_AvailableProtocols.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_AvailableProtocols.FormattingEnabled = true;
            this.comboBox_AvailableProtocols.Location = new System.Drawing.Point(6, 129);
            this.comboBox_AvailableProtocols.Name = "comboBox_AvailableProtocols";
            this.comboBox_AvailableProtocols.Size = new System.Drawing.Size(238, 21);
            this.comboBox_AvailableProtocols.TabIndex = 0;
            this.comboBox_AvailableProtocols.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAvailableProtocolsSelectedIndexChanged);
            // 
            // ProtocolSelectorUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Main);
            this.MinimumSize = new System.Drawing.Size(250, 185);
            this.Name = "ProtocolSelectorUserControl";
            this.Size = new System.Drawing.Size(250, 185);
            this.groupBox_Main.ResumeLayout(false);
            this.groupBox_Main.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBox_Main;
        private Button button_LoadProtocol;
        private ComboBox comboBox_AvailableProtocols;
        private Label label_InstrumentProtocol;
        private Label label_LoadedProtocols;
        private TextBox textBox_InstrumentProtocol;
        private Label label_AvailableProtocols;
        private TextBox textBox_LoadedProtocols;
        private CheckBox checkBox_AutoLoadProtocol;
    }
}
