/*
 * Acts as a protocol selector view: the caller pushes the instrument protocol and the lists of
 * loaded and available protocols in through setters, and the control reports user actions back
 * through three events. Choosing an item in the combo box sets SelectedProtocol, which raises
 * SelectedProtocolChanged, and the Load button raises LoadSelectedProtocolRequested only while a
 * protocol is selected. Only the instrument protocol text is marshalled to the UI thread, so the
 * other setters must be called on it.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Brimeto.Types;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Views;

namespace Brimeto.Xnp.Common.UserControls.ProtocolSelectorUserControl
{
    public partial class ProtocolSelectorUserControl : UserControl, IProtocolSelectorView
    {
        private ProtocolDescriptor _instrumentProtocol;
        private ProtocolDescriptor _selectedProtocol;

        public event EventHandler AutoLoadProtocolOnConnectChanged;
        public event EventHandler SelectedProtocolChanged;
        public event EventHandler LoadSelectedProtocolRequested;

        /// <summary>
        /// Setting this in code changes Checked, which fires CheckedChanged and so also raises
        /// AutoLoadProtocolOnConnectChanged whenever the value actually changes.
        /// </summary>
        public bool AutoLoadProtocolOnConnect
        {
            get { return checkBox_AutoLoadProtocol.Checked; }
            set { checkBox_AutoLoadProtocol.Checked = value; }
        }

        public ProtocolDescriptor SelectedProtocol
        {
            get { return _selectedProtocol; }
            // The event is raised on every assignment, including the same value or null.
            set
            {
                _selectedProtocol = value;
                OnSelectedProtocolChanged();
            }
        }

        public BindingList<ProtocolDescriptor> LoadedProtocols
        {
            // Replaces the text box with one line per protocol from its ToString; a null list
            // throws in the foreach.
            set
            {
                var sb = new StringBuilder();

                foreach (var protocol in value)
                {
                    sb.AppendLine(protocol.ToString());
                }

                textBox_LoadedProtocols.Text = sb.ToString();
            }
        }

        public ProtocolDescriptor InstrumentProtocol
        {
            get { return _instrumentProtocol; }
            set
            {
                _instrumentProtocol = value;
                UpdateInstrumentProtocolText();
            }
        }

        public BindingList<ProtocolDescriptor> AvailableProtocols
        {
            set { comboBox_AvailableProtocols.DataSource = value; }
        }

        public BindingList<VersionTagAttribute> SelectedProtocolAssemblyVersions
        {
            set
            {
            }
        }

        public ProtocolSelectorUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Re-posts itself to the UI thread when called from another thread; a null protocol is
        /// shown as "---".
        /// </summary>
        private void UpdateInstrumentProtocolText()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(UpdateInstrumentProtocolText));
                return;
            }

            textBox_InstrumentProtocol.Text = _instrumentProtocol != null ? _instrumentProtocol.ToString() : "---";
        }

        private void OnSelectedProtocolChanged()
        {
            if (SelectedProtocolChanged != null)
            {
                SelectedProtocolChanged(this, new EventArgs());
            }
        }

        private void OnLoadSelectedProtocolRequested()
        {
            // Nothing happens unless a handler is subscribed and a protocol is selected; the wait
            // cursor lasts while the handler runs synchronously.
            if (LoadSelectedProtocolRequested != null && SelectedProtocol != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                LoadSelectedProtocolRequested(this, new EventArgs());
                Cursor.Current = Cursors.Default;
            }
        }

        private void ButtonLoadProtocolClick(object sender, EventArgs e)
        {
            OnLoadSelectedProtocolRequested();
        }

        private void ComboBoxAvailableProtocolsSelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast yields null when nothing is selected, which clears SelectedProtocol and
            // still raises the change event.
            SelectedProtocol = comboBox_AvailableProtocols.SelectedItem as ProtocolDescriptor;
        }

        private void CheckBoxAutoLoadProtocolCheckedChanged(object sender, EventArgs e)
        {
            if (AutoLoadProtocolOnConnectChanged != null)
            {
                AutoLoadProtocolOnConnectChanged(this, new EventArgs());
            }
        }
    }
}
