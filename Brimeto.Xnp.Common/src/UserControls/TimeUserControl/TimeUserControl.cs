/*
 * Reads and sets the instrument clock through SupervisorCommands: one button shows the instrument
 * time beside the client clock in UTC and local time, and two buttons write either the client's
 * current UTC time or the time chosen in the picker. Init must run first, since every handler uses
 * the client and log models it stores.
 */
using System;
using System.Windows.Forms;
using Brimeto.Xnp.Common.Commands;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;

namespace Brimeto.Xnp.Common.UserControls.TimeUserControl
{
  public partial class TimeUserControl : UserControl
	{
		private IXnpClientModel _xnpClientModel;
		private ILogModel _logModel;

    /// <summary>
    /// The picker shows a fixed UTC label and starts at the current UTC time, so the custom-time
    /// button defaults to now.
    /// </summary>
    public TimeUserControl()
		{
			InitializeComponent();

			// Set default date time format
			this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
			this.dateTimePicker1.CustomFormat = "UTC:yyyy-MM-dd HH:mm:ss";
			this.dateTimePicker1.Value = DateTime.UtcNow;
		}

		public void Init(IXnpClientModel xnpClientModel, ILogModel logModel)
		{
			_xnpClientModel = xnpClientModel;
			_logModel = logModel;
		}

		private void SetTimeButtonClick(object sender, EventArgs e)
		{
			// Syncronize the instrument time with the client machine
		  DateTime currentTime = DateTime.UtcNow;
		  // The same captured instant is sent and then logged, so the log shows exactly the value
		  // written.
		  IRequestInfo result = SetInstrumentTime(currentTime);

		  if (result.IsOk)
			{
				string destTime = currentTime.ToShortDateString() + "T" + currentTime.ToLongTimeString() + "Z";
        _logModel.LogString = new LogMessage("SetInstrumentTime: " + destTime, LogFormat.OK);
			}
		}

		private void GetInstrumentTimeButtonClick(object sender, EventArgs e)
		{
			// Get time from Instrument Manager Device
			DateTime instrumentTime;
			IRequestInfo result = SupervisorCommands.GetInstrumentTime(_xnpClientModel, _logModel, out instrumentTime);
			// Client UTC is taken right after the reply so both clocks are shown for about the
			// same moment.
			var utcTime = DateTime.UtcNow;

			if (result.IsOk)
			{
        string destTime = instrumentTime.ToShortDateString() + "T" + instrumentTime.ToLongTimeString() + "Z";
				this.timeBox.Text = destTime;

        destTime = utcTime.ToShortDateString() + "T" + utcTime.ToLongTimeString() + "Z";
        this.textBox_ClientTimeUtc.Text = destTime;

        _logModel.LogString = new LogMessage("GetInstrumentTime: " + this.timeBox.Text, LogFormat.OK);

        // Display in local time
        DateTime local = instrumentTime.ToLocalTime();
        destTime = local.ToShortDateString() + "T" + local.ToLongTimeString();
				this.timeLocalBox.Text = destTime;

        DateTime clientTimeLocal = utcTime.ToLocalTime();
        destTime = clientTimeLocal.ToShortDateString() + "T" + utcTime.ToLocalTime().ToLongTimeString();
        this.textBox_ClientTimeLocal.Text = destTime;
			}
      else
			{
        MessageBox.Show("Failed to get instrument time, " + result.Dump());
			}
		}

		private void SetCustomTimeButtonClick(object sender, EventArgs e)
		{
			// Syncronize the instrument time with the utc time from the dateTimePicker
			DateTime sendTime = dateTimePicker1.Value;
		  IRequestInfo result = SetInstrumentTime(sendTime);

		  if (result.IsOk)
			{
				string destTime = sendTime.ToShortDateString() + "T" + sendTime.ToLongTimeString() + "Z";
        _logModel.LogString = new LogMessage("Set Other InstrumentTime: " + destTime, LogFormat.OK);
			}
		}

		/// <summary>
		/// Shows the outcome to the user itself and returns the result, so callers only add a log
		/// line on success.
		/// </summary>
		private IRequestInfo SetInstrumentTime(DateTime instrumentTime)
		{
      IRequestInfo result = SupervisorCommands.SetInstrumentTime(_xnpClientModel, _logModel, instrumentTime);

      if (result.IsOk)
			{
        MessageBox.Show("New instrument time set. Please restart the instrument for new time to take effect.");
			}
      else
			{
        MessageBox.Show("Failed to set instrument time, " + result.Dump());
			}

		  return result;
		}
	}
}
