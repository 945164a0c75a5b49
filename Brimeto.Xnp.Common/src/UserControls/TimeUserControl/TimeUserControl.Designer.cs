namespace Brimeto.Xnp.Common.UserControls.TimeUserControl
{
	partial class TimeUserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button SetTimeButton;
		private System.Windows.Forms.Button GetInstrumentTimeButton;
		private System.Windows.Forms.TextBox timeBox;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Button SetCustomTimeButton;
    private System.Windows.Forms.TextBox timeLocalBox;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.GroupBox groupBox_ClientPcTime;
    private System.Windows.Forms.GroupBox groupBox_InstrumentTime;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox textBox_ClientTimeUtc;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox textBox_ClientTimeLocal;
    private System.Windows.Forms.GroupBox groupBox_CurrentTime;
    private System.Windows.Forms.GroupBox groupBox_SetTime;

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
		  this.SetTimeButton = new System.Windows.Forms.Button();
		  this.GetInstrumentTimeButton = new System.Windows.Forms.Button();
		  this.timeBox = new System.Windows.Forms.TextBox();
		  this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
		  this.SetCustomTimeButton = new System.Windows.Forms.Button();
		  this.timeLocalBox = new System.Windows.Forms.TextBox();
		  this.label1 = new System.Windows.Forms.Label();
		  this.label2 = new System.Windows.Forms.Label();
		  this.groupBox_ClientPcTime = new System.Windows.Forms.GroupBox();
		  this.groupBox_InstrumentTime = new System.Windows.Forms.GroupBox();
		  this.label3 = new System.Windows.Forms.Label();
		  this.textBox_ClientTimeLocal = new System.Windows.Forms.TextBox();
		  this.textBox_ClientTimeUtc = new System.Windows.Forms.TextBox();
		  this.label4 = new System.Windows.Forms.Label();
		  this.groupBox_CurrentTime = new System.Windows.Forms.GroupBox();
		  this.groupBox_SetTime = new System.Windows.Forms.GroupBox();
		  this.groupBox_ClientPcTime.SuspendLayout();
		  this.groupBox_InstrumentTime.SuspendLayout();
		  this.groupBox_CurrentTime.SuspendLayout();
		  this.groupBox_SetTime.SuspendLayout();
		  this.SuspendLayout();
		  // 
		  // SetTimeButton
		  // 
		  this.SetTimeButton.Location = new System.Drawing.Point(6, 185);
		  this.SetTimeButton.Name = "SetTimeButton";
		  this.SetTimeButton.Size = new System.Drawing.Size(186, 23);
		  this.SetTimeButton.TabIndex = 0;
		  this.SetTimeButton.Text = "Sync Instrument Time With Client";
		  this.SetTimeButton.UseVisualStyleBackColor = true;
		  this.SetTimeButton.Click += new System.EventHandler(this.SetTimeButtonClick);
		  // 
		  // GetInstrumentTimeButton
		  // 
		  this.GetInstrumentTimeButton.Location = new System.Drawing.Point(54, 185);
		  this.GetInstrumentTimeButton.Name = "GetInstrumentTimeButton";
		  this.GetInstrumentTimeButton.Size = new System.Drawing.Size(186, 23);
		  this.GetInstrumentTimeButton.TabIndex = 1;
		  this.GetInstrumentTimeButton.Text = "Get Time";
		  this.GetInstrumentTimeButton.UseVisualStyleBackColor = true;
		  this.GetInstrumentTimeButton.Click += new System.EventHandler(this.GetInstrumentTimeButtonClick);
		  // 
		  // timeBox
		  // 
		  this.timeBox.Location = new System.Drawing.Point(48, 25);
		  this.timeBox.Name = "timeBox";
		  this.timeBox.ReadOnly = true;
		  this.timeBox.Size = new System.Drawing.Size(186, 20);
		  this.timeBox.TabIndex = 2;
		  // 
		  // dateTimePicker1
		  // 
		  this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		  this.dateTimePicker1.Location = new System.Drawing.Point(6, 21);
		  this.dateTimePicker1.Name = "dateTimePicker1";
		  this.dateTimePicker1.Size = new System.Drawing.Size(186, 20);
		  this.dateTimePicker1.TabIndex = 3;
		  // 
		  // SetCustomTimeButton
		  // 
		  this.SetCustomTimeButton.Location = new System.Drawing.Point(6, 47);
		  this.SetCustomTimeButton.Name = "SetCustomTimeButton";
		  this.SetCustomTimeButton.Size = new System.Drawing.Size(186, 23);
		  this.SetCustomTimeButton.TabIndex = 4;
		  this.SetCustomTimeButton.Text = "Set Custom Time (UTC)";
		  this.SetCustomTimeButton.UseVisualStyleBackColor = true;
		  this.SetCustomTimeButton.Click += new System.EventHandler(this.SetCustomTimeButtonClick);
		  // 
		  // timeLocalBox
		  // 
		  this.timeLocalBox.Location = new System.Drawing.Point(48, 51);
		  this.timeLocalBox.Name = "timeLocalBox";
		  this.timeLocalBox.ReadOnly = true;
		  this.timeLocalBox.Size = new System.Drawing.Size(186, 20);
		  this.timeLocalBox.TabIndex = 5;
		  // 
		  // label1
		  // 
		  this.label1.AutoSize = true;
		  this.label1.Location = new System.Drawing.Point(6, 28);
		  this.label1.Name = "label1";
		  this.label1.Size = new System.Drawing.Size(32, 13);
		  this.label1.TabIndex = 6;
		  this.label1.Text = "UTC:";
		  // 
		  // label2
		  // 
		  this.label2.AutoSize = true;
		  this.label2.Location = new System.Drawing.Point(6, 54);
		  this.label2.Name = "label2";
		  this.label2.Size = new System.Drawing.Size(36, 13);
		  this.label2.TabIndex = 7;
		  this.label2.Text = "Local:";
		  // 
		  // groupBox_ClientPcTime
		  // 
		  this.groupBox_ClientPcTime.Controls.Add(this.label4);
		  this.groupBox_ClientPcTime.Controls.Add(this.textBox_ClientTimeUtc);
		  this.groupBox_ClientPcTime.Controls.Add(this.label3);
		  this.groupBox_ClientPcTime.Controls.Add(this.textBox_ClientTimeLocal);
		  this.groupBox_ClientPcTime.Location = new System.Drawing.Point(6, 19);
		  this.groupBox_ClientPcTime.Name = "groupBox_ClientPcTime";
		  this.groupBox_ClientPcTime.Size = new System.Drawing.Size(240, 77);
		  this.groupBox_ClientPcTime.TabIndex = 8;
		  this.groupBox_ClientPcTime.TabStop = false;
		  this.groupBox_ClientPcTime.Text = "Client Time";
		  // 
		  // groupBox_InstrumentTime
		  // 
		  this.groupBox_InstrumentTime.Controls.Add(this.label1);
		  this.groupBox_InstrumentTime.Controls.Add(this.timeBox);
		  this.groupBox_InstrumentTime.Controls.Add(this.timeLocalBox);
		  this.groupBox_InstrumentTime.Controls.Add(this.label2);
		  this.groupBox_InstrumentTime.Location = new System.Drawing.Point(6, 102);
		  this.groupBox_InstrumentTime.Name = "groupBox_InstrumentTime";
		  this.groupBox_InstrumentTime.Size = new System.Drawing.Size(240, 77);
		  this.groupBox_InstrumentTime.TabIndex = 8;
		  this.groupBox_InstrumentTime.TabStop = false;
		  this.groupBox_InstrumentTime.Text = "Instrument Time";
		  // 
		  // label3
		  // 
		  this.label3.AutoSize = true;
		  this.label3.Location = new System.Drawing.Point(6, 54);
		  this.label3.Name = "label3";
		  this.label3.Size = new System.Drawing.Size(36, 13);
		  this.label3.TabIndex = 7;
		  this.label3.Text = "Local:";
		  // 
		  // textBox_ClientTimeLocal
		  // 
		  this.textBox_ClientTimeLocal.Location = new System.Drawing.Point(48, 51);
		  this.textBox_ClientTimeLocal.Name = "textBox_ClientTimeLocal";
		  this.textBox_ClientTimeLocal.ReadOnly = true;
		  this.textBox_ClientTimeLocal.Size = new System.Drawing.Size(186, 20);
		  this.textBox_ClientTimeLocal.TabIndex = 5;
		  // 
		  // textBox_ClientTimeUtc
		  // 
		  this.textBox_ClientTimeUtc.AcceptsTab = true;
		  this.textBox_ClientTimeUtc.Location = new System.Drawing.Point(48, 25);
		  this.textBox_ClientTimeUtc.Name = "textBox_ClientTimeUtc";
		  this.textBox_ClientTimeUtc.ReadOnly = true;
		  this.textBox_ClientTimeUtc.Size = new System.Drawing.Size(186, 20);
		  this.textBox_ClientTimeUtc.TabIndex = 2;
		  // 
		  // label4
		  // 
		  this.label4.AutoSize = true;
		  this.label4.Location = new System.Drawing.Point(6, 28);
		  this.label4.Name = "label4";
		  this.label4.Size = new System.Drawing.Size(32, 13);
		  this.label4.TabIndex = 6;
		  this.label4.Text = "UTC:";
		  // 
		  // groupBox_CurrentTime
		  // 
		  this.groupBox_CurrentTime.Controls.Add(this.groupBox_ClientPcTime);
		  this.groupBox_CurrentTime.Controls.Add(this.GetInstrumentTimeButton);
		  this.groupBox_CurrentTime.Controls.Add(this.groupBox_InstrumentTime);
		  this.groupBox_CurrentTime.Location = new System.Drawing.Point(3, 3);
		  this.groupBox_CurrentTime.Name = "groupBox_CurrentTime";
		  this.groupBox_CurrentTime.Size = new System.Drawing.Size(251, 217);
		  this.groupBox_CurrentTime.TabIndex = 9;
		  this.groupBox_CurrentTime.TabStop = false;
		  this.groupBox_CurrentTime.Text = "Current Time";
		  // 
		  // groupBox_SetTime
		  // 
		  this.groupBox_SetTime.Controls.Add(this.dateTimePicker1);
		  this.groupBox_SetTime.Controls.Add(this.SetCustomTimeButton);
		  this.groupBox_SetTime.Controls.Add(this.SetTimeButton);
		  this.groupBox_SetTime.Location = new System.Drawing.Point(260, 3);
		  this.groupBox_SetTime.Name = "groupBox_SetTime";
		  this.groupBox_SetTime.Size = new System.Drawing.Size(199, 217);
		  this.groupBox_SetTime.TabIndex = 10;
		  this.groupBox_SetTime.TabStop = false;
		  this.groupBox_SetTime.Text = "SetTime";
		  // 
		  // TimeUserControl
		  // 
		  this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		  this.Controls.Add(this.groupBox_SetTime);
		  this.Controls.Add(this.groupBox_CurrentTime);
		  this.Name = "TimeUserControl";
		  this.Size = new System.Drawing.Size(532, 287);
		  this.groupBox_ClientPcTime.ResumeLayout(false);
		  this.groupBox_ClientPcTime.PerformLayout();
		  this.groupBox_InstrumentTime.ResumeLayout(false);
		  this.groupBox_InstrumentTime.PerformLayout();
		  this.groupBox_CurrentTime.ResumeLayout(false);
		  this.groupBox_SetTime.ResumeLayout(false);
		  this.ResumeLayout(false);

		}

		#endregion
	}
}
