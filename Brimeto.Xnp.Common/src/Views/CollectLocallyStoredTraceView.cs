using System;

namespace Brimeto.Xnp.Common.Views
{
    /// <summary>
    /// Request to gather the trace data stored on the devices into one ZIP file. Zero values ask
    /// for the wrapper's defaults.
    /// </summary>
    public class CollectLocallyStoredTraceRequestedEventArgs : EventArgs
    {
        /// <summary>
        /// The full path of the ZIP file that all devices should compress and send the trace data in.
        /// </summary>
        public string ZipFileName { get; set; }

        /// <summary>
        /// Network timeout when querying devices for trace data. Is set to 0 if not set.
        /// </summary>
        public int CollectTraceTimeoutMs { get; set; }

        /// <summary>
        /// Maximum number of trace events to collect for a device.
        /// </summary>
        public uint MaxNumberOfTraceEvents { get; set; }

        /// <summary>
        /// Use Default Timeout of the Brimeto.Xnp.Wrapper.dll
        /// </summary>
        /// <param name="zipFileName">Name of the ZIP file the generate to.</param>
        public CollectLocallyStoredTraceRequestedEventArgs(string zipFileName)
        {
            ZipFileName = zipFileName;
            // A timeout of 0 means the default timeout of the wrapper is used.
            CollectTraceTimeoutMs = 0;
            // 0 for the event limit is kept as the unset value, the same as in the other
            // constructors.
            MaxNumberOfTraceEvents = 0;
        }

        /// <summary>
        /// Use a Custom Timeout
        /// </summary>
        /// <param name="zipFileName">Name of the ZIP file the generate to.</param>
        /// <param name="collectTraceTimeoutMs">Overriding timeout</param>
        public CollectLocallyStoredTraceRequestedEventArgs(string zipFileName, int collectTraceTimeoutMs)
        {
            ZipFileName = zipFileName;
            CollectTraceTimeoutMs = collectTraceTimeoutMs;
            MaxNumberOfTraceEvents = 0;
        }
        
        /// <summary>
        /// Use a Custom Timeout and Custom event count
        /// </summary>
        /// <param name="zipFileName">Name of the ZIP file the generate to.</param>
        /// <param name="collectTraceTimeoutMs">Overriding timeout</param>
        /// <param name="maxNumberOfTraceEvents">Max number of trace events to collect for a device</param>
        public CollectLocallyStoredTraceRequestedEventArgs(string zipFileName, int collectTraceTimeoutMs, uint maxNumberOfTraceEvents)
        {
            ZipFileName = zipFileName;
            CollectTraceTimeoutMs = collectTraceTimeoutMs;
            MaxNumberOfTraceEvents = maxNumberOfTraceEvents;
        }
    }

    /// <summary>
    /// Progress report sent while traces are collected. ProgressCurrent is meant to be read against
    /// ProgressMax when a progress bar is drawn.
    /// </summary>
    public class LocallyStoredTraceStatus
    {
        /// <summary>
        /// Provides a meaningful message that shoudl be somehow shown to the user.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Max value of progress bar.
        /// </summary>
        public int ProgressMax { get; set; }

        /// <summary>
        /// Current value of progress bar (corresponding to the current state of progress done)
        /// </summary>
        public int ProgressCurrent { get; set; }

        /// <summary>
        /// Serves to keep track of the number of Trace Events that have been collected so far.
        /// </summary>
        public uint NumTraceCollected { get; set; }

        public LocallyStoredTraceStatus(string message, int progressMax, int progressCurrent, uint numTraceCollected)
        {
            Message = message;
            ProgressCurrent = progressCurrent;
            ProgressMax = progressMax;
            NumTraceCollected = numTraceCollected;
        }
    }

    /// <summary>
    /// Final result of a trace collection. The default constructor gives an unsuccessful result
    /// with an empty message.
    /// </summary>
    public class LocallyStoredTraceDone
    {
        /// <summary>
        /// True if the ZIP file was successfully generated, False otherwise.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// A message to indicate the result of the Locally Stored Trace collection.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// The maximum number of trace events collected for a device.
        /// </summary>
        public uint MaxNumberOfTraceCollectedForOneDevice { get; set; }

        public LocallyStoredTraceDone()
        {
            Success = false;
            Message = "";
            MaxNumberOfTraceCollectedForOneDevice = 0;
        }

        public LocallyStoredTraceDone(bool success, string message, uint maxNumberOfTraceCollectedForOneDevice)
        {
            Success = success;
            Message = message;
            MaxNumberOfTraceCollectedForOneDevice = maxNumberOfTraceCollectedForOneDevice;
        }
    }
}
