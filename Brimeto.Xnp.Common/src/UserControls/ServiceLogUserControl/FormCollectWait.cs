#region UsingDirectives

using System;
using System.Windows.Forms;

#endregion

namespace Brimeto.Xnp.Common.UserControls.ServiceLogUserControl
{
    /// <summary>
    /// A window that is displayed while collecting files from attached instrument.
    /// </summary>
    public partial class FormCollectWait : Form
    {
        #region Interface

        /// <summary>
        /// Set display string (progress message) within window
        /// </summary>
        public string Status { set { labelStatus.Text = value; } }
        
        /// <summary>
        /// Gets window progress bar.
        /// </summary>
        public ProgressBar Progress { get { return progressBar1; } }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FormCollectWait"/> class.
        /// </summary>
        public FormCollectWait()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Set a dialogeresult and close show window
        /// </summary>
        /// <param name="dialogResult"></param>
        public void Done(DialogResult dialogResult)
        {
            // DialogResult is set before Close so ShowDialog returns it to the caller. Cancel from
            // the button is what the caller treats as a cancel request.
            this.DialogResult = dialogResult;
            this.Close();
        }

        #endregion

        #region Implementation

        private void Button1Click(object sender, EventArgs e)
        {
            this.Done(DialogResult.Cancel);
        }

        private void FormCollectWaitLoad(object sender, EventArgs e)
        {
            // Replaces the designer placeholder text and empties the bar before any progress
            // update arrives.
            labelStatus.Text = String.Empty;
            progressBar1.Value = 0;
        }

        #endregion
    }
}
