// Example host of the X-Series driver: loads it through the SSI driver manager, connects a sensor to a scanner
// (the stand-in under stubs/Scanner) and uses each of its interfaces once. Another driver assembly (--driver FILE,
// e.g. a proxy driver of 008, 012 or 023) is listed through the manager and connected once, then the example stops.
// Usage: ScannerExample.exe [--driver FILE] [--host 127.0.0.1] [--port 34567] [--ftp-port 2121] [--out DIR]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Brimeto.Ssi;
using Brimeto.Ssi.Connection;
using Brimeto.Ssi.Core.Portable;
using Brimeto.Ssi.DriverManagement;
using Brimeto.Ssi.Interfaces.Files;
using Brimeto.Ssi.Interfaces.Joystick;
using Brimeto.Ssi.Interfaces.Power;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.SensorProperties;
using Brimeto.Ssi.Interfaces.Servo;
using Brimeto.Ssi.Interfaces.Tilt;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.Vision;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.WifiConfiguration;

namespace ScannerExample
{
    internal static class Program
    {
        private const string DriverFile = "Brimeto.Ssi.Driver.CSharpDrivers.XSeries.dll";

        private static int Main(string[] args)
        {
            string host = "127.0.0.1", output = Path.Combine(Path.GetTempPath(), "ScannerExample");
            int port = 34567, ftpPort = 2121;
            var driverPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DriverFile);
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--host": host = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--ftp-port": ftpPort = int.Parse(args[i + 1]); break;
                    case "--out": output = args[i + 1]; break;
                    case "--driver": driverPath = Path.GetFullPath(args[i + 1]); break;
                }
            }
            // The driver reaches the scanner's FTP server on this port (21 when not set).
            Environment.SetEnvironmentVariable("XSERIES_FTP_PORT", ftpPort.ToString());

            var manager = new DriverManager(new ExampleIsv());
            if (!string.Equals(Path.GetFileName(driverPath), DriverFile, StringComparison.OrdinalIgnoreCase))
                return ShowDriver(manager, driverPath);
            Console.WriteLine($"Licensed: {manager.IsLicensed(driverPath)} (the licence service refuses; creating the driver does not ask it)");
            manager.RegisterDriverAssembly(Assembly.LoadFrom(driverPath));
            var information = manager.ListAvailableDrivers().First();
            Console.WriteLine($"Driver: {information.DisplayName} {information.Version}");

            using (var driver = manager.CreateDriver(information))
            using (var sensor = driver.CreateSensor())
            {
                var parameter = (IConnectionParameterIPSettings)sensor.CreateConnectionParameter(ConnectionParameterType.IPSettings);
                parameter.Host = host;
                parameter.Port = port;
                sensor.Connect(new ConnectionSettings(ConnectionType.IP, new IConnectionParameter[] { parameter }));
                Console.WriteLine($"Connection: {sensor.ConnectionState}; interfaces: {string.Join(", ", sensor.ListSupportedInterfaceTypes())}");

                var properties = sensor.GetInterface<ISsiSensorProperties>();
                foreach (var type in properties.ListSupportedProperties())
                    Console.WriteLine($"{type}: {((ISensorNameProperty)properties.GetProperty(type)).Value}");

                var tilt = sensor.GetInterface<ISsiTilt>().GetTilt();
                Console.WriteLine($"Tilt: {tilt.State} sighting {tilt.Sighting:F4} trunnion {tilt.Trunnion:F4} rad");

                var battery = sensor.GetInterface<ISsiPower>().GetPowerSources<IInternalBattery>().First();
                Console.WriteLine($"Battery: {battery.Level} % {battery.State}");

                var targets = sensor.GetInterface<ISsiTargets>();
                var target = (IDirectReflexTarget)targets.CreateTarget(TargetType.DirectReflex);
                target.UseLaserPointer = true;
                targets.SetTarget(target);
                Console.WriteLine($"Target: {targets.GetTarget().TargetType}, laser pointer {((IDirectReflexTarget)targets.GetTarget()).UseLaserPointer}");

                var camera = sensor.GetInterface<ISsiVision>().GetCamera(CameraInformation.Default);
                var panorama = camera.GetFeature<ICameraFeaturePanorama>(CameraFeatureType.Panoramic);
                var mosaic = (ICaptureParameterMosaic)panorama.CreateCaptureParameter(CaptureParameterType.Mosaic);
                var estimate = panorama.EstimatePanorama(new IPanoramicCaptureParameter[] { mosaic });
                Console.WriteLine($"Camera: {camera.CameraInformation}, panorama of {estimate.ImagesTotal} images, {estimate.TimeEstimate.PredictedDuration.TotalSeconds} s");

                var wifi = sensor.GetInterface<ISsiWifiConfiguration>().GetWifiSettings();
                var ssid = wifi.Parameters.OfType<IWifiParameterSSID>().First().SSID;
                var channel = wifi.Parameters.OfType<IWifiParameterChannel>().First().Channel;
                Console.WriteLine($"Wi-Fi: {ssid} on {channel}");

                var files = sensor.GetInterface<ISsiInstrumentFiles>();
                var folder = files.ReadFileList().OfType<IFolderInfo>().FirstOrDefault();
                if (folder != null)
                {
                    files.StepInto(folder);
                    var scanFile = files.ReadFileList().OfType<IScanFileInfo>().FirstOrDefault();
                    files.StepBack();
                    Console.WriteLine($"Files: folder {folder.Name} holds {folder.FilesInside.Count()} file(s)");
                    if (scanFile != null)
                    {
                        Directory.CreateDirectory(output);
                        files.DownloadFile(scanFile, output);
                        Console.WriteLine($"Downloaded {scanFile.Path}/{scanFile.Name} ({scanFile.Size} bytes) to {output}");
                    }
                }

                var scanner = sensor.GetInterface<ISsiScanner>();
                var scanning = new ManualResetEventSlim();
                scanner.ScanStateChanged += (s, e) => { Console.WriteLine($"Scan state: {e.State}"); if (e.State == ScanState.Scanning) scanning.Set(); };
                scanner.ScanProgress += (s, e) => Console.WriteLine($"Scan progress: {e.PercentageDone} %");
                var scan = scanner.BeginStartScan(scanner.CreateScanParameter(), null, null);
                scanning.Wait(TimeSpan.FromSeconds(10));
                scanner.StopScan();
                scanner.EndStartScan(scan);
                Console.WriteLine("Scan stopped");

                var servo = sensor.GetInterface<ISsiServo>();
                var turn = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
                turn.Angles = new SphericalAngles(0.5, 1.7);
                servo.TurnTo(turn);
                var measurement = sensor.GetInterface<ISsiMeasurement>();
                var observations = measurement.EndMeasure(measurement.BeginMeasure(new MeasurementSettings(MeasurementType.Distance, null), null));
                Console.WriteLine($"Measurement: {observations.GetObservation<IDistanceObservation>().SlopeDistance:F3} m");

                var joystick = sensor.GetInterface<ISsiJoystick>();
                var move = (IJoystickTurnPresetDirection)joystick.CreateTurn(JoystickTurnType.Preset);
                move.Preset = DirectionPreset.Right;
                move.Speed = move.MaximumSpeed / 4;
                joystick.StartJoystick(move);
                Thread.Sleep(1000);
                joystick.StopJoystick();
                var angles = sensor.GetInterface<ISsiIdleAngles>().GetIdleAngles();
                Console.WriteLine($"Joystick moved the head to Hz {angles.HorizontalAngle:F3} V {angles.VerticalAngle:F3} rad");

                sensor.Disconnect();
                Console.WriteLine($"Connection: {sensor.ConnectionState}");
            }
            return 0;
        }

        /// <summary>Lists the drivers of another assembly as the manager sees them, and what a connect answers.</summary>
        private static int ShowDriver(DriverManager manager, string driverPath)
        {
            var licensed = manager.IsLicensed(driverPath);
            manager.RegisterDriverAssembly(Assembly.LoadFrom(driverPath));
            foreach (var information in manager.ListAvailableDrivers())
            {
                Console.WriteLine($"Driver: {information.UniqueId} {information.DisplayName} {information.Version} (licence {information.LicenseName}: {(licensed ? "granted" : "refused")})");
                using (var driver = manager.CreateDriver(information))
                using (var sensor = driver.CreateSensor())
                {
                    try
                    {
                        sensor.Connect(new ConnectionSettings(ConnectionType.IP));
                        Console.WriteLine($"Connect: {sensor.ConnectionState}");
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine($"Connect: {sensor.ConnectionState}, {e.GetType().Name}: {e.Message}");
                    }
                }
            }
            return 0;
        }

        private sealed class ExampleIsv : IIsvDetails
        {
            public string IsvName => "Example";

            public string ApplicationId => "ScannerExample";
        }
    }
}
