using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Brimeto.Ssi.DriverCommon;
using Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Types;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    /// <summary>
    /// Scans run as instrument tasks: a scan is started with the scan configuration, followed
    /// through the task the status poller reports, and stopped by deleting the task.
    /// </summary>
    internal class SsiScanner : ISsiScanner
    {
        [NotNull] private readonly XSeriesSensorImpl _sensor;
        private ScanState _scanState = ScanState.Idle;
        private bool _darkEnvironment;

        public SsiScanner([NotNull] XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.Scanner;

        public event EventHandler<ScanStateChangeEventArgs> ScanStateChanged;

        public event EventHandler<ScanProgressEventArgs> ScanProgress;

        /// <summary>
        /// The instrument writes its points to its own storage; no points are streamed.
        /// </summary>
        public event EventHandler<ScanDataEventArgs> ScanData;

        /// <summary>
        /// Starts from the scan configuration the instrument holds now.
        /// </summary>
        public IScanParameter CreateScanParameter()
        {
            _sensor.CheckConnection();
            _sensor.Instrument.GetScanParameter(out var projectName, out var doPanorama, out var scanMode, out var nextScanId);
            return CreateScanParameterInternal(projectName, doPanorama, scanMode, nextScanId);
        }

        internal IScanParameter CreateScanParameterInternal(string projectName, bool doPanorama, ScanMode scanMode, int nextScanId)
        {
            return new XSeriesScanParameter(_sensor)
            {
                ProjectName = projectName,
                DoPanorama = doPanorama,
                ScanMode = scanMode,
                NextScanId = nextScanId
            };
        }

        public IAsyncResult BeginStartScan(IScanParameter parameter, AsyncCallback callback, object state)
        {
            if (!(parameter is XSeriesScanParameter scanParameter))
                throw new ArgumentException("Scan parameter not created by this scanner.", nameof(parameter));
            _sensor.CheckConnection();
            _sensor.CheckSDCard();
            _sensor.CheckSensorBusy();
            return AsyncCall.Begin(() => Scan(scanParameter), callback, state);
        }

        public void EndStartScan(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        /// <summary>
        /// Returns when the scan task has ended; an error the instrument reported meanwhile is
        /// thrown.
        /// </summary>
        private void Scan(XSeriesScanParameter parameter)
        {
            _darkEnvironment = false;
            try
            {
                _sensor.Instrument.StartScan(parameter.ScanMode, parameter.DoPanorama, parameter.ProjectName);
                var task = _sensor.Instrument.UpdateCurrentTask();
                if (task == null)
                    throw new ScanErrorException("The scan task did not start.");
                var scanTask = _sensor.Instrument.GetCurrentTask(task.Id);
                _sensor.WaitForTask(task.Id);
                _sensor.CheckConnection();
                var ex = _sensor.Instrument.GetLastErrorExceptionAndDelete();
                if (ex != null)
                    throw ex;
                if (_darkEnvironment)
                    throw new EnvironmentException(true);
                // A stopped scan leaves no file; a scan that wrote its file is reported as done.
                if (_sensor.CreateFileFromTask(scanTask) != null)
                    ScanProgress?.Invoke(this, new ScanProgressEventArgs(100.0, null));
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "Scan failed.");
            }
        }

        public void StopScan()
        {
            _sensor.CheckConnection();
            try
            {
                _sensor.Instrument.StopScan();
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "Failed to stop scan.");
            }
        }

        /// <summary>
        /// Called on every poll with the running scan task, or null when no scan runs.
        /// </summary>
        internal void HandleScanStateChange([CanBeNull] ScanTaskInfo scanTaskInfo)
        {
            var state = ScanState.Idle;
            if (scanTaskInfo != null)
                state = scanTaskInfo.State == InternalState.paused ? ScanState.ScanIdle : ScanState.Scanning;
            if (state == _scanState)
                return;
            _scanState = state;
            ScanStateChanged?.Invoke(this, new ScanStateChangeEventArgs(state));
        }

        /// <summary>
        /// Reports the progress of the running scan; its end is reported by the scan itself.
        /// </summary>
        internal void HandleTaskChange([CanBeNull] ScanTaskInfo last, [CanBeNull] ScanTaskInfo current)
        {
            if (current != null)
                ScanProgress?.Invoke(this, new ScanProgressEventArgs(current.Percentage, null));
        }

        /// <summary>
        /// The colour images of the running scan could not be taken: the scan ends with an
        /// EnvironmentException.
        /// </summary>
        internal void HandleDarkEnvironment()
        {
            _darkEnvironment = true;
        }
    }

    /// <summary>
    /// The settings of an X-Series scan: the whole dome at the resolution of the scan mode.
    /// </summary>
    internal class XSeriesScanParameter : IScanParameter
    {
        private readonly XSeriesSensorImpl _sensor;

        public XSeriesScanParameter(XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        public string ProjectName { get; set; }

        public bool DoPanorama { get; set; }

        public ScanMode ScanMode { get; set; }

        public int NextScanId { get; set; }

        public IFrame Frame { get; set; }

        public IScanResolution Resolution { get; set; }

        public IFrame CreateScanFrame(FrameType frameType)
        {
            throw new OperationNotSupportedException("The scanner always scans the whole dome.");
        }

        public IEnumerable<ScanResolutionType> ListAllScanResolutionTypes()
        {
            return Enumerable.Empty<ScanResolutionType>();
        }

        public IScanResolution CreateScanResolution(ScanResolutionType resolutionType)
        {
            throw new OperationNotSupportedException("The resolution is given by the scan mode.");
        }

        /// <summary>
        /// Scan time and point count of the scan mode as the instrument lists them, plus the
        /// panorama time when colour is taken.
        /// </summary>
        public IScanEstimate EstimateScan()
        {
            var mode = _sensor.Instrument.GetScanModes()?.FirstOrDefault(m => m.ScanMode == ScanMode);
            if (mode == null)
                throw new OperationNotSupportedException($"Scan mode {ScanMode} is not listed by the instrument.");
            var seconds = mode.ScanTime + (DoPanorama ? _sensor.Instrument.GetCurrentPanoramaTime() : 0);
            return new ScanEstimate(TimeSpan.FromSeconds(seconds), (int)mode.NbPoints);
        }

        private class ScanEstimate : IScanEstimate, IScanTimeEstimate
        {
            public ScanEstimate(TimeSpan duration, int points)
            {
                PredictedDuration = duration;
                TimeRemaining = duration;
                PointsNumberPredicted = points;
            }

            public IScanTimeEstimate TimeEstimate => this;

            public int PointsNumberPredicted { get; }

            public TimeSpan PredictedDuration { get; }

            public TimeSpan TimeRemaining { get; }
        }
    }
}
