// Stand-in for the X-Series laser scanner (a device): its REST service under http://host:port/api/v1/, JSON in
// and out (thumbnails as PNG, previews as RGB bytes), served from the ScannerDevice state.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ScannerStandIn
{
    public class RestServer : IDisposable
    {
        private readonly ScannerDevice _device;
        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;

        public RestServer(ScannerDevice device, string host, int port)
        {
            _device = device;
            Port = port;
            _listener.Prefixes.Add($"http://{host}:{port}/");
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "ScannerStandIn REST" };
            _thread.Start();
        }

        public int Port { get; }

        /// <summary>Every request is logged here when set.</summary>
        public Action<string> Log { get; set; }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            try
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var path = request.Url.AbsolutePath;
                const string root = "/api/v1/";
                object result = null;
                var status = 404;
                if (path.StartsWith(root, StringComparison.Ordinal))
                {
                    var segments = path.Substring(root.Length).Trim('/').Split('/');
                    var query = ParseQuery(request.Url.Query);
                    var routed = 404;
                    result = _device.Locked(() => Route(request.HttpMethod, segments, query, body, out routed));
                    status = routed;
                }
                Log?.Invoke($"{request.HttpMethod} {request.Url.PathAndQuery} -> {status}");
                response.StatusCode = status;
                byte[] data;
                if (result is byte[] bytes)
                {
                    response.ContentType = "application/octet-stream";
                    data = bytes;
                }
                else
                {
                    response.ContentType = "application/json";
                    data = Encoding.UTF8.GetBytes(result == null ? "" : JsonConvert.SerializeObject(result));
                }
                response.ContentLength64 = data.Length;
                response.OutputStream.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                Log?.Invoke($"{request.HttpMethod} {request.Url.PathAndQuery} -> 500 {ex.Message}");
                try { response.StatusCode = 500; } catch { }
            }
            finally
            {
                try { response.Close(); } catch { }
            }
        }

        /// <summary>Query values are taken as they are sent (only %-escapes undone), so Base64 keeps its '+'.</summary>
        private static Dictionary<string, string> ParseQuery(string query)
        {
            var result = new Dictionary<string, string>();
            foreach (var part in query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var idx = part.IndexOf('=');
                if (idx > 0)
                    result[part.Substring(0, idx)] = Uri.UnescapeDataString(part.Substring(idx + 1));
            }
            return result;
        }

        private object Route(string method, string[] s, Dictionary<string, string> query, string body, out int status)
        {
            status = 200;
            var d = _device;
            var key = method + " " + string.Join("/", s.Select(x => int.TryParse(x, out _) || Guid.TryParse(x, out _) ? "#" : x));
            JObject json = null;
            if (!string.IsNullOrEmpty(body))
                json = JObject.Parse(body);
            switch (key)
            {
                case "GET status":
                    return Status();
                case "GET hardware":
                    return new { firmwareVersion = "v" + d.FirmwareVersion, packageVersion = "v" + d.PackageVersion, instrumentName = d.InstrumentName, instrumentSerialNumber = d.SerialNumber };
                case "GET hardware/leveling":
                    return Leveling();
                case "GET hardware/calibration":
                    return new { isRequired = d.LevelingStatus() != "ok" };
                case "GET hardware/status-lights":
                    return new { levelingGuideMode = d.LevelingGuide ? "on" : "off", statusLightsMode = d.StatusLights ? "on" : "off" };
                case "PUT hardware/status-lights":
                    d.LevelingGuide = (string)json["levelingGuideMode"] == "on";
                    d.StatusLights = (string)json["statusLightsMode"] == "on";
                    return json;
                case "GET wifi":
                    return Wifi();
                case "PUT wifi":
                    d.Ssid = (string)json["ssid"] ?? d.Ssid;
                    d.Channel = (int?)json["channel"] ?? d.Channel;
                    d.Key = (string)json["key"] ?? d.Key;
                    d.SecurityMode = (string)json["securityMode"] ?? d.SecurityMode;
                    d.RegionCode = (string)json["regionCode"] ?? d.RegionCode;
                    d.WifiBand = (string)json["wifiBand"] ?? d.WifiBand;
                    d.IndoorOnly = (bool?)json["indoorOnly"] ?? d.IndoorOnly;
                    d.UseDfs60s = (bool?)json["useDFS60s"] ?? d.UseDfs60s;
                    return Wifi();
                case "GET wifi/channels":
                    return new { channelList = Channels() };
                case "GET scans/modes":
                    return new[] { new { scanMode = "STD_L1", nbPoints = 7080, scanTime = (long)Math.Ceiling(d.ScanSeconds), spacing = 0.0524 } };
                case "GET scans/configuration":
                    return Configuration();
                case "PUT scans/configuration":
                    var configuration = json.ToObject<Dictionary<string, object>>();
                    foreach (var entry in configuration)
                        d.ScanConfiguration[entry.Key] = entry.Value;
                    return new { id = 0, type = "scan", state = "done" };
                case "POST scans":
                    var task = d.StartScan(json.ToObject<Dictionary<string, object>>());
                    if (task == null)
                    {
                        status = 409;
                        return null;
                    }
                    return ScanTask(task);
                case "GET scans":
                    if (query.TryGetValue("projectName", out var scanProject))
                    {
                        var name = FromBase64(scanProject);
                        return d.ListScans().Where(x => x.Project == name).Select(Scan).ToArray();
                    }
                    return d.ListScans().Select(Scan).ToArray();
                case "DELETE scans/#":
                    var scan = d.Scans.FirstOrDefault(x => x.Uuid == Guid.Parse(s[1]));
                    if (scan == null)
                    {
                        status = 404;
                        return null;
                    }
                    File.Delete(d.LocalPath(d.ScanFile(scan)));
                    File.Delete(d.LocalPath(d.ImageFile(scan)));
                    d.Scans.Remove(scan);
                    return null;
                case "GET images/#":
                    var imageScan = d.ListScans().FirstOrDefault(x => x.ImageId == int.Parse(s[1]));
                    if (imageScan == null)
                    {
                        status = 404;
                        return null;
                    }
                    return Image(imageScan);
                case "GET tzfs/#/thumbnail":
                case "GET tzfs/#/preview":
                    var pictured = d.ListScans().FirstOrDefault(x => x.Id == int.Parse(s[1]));
                    if (pictured == null)
                    {
                        status = 404;
                        return null;
                    }
                    var picture = d.ScanImage(pictured);
                    return s[2] == "thumbnail" ? Png(picture, 120, 60) : picture.SelectMany(g => new[] { g, g, g }).ToArray();
                case "GET images/#/thumbnails/#":
                    var panorama = d.ListScans().FirstOrDefault(x => x.ImageId == int.Parse(s[1]));
                    var thumbnail = panorama == null ? null : d.PanoramaImage(panorama, int.Parse(s[3]));
                    if (thumbnail == null)
                    {
                        status = 404;
                        return null;
                    }
                    return Png(thumbnail, 64, 64);
                case "PUT hardware/storage":
                case "POST diagnostics":
                case "POST calibration-reports":
                    // Each runs as a task: a storage format, a diagnostics run or a calibration report.
                    var type = s[0] == "diagnostics" ? "diagnostic" : s[0] == "calibration-reports" ? "calibrationReport" : "storageAction";
                    if (type == "storageAction" && (string)json["requestType"] != "format")
                    {
                        status = 400;
                        return null;
                    }
                    var action = d.StartAction(type, json.ToObject<Dictionary<string, object>>());
                    if (action == null)
                    {
                        status = 409;
                        return null;
                    }
                    return new { id = action.Id, type = action.Type, state = action.State, storageRequest = type == "storageAction" ? json : null };
                case "GET diagnostics":
                    return d.Diagnostics.Select(r => new[] { Test(r, 1) }).ToArray();
                case "GET calibration-reports":
                    return d.CalibrationReports.Select(r => new[] { Test(r, 1) }).ToArray();
                case "GET tasks":
                    return d.CurrentTask == null ? new object[0] : new object[] { new { id = d.CurrentTask.Id, type = d.CurrentTask.Type, state = d.CurrentTask.State } };
                case "GET tasks/#":
                    if (d.CurrentTask == null || d.CurrentTask.Id != int.Parse(s[1]))
                    {
                        status = 404;
                        return null;
                    }
                    return ScanTask(d.CurrentTask);
                case "PUT tasks/#":
                    if (d.CurrentTask == null || d.CurrentTask.Id != int.Parse(s[1]))
                    {
                        status = 404;
                        return null;
                    }
                    var state = (string)json["state"];
                    if (state == "paused" || state == "running")
                        d.CurrentTask.State = state;
                    return ScanTask(d.CurrentTask);
                case "DELETE tasks/#":
                    if (!d.StopTask(int.Parse(s[1])))
                        status = 404;
                    return null;
                case "GET errors":
                    return d.Errors.Select(e => new { type = e.Type, description = e.Description }).ToArray();
                case "DELETE errors/#":
                    var index = int.Parse(s[1]);
                    if (index == 0)
                        d.Errors.Clear();
                    else if (index <= d.Errors.Count)
                        d.Errors.RemoveAt(index - 1);
                    else
                        status = 404;
                    return null;
                case "GET laser-pointer/state":
                    return new { laserEnabled = d.LaserEnabled };
                case "PUT laser-pointer/state":
                    d.LaserEnabled = (bool)json["laserEnabled"];
                    return new { laserEnabled = d.LaserEnabled };
                case "GET laser-pointer/position":
                    return new { HA = d.HA, VA = d.VA, laserEnabled = d.LaserEnabled };
                case "PUT laser-pointer/position":
                    if (d.CurrentTask != null)
                    {
                        status = 409;
                        return null;
                    }
                    d.TurnTo((double)json["HA"], (double)json["VA"]);
                    d.LaserEnabled = (bool?)json["laserEnabled"] ?? d.LaserEnabled;
                    return new { HA = d.HA, VA = d.VA, laserEnabled = d.LaserEnabled };
                case "PUT laser-pointer/joystick":
                    d.Joystick((double)json["hSpeed"], (double)json["vSpeed"]);
                    return json;
                case "POST laser-pointer/measurements":
                    var measurement = d.StartMeasurement((double)json["HA"], (double)json["VA"]);
                    if (measurement == null)
                    {
                        status = 409;
                        return null;
                    }
                    return new { id = measurement.Id, measurementRequest = new { HA = measurement.HA, VA = measurement.VA, laserEnabled = d.LaserEnabled }, state = measurement.State, type = measurement.Type };
                case "GET laser-pointer/measurements":
                    return d.Measurements.Select(m => new { id = m.Id, HA = m.HA, VA = m.VA, distance = m.Distance }).ToArray();
                case "GET projects":
                    if (query.TryGetValue("projectName", out var projectName))
                    {
                        var name = FromBase64(projectName);
                        return d.Projects.Where(p => p.Name == name).Select(Project).ToArray();
                    }
                    return d.Projects.Select(Project).ToArray();
                case "POST projects":
                    var newName = (string)json["projectName"];
                    if (string.IsNullOrEmpty(newName) || d.Projects.Any(p => p.Name == newName))
                    {
                        status = 409;
                        return null;
                    }
                    return Project(d.AddProject(newName, (Guid?)json["projectUUID"] ?? Guid.Empty));
                case "PUT projects/#":
                    return RenameProject(Guid.Parse(s[1]), (string)json["projectName"], out status);
                case "DELETE projects/#":
                    var removed = d.Projects.FirstOrDefault(p => p.Uuid == Guid.Parse(s[1]));
                    if (removed == null)
                    {
                        status = 404;
                        return null;
                    }
                    Directory.Delete(Path.Combine(d.Folder, removed.Name), true);
                    d.Scans.RemoveAll(x => x.Project == removed.Name);
                    d.Projects.Remove(removed);
                    return null;
                default:
                    status = 404;
                    return null;
            }
        }

        private object Status()
        {
            var d = _device;
            return new
            {
                batteryLevel = d.BatteryLevel,
                currentTaskID = d.CurrentTask?.Id ?? -1,
                instrumentMovedSinceLastScan = false,
                imuData = new { confidence = 1.0, deltaAltitude = 0.0, firmwareVersion = d.FirmwareVersion, linkedTZF = "", moveX = 0.0, moveY = 0.0, orientation = d.HA, stepStrideOffset = 0.0, stepStrideSlope = 0.0, timestamp = d.UptimeSeconds },
                storageInfo = new { availableSize = d.StorageTotal - d.UsedBytes(), totalSize = d.StorageTotal, fileSystem = "exfat", isPresent = true, isReadOnly = d.StorageReadOnly },
                wifiConfiguration = Wifi(),
                leveling = Leveling()
            };
        }

        private object Leveling()
        {
            var d = _device;
            return new { trunnion = d.Trunnion, sighting = d.Sighting, levelingStatus = d.LevelingStatus(), compensatorStatus = d.CompensatorOn ? "on" : "off" };
        }

        private object Wifi()
        {
            var d = _device;
            var current = d.Channel != 0 ? d.Channel : d.WifiBand == "only_5_GHz" ? 36 : 6;
            return new { ssid = d.Ssid, channel = d.Channel, currentChannel = current, key = d.Key, securityMode = d.SecurityMode, regionCode = d.RegionCode, wifiBand = d.WifiBand, indoorOnly = d.IndoorOnly, useDFS60s = d.UseDfs60s };
        }

        /// <summary>2.4 GHz channels 1 to 11 and the 5 GHz channels 36 to 48, which are indoor only in Europe.</summary>
        private object[] Channels()
        {
            var europe = _device.RegionCode != "US";
            var list = new List<object>();
            for (var c = 1; c <= 11; c++)
                list.Add(new { channel = c, frequency = 2407 + 5 * c, dfsRequired = false, dfsTime = 0, indoorOnly = false });
            for (var c = 36; c <= 48; c += 4)
                list.Add(new { channel = c, frequency = 5000 + 5 * c, dfsRequired = false, dfsTime = 0, indoorOnly = europe });
            return list.ToArray();
        }

        private object Configuration()
        {
            var d = _device;
            var result = new Dictionary<string, object>(d.ScanConfiguration);
            var name = result.TryGetValue("projectName", out var value) ? value as string : null;
            result["nextProjectScanID"] = d.Projects.FirstOrDefault(p => p.Name == name)?.NextScanId ?? 1;
            return result;
        }

        private object ScanTask(TaskRecord task)
        {
            return new { id = task.Id, type = task.Type, state = task.State, file = task.File, percentage = Math.Round(task.Percentage, 1), scanRequest = task.Configuration };
        }

        private object Scan(ScanRecord scan)
        {
            var d = _device;
            var file = d.ScanFile(scan);
            return new
            {
                id = scan.Id, imageId = scan.ImageId, scanMode = "STD_L1", scanUUID = scan.Uuid, levelingStatus = scan.Leveled ? "ok" : "warning",
                tzf = new { id = scan.Id, downloaded = false, file, fileSize = new FileInfo(d.LocalPath(file)).Length },
                tzfId = scan.Id, image = Image(scan)
            };
        }

        private object Image(ScanRecord scan)
        {
            var d = _device;
            var local = d.LocalPath(d.ImageFile(scan));
            var exists = File.Exists(local);
            return new
            {
                id = scan.ImageId, colorMode = exists ? scan.ColorMode : "disabled", downloaded = false,
                file = exists ? d.ImageFile(scan) : "", fileSize = exists ? new FileInfo(local).Length : 0,
                nbImages = scan.ImageCount, whiteBalanceMode = scan.WhiteBalanceMode
            };
        }

        private static object Test(TestRecord test, int level)
        {
            return new
            {
                addInfo = test.Info, content = test.Content?.Select(t => Test(t, level + 1)).ToArray(), levelID = level.ToString(),
                subsystem = test.Subsystem, testKey = test.Key, testName = test.Name, testStatus = test.Status, Value = test.Value
            };
        }

        /// <summary>A grey picture, row by row, as PNG.</summary>
        private static byte[] Png(byte[] grey, int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                for (var y = 0; y < height; y++)
                for (var x = 0; x < width; x++)
                    bitmap.SetPixel(x, y, Color.FromArgb(grey[y * width + x], grey[y * width + x], grey[y * width + x]));
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        private static object Project(ProjectRecord project)
        {
            return new { id = project.Id, projectName = project.Name, nextProjectScanID = project.NextScanId, projectUUID = project.Uuid };
        }

        private object RenameProject(Guid uuid, string newName, out int status)
        {
            var d = _device;
            status = 200;
            var project = d.Projects.FirstOrDefault(p => p.Uuid == uuid);
            if (project == null || string.IsNullOrEmpty(newName) || d.Projects.Any(p => p.Name == newName))
            {
                status = project == null ? 404 : 409;
                return null;
            }
            Directory.Move(Path.Combine(d.Folder, project.Name), Path.Combine(d.Folder, newName));
            foreach (var scan in d.Scans.Where(x => x.Project == project.Name))
                scan.Project = newName;
            project.Name = newName;
            return Project(project);
        }

        private static string FromBase64(string value)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(value));
        }

        public void Dispose()
        {
            try { _listener.Stop(); _listener.Close(); } catch { }
        }
    }
}
