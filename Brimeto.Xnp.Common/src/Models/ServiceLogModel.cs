/*
 * Tracks the progress of a service log run as a current value, a maximum and a message. All three
 * report through the single ServiceLogProgressChanged event, so listeners re-read all three when
 * it fires.
 */
using System;
using Brimeto.Xnp.Common.Controllers;

namespace Brimeto.Xnp.Common.Models
{
    public partial class ServiceLogModel : IServiceLogModel
    {
        private int _progressValue;
        public event EventHandler ServiceLogProgressChanged;

        public int ProgressValue
        {
            get { return _progressValue; }
            set
            {
                // Setting the same value is ignored, so the event fires only on real changes.
                if (_progressValue == value) return;
                _progressValue = value;
                OnServiceLogProgressChanged();
            }
        }

        private int _progressMax;
        public int ProgressMax
        {
            get { return _progressMax; }
            set
            {
                // ProgressMax is not checked against ProgressValue, and either may be set first.
                if (_progressMax == value) return;
                _progressMax = value;
                OnServiceLogProgressChanged();
            }
        }

        private string _progressMessage = string.Empty;
        public string ProgressMessage
        {
            get { return _progressMessage; }
            set
            {
                // Starts as an empty string; the static string.Equals compares safely even after
                // null has been assigned.
                if (string.Equals(_progressMessage, value)) return;
                _progressMessage = value;
                OnServiceLogProgressChanged();
            }
        }

        private void OnServiceLogProgressChanged()
        {
            if (ServiceLogProgressChanged != null)
                ServiceLogProgressChanged(this, new System.EventArgs());
        }
    }
}
