namespace Brimeto.Xnp.Common.UserControls.LocallyStoredTraceUserControl
{
    partial class LocallyStoredTraceUserControl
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCollectAll = new System.Windows.Forms.Button();
            this.buttonClearAll = new System.Windows.Forms.Button();
            this.groupBoxLocallyStoredTrace = new System.Windows.Forms.GroupBox();
            this.groupBoxLocallyStoredTrace.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCollectAll
            // 
            this.buttonCollectAll.BackColor = System.Drawing.Color.LightGreen;
            this.buttonCollectAll.Location = new System.Drawing.Point(3, 19);
            this.buttonCollectAll.Name = "buttonCollectAll";
            this.buttonCollectAll.Size = new System.Drawing.Size(75, 23);
            this.buttonCollectAll.TabIndex = 0;
            this.buttonCollectAll.Text = "Collect All";
            this.buttonCollectAll.UseVisualStyleBackColor = false;
            this.buttonCollectAll.Click += new System.EventHandler(this.ButtonCollectClick);
            // 
            // buttonClearAll
            // 
            this.buttonClearAll.BackColor = System.Drawing.Color.IndianRed;
            this.buttonClearAll.Location = new System.Drawing.Point(84, 19);
            this.buttonClearAll.Name = "buttonClearAll";
            this.buttonClearAll.Size = new System.Drawing.Size(75, 23);
            this.buttonClearAll.TabIndex = 0;
            this.buttonClearAll.Text = "Clear All";
            this.buttonClearAll.UseVisualStyleBackColor = false;
            this.buttonClearAll.Click += new System.EventHandler(this.ButtonClearAllClick);
            // 
            // groupBoxLocallyStoredTrace
            // 
            this.groupBoxLocallyStoredTrace.Controls.Add(this.buttonCollectAll);
            this.groupBoxLocallyStoredTrace.Controls.Add(this.buttonClearAll);
            this.groupBoxLocallyStoredTrace.Location = new System.Drawing.Point(0, 0);
            this.groupBoxLocallyStoredTrace.Name = "groupBoxLocallyStoredTrace";
            this.groupBoxLocallyStoredTrace.Size = new System.Drawing.Size(165, 51);
            this.groupBoxLocallyStoredTrace.TabIndex = 4;
            this.groupBoxLocallyStoredTrace.TabStop = false;
            this.groupBoxLocallyStoredTrace.Text = "Locally Stored Trace";
            // 
            // LocallyStoredTraceUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxLocallyStoredTrace);
            this.Name = "LocallyStoredTraceUserControl";
            this.Size = new System.Drawing.Size(506, 360);
            this.groupBoxLocallyStoredTrace.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonCollectAll;
        private System.Windows.Forms.Button buttonClearAll;
        private System.Windows.Forms.GroupBox groupBoxLocallyStoredTrace;
    }
}
