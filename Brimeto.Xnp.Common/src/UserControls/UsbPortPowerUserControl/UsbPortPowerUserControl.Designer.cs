// ReSharper disable AssignNullToNotNullAttribute

namespace Brimeto.Xnp.Common.UserControls.UsbPortPowerUserControl
{
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class UsbPortPowerUserControl
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.numericUpDown_Tier1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Tier2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Tier3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Tier4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Tier5 = new System.Windows.Forms.NumericUpDown();
            this.label_Tier1 = new System.Windows.Forms.Label();
            this.label_Tier2 = new System.Windows.Forms.Label();
            this.label_Tier3 = new System.Windows.Forms.Label();
            this.label_Tier4 = new System.Windows.Forms.Label();
            this.label_Tier5 = new System.Windows.Forms.Label();
            this.groupBox_HubChain = new System.Windows.Forms.GroupBox();
            this.textBox_HubChain = new System.Windows.Forms.TextBox();
            this.button_PowerOff = new System.Windows.Forms.Button();
            this.button_PowerOn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Tier1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Tier2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Tier3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Tier4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Tier5)).BeginInit();
            this.groupBox_HubChain.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown_Tier1
            // 
            this.numericUpDown_Tier1.Location = new System.Drawing.Point(43, 28);
            this.numericUpDown_Tier1.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Tier1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Tier1.Name = "numericUpDown_Tier1";
            this.numericUpDown_Tier1.Size = new System.Drawing.Size(39, 20);
            this.numericUpDown_Tier1.TabIndex = 0;
            this.numericUpDown_Tier1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_Tier1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Tier1.ValueChanged += new System.EventHandler(this.NumericUpDownTierValueChanged);
            // 
            // numericUpDown_Tier2
            // 
            this.numericUpDown_Tier2.Location = new System.Drawing.Point(43, 54);
            this.numericUpDown_Tier2.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_Tier2.Name = "numericUpDown_Tier2";
            this.numericUpDown_Tier2.Size = new System.Drawing.Size(39, 20);
            this.numericUpDown_Tier2.TabIndex = 0;
            this.numericUpDown_Tier2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_Tier2.ValueChanged += new System.EventHandler(this.NumericUpDownTierValueChanged);
            // 
            // numericUpDown_Tier3
            // 
            this.numericUpDown_Tier3.Location = new System.Drawing.Point(43, 80);
            this.numericUpDown_Tier3.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_Tier3.Name = "numericUpDown_Tier3";
            this.numericUpDown_Tier3.Size = new System.Drawing.Size(39, 20);
            this.numericUpDown_Tier3.TabIndex = 0;
            this.numericUpDown_Tier3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_Tier3.ValueChanged += new System.EventHandler(this.NumericUpDownTierValueChanged);
            // 
            // numericUpDown_Tier4
            // 
            this.numericUpDown_Tier4.Location = new System.Drawing.Point(43, 106);
            this.numericUpDown_Tier4.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_Tier4.Name = "numericUpDown_Tier4";
            this.numericUpDown_Tier4.Size = new System.Drawing.Size(39, 20);
            this.numericUpDown_Tier4.TabIndex = 0;
            this.numericUpDown_Tier4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_Tier4.ValueChanged += new System.EventHandler(this.NumericUpDownTierValueChanged);
            // 
            // numericUpDown_Tier5
            // 
            this.numericUpDown_Tier5.Location = new System.Drawing.Point(43, 132);
            this.numericUpDown_Tier5.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_Tier5.Name = "numericUpDown_Tier5";
            this.numericUpDown_Tier5.Size = new System.Drawing.Size(39, 20);
            this.numericUpDown_Tier5.TabIndex = 0;
            this.numericUpDown_Tier5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_Tier5.ValueChanged += new System.EventHandler(this.NumericUpDownTierValueChanged);
            // 
            // label_Tier1
            // 
            this.label_Tier1.AutoSize = true;
            this.label_Tier1.Location = new System.Drawing.Point(6, 30);
            this.label_Tier1.Name = "label_Tier1";
            this.label_Tier1.Size = new System.Drawing.Size(31, 13);
            this.label_Tier1.TabIndex = 1;
            this.label_Tier1.Text = "Tier1";
            // 
            // label_Tier2
            // 
            this.label_Tier2.AutoSize = true;
            this.label_Tier2.Location = new System.Drawing.Point(6, 56);
            this.label_Tier2.Name = "label_Tier2";
            this.label_Tier2.Size = new System.Drawing.Size(31, 13);
            this.label_Tier2.TabIndex = 1;
            this.label_Tier2.Text = "Tier2";
            // 
            // label_Tier3
            // 
            this.label_Tier3.AutoSize = true;
            this.label_Tier3.Location = new System.Drawing.Point(6, 82);
            this.label_Tier3.Name = "label_Tier3";
            this.label_Tier3.Size = new System.Drawing.Size(31, 13);
            this.label_Tier3.TabIndex = 1;
            this.label_Tier3.Text = "Tier3";
            // 
            // label_Tier4
            // 
            this.label_Tier4.AutoSize = true;
            this.label_Tier4.Location = new System.Drawing.Point(6, 108);
            this.label_Tier4.Name = "label_Tier4";
            this.label_Tier4.Size = new System.Drawing.Size(31, 13);
            this.label_Tier4.TabIndex = 1;
            this.label_Tier4.Text = "Tier4";
            // 
            // label_Tier5
            // 
            this.label_Tier5.AutoSize = true;
            this.label_Tier5.Location = new System.Drawing.Point(6, 134);
            this.label_Tier5.Name = "label_Tier5";
            this.label_Tier5.Size = new System.Drawing.Size(31, 13);
            this.label_Tier5.TabIndex = 1;
            this.label_Tier5.Text = "Tier5";
            // 
            // groupBox_HubChain
            // 
            this.groupBox_HubChain.Controls.Add(this.textBox_HubChain);
            this.groupBox_HubChain.Controls.Add(this.button_PowerOff);
            this.groupBox_HubChain.Controls.Add(this.button_PowerOn);
            this.groupBox_HubChain.Controls.Add(this.label_Tier1);
            this.groupBox_HubChain.Controls.Add(this.label_Tier5);
            this.groupBox_HubChain.Controls.Add(this.numericUpDown_Tier1);
            this.groupBox_HubChain.Controls.Add(this.label_Tier4);
            this.groupBox_HubChain.Controls.Add(this.numericUpDown_Tier2);
            this.groupBox_HubChain.Controls.Add(this.label_Tier3);
            this.groupBox_HubChain.Controls.Add(this.numericUpDown_Tier3);
            this.groupBox_HubChain.Controls.Add(this.label_Tier2);
            this.groupBox_HubChain.Controls.Add(this.numericUpDown_Tier4);
            this.groupBox_HubChain.Controls.Add(this.numericUpDown_Tier5);
            this.groupBox_HubChain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_HubChain.Location = new System.Drawing.Point(0, 0);
            this.groupBox_HubChain.Name = "groupBox_HubChain";
            this.groupBox_HubChain.Size = new System.Drawing.Size(277, 166);
            this.groupBox_HubChain.TabIndex = 2;
            this.groupBox_HubChain.TabStop = false;
            this.groupBox_HubChain.Text = "Hub Chain";
            // 
            // textBox_HubChain
            // 
            this.textBox_HubChain.Location = new System.Drawing.Point(107, 28);
            this.textBox_HubChain.Name = "textBox_HubChain";
            this.textBox_HubChain.ReadOnly = true;
            this.textBox_HubChain.Size = new System.Drawing.Size(156, 20);
            this.textBox_HubChain.TabIndex = 5;
            this.textBox_HubChain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // button_PowerOff
            // 
            this.button_PowerOff.Location = new System.Drawing.Point(188, 54);
            this.button_PowerOff.Name = "button_PowerOff";
            this.button_PowerOff.Size = new System.Drawing.Size(75, 23);
            this.button_PowerOff.TabIndex = 4;
            this.button_PowerOff.Text = "Power Off";
            this.button_PowerOff.UseVisualStyleBackColor = true;
            this.button_PowerOff.Click += new System.EventHandler(this.ButtonPowerOffClick);
            // 
            // button_PowerOn
            // 
            this.button_PowerOn.Location = new System.Drawing.Point(107, 54);
            this.button_PowerOn.Name = "button_PowerOn";
            this.button_PowerOn.Size = new System.Drawing.Size(75, 23);
            this.button_PowerOn.TabIndex = 4;
            this.button_PowerOn.Text = "Power On";
            this.button_PowerOn.UseVisualStyleBackColor = true;
            this.button_PowerOn.Click += new System.EventHandler(this.ButtonPowerOnClick);
            // 
            // UsbPortPowerUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_HubChain);
            this.Name = "UsbPortPowerUserControl";
            this.Size = new System.Drawing.Size(277, 166);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Tier1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Tier2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Tier3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Tier4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Tier5)).EndInit();
            this.groupBox_HubChain.ResumeLayout(false);
            this.groupBox_HubChain.PerformLayout();
            this.ResumeLayout(false);
        }

        #region Private Variables
        private NumericUpDown numericUpDown_Tier1;
        private NumericUpDown numericUpDown_Tier2;
        private NumericUpDown numericUpDown_Tier3;
        private NumericUpDown numericUpDown_Tier4;
        private NumericUpDown numericUpDown_Tier5;
        private Label label_Tier1;
        private Label label_Tier2;
        private Label label_Tier3;
        private Label label_Tier4;
        private Label label_Tier5;
        private GroupBox groupBox_HubChain;
        private Button button_PowerOff;
        private Button button_PowerOn;
        private TextBox textBox_HubChain;
        #endregion Private Variables
    }
}
