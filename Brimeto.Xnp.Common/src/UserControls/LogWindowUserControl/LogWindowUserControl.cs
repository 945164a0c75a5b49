/*
 * Shows a scrolling log in a rich text box. Error messages are drawn in red and all other messages
 * in black. Each message is appended on its own line at the end, and the view scrolls to it. The
 * oldest lines are dropped once the line count passes MaxNumberOfRows. A context menu can clear
 * the log, copy to the clipboard, or save it as plain text or RTF.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Views;

namespace Brimeto.Xnp.Common.UserControls.LogWindowUserControl
{
    public partial class LogWindowUserControl : UserControl, ILogWindow
    {
        #region Internal fields
        /// <summary>
        /// Default limit of 5000 rows; the setter accepts any value.
        /// </summary>
        private int _maxNumberOfRows = 5000;
        #endregion

        #region Public Properties
        /// <summary>
        /// The maximum number of rows before clearing the log window
        /// </summary>
        public int MaxNumberOfRows
        {
            get { return _maxNumberOfRows; }
            set { _maxNumberOfRows = value; }
        }
        #endregion

        public LogWindowUserControl()
        {
            InitializeComponent();
        }

        #region interface functions
        /// <summary>
        /// Add a message to the log stream
        /// </summary>
        /// <param name="message">what to log in the log window</param>
        public void Add(LogMessage message)
        {
            // Invoke is synchronous, so a background caller waits until its message has been
            // appended.
            if (InvokeRequired)
            {
                MethodInvoker method = () => Add(message);
                Invoke(method);
                return;
            }

            richTextBox_LogWindow.SuspendLayout();
            // ReadOnly is turned off only for these edits, and its previous value is put back at
            // the end.
            bool readOnly = richTextBox_LogWindow.ReadOnly;
            richTextBox_LogWindow.ReadOnly = false;
            richTextBox_LogWindow.SelectionLength = 0;
            // Placing the caret at the end makes the inserted text go after the existing log, and
            // the colour set next applies only to that text.
            richTextBox_LogWindow.SelectionStart = richTextBox_LogWindow.Text.Length;
            richTextBox_LogWindow.ScrollToCaret();
            richTextBox_LogWindow.SelectionColor = message.LogFormat == LogFormat.Error
                ? System.Drawing.Color.Red : System.Drawing.Color.Black;
            richTextBox_LogWindow.SelectedText = message.Message;
            richTextBox_LogWindow.AppendText(Environment.NewLine);
            // Lines includes the empty line after the final newline, hence the +1. With a max of
            // 5000 and 5003 entries, lastRowIndex is 2, so the first two lines are removed and
            // 5000 text lines remain.
            if (richTextBox_LogWindow.Lines.Length > (_maxNumberOfRows + 1))
            {
                  int lastRowIndex = richTextBox_LogWindow.Lines.Length - (_maxNumberOfRows + 1);
                  richTextBox_LogWindow.SelectionStart = 0;
                  richTextBox_LogWindow.SelectionLength = richTextBox_LogWindow.GetFirstCharIndexFromLine(lastRowIndex);
                  richTextBox_LogWindow.SelectedText = "";
            }
            // Trimming leaves the caret at the start, so it is moved back to the end to keep the
            // newest line in view.
            richTextBox_LogWindow.SelectionLength = 0;
            richTextBox_LogWindow.SelectionStart = richTextBox_LogWindow.Text.Length;
            richTextBox_LogWindow.ScrollToCaret();
           richTextBox_LogWindow.ReadOnly = readOnly;
            richTextBox_LogWindow.ResumeLayout();

        }

        /// <summary>
        /// Clear the text in the log window
        /// </summary>
        public void Clear()
        {
            richTextBox_LogWindow.Clear();
        }
        #endregion

        #region UI-Events
        /// <summary>
        /// Log window is ready for operation
        /// </summary>
        private void LogWindowUserControlLoad(object sender, EventArgs e)
        {
            // Read-only stops the user from editing the log. HideSelection false keeps a selection
            // visible after focus leaves, which matters for the copy menu items.
            richTextBox_LogWindow.ReadOnly = true;
            richTextBox_LogWindow.HideSelection = false;
        }

        /// <summary>
        /// Clear all in log window
        /// </summary>
        private void ClearAllToolStripMenuItemClick(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Copy all to clipboard
        /// </summary>
        private void CopyAllToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Selects everything first, because Copy only copies the current selection.
            richTextBox_LogWindow.SelectAll();
            richTextBox_LogWindow.Copy();
        }

        /// <summary>
        /// Copy selection to clipboard
        /// </summary>
        private void CopySelectionToolStripMenuItemClick(object sender, EventArgs e)
        {
            richTextBox_LogWindow.Copy();
        }

        /// <summary>
        /// Save to file
        /// </summary>
        private void SaveToFileToolStripMenuItemClick(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "Log.txt";
            saveFileDialog.Filter = "Text files (*.txt)|*.txt|RTF files (*.rtf)|*.rtf|All files (*.*)|*.*";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            { 
                RichTextBoxStreamType format = RichTextBoxStreamType.PlainText;
                // The extension check is exact and case-sensitive, so "log.rtf" is saved as RTF
                // while "LOG.RTF" and ".txt" names are saved as plain text.
                if (Path.GetExtension(saveFileDialog.FileName) == ".rtf")
                {
                    format = RichTextBoxStreamType.RichText;
                }
                richTextBox_LogWindow.SaveFile(saveFileDialog.FileName, format);
            }
        }
        #endregion
    }
}
