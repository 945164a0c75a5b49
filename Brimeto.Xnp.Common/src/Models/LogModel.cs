using System;
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Models
{
    /// <summary>
    /// This class is the holder of the string that contains the log information.
    /// When this object notifies with the alertevent that the string has been updated it is the duty of the reciever of 
    /// that event to fetch the string and present it approperitly.
    /// </summary>
    public class LogModel : ILogModel
    {
        private LogMessage _statusString;
        private LogMessage _logString;
        public event EventHandler StatusStringChanged;
        public event EventHandler LogStringChanged;

        /// <summary>
        /// The single line status string property.
        /// </summary>
        public LogMessage StatusString
        {
            get { return _statusString; }
            set
            {
                // Every assignment raises the event, even when the same message is set again.
                _statusString = value;
                OnStatusStringChanged();
            }
        }

        /// <summary>
        /// The entire logstring property.
        /// </summary>
        public LogMessage LogString
        {
            get { return _logString; }
            set
            {
                _logString = value;
                OnLogStringChanged();
            }
        }

        /// <summary>
        /// a triggerfunction for the statusstringchanged event. 
        /// </summary>
        private void OnStatusStringChanged()
        {
            if (StatusStringChanged != null)
            {
                // The event carries no data; the receiver reads StatusString itself.
                StatusStringChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// a triggerfunction for the logstringchanged event
        /// </summary>
        private void OnLogStringChanged()
        {
            if (LogStringChanged != null)
            {
                // The event carries no data; the receiver reads LogString itself.
                LogStringChanged(this, new EventArgs());
            }
        }
    }
}
