using System.Drawing;
using System.Windows.Forms;

namespace Brimeto.Xnp.Common.UserControls.ServiceLogUserControl
{
    partial class ServiceLogUserControl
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
            this.buttonCollectAll = new System.Windows.Forms.Button();
            this.buttonClearAll = new System.Windows.Forms.Button();
            this.groupBoxServiceLog = new System.Windows.Forms.GroupBox();
            this.groupBoxServiceLog.SuspendLayout();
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
            // groupBoxServiceLog
            // 
            this.groupBoxServiceLog.Controls.Add(this.buttonCollectAll);
            this.groupBoxServiceLog.Controls.Add(this.buttonClearAll);
            this.groupBoxServiceLog.Location = new System.Drawing.Point(0, 0);
            this.groupBoxServiceLog.Name = "groupBoxServiceLog";
            this.groupBoxServiceLog.Size = new System.Drawing.Size(165, 51);
            this.groupBoxServiceLog.TabIndex = 4;
            this.groupBoxServiceLog.TabStop = false;
            this.groupBoxServiceLog.Text = "Service Log";
            // 
            // ServiceLogUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxServiceLog);
            this.Name = "ServiceLogUserControl";
            this.Size = new System.Drawing.Size(815, 360);
            this.groupBoxServiceLog.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button buttonCollectAll;
        private System.Windows.Forms.Button buttonClearAll;
        private System.Windows.Forms.GroupBox groupBoxServiceLog;
    }
}
