namespace Brimeto.Xnp.Common.UserControls.SerialPortTunnelUserControl
{
    partial class SerialPortTunnelUserControl
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.groupBox_Test = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_ResetQueueMax = new System.Windows.Forms.Button();
            this.textBox_QueueMax = new System.Windows.Forms.TextBox();
            this.button_ReadQueueMax = new System.Windows.Forms.Button();
            this.checkBox_SimulateEvents = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_TunnelPortOpen = new System.Windows.Forms.Button();
            this.groupBox_SerialPorts = new System.Windows.Forms.GroupBox();
            this.checkBox_EchoOn = new System.Windows.Forms.CheckBox();
            this.button_InternalPortStatus = new System.Windows.Forms.Button();
            this.button_CloseInternalPort = new System.Windows.Forms.Button();
            this.button_OpenInternalPort = new System.Windows.Forms.Button();
            this.comboBox_InternalPort = new System.Windows.Forms.ComboBox();
            this.button_TunnelPortStatus = new System.Windows.Forms.Button();
            this.button_TunnelPortClose = new System.Windows.Forms.Button();
            this.comboBox_TunnelPort = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox_Test.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox_SerialPorts.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Test
            // 
            this.groupBox_Test.Controls.Add(this.groupBox1);
            this.groupBox_Test.Controls.Add(this.checkBox_SimulateEvents);
            this.groupBox_Test.Location = new System.Drawing.Point(196, 3);
            this.groupBox_Test.Name = "groupBox_Test";
            this.groupBox_Test.Size = new System.Drawing.Size(186, 174);
            this.groupBox_Test.TabIndex = 8;
            this.groupBox_Test.TabStop = false;
            this.groupBox_Test.Text = "Test";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_ResetQueueMax);
            this.groupBox1.Controls.Add(this.textBox_QueueMax);
            this.groupBox1.Controls.Add(this.button_ReadQueueMax);
            this.groupBox1.Location = new System.Drawing.Point(6, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(173, 79);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Queue Max Count";
            // 
            // button_ResetQueueMax
            // 
            this.button_ResetQueueMax.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.button_ResetQueueMax.Location = new System.Drawing.Point(6, 48);
            this.button_ResetQueueMax.Name = "button_ResetQueueMax";
            this.button_ResetQueueMax.Size = new System.Drawing.Size(75, 23);
            this.button_ResetQueueMax.TabIndex = 2;
            this.button_ResetQueueMax.Text = "Reset";
            this.button_ResetQueueMax.UseVisualStyleBackColor = true;
            this.button_ResetQueueMax.Click += new System.EventHandler(this.ButtonResetQueueMaxClick);
            // 
            // textBox_QueueMax
            // 
            this.textBox_QueueMax.Location = new System.Drawing.Point(87, 19);
            this.textBox_QueueMax.Name = "textBox_QueueMax";
            this.textBox_QueueMax.Size = new System.Drawing.Size(75, 20);
            this.textBox_QueueMax.TabIndex = 1;
            // 
            // button_ReadQueueMax
            // 
            this.button_ReadQueueMax.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.button_ReadQueueMax.Location = new System.Drawing.Point(6, 19);
            this.button_ReadQueueMax.Name = "button_ReadQueueMax";
            this.button_ReadQueueMax.Size = new System.Drawing.Size(75, 23);
            this.button_ReadQueueMax.TabIndex = 2;
            this.button_ReadQueueMax.Text = "Read";
            this.button_ReadQueueMax.UseVisualStyleBackColor = true;
            this.button_ReadQueueMax.Click += new System.EventHandler(this.ButtonReadQueueMaxClick);
            // 
            // checkBox_SimulateEvents
            // 
            this.checkBox_SimulateEvents.AutoSize = true;
            this.checkBox_SimulateEvents.Location = new System.Drawing.Point(12, 26);
            this.checkBox_SimulateEvents.Name = "checkBox_SimulateEvents";
            this.checkBox_SimulateEvents.Size = new System.Drawing.Size(133, 17);
            this.checkBox_SimulateEvents.TabIndex = 4;
            this.checkBox_SimulateEvents.Text = "Simulate ServerEvents";
            this.checkBox_SimulateEvents.UseVisualStyleBackColor = true;
            this.checkBox_SimulateEvents.CheckedChanged += new System.EventHandler(this.CheckBoxSimulateEventsCheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_TunnelPortOpen);
            this.groupBox2.Controls.Add(this.groupBox_SerialPorts);
            this.groupBox2.Controls.Add(this.button_TunnelPortStatus);
            this.groupBox2.Controls.Add(this.button_TunnelPortClose);
            this.groupBox2.Controls.Add(this.comboBox_TunnelPort);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(187, 174);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "XNP Serial Tunnel Port";
            // 
            // button_TunnelPortOpen
            // 
            this.button_TunnelPortOpen.Location = new System.Drawing.Point(12, 49);
            this.button_TunnelPortOpen.Name = "button_TunnelPortOpen";
            this.button_TunnelPortOpen.Size = new System.Drawing.Size(75, 23);
            this.button_TunnelPortOpen.TabIndex = 3;
            this.button_TunnelPortOpen.Text = "Open";
            this.button_TunnelPortOpen.UseVisualStyleBackColor = true;
            this.button_TunnelPortOpen.Click += new System.EventHandler(this.ButtonTunnelPortOpenClick);
            // 
            // groupBox_SerialPorts
            // 
            this.groupBox_SerialPorts.Controls.Add(this.checkBox_EchoOn);
            this.groupBox_SerialPorts.Controls.Add(this.button_InternalPortStatus);
            this.groupBox_SerialPorts.Controls.Add(this.button_CloseInternalPort);
            this.groupBox_SerialPorts.Controls.Add(this.button_OpenInternalPort);
            this.groupBox_SerialPorts.Controls.Add(this.comboBox_InternalPort);
            this.groupBox_SerialPorts.Location = new System.Drawing.Point(6, 90);
            this.groupBox_SerialPorts.Name = "groupBox_SerialPorts";
            this.groupBox_SerialPorts.Size = new System.Drawing.Size(170, 78);
            this.groupBox_SerialPorts.TabIndex = 2;
            this.groupBox_SerialPorts.TabStop = false;
            this.groupBox_SerialPorts.Text = "PC Com Port";
            // 
            // checkBox_EchoOn
            // 
            this.checkBox_EchoOn.AutoSize = true;
            this.checkBox_EchoOn.Location = new System.Drawing.Point(116, 21);
            this.checkBox_EchoOn.Name = "checkBox_EchoOn";
            this.checkBox_EchoOn.Size = new System.Drawing.Size(51, 17);
            this.checkBox_EchoOn.TabIndex = 3;
            this.checkBox_EchoOn.Text = "Echo";
            this.checkBox_EchoOn.UseVisualStyleBackColor = true;
            this.checkBox_EchoOn.CheckedChanged += new System.EventHandler(this.CheckBoxEchoOnCheckedChanged);
            // 
            // button_InternalPortStatus
            // 
            this.button_InternalPortStatus.Location = new System.Drawing.Point(87, 21);
            this.button_InternalPortStatus.Name = "button_InternalPortStatus";
            this.button_InternalPortStatus.Size = new System.Drawing.Size(16, 16);
            this.button_InternalPortStatus.TabIndex = 3;
            this.button_InternalPortStatus.UseVisualStyleBackColor = true;
            // 
            // button_CloseInternalPort
            // 
            this.button_CloseInternalPort.Location = new System.Drawing.Point(87, 46);
            this.button_CloseInternalPort.Name = "button_CloseInternalPort";
            this.button_CloseInternalPort.Size = new System.Drawing.Size(75, 23);
            this.button_CloseInternalPort.TabIndex = 3;
            this.button_CloseInternalPort.Text = "Close";
            this.button_CloseInternalPort.UseVisualStyleBackColor = true;
            this.button_CloseInternalPort.Click += new System.EventHandler(this.ButtonCloseInternalPortClick);
            // 
            // button_OpenInternalPort
            // 
            this.button_OpenInternalPort.Location = new System.Drawing.Point(6, 46);
            this.button_OpenInternalPort.Name = "button_OpenInternalPort";
            this.button_OpenInternalPort.Size = new System.Drawing.Size(75, 23);
            this.button_OpenInternalPort.TabIndex = 3;
            this.button_OpenInternalPort.Text = "Open";
            this.button_OpenInternalPort.UseVisualStyleBackColor = true;
            this.button_OpenInternalPort.Click += new System.EventHandler(this.ButtonOpenInternalPortClick);
            // 
            // comboBox_InternalPort
            // 
            this.comboBox_InternalPort.FormattingEnabled = true;
            this.comboBox_InternalPort.Location = new System.Drawing.Point(6, 19);
            this.comboBox_InternalPort.Name = "comboBox_InternalPort";
            this.comboBox_InternalPort.Size = new System.Drawing.Size(75, 21);
            this.comboBox_InternalPort.TabIndex = 0;
            this.comboBox_InternalPort.SelectedIndexChanged += new System.EventHandler(this.ComboBoxInternalPortSelectedIndexChanged);
            // 
            // button_TunnelPortStatus
            // 
            this.button_TunnelPortStatus.Location = new System.Drawing.Point(93, 23);
            this.button_TunnelPortStatus.Name = "button_TunnelPortStatus";
            this.button_TunnelPortStatus.Size = new System.Drawing.Size(16, 16);
            this.button_TunnelPortStatus.TabIndex = 3;
            this.button_TunnelPortStatus.UseVisualStyleBackColor = true;
            // 
            // button_TunnelPortClose
            // 
            this.button_TunnelPortClose.Location = new System.Drawing.Point(93, 49);
            this.button_TunnelPortClose.Name = "button_TunnelPortClose";
            this.button_TunnelPortClose.Size = new System.Drawing.Size(75, 23);
            this.button_TunnelPortClose.TabIndex = 3;
            this.button_TunnelPortClose.Text = "Close";
            this.button_TunnelPortClose.UseVisualStyleBackColor = true;
            this.button_TunnelPortClose.Click += new System.EventHandler(this.ButtonTunnelPortCloseClick);
            // 
            // comboBox_TunnelPort
            // 
            this.comboBox_TunnelPort.FormattingEnabled = true;
            this.comboBox_TunnelPort.Location = new System.Drawing.Point(12, 22);
            this.comboBox_TunnelPort.Name = "comboBox_TunnelPort";
            this.comboBox_TunnelPort.Size = new System.Drawing.Size(75, 21);
            this.comboBox_TunnelPort.TabIndex = 0;
            this.comboBox_TunnelPort.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTunnelPortSelectedIndexChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // SerialPortTunnelUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Test);
            this.Controls.Add(this.groupBox2);
            this.Name = "SerialPortTunnelUserControl";
            this.Size = new System.Drawing.Size(390, 182);
            this.groupBox_Test.ResumeLayout(false);
            this.groupBox_Test.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox_SerialPorts.ResumeLayout(false);
            this.groupBox_SerialPorts.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_Test;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_ResetQueueMax;
        private System.Windows.Forms.TextBox textBox_QueueMax;
        private System.Windows.Forms.Button button_ReadQueueMax;
        private System.Windows.Forms.CheckBox checkBox_SimulateEvents;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button_TunnelPortOpen;
        private System.Windows.Forms.GroupBox groupBox_SerialPorts;
        private System.Windows.Forms.CheckBox checkBox_EchoOn;
        private System.Windows.Forms.Button button_InternalPortStatus;
        private System.Windows.Forms.Button button_CloseInternalPort;
        private System.Windows.Forms.Button button_OpenInternalPort;
        private System.Windows.Forms.ComboBox comboBox_InternalPort;
        private System.Windows.Forms.Button button_TunnelPortStatus;
        private System.Windows.Forms.Button button_TunnelPortClose;
        private System.Windows.Forms.ComboBox comboBox_TunnelPort;
        private System.Windows.Forms.Timer timer1;
    }
}
