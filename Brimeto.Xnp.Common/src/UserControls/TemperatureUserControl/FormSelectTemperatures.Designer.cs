using System.Drawing;
using System.Windows.Forms;

namespace Brimeto.Xnp.Common.UserControls.TemperatureUserControl
{
    partial class FormSelectTemperatures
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
            this.checkedListBoxTemperatures = new CheckedListBox();
            this.SuspendLayout();
            // 
            // checkedListBoxTemperatures
            // 
            this.checkedListBoxTemperatures.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.checkedListBoxTemperatures.CheckOnClick = true;
            this.checkedListBoxTemperatures.FormattingEnabled = true;
            this.checkedListBoxTemperatures.Location = new Point(12, 12);
            this.checkedListBoxTemperatures.Name = "checkedListBoxTemperatures";
            this.checkedListBoxTemperatures.Size = new Size(260, 244);
            this.checkedListBoxTemperatures.TabIndex = 0;
            this.checkedListBoxTemperatures.ItemCheck += new ItemCheckEventHandler(this.CheckedListBoxTemperaturesItemCheck);
            // 
            // FormSelectTemperatures
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 262);
            this.Controls.Add(this.checkedListBoxTemperatures);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FormSelectTemperatures";
            this.Text = "Visible temperatures";
            this.FormClosing += new FormClosingEventHandler(this.FormSelectTemperaturesFormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        private CheckedListBox checkedListBoxTemperatures;
    }
}
