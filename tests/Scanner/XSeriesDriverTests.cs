using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Brimeto.Ssi;
using Brimeto.Ssi.Connection;
using Brimeto.Ssi.Core.Portable;
using Brimeto.Ssi.DriverManagement;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Calibration;
using Brimeto.Ssi.Interfaces.Diagnostics;
using Brimeto.Ssi.Interfaces.Files;
using Brimeto.Ssi.Interfaces.Power;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.SensorProperties;
using Brimeto.Ssi.Interfaces.Servo;
using Brimeto.Ssi.Interfaces.Tilt;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using ScannerStandIn;
using Xunit;

namespace Tests.Scanner
{
    /// <summary>
    /// The X-Series driver as a host uses it: loaded through the driver manager, its sensor connected to the
    /// stand-in scanner on free loopback ports. The tests of this class run one after another, as the FTP port
    /// reaches the driver through the process environment.
    /// </summary>
    public class XSeriesDriverTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "XSeriesDriverTests", Guid.NewGuid().ToString("N"));
        private readonly StandInScanner _scanner;
        private readonly IDriver _driver;
        private readonly ISensor _sensor;

        public XSeriesDriverTests()
        {
            _scanner = new StandInScanner(_folder);
            Environment.SetEnvironmentVariable("XSERIES_FTP_PORT", _scanner.FtpPort.ToString());
            var manager = new DriverManager(new TestApplication());
            var driverPath = Path.Combine(Path.GetDirectoryName(typeof(XSeriesDriverTests).Assembly.Location), "Brimeto.Ssi.Driver.CSharpDrivers.XSeries.dll");
            manager.RegisterDriverAssembly(Assembly.LoadFrom(driverPath));
            _driver = manager.CreateDriver(manager.ListAvailableDrivers().Single(d => d.DisplayName == "Brimeto X-Series Driver"));
            _sensor = _driver.CreateSensor();
        }

        public void Dispose()
        {
            if (_sensor.ConnectionState == ConnectionState.Connected)
                _sensor.Disconnect();
            _driver.Dispose();
            _scanner.Dispose();
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        private sealed class TestApplication : IIsvDetails
        {
            public string IsvName => "Tests";

            public string ApplicationId => "Tests";
        }

        private void Connect()
        {
            var parameter = (IConnectionParameterIPSettings)_sensor.CreateConnectionParameter(ConnectionParameterType.IPSettings);
            parameter.Host = _scanner.Host;
            parameter.Port = _scanner.HttpPort;
            _sensor.Connect(new ConnectionSettings(ConnectionType.IP, new IConnectionParameter[] { parameter }));
        }

        [Fact]
        public void ConnectsAndReadsTheStatus()
        {
            _scanner.Device.Trunnion = 0.03;
            _scanner.Device.Sighting = 0.04;

            Connect();

            Assert.Equal(ConnectionState.Connected, _sensor.ConnectionState);
            var properties = _sensor.GetInterface<ISsiSensorProperties>();
            Assert.Equal("SN-000001", ((ISensorSerialNumberProperty)properties.GetProperty(SensorPropertyType.SerialNumber)).Value);
            var tilt = _sensor.GetInterface<ISsiTilt>().GetTilt();
            Assert.Equal(TiltState.WarnLevel, tilt.State);
            Assert.Equal(0.03, tilt.Trunnion, 6);
            Assert.Equal(0.04, tilt.Sighting, 6);
            Assert.Equal(87, _sensor.GetInterface<ISsiPower>().GetPowerSources<IInternalBattery>().Single().Level);
        }

        [Fact]
        public void FirmwareAtTheMinimumVersionOffersTheDiagnostics()
        {
            _scanner.Device.PackageVersion = "2.0.0";

            Connect();

            Assert.NotNull(_sensor.GetInterface<ISsiDiagnostics>());
        }

        [Fact]
        public void ConnectingWithoutAScannerFails()
        {
            _scanner.Dispose();

            Assert.Throws<ConnectionException>(() => Connect());
            Assert.Equal(ConnectionState.Error, _sensor.ConnectionState);
        }

        [Fact]
        public void FollowsAScanThroughItsTaskToTheEnd()
        {
            _scanner.Device.ScanSeconds = 2;
            Connect();
            var scanner = _sensor.GetInterface<ISsiScanner>();
            var states = new List<ScanState>();
            var progress = new List<double>();
            scanner.ScanStateChanged += (s, e) => { lock (states) states.Add(e.State); };
            scanner.ScanProgress += (s, e) => { lock (progress) progress.Add(e.PercentageDone); };

            scanner.EndStartScan(scanner.BeginStartScan(scanner.CreateScanParameter(), null, null));

            Assert.Equal(new List<ScanState> { ScanState.Scanning, ScanState.Idle }, states);
            Assert.Equal(100.0, progress.Last());
            Assert.Contains(progress, p => p > 0 && p < 100);
            var scan = _scanner.Device.Locked(() => _scanner.Device.ListScans().Single());
            Assert.Equal("ScanData", scan.Project);
            Assert.True(File.Exists(Path.Combine(_folder, "ScanData", "1.tzf")));
        }

        [Fact]
        public void MeasuresTheDistanceWithTheLaser()
        {
            Connect();
            var servo = _sensor.GetInterface<ISsiServo>();
            var turn = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
            turn.Angles = new SphericalAngles(0.5, 1.7);
            servo.TurnTo(turn);
            var measurement = _sensor.GetInterface<ISsiMeasurement>();

            var observations = measurement.EndMeasure(measurement.BeginMeasure(new MeasurementSettings(MeasurementType.Distance, null), null));

            Assert.Equal(ScannerDevice.Distance(0.5, 1.7), observations.GetObservation<IDistanceObservation>().SlopeDistance, 4);
            Assert.Equal(0.5, observations.GetObservation<IAngleObservation>().Angles.HorizontalAngle, 5);
        }

        [Fact]
        public void ListsAFileAndDownloadsIt()
        {
            _scanner.Device.Locked(() => _scanner.Device.TakeScan(new Dictionary<string, object>(_scanner.Device.ScanConfiguration)));
            Connect();
            var files = _sensor.GetInterface<ISsiInstrumentFiles>();
            var folder = files.ReadFileList().OfType<IFolderInfo>().Single();
            Assert.Equal(new[] { "ScanData/1.tzf" }, folder.FilesInside);
            files.StepInto(folder);
            var scan = files.ReadFileList().OfType<IScanFileInfo>().Single();
            var progress = new List<int>();
            files.FileDownloadProgress += (s, e) => progress.Add(e.Progress);
            var destination = Path.Combine(_folder, "download");
            Directory.CreateDirectory(destination);

            files.DownloadFile(scan, destination);

            Assert.Equal("1.tzf", scan.Name);
            Assert.Equal(File.ReadAllBytes(Path.Combine(_folder, "ScanData", "1.tzf")), File.ReadAllBytes(Path.Combine(destination, "1.tzf")));
            Assert.Equal(100, progress.Last());
        }

        [Fact]
        public void ShowsThumbnailsRunsTheDiagnosticsAndDeletesAllFiles()
        {
            _scanner.Device.Locked(() => _scanner.Device.TakeScan(new Dictionary<string, object>(_scanner.Device.ScanConfiguration) { ["colorMode"] = "normalQuality" }));
            Connect();
            var files = _sensor.GetInterface<ISsiInstrumentFiles>();
            var folder = files.ReadFileList().OfType<IFolderInfo>().Single();
            files.StepInto(folder);
            var list = files.ReadFileList().ToList();
            var scan = list.OfType<IScanFileInfo>().Single();
            Assert.All(new[] { scan.Thumbnail(), scan.PreviewImage(), folder.ProjectImage(), list.OfType<IPanoramaFileInfo>().Single().Thumbnail(0) }, s => Assert.True(s.Length > 0));
            var diagnostics = _sensor.GetInterface<ISsiDiagnostics>();
            diagnostics.SendSetCommand(1025, new byte[0], 0);
            diagnostics.SendSetCommand(1032, new byte[0], 0);
            Assert.Contains("\"Value\":\"87 %\"", Encoding.ASCII.GetString(diagnostics.SendGetCommand(1025, new byte[0], 0)));
            Assert.Contains("\"testName\":\"Compensator index\"", Encoding.ASCII.GetString(diagnostics.SendGetCommand(1032, new byte[0], 0)));

            files.DeleteAllFiles();

            Assert.Empty(Directory.GetFileSystemEntries(_folder));
        }

        [Fact]
        public void CalibratesTheCompensatorOnlyWithinItsRange()
        {
            Connect();
            var calibration = _sensor.GetInterface<ISsiCalibration>().GetCalibration(CalibrationType.Compensator);

            calibration.EndRunCalibration(calibration.BeginRunCalibration(new ICalibrationParameter[0], null));
            Assert.Equal(CalibrationState.Success, calibration.Steps.Single().State);

            _scanner.Device.Trunnion = 0.1;
            var ex = Assert.Throws<CompensatorCalibrationException>(() => calibration.EndRunCalibration(calibration.BeginRunCalibration(new ICalibrationParameter[0], null)));
            Assert.True(ex.IsTiltOutOfRange);
        }

        [Fact]
        public void RaisesTheErrorTheScannerReportsAsTheMappedException()
        {
            _scanner.Device.ScanSeconds = 1;
            _scanner.Device.Dark = true;
            _scanner.Device.Locked(() => _scanner.Device.ScanConfiguration["colorMode"] = "normalQuality");
            Connect();
            var scanner = _sensor.GetInterface<ISsiScanner>();

            var ex = Assert.Throws<EnvironmentException>(() => scanner.EndStartScan(scanner.BeginStartScan(scanner.CreateScanParameter(), null, null)));

            Assert.True(ex.IsDarkEnvironment);
            Assert.Empty(_scanner.Device.Locked(() => _scanner.Device.Errors.ToList()));
        }

        [Fact]
        public void AMeasurementWithoutReturnRaisesNoTarget()
        {
            Connect();
            var servo = _sensor.GetInterface<ISsiServo>();
            var turn = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
            turn.Angles = new SphericalAngles(0.5, 0.3);
            servo.TurnTo(turn);
            var measurement = _sensor.GetInterface<ISsiMeasurement>();

            Assert.Throws<NoTargetException>(() => measurement.EndMeasure(measurement.BeginMeasure(new MeasurementSettings(MeasurementType.Distance, null), null)));
            Assert.Equal(MeasurementState.Ready, measurement.MeasurementState);
        }
    }
}
