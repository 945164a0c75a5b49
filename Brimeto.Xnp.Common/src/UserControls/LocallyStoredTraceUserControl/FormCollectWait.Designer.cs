using System.Drawing;
using System.Windows.Forms;

namespace Brimeto.Xnp.Common.UserControls.LocallyStoredTraceUserControl
{
    partial class FormCollectWait
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelStatus = new Label();
            this.buttonCancel = new Button();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new Point(12, 9);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(35, 13);
            this.labelStatus.TabIndex = 0;
            this.labelStatus.Text = "label1";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(12, 54);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.Button1Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar1.Location = new Point(12, 25);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(777, 10);
            this.progressBar1.TabIndex = 2;
            // 
            // FormCollectWait
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 82);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelStatus);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormCollectWait";
            this.Text = "Collecting locally stored trace....";
            this.Load += new System.EventHandler(this.FormCollectWaitLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label labelStatus;
        private Button buttonCancel;
        private ProgressBar progressBar1;
    }
}
