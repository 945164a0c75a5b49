/*
 * Defines three plain data holders for service log collection: request event arguments carrying a
 * zip file name and a timeout in milliseconds, a progress snapshot of message, maximum and current
 * value, and a completion result of success flag and message.
 */
using System;
using System.Windows.Forms;

namespace Brimeto.Xnp.Common.Views
{
    public class CollectServiceLogRequestedEventArgs : EventArgs
    {
        public string ZipFileName { get; set; }
        public Int32 CollectServiceLogTimeoutMs { get; set; }

        /// <summary>
        /// When no timeout is given it is set to 0. Any meaning of 0 is left to whatever handles
        /// the request.
        /// </summary>
        public CollectServiceLogRequestedEventArgs(string zipFileName)
        {
            this.ZipFileName = zipFileName;
            this.CollectServiceLogTimeoutMs = 0;
        }

        public CollectServiceLogRequestedEventArgs(string zipFileName, int collectServiceLogTimeoutMs)
        {
            this.ZipFileName = zipFileName;
            this.CollectServiceLogTimeoutMs = collectServiceLogTimeoutMs;
        }
    }

    public class ServiceLogStatus
    {
        public string Message { get; set; }
        public Int32 ProgressMax { get; set; }
        public Int32 ProgressCurrent { get; set; }

        /// <summary>
        /// Arguments arrive as message, maximum, current, so a call such as (msg, 10, 3) means step
        /// 3 of 10.
        /// </summary>
        public ServiceLogStatus(string message, Int32 progressMax, Int32 progressCurrent)
        {
            this.Message = message;
            this.ProgressCurrent = progressCurrent;
            this.ProgressMax = progressMax;
        }
    }

    public class ServiceLogDone
    {
        public bool Success { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// By default the result is a failure with an empty message, so a result that is never
        /// filled in does not read as success.
        /// </summary>
        public ServiceLogDone()
        {
            this.Success = false;
            this.Message = String.Empty;
        }

        public ServiceLogDone(bool success, string message)
        {
            this.Success = success;
            this.Message = message;
        }
    }
}
