/*
 * Wait dialog with a status label and a progress bar that the caller drives through Status and
 * Progress. Done sets the dialog result and closes it; the Cancel button calls Done with Cancel.
 * On load the label is blanked and the bar reset to zero.
 */
using System.Windows.Forms;

namespace Brimeto.Xnp.Common.UserControls.LocallyStoredTraceUserControl
{
    public partial class FormCollectWait : Form
    {
        public string Status
        {
            set
            {
                labelStatus.Text = value;
            }
        }

        public ProgressBar Progress
        {
            get
            {
                return progressBar1;
            }
        }

        public FormCollectWait()
        {
            InitializeComponent();
        }

        public void Done(DialogResult dialogResult)
        {
            DialogResult = dialogResult;
            Close();
        }

        private void Button1Click(object sender, System.EventArgs e)
        {
            Done(DialogResult.Cancel);
        }

        private void FormCollectWaitLoad(object sender, System.EventArgs e)
        {
            labelStatus.Text = string.Empty;
            progressBar1.Value = 0;
        }
    }
}
