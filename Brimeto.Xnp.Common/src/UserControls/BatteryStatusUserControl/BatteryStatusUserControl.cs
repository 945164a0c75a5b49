/*
 * Shows a battery status in a property grid plus a bar whose width follows the charge percentage.
 * The Update button and the Subscribe checkbox become events for a presenter. The presenter pushes
 * data back through UpdateStatus, which may be called from any thread.
 */
using System;
using System.Windows.Forms;
using Brimeto.Core.Battery;
using Brimeto.Xnp.Common.Views;

namespace Brimeto.Xnp.Common.UserControls.BatteryStatusUserControl
{
    public partial class BatteryStatusUserControl : UserControl, IBatteryView
    {
        private int _batteryLevel;

        public event EventHandler UpdateStatusRequested;
        public event EventHandler SubscribeToPowerChangeEvents;
        public event EventHandler UnsubscribeToPowerChangeEvents;

        public BatteryStatusUserControl()
        {
            InitializeComponent();
            UpdateBatteryLevel();
        }

        public void UpdateStatus(BatteryStatus status, bool subscribeToPowerChangeEvents)
        {
            // BeginInvoke queues the same call on the UI thread and returns at once, so the
            // controls are updated asynchronously.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UpdateStatus(status, subscribeToPowerChangeEvents)));
                return;
            }

            // Assigning Checked raises CheckedChanged when the value differs, which in turn raises
            // the subscribe or unsubscribe event.
            checkBox_Subscribe.Checked = subscribeToPowerChangeEvents;

            if (status != null)
            {
                propertyGrid_BatteryStatus.SelectedObject   = status;
                _batteryLevel                               = (int)status.BatteryLifePercent;
            }
            else
            {
                propertyGrid_BatteryStatus.SelectedObject   = null;
                _batteryLevel                               = 0;
            }

            UpdateBatteryLevel();
        }

        private void ButtonUpdateStatusClick(object sender, EventArgs e)
        {
            OnUpdateStatusRequested();
        }

        private void PanelFrameResize(object sender, EventArgs e)
        {
            UpdateBatteryLevel();
        }

        private void UpdateBatteryLevel()
        {
            // Multiplying before dividing keeps precision in integer math: a 287-pixel frame at 50
            // percent gives 287*50/100 = 143 pixels, and a level of 0 gives an empty bar.
            panel_BatteryLevel.Width = panel_Frame.Width * _batteryLevel / 100;
        }

        private void OnUpdateStatusRequested()
        {
            if (UpdateStatusRequested != null)
                UpdateStatusRequested(this, new EventArgs());
        }

        private void CheckBoxSubscribeCheckedChanged(object sender, EventArgs e)
        {
            if (sender == checkBox_Subscribe)
            {
                // Checking the box with a Subscribe handler attached raises that event and then
                // requests a fresh status. Any other change raises UnsubscribeToPowerChangeEvents
                // if it has a handler.
                if (checkBox_Subscribe.Checked && SubscribeToPowerChangeEvents != null)
                {
                    SubscribeToPowerChangeEvents(this, new EventArgs());

                    OnUpdateStatusRequested();
                    return;
                }

                if (UnsubscribeToPowerChangeEvents != null)
                    UnsubscribeToPowerChangeEvents(this, new EventArgs());
            }
        }
    }
}
