using System.Drawing;
using System.Windows.Forms;

namespace Brimeto.Xnp.Common.Dialogs
{
    partial class PinPukDialog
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
            this.labelCode = new Label();
            this.textBoxCode = new TextBox();
            this.labelTriesRemaining = new Label();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.Location = new Point(12, 15);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new Size(59, 13);
            this.labelCode.TabIndex = 0;
            this.labelCode.Text = "PIN code:";
            // 
            // textBoxCode
            // 
            this.textBoxCode.Location = new Point(90, 12);
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new Size(140, 20);
            this.textBoxCode.TabIndex = 1;
            this.textBoxCode.UseSystemPasswordChar = true;
            // 
            // labelTriesRemaining
            // 
            this.labelTriesRemaining.AutoSize = true;
            this.labelTriesRemaining.Location = new Point(12, 42);
            this.labelTriesRemaining.Name = "labelTriesRemaining";
            this.labelTriesRemaining.Size = new Size(90, 13);
            this.labelTriesRemaining.TabIndex = 2;
            this.labelTriesRemaining.Text = "Tries remaining: 0";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(74, 66);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(155, 66);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // PinPukDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(244, 101);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelTriesRemaining);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.labelCode);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PinPukDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Enter PIN";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label labelCode;
        private TextBox textBoxCode;
        private Label labelTriesRemaining;
        private Button buttonOk;
        private Button buttonCancel;
    }
}
