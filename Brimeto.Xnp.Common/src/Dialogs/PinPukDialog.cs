using System.Windows.Forms;
using Brimeto.Core.SupervisorManagement;

namespace Brimeto.Xnp.Common.Dialogs
{
    /// <summary>
    /// Asks the user for the PIN or the PUK code of a locked instrument. The code entered is read
    /// from PinPukCode after the dialog closed with OK.
    /// </summary>
    public partial class PinPukDialog : Form
    {
        public PinPukDialog(PinPukStatus pinPukStatus, byte triesRemaining)
        {
            InitializeComponent();

            string codeName = pinPukStatus == PinPukStatus.PukLocked ? "PUK" : "PIN";
            Text = "Enter " + codeName;
            labelCode.Text = codeName + " code:";
            labelTriesRemaining.Text = string.Format("Tries remaining: {0}", triesRemaining);
        }

        public string PinPukCode
        {
            get { return textBoxCode.Text; }
        }
    }
}
