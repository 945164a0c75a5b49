/*
 * Takes a USB hub path as five tier values, packs them into one hub-chain number shown in hex, and
 * sends it with an on or off flag to switch port power. Each tier change recomputes _hubChain, and
 * the buttons use it with the models stored by Init, so Init must run before either button is
 * used.
 */
namespace Brimeto.Xnp.Common.UserControls.UsbPortPowerUserControl
{
    using System;
    using System.Windows.Forms;

    using Common.Commands;
    using Common.Models;

    public partial class UsbPortPowerUserControl:UserControl
    {
        #region PrivateVariables
        private IXnpClientModel _xnpClientModel;
        private ILogModel _logModel;
        private NumericUpDown[] _tiers;
        private UInt32 _hubChain;
        #endregion PrivateVariables


        public UsbPortPowerUserControl()
        {
            InitializeComponent();

            // Array order fixes each tier's bit position in UpdateHubChainValue; it is built only
            // after InitializeComponent has created the controls.
            _tiers = new NumericUpDown[] {numericUpDown_Tier1, numericUpDown_Tier2, numericUpDown_Tier3, numericUpDown_Tier4, numericUpDown_Tier5 };
        }

        public void Init(IXnpClientModel xnpClientModel, ILogModel logModel)
        {
            _xnpClientModel = xnpClientModel;
            _logModel = logModel;
            
            InitGui();
        }

        private void InitGui()
        {
            numericUpDown_Tier1.Value = 1;
            numericUpDown_Tier2.Value = 0;
            numericUpDown_Tier3.Value = 0;
            numericUpDown_Tier4.Value = 0;
            numericUpDown_Tier5.Value = 0;

            // ValueChanged fires only when a value actually changes, so this call keeps the text
            // current even if every box already held these values.
            UpdateHubChainValue();
        }

        private void NumericUpDownTierValueChanged(object sender, EventArgs e)
        {
            UpdateHubChainValue();
        }

        private void UpdateHubChainValue()
        {
            _hubChain = 0;

            for (int i = 0; i < _tiers.Length; i++)
            {
                // Each tier fills one 4-bit nibble, Tier1 lowest: Tier1=1, Tier2=3, Tier3=2 gives
                // 1 + 0x30 + 0x200 = 0x231, shown as 0x00231 by X5; maxima of 8 keep each value
                // inside its nibble.
                _hubChain += ((UInt32)_tiers[i].Value << i * 4);
            }
            textBox_HubChain.Text = String.Format("0x{0}", _hubChain.ToString("X5"));
        }

        private void ButtonPowerOnClick(object sender, EventArgs e)
        {
            SupervisorCommands.SetUsbPortsPower(_xnpClientModel, _logModel, _hubChain, true);
        }

        private void ButtonPowerOffClick(object sender, EventArgs e)
        {
            SupervisorCommands.SetUsbPortsPower(_xnpClientModel, _logModel, _hubChain, false);
        }
    }
}
