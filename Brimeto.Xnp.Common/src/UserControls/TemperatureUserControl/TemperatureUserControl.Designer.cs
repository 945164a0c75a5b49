namespace Brimeto.Xnp.Common.UserControls.TemperatureUserControl
{
    partial class TemperatureUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.GroupBox temperatureGroupBox;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button button_ClearGraph;
        private System.Windows.Forms.NumericUpDown numericUpDown_UpdateInterval;
        private System.Windows.Forms.Button button_Stop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer_ReadTempratures;
        private System.Windows.Forms.Button button_ConfigureVisibleTemperatures;
        private System.Windows.Forms.Button button_ExportToText;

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

      #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          this.components = new System.ComponentModel.Container();
          this.startButton = new System.Windows.Forms.Button();
          this.temperatureGroupBox = new System.Windows.Forms.GroupBox();
          this.button_ExportToText = new System.Windows.Forms.Button();
          this.button_ConfigureVisibleTemperatures = new System.Windows.Forms.Button();
          this.button_Stop = new System.Windows.Forms.Button();
          this.label1 = new System.Windows.Forms.Label();
          this.numericUpDown_UpdateInterval = new System.Windows.Forms.NumericUpDown();
          this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
          this.button_ClearGraph = new System.Windows.Forms.Button();
          this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
          this.timer_ReadTempratures = new System.Windows.Forms.Timer(this.components);
          this.temperatureGroupBox.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UpdateInterval)).BeginInit();
          this.SuspendLayout();
          // 
          // startButton
          // 
          this.startButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.startButton.Location = new System.Drawing.Point(667, 19);
          this.startButton.Name = "startButton";
          this.startButton.Size = new System.Drawing.Size(75, 23);
          this.startButton.TabIndex = 0;
          this.startButton.Text = "Get temp.";
          this.toolTip1.SetToolTip(this.startButton, "Get temperature from Instrument Manager Device");
          this.startButton.UseVisualStyleBackColor = true;
          this.startButton.Click += new System.EventHandler(this.StartButtonClick);
          // 
          // temperatureGroupBox
          // 
          this.temperatureGroupBox.Controls.Add(this.button_ExportToText);
          this.temperatureGroupBox.Controls.Add(this.button_ConfigureVisibleTemperatures);
          this.temperatureGroupBox.Controls.Add(this.button_Stop);
          this.temperatureGroupBox.Controls.Add(this.label1);
          this.temperatureGroupBox.Controls.Add(this.numericUpDown_UpdateInterval);
          this.temperatureGroupBox.Controls.Add(this.zedGraphControl1);
          this.temperatureGroupBox.Controls.Add(this.button_ClearGraph);
          this.temperatureGroupBox.Controls.Add(this.startButton);
          this.temperatureGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
          this.temperatureGroupBox.Location = new System.Drawing.Point(0, 0);
          this.temperatureGroupBox.Name = "temperatureGroupBox";
          this.temperatureGroupBox.Size = new System.Drawing.Size(748, 385);
          this.temperatureGroupBox.TabIndex = 2;
          this.temperatureGroupBox.TabStop = false;
          this.temperatureGroupBox.Text = "Temperature";
          // 
          // button_ExportToText
          // 
          this.button_ExportToText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
          this.button_ExportToText.Location = new System.Drawing.Point(667, 327);
          this.button_ExportToText.Name = "button_ExportToText";
          this.button_ExportToText.Size = new System.Drawing.Size(75, 23);
          this.button_ExportToText.TabIndex = 6;
          this.button_ExportToText.Text = "To text...";
          this.button_ExportToText.UseVisualStyleBackColor = true;
          this.button_ExportToText.Click += new System.EventHandler(this.ButtonExportToTextClick);
          // 
          // button_ConfigureVisibleTemperatures
          // 
          this.button_ConfigureVisibleTemperatures.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.button_ConfigureVisibleTemperatures.Location = new System.Drawing.Point(667, 116);
          this.button_ConfigureVisibleTemperatures.Name = "button_ConfigureVisibleTemperatures";
          this.button_ConfigureVisibleTemperatures.Size = new System.Drawing.Size(75, 23);
          this.button_ConfigureVisibleTemperatures.TabIndex = 6;
          this.button_ConfigureVisibleTemperatures.Text = "Configure...";
          this.button_ConfigureVisibleTemperatures.UseVisualStyleBackColor = true;
          this.button_ConfigureVisibleTemperatures.Click += new System.EventHandler(this.ButtonConfigureVisibleTemperaturesClick);
          // 
          // button_Stop
          // 
          this.button_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.button_Stop.Location = new System.Drawing.Point(667, 87);
          this.button_Stop.Name = "button_Stop";
          this.button_Stop.Size = new System.Drawing.Size(75, 23);
          this.button_Stop.TabIndex = 5;
          this.button_Stop.Text = "Stop";
          this.button_Stop.UseVisualStyleBackColor = true;
          this.button_Stop.Click += new System.EventHandler(this.ButtonStopClick);
          // 
          // label1
          // 
          this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.label1.AutoSize = true;
          this.label1.Location = new System.Drawing.Point(667, 45);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(59, 13);
          this.label1.TabIndex = 4;
          this.label1.Text = "Interval [s]:";
          // 
          // numericUpDown_UpdateInterval
          // 
          this.numericUpDown_UpdateInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.numericUpDown_UpdateInterval.Location = new System.Drawing.Point(667, 61);
          this.numericUpDown_UpdateInterval.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
          this.numericUpDown_UpdateInterval.Name = "numericUpDown_UpdateInterval";
          this.numericUpDown_UpdateInterval.Size = new System.Drawing.Size(75, 20);
          this.numericUpDown_UpdateInterval.TabIndex = 3;
          this.numericUpDown_UpdateInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
          this.numericUpDown_UpdateInterval.ValueChanged += new System.EventHandler(this.NumericUpDownUpdateIntervalValueChanged);
          // 
          // zedGraphControl1
          // 
          this.zedGraphControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.zedGraphControl1.Location = new System.Drawing.Point(7, 20);
          this.zedGraphControl1.Name = "zedGraphControl1";
          this.zedGraphControl1.ScrollGrace = 0;
          this.zedGraphControl1.ScrollMaxX = 0;
          this.zedGraphControl1.ScrollMaxY = 0;
          this.zedGraphControl1.ScrollMaxY2 = 0;
          this.zedGraphControl1.ScrollMinX = 0;
          this.zedGraphControl1.ScrollMinY = 0;
          this.zedGraphControl1.ScrollMinY2 = 0;
          this.zedGraphControl1.Size = new System.Drawing.Size(654, 359);
          this.zedGraphControl1.TabIndex = 2;
          // 
          // button_ClearGraph
          // 
          this.button_ClearGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
          this.button_ClearGraph.Location = new System.Drawing.Point(667, 356);
          this.button_ClearGraph.Name = "button_ClearGraph";
          this.button_ClearGraph.Size = new System.Drawing.Size(75, 23);
          this.button_ClearGraph.TabIndex = 0;
          this.button_ClearGraph.Text = "Clear Graph";
          this.button_ClearGraph.UseVisualStyleBackColor = true;
          this.button_ClearGraph.Click += new System.EventHandler(this.ButtonClearGraphClick);
          // 
          // timer_ReadTempratures
          // 
          this.timer_ReadTempratures.Tick += new System.EventHandler(this.Timer1Tick);
          // 
          // TemperatureUserControl
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.temperatureGroupBox);
          this.Name = "TemperatureUserControl";
          this.Size = new System.Drawing.Size(748, 385);
          this.temperatureGroupBox.ResumeLayout(false);
          this.temperatureGroupBox.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UpdateInterval)).EndInit();
          this.ResumeLayout(false);
        }

      #endregion

    }
}
