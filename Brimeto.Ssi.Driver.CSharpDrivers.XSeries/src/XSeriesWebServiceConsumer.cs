using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries
{
    #region Web service

    internal class XSeriesWebServiceConsumer
    {
        /// <summary>
        /// Endpoint paths are looked up by the CLR type of the response, so each type can map to
        /// only one GET path. ScanInfo and ScanInfo[] both resolve to "scans". A "{0}" or "{1}"
        /// placeholder is filled from the caller's parameter.
        /// </summary>
        private static readonly Dictionary<Type, string> GetRequestTypeUriMapping = new Dictionary<Type, string>()
        {
            { typeof(HardwareInfo), "hardware" },
            { typeof(HardwareStorageInfo), "hardware/storage" },
            { typeof(LogsInfo), "logs" },
            { typeof(PositionInfo), "position" },
            { typeof(ScanInfo[]), "scans" },
            { typeof(ScanInfo), "scans" },
            { typeof(ScanConfigurationInfo), "scans/configuration" },
            { typeof(ScanModesInfo[]), "scans/modes" },
            { typeof(StatusInfo), "status" },
            { typeof(WifiInfo), "wifi" },
            { typeof(WifiRestrictionInfo), "wifi/channels" },
            { typeof(TaskInfo[]), "tasks" },
            { typeof(ScanTaskInfo), "tasks/{0}" },
            { typeof(ImageInfo[]), "images" },
            { typeof(ImageInfo), "images/{0}" },
            { typeof(ErrorInfo[]), "errors" },
            { typeof(LaserInfo), "laser-pointer/state" },
            { typeof(MeasurementInfo[]), "laser-pointer/measurements" },
            { typeof(MeasurementInfo), "laser-pointer/measurements/{0}" },
            { typeof(PointingInfo), "laser-pointer/position" },
            { typeof(ScanThumbnail), "tzfs/{0}/thumbnail" },
            { typeof(ScanPreview), "tzfs/{0}/preview" },
            { typeof(ProjectInfo[]), "projects" },
            { typeof(ProjectInfoSingle[]), "projects?projectName={0}" },
            { typeof(ProjectScanInfo[]), "scans?projectName={0}" },
            { typeof(LevelingInfo), "hardware/leveling" },
            { typeof(CalibrationInfo), "hardware/calibration" },
            { typeof(PanoramaThumbnailInfo), "images/{0}/thumbnails" },
            { typeof(PanoramaThumbnail), "images/{0}/thumbnails/{1}" },
            { typeof(Diagnostic[][]), "diagnostics" },
            { typeof(CalibrationReport[][]), "calibration-reports" },
            { typeof(StatusLights), "hardware/status-lights" }
        };
        /// <summary>
        /// POST paths are keyed by the payload type, not the response type. For example,
        /// StartMeasurement sends a PointingInfo to "laser-pointer/measurements".
        /// </summary>
        private static readonly Dictionary<Type, string> PostRequestTypeUriMapping = new Dictionary<Type, string>()
        {
            {typeof(ScanConfigurationInfo), "scans"},
            {typeof(ScanTaskInfo), "tasks"},
            {typeof(PointingInfo), "laser-pointer/measurements"},
            {typeof(ProjectInfo), "projects"},
            {typeof(DiagnosticRequest), "diagnostics"},
            {typeof(CalibrationReportRequest), "calibration-reports"}
        };
        /// <summary>
        /// DELETE paths are keyed by the generic type argument alone, since there is no payload.
        /// ScanTaskInfo maps to "scans/{0}" here, while under GET and PUT it maps to "tasks/{0}".
        /// </summary>
        private static readonly Dictionary<Type, string> DeleteRequestTypeUriMapping = new Dictionary<Type, string>()
        {
            {typeof(ImageInfo), "images/{0}"},
            {typeof(TaskInfo), "tasks/{0}"},
            {typeof(ScanTaskInfo), "scans/{0}"},
            {typeof(ErrorInfo), "errors/{0}"},
            {typeof(ProjectInfo), "projects/{0}"}
        };
        /// <summary>
        /// PUT paths are keyed by the payload type. The same type can reach a different path than
        /// it does under GET. For example, ScanModesInfo is sent to "hardware/calibration" for
        /// field calibration.
        /// </summary>
        private static readonly Dictionary<Type, string> PutRequestTypeUriMapping = new Dictionary<Type, string>()
        {
            { typeof(JoystickMoveRequest), "laser-pointer/joystick" },
            { typeof(PointingInfo), "laser-pointer/position" },
            { typeof(ScanTaskInfo), "tasks/{0}" },
            { typeof(ScanConfigurationInfo), "scans/configuration" },
            { typeof(LaserInfo), "laser-pointer/state" },
            { typeof(WifiInfo), "wifi" },
            { typeof(StorageRequest), "hardware/storage" },
            { typeof(ProjectInfo), "projects/{0}" },
            { typeof(LevelingTaskInfo), "hardware/leveling" },
            { typeof(ScanModesInfo), "hardware/calibration" },
            { typeof(ScanInfo.TzfInfo), "tzfs/{0}/" },
            { typeof(ImageInfo), "images/{0}" },
            { typeof(StatusLights), "hardware/status-lights" }
        };
        /// <summary>
        /// Applied to every HTTP call made through the shared client, including long-running PUTs
        /// such as leveling.
        /// </summary>
        private const int RequestTimeoutSeconds = 20;
        private const string RestUrlFormat = "http://{0}:{1}/api/v1/{2}";
        private const string FtpUrlFormat = "ftp://{0}:{2}/Scandata/{1}";
        /// <summary>
        /// FTP port of the instrument: 21 unless the XSERIES_FTP_PORT environment variable names another.
        /// </summary>
        private static string FtpPort => Environment.GetEnvironmentVariable("XSERIES_FTP_PORT") ?? "21";
        /// <summary>
        /// Global user
        /// </summary>
        private const string FtpUser = "media";
        /// <summary>
        /// Global password
        /// </summary>
        private const string FtpPassword = "media";
        /// <summary>
        /// Client for all http access
        /// </summary>
        private readonly HttpClient _client;
        /// <summary>
        /// Deserialization settings that automatically log unknown enum
        /// values and sets them to unknown
        /// </summary>
        private Newtonsoft.Json.JsonSerializerSettings _serializationSettings;
        /// <summary>
        /// Callback to log
        /// </summary>
        private readonly Action<string, string, object[]> _debugLog;
        /// <summary>
        /// These stay in use until SetLinkLayer is called.
        /// </summary>
        private string _ip = "localhost";
        private string _port = "34567";
        /// <summary>
        /// Initializes a new instance of the <see cref="XSeriesWebServiceConsumer"/> class.
        /// </summary>
        /// <param name="debugLog">debug logging </param>
        public XSeriesWebServiceConsumer(Action<string, string, object[]> debugLog)
        {
            _debugLog = debugLog;
            // A single HttpClient is shared by all requests, so the timeout is set once here and
            // cannot differ per call.
            _client = new HttpClient { Timeout = TimeSpan.FromSeconds(RequestTimeoutSeconds) };
            // Every deserialization in this class passes these settings, so
            // HandleDeserializationError sees each error.
            _serializationSettings = new JsonSerializerSettings()
            {
                Error = HandleDeserializationError
            };
        }
        /// <summary>
        /// Maintains flexibility for new messages, this allows us to continue using enums in our messages.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void HandleDeserializationError(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs e)
        {
            // Every error is marked handled, not only the enum cases below. Any malformed field
            // therefore leaves its default value instead of failing the whole response.
            e.ErrorContext.Handled = true;
            var fieldName = "";
            // Member holds the JSON property name. The comparisons below are ordinal and
            // case-sensitive, so they must match the wire names exactly (for example "scanMode",
            // not "ScanMode").
            if (e.ErrorContext.Member is string member)
            {
                fieldName = member;
            }
            // CurrentObject is the object being filled when the error occurs. Only the listed type
            // and field pairs are reset to their unknown value; every other error is simply
            // ignored.
            switch (e.CurrentObject)
            {
                case ErrorInfo errorInfo when string.Compare(fieldName, "type", StringComparison.Ordinal) == 0:
                    errorInfo.Type = ErrorType.UnknownError;
                    break;
                case ScanTaskInfo scanTaskInfo when string.Compare(fieldName, "state", StringComparison.Ordinal) == 0:
                    scanTaskInfo.State = InternalState.unknown;
                    break;
                // Several enum fields live on this type, so each one is checked separately rather
                // than with a single when-guard.
                case ScanConfigurationInfo scanConfigurationInfo:
                {
                    if (string.Compare(fieldName, "scanMode", StringComparison.Ordinal) == 0)
                    {
                        scanConfigurationInfo.ScanMode = ScanMode.unknown;
                    }

                    if (string.Compare(fieldName, "colorAutoExpositionMode", StringComparison.Ordinal) == 0)
                    {
                        scanConfigurationInfo.ColorAutoExpositionMode = ColorAutoExpoMode.unknown;
                    }

                    if (string.Compare(fieldName, "levelingMethod", StringComparison.Ordinal) == 0)
                    {
                        scanConfigurationInfo.LevelingMethod = LevelingMethod.unknown;
                    }

                    if (string.Compare(fieldName, "whiteBalanceMode", StringComparison.Ordinal) == 0)
                    {
                        scanConfigurationInfo.WhiteBalanceMode = WhiteBalanceMode.unknown;
                    }

                    if (string.Compare(fieldName, "colorMode", StringComparison.Ordinal) == 0)
                    {
                        scanConfigurationInfo.ColorMode = ColorMode.unknown;
                    }
                    break;
                }
                // The wire name "fileSystem" differs in casing from the property Filesystem, and
                // the check uses the wire name.
                case HardwareStorageInfo hardwareStorageInfo when string.Compare(fieldName, "fileSystem", StringComparison.Ordinal) == 0:
                    hardwareStorageInfo.Filesystem = FileSystem.unknown;
                    break;
                case ImageInfo imageInfo when string.Compare(fieldName, "colorMode", StringComparison.Ordinal) == 0:
                    imageInfo.ColorMode = ColorMode.unknown;
                    break;
                case JoystickMoveRequest joystickMoveRequest when string.Compare(fieldName, "motionType", StringComparison.Ordinal) == 0:
                    joystickMoveRequest.MotionType = MotionType.unknown;
                    break;
                case LevelingInfo levelingInfo:
                {
                    if (string.Compare(fieldName, "levelingStatus", StringComparison.Ordinal) == 0)
                    {
                        levelingInfo.LevelingStatus = LevelingStatus.unknown;
                    }

                    if (string.Compare(fieldName, "compensatorStatus", StringComparison.Ordinal) == 0)
                    {
                        levelingInfo.CompensatorStatus = Status.unknown;
                    }

                    break;
                }
                case MeasurementTaskRequest measurementTaskRequest:
                {
                    if (string.Compare(fieldName, "state", StringComparison.Ordinal) == 0)
                    {
                        measurementTaskRequest.State = InternalState.unknown;
                    }

                    if (string.Compare(fieldName, "type", StringComparison.Ordinal) == 0)
                    {
                        measurementTaskRequest.Type = TaskType.unknown;
                    }

                    break;
                }
                case ScanInfo scanInfo when string.Compare(fieldName, "scanMode", StringComparison.Ordinal) == 0:
                    scanInfo.ScanMode = ScanMode.unknown;
                    break;
                case ScanModeInfo scanModeInfo when string.Compare(fieldName, "scanMode", StringComparison.Ordinal) == 0:
                    scanModeInfo.ScanMode = ScanMode.unknown;
                    break;
                case StatusLights statusLights:
                {
                    // The wire name "levelingGuideMode" is set into the property LevelGuideMode.
                    if (string.Compare(fieldName, "levelingGuideMode", StringComparison.Ordinal) == 0)
                    {
                        statusLights.LevelGuideMode = Status.unknown;
                    }

                    if (string.Compare(fieldName, "statusLightsMode", StringComparison.Ordinal) == 0)
                    {
                        statusLights.StatusLightsMode = Status.unknown;
                    }

                    break;
                }
                case StorageRequest storageRequest when string.Compare(fieldName, "requestType", StringComparison.Ordinal) == 0:
                    storageRequest.RequestType = StorageRequestType.unknown;
                    break;
                case TaskInfo taskInfo:
                {
                    if (string.Compare(fieldName, "state", StringComparison.Ordinal) == 0)
                    {
                        taskInfo.State = InternalState.unknown;
                    }

                    if (string.Compare(fieldName, "type", StringComparison.Ordinal) == 0)
                    {
                        taskInfo.TaskType = TaskType.unknown;
                    }

                    break;
                }
                case WifiInfo wifiInfo:
                {
                    if (string.Compare(fieldName, "securityMode", StringComparison.Ordinal) == 0)
                    {
                        wifiInfo.SecurityMode = SecurityMode.unknown;
                    }

                    if (string.Compare(fieldName, "wifiBand", StringComparison.Ordinal) == 0)
                    {
                        // This uses the enum member name exactly as it is declared in
                        // Data.WifiBand.
                        wifiInfo.WifiBand = Data.WifiBand.unknwon;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// The port is stored as a string because it is only ever inserted into the URL format.
        /// </summary>
        public void SetLinkLayer(string host, int port)
        {
            _ip = host;
            _port = port.ToString();
        }

        /// <summary>
        /// combine method with base uri
        /// </summary>
        /// <param name="method">selected method</param>
        /// <returns>complete method uri</returns>
        private Uri GetMethodUri(string method)
        {
            // The method string may already contain a query, such as "projects?projectName=...".
            // It is inserted verbatim.
            return new Uri(string.Format(RestUrlFormat, _ip, _port, method));
        }

        private string GetFtpUri(string path, string file)
        {
            // EscapeDataString also encodes "/", so a nested path such as "a/b" becomes a single
            // segment "a%2Fb". A space becomes "%20".
            var encodedPath = Uri.EscapeDataString(path);
            var encodedFile = Uri.EscapeDataString(file);
            return string.Format(FtpUrlFormat, _ip, encodedPath + "/" + encodedFile, FtpPort);
        }

        /// <summary>
        /// Send get request over http
        /// </summary>
        /// <typeparam name="T">defines type of deserialized object</typeparam>
        /// <param name="parameter">extra uri parameter</param>
        /// <returns>object from service</returns>
        private T GetRequest<T>(string parameter = "") where T : class
        {
            // This blocks the calling thread on the async call. ConfigureAwait(false) inside the
            // async call keeps that from deadlocking on a synchronization context.
            var task = GetRequestAsync<T>(parameter);
            try
            {
                return task.Result;
            }
            catch (AggregateException ex)
            {
                // The inner exception is surfaced so callers see the original type rather than
                // AggregateException.
                if(ex.InnerException != null)
                    throw ex.InnerException;
                throw;
            }
        }

        /// <summary>
        /// Asynchronously sends a get request.
        /// </summary>
        /// <typeparam name="T">defines type of deserialized object</typeparam>
        /// <param name="parameter">extra uri parameter</param>
        /// <returns>object from service</returns>
        private async Task<T> GetRequestAsync<T>(string parameter = "") where T : class
        {
            // An unmapped type throws here, before the try block, so this is the only failure that
            // escapes a GET.
            if (!GetRequestTypeUriMapping.TryGetValue(typeof(T), out var method))
                throw new NotSupportedException($"Type {typeof(T)} has no matching request method.");

            // Paths without a placeholder ignore the parameter. For example, "tasks/{0}" with 7
            // becomes "tasks/7".
            var uri = GetMethodUri(string.Format(method, string.IsNullOrEmpty(parameter) ? "" : parameter));
            try
            {
                _debugLog("WebService", "get request:{0}", new object[] { uri.AbsoluteUri });
                // Every failure from here on, including the exceptions thrown by LogAndThrow,
                // timeouts and JSON errors, is turned into a null return. Callers therefore treat
                // null as "no data".
                using (var response = await _client.GetAsync(uri).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                        LogAndThrow(response, "get");
                    var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    _debugLog("WebService", "get result:{0}", new object[] { content });
                    // Because of the error handler, an unknown enum value yields an object with
                    // that field set to unknown rather than an exception.
                    return JsonConvert.DeserializeObject<T>(content, _serializationSettings);
                }
            }
            catch
            {
                // fallback for empty lists
                return null;
            }
        }

        /// <summary>
        /// Sends Post request over http
        /// </summary>
        /// <typeparam name="T">defines type of deserialized object</typeparam>
        /// <typeparam name="TU">defines type of serialized object</typeparam>
        /// <param name="payload">object to serialize</param>
        /// <param name="parameter">extra uri parameter</param>
        /// <returns>deserialized object from service</returns>
        private T PostRequest<T, TU>(TU payload, string parameter = "") where T : class where TU : class
        {
            try
            {
                // Unlike GET, a POST failure is not swallowed. The exception from LogAndThrow
                // reaches the caller unwrapped.
                return PostRequestAsync<T, TU>(payload, parameter).Result;
            }
            catch (AggregateException ex)
            {
                if(ex.InnerException != null)
                    throw ex.InnerException;
                throw;
            }
        }

        /// <summary>
        /// There is no catch here, so timeouts surface as the cancellation exception raised by
        /// HttpClient.
        /// </summary>
        private async Task<T> PostRequestAsync<T, TU>(TU payload, string parameter = "") where T : class where TU : class
        {
            if (!PostRequestTypeUriMapping.TryGetValue(typeof(TU), out var method))
                throw new NotSupportedException($"Type {typeof(TU)} has no matching request method.");

            var uri = GetMethodUri(string.Format(method, string.IsNullOrEmpty(parameter) ? "" : parameter));
            // The payload is serialized with default settings. The error handler only applies to
            // reading the response.
            var jsonBody = JsonConvert.SerializeObject(payload);
            _debugLog("WebService", "post request:{0};{1}", new object[] { uri, jsonBody });
            var content = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            using (var response = await _client.PostAsync(uri, content).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                    LogAndThrow(response, "post");
                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                _debugLog("WebService", "post result:{0}", new object[] { body });
                return JsonConvert.DeserializeObject<T>(body, _serializationSettings);
            }
        }

        /// <summary>
        /// Sends put request over http
        /// </summary>
        /// <typeparam name="T">defines type of deserialized object</typeparam>
        /// <typeparam name="TU">defines type of serialized object</typeparam>
        /// <param name="payload">object to serialize</param>
        /// <param name="parameter">extra uri parameter</param>
        /// <returns>deserialized object from service</returns>
        private T PutRequest<T, TU>(TU payload, string parameter = "") where T : class  where TU : class
        {
            try
            {
                return PutRequestAsync<T, TU>(payload, parameter).Result;
            }
            catch (AggregateException ex)
            {
                if(ex.InnerException != null)
                    throw ex.InnerException;
                throw;
            }
        }

        /// <summary>
        /// Failures other than cancellation propagate as raised by LogAndThrow or the serializer.
        /// </summary>
        private async Task<T> PutRequestAsync<T, TU>(TU payload, string parameter = "") where T : class where TU : class
        {
            if (!PutRequestTypeUriMapping.TryGetValue(typeof(TU), out var method))
                throw new NotSupportedException($"Type {typeof(TU)} has no matching request method.");

            var uri = GetMethodUri(string.Format(method, string.IsNullOrEmpty(parameter) ? "" : parameter));
            var jsonBody = JsonConvert.SerializeObject(payload);
            _debugLog("WebService", "put request:{0};{1}", new object[] { uri, jsonBody });
            var content = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            try
            {
                using (var response = await _client.PutAsync(uri, content).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                        LogAndThrow(response, "put");
                    string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    _debugLog("WebService", "put result:{0}", new object[] { body });
                    return JsonConvert.DeserializeObject<T>(body, _serializationSettings);
                }
            }
            catch (OperationCanceledException)
            {
                throw new OperationTimeoutException("");
            }
        }

        /// <summary>
        /// Sends post delete over http
        /// </summary>
        /// <typeparam name="T">defines type of deserialized object</typeparam>
        /// <param name="parameter">extra uri parameter</param>
        private void PostDelete<T>(string parameter = "")
        {
            // A timed-out delete returns normally. All other failures are rethrown unwrapped.
            try
            {
                PostDeleteAsync<T>(parameter).Wait();
            }
            catch (AggregateException ex)
            {
                if (ex.InnerException != null)
                {
                    // TaskCanceledException is what HttpClient raises on timeout, so a delete that
                    // times out is treated as done.
                    if (ex.InnerException is TaskCanceledException)
                        return;
                    throw ex.InnerException;
                }
                throw;
            }
        }

        private async Task PostDeleteAsync<T>(string parameter = "")
        {
            if (!DeleteRequestTypeUriMapping.TryGetValue(typeof(T), out var method))
                throw new NotSupportedException($"Type {typeof(T)} has no matching request method.");

            var uri = GetMethodUri(string.Format(method, string.IsNullOrEmpty(parameter) ? "" : parameter));
            _debugLog("WebService", "delete request:{0}", new object[] { uri });
            using (var response = await _client.DeleteAsync(uri).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                    LogAndThrow(response, "delete");
                // The response body is only read so it can be logged. Nothing is returned.
                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                _debugLog("WebService", "delete result:{0}", new object[] { body });
            }
        }

        /// <summary>
        /// Exceptions are unwrapped only for the unmapped-type case, because the async call
        /// converts every HTTP failure into Stream.Null.
        /// </summary>
        private Stream GetImage<T>(string parameter) where T : class
        {
            try
            {
                return GetImageAsync<T>(parameter).Result;
            }
            catch (AggregateException ex)
            {
                if(ex.InnerException != null)
                    throw ex.InnerException;
                throw;
            }
            
        }

        /// <summary>
        /// The returned stream is never null. Callers should check its length, since a failed
        /// request returns Stream.Null.
        /// </summary>
        private async Task<Stream> GetImageAsync<T>(string parameter) where T : class
        {
            if (!GetRequestTypeUriMapping.TryGetValue(typeof(T), out var method))
                throw new NotSupportedException($"Type {typeof(T)} has no matching request method.");
            var uri = GetMethodUri(
                string.Format(method, parameter.Split(',')));
            _debugLog("WebService", "get request:{0}", new object[] { uri.AbsoluteUri });
            try
            {
                using (var response = await _client.GetAsync(uri).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode && !response.IsSuccessStatusCode)
                        LogAndThrow(response, "get image");

                    var bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    _debugLog("WebService", "get result:{0}", new object[] { bytes });
                    // The bytes are copied into a new array, so the returned MemoryStream does not
                    // depend on the disposed response.
                    var data = new byte[bytes.Length];
                    bytes.CopyTo(data, 0);
                    return new MemoryStream(data);
                }
            }
            catch
            {
                return Stream.Null;
            }
        }

        /// <summary>
        /// download file
        /// </summary>
        /// <param name="filePath">Target path</param>
        /// <param name="token">cancellation token</param>
        /// <param name="progressCallback">notiifies download progress</param>
        /// <param name="path">Source file path</param>
        /// <param name="file">Source filename</param>
        private void GetStreamFtp(string filePath, CancellationToken token, Action<int> progressCallback, string path, string file)
        {
            try
            {
                // When the token is cancelled, Wait(token) stops waiting without waiting for the
                // inner task. Other failures reach the caller wrapped in AggregateException.
                Task.Run(async () =>
                {
                    Stream responseStream = null;
                    FileStream writeStream = null;
                    StreamReader reader = null;
                    FtpWebResponse response = null;
                    try
                    {
                        var uri = GetFtpUri(path, file);
                        var request = WebRequest.Create(uri);
                        request.Method = WebRequestMethods.Ftp.DownloadFile;
                        request.Credentials = new NetworkCredential(FtpUser, FtpPassword);
                        response = (FtpWebResponse)await request.GetResponseAsync();
                        responseStream = response.GetResponseStream();
                        reader = new StreamReader(responseStream ?? throw new InvalidOperationException());
                        // FileMode.Create overwrites any existing file at filePath. The file is
                        // opened in async mode to match WriteAsync.
                        writeStream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 8192, true);
                        var buffer = new byte[8192];
                        // The first chunk is read before the loop, so an empty remote file writes
                        // nothing and never calls progressCallback.
                        var read = await responseStream.ReadAsync(buffer, 0, 8192, token);
                        var contentLength = response.ContentLength;
                        long totalRead = 0;
                        while (read > 0)
                        {
                            // Cancellation is checked on every chunk as well as inside each
                            // ReadAsync and WriteAsync.
                            token.ThrowIfCancellationRequested();
                            await writeStream.WriteAsync(buffer, 0, read, token);
                            totalRead += read;
                            read = await responseStream.ReadAsync(buffer, 0, 8192, token);
                            // When the server reports no length (0, or -1 for unknown), 0 is
                            // reported as progress. This avoids dividing by zero.
                            if (contentLength <= 0)
                            {
                                progressCallback(0);
                            }
                            else
                            {
                                // Progress is given as a percentage. For example, 250 bytes read
                                // of 1000 gives 0.25, which is reported as 25.
                                var progress = (double)totalRead / contentLength;
                                progressCallback((int)(progress * 100));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // Each stream is closed independently, so a failure part way through setup
                        // still releases whatever was opened.
                        responseStream?.Close();
                        writeStream?.Close();
                        reader?.Close();
                        response?.Close();
                    }
                }, token).Wait(token);
            }
            catch (OperationCanceledException)
            {
                // Every cancellation is reported with this fixed message. The caller's token is
                // not attached.
                throw new OperationCanceledException("Download file was canceled.");
            }
        }

        /// <summary>
        /// Logs and throws the appropriate exception based on the <see cref="HttpResponseMessage"/>'s status code
        /// </summary>
        /// <param name="response">http response for sent request</param>
        /// <param name="method">sent http method</param>
        private void LogAndThrow(HttpResponseMessage response, string method)
        {
            // The reason phrase is logged before throwing, because the thrown exceptions mostly
            // carry a generic message.
            _debugLog("WebService", "{0} fail reason:{1}", new object[] { method, response.ReasonPhrase });
            // Status codes are mapped to exception types so callers can tell an unsupported
            // endpoint, an instrument-side failure and a rejected argument apart.
            switch (response.StatusCode)
            {
                case HttpStatusCode.NotFound:
                case HttpStatusCode.MethodNotAllowed:
                case HttpStatusCode.NotImplemented:
                    throw new NotSupportedException("method not supported");

                case HttpStatusCode.InternalServerError:
                    throw new SensorException("method failed");

                case HttpStatusCode.BadRequest:
                case HttpStatusCode.Conflict:
                case HttpStatusCode.Gone:
                    throw new ArgumentException("method invalid");

                // Any other non-success status, such as 401 or 503, raises a plain Exception that
                // includes the reason phrase.
                default:
                    throw new Exception(method + " fail reason:" + response.ReasonPhrase);
            }
        }

        /// <summary>
        /// Returns all Scanning modes supported by the instrument
        /// </summary>
        /// <returns>list of scan modes</returns>
        public List<ScanModesInfo> GetScanModes()
        {
            // This returns null when the request fails or the body is empty, not an empty list.
            var scanModeInfos = GetRequest<ScanModesInfo[]>();
            return scanModeInfos?.ToList();
        }

        /// <summary>
        /// Returns the current scan configuration of the instrument
        /// </summary>
        /// <returns>current instrument scan config</returns>
        public ScanConfigurationInfo GetScanConfigurationInfo()
        {
            return GetRequest<ScanConfigurationInfo>();
        }

        /// <summary>
        /// Updates the default scan configuration with a new one
        /// </summary>
        /// <param name="scanConfigurationInfo">the new scan  configuration</param>
        public void SetScanConfigurationInfo(ScanConfigurationInfo scanConfigurationInfo)
        {
            // The response is deserialized as TaskInfo but then discarded.
            PutRequest<TaskInfo, ScanConfigurationInfo>(scanConfigurationInfo);
        }

        /// <summary>
        /// Create a scan config object with the given parameters
        /// </summary>
        /// <param name="scanMode">scan mode to use</param>
        /// <param name="doPanorama">create panorama for scan</param>
        /// <param name="measureTilt">level instrument</param>
        /// <param name="angularCalibration">use calibration data to improve accuracy</param>
        /// <param name="distanceCalibration">use built-in reference data to improve accuracy</param>
        /// <param name="exposureMode">exposure behavior</param>
        /// <param name="whiteBalanceMode">specifies the behavior of the instruments white balance</param>
        /// <param name="colorNbPosition">specifies the number of color positions. Setting this to a value higher then 1 increases the quality of panoramas.</param>
        /// <param name="exposureTime">if <see cref="ColorAutoExpoMode"/> is automatic this is the maximum exposure time allowed else the exposure time used.</param>
        /// <param name="projectName">the name of the project to create</param>
        /// <returns>new scanconfiguration</returns>
        public static ScanConfigurationInfo CreateScanConfigurationInfo(ScanMode scanMode, bool doPanorama, bool measureTilt,bool angularCalibration, bool distanceCalibration, ColorAutoExpoMode exposureMode, WhiteBalanceMode whiteBalanceMode, int colorNbPosition, int exposureTime, string projectName, LevelingMethod levelingMethod, bool hdr)
        {
            // Each call generates a new ProjectUUID, so two configurations built with the same
            // project name still carry different ids.
            return new ScanConfigurationInfo
            {
                AutoAngularCalibration = angularCalibration,
                AutoDistanceCalibration = distanceCalibration,
                AutoLeveling = measureTilt,
                ColorAutoExpositionMode = exposureMode,
                ColorMode = doPanorama ? hdr ? ColorMode.highQuality : ColorMode.normalQuality : ColorMode.disabled,
                ColorNbPosition = colorNbPosition,
                ExposureTime = exposureTime,
                ProjectName = projectName,
                ProjectUUID = Guid.NewGuid(),
                ScanMode = scanMode,
                WhiteBalanceMode = whiteBalanceMode,
                LevelingMethod = levelingMethod
            };
        }

        /// <summary>
        /// Starts a new scan operation. The scan is started with the current default scan configuration
        /// </summary>
        /// <param name="scanConfigurationInfo">the scan configuration</param>
        public void StartScan(ScanConfigurationInfo scanConfigurationInfo)
        {
            // The configuration is stored as the default first and then posted to start the scan.
            // If the PUT fails, no scan is started.
            SetScanConfigurationInfo(scanConfigurationInfo);
            PostRequest<ScanTaskInfo, ScanConfigurationInfo>(scanConfigurationInfo);
        }

        /// <summary>
        /// Suspend current task
        /// </summary>
        public void SuspendTask(int id)
        {
            var scanTaskInfo = new ScanTaskInfo()
            {
                Id = id,
                State = InternalState.paused,
                TaskType = TaskType.scan,
            };
            // The id is sent both in the body and in the path "tasks/{id}".
            PutRequest<ScanTaskInfo, ScanTaskInfo>(scanTaskInfo, id.ToString());
        }

        /// <summary>
        /// Resume scan
        /// </summary>
        public void ResumeTask(int id)
        {
            var scanTaskInfo = new ScanTaskInfo()
            {
                Id = id,
                State = InternalState.running,
                TaskType = TaskType.scan,
            };
            // Resuming uses the same PUT as suspending, with only the state changed to running.
            PutRequest<ScanTaskInfo, ScanTaskInfo>(scanTaskInfo, id.ToString());
        }

        /// <summary>
        /// Stops currently running scan operation.
        /// </summary>
        public void StopTask(int id)
        {
            // Stopping deletes the task at "tasks/{id}". A delete that times out is treated as
            // success.
            PostDelete<TaskInfo>(id.ToString());
        }

        /// <summary>
        /// Starts a joystick task allowing to control instrument movements
        /// </summary>
        /// <param name="hSpeed">horizontal speed in radian per sec</param>
        /// <param name="vSpeed">vertical speed in radian per sec</param>
        public void StartJoystick(double hSpeed, double vSpeed)
        {
            // In speed mode only HSpeed and VSpeed matter, so the delta angles are zeroed.
            var joystickMove = new JoystickMoveRequest()
            {
                MotionType = MotionType.speed,
                HSpeed = (float)hSpeed,
                VSpeed = (float)vSpeed,
                HDeltaAngle = 0.0f,
                VDeltaAngle = 0.0f
            };
            PutRequest<JoystickMoveRequest, JoystickMoveRequest>(joystickMove);
        }

        /// <summary>
        /// Moves instruments stating and/or vertical axis by specified angles and waits until before movement before return
        /// </summary>
        /// <param name="hDeltaAngle">horizontal delta angle in radian per sec</param>
        /// <param name="vDeltaAngle">vertical delta angle in radian per sec</param>
        /// <param name="laserActive">Indicates whether or not the movement should be performed under laser guidance</param>
        public void TurnTo(double hDeltaAngle, double vDeltaAngle, bool laserActive = false)
        {
            var pointingInfo = new PointingInfo()
            {
                HA = (float)hDeltaAngle,
                VA = (float)vDeltaAngle,
                LaserEnabled = laserActive
            };
            // This always blocks for an extra second after the PUT returns, so every TurnTo call
            // takes at least one second.
            PutRequest<PointingInfo, PointingInfo>(pointingInfo);
            // (from spec) Workaround to prevent server already busy because laser task has not yet terminated, wait 1 sec
            Task.Delay(1000).Wait();
        }

        /// <summary>
        /// Stops servos
        /// </summary>
        public void StopServo()
        {
            // Stopping is a speed-mode joystick command with both speeds set to zero. There is no
            // separate stop endpoint.
            var joystickMove = new JoystickMoveRequest()
            {
                MotionType = MotionType.speed,
                HSpeed = 0.0f,
                VSpeed = 0.0f,
                HDeltaAngle = 0.0f,
                VDeltaAngle = 0.0f
            };
            PutRequest<JoystickMoveRequest, JoystickMoveRequest>(joystickMove);
        }

        /// <summary>
        /// Returns current instrument status
        /// </summary>
        /// <returns>instrument status object</returns>
        public StatusInfo GetStatusInfo()
        {
            return GetRequest<StatusInfo>();
        }

        /// <summary>
        /// Returns current instrument hardware infos
        /// </summary>
        /// <returns>instrument hardware objecrt</returns>
        public HardwareInfo GetHardwareInfo()
        {
            return GetRequest<HardwareInfo>();
        }

        /// <summary>
        /// Returns a object with information about the current running task
        /// </summary>
        /// <returns>current task info or null if no task is running</returns>
        public TaskInfo GetCurrentTask()
        {
            // The task list may hold several entries. Only the first is treated as the current
            // task.
            var tasks = GetRequest<TaskInfo[]>();
            // if response is empty tasks is null
            return tasks?.FirstOrDefault();
        }

        /// <summary>
        /// Get data for a running or partially completed scan operation
        /// </summary>
        /// <param name="id">id of task</param>
        /// <returns>scan task info</returns>
        public ScanTaskInfo GetScanTask(int id)
        {
            return GetRequest<ScanTaskInfo>(id.ToString());
        }

        /// <summary>
        /// The laser pointer can be activated to help with referencing target points
        /// </summary>
        public void SetLaserActive(bool active)
        {
            var laserInfo = new LaserInfo()
            {
                LaserEnabled = active
            };
            PutRequest<LaserInfo, LaserInfo>(laserInfo);
        }

        /// <summary>
        /// Checks if the laser pointer is activated or not
        /// </summary>
        /// <returns>enabled</returns>
        public bool GetLaserActive()
        {
            var laserInfo = GetRequest<LaserInfo>();
            // A failed request reads as "laser off", because the GET returns null.
            return laserInfo?.LaserEnabled ?? false;
        }

        /// <summary>
        /// Get read-only collection of scanning info
        /// </summary>
        /// <returns>List of all scanns done</returns>
        public List<ScanInfo> ReadFileList()
        {
            var scanInfos = GetRequest<ScanInfo[]>();
            return scanInfos?.ToList();
        }

        /// <summary>
        /// Returns the panorama file with the given id
        /// </summary>
        /// <param name="imageId">panorama filename</param>
        /// <returns>panorama imageinfo</returns>
        public ImageInfo ReadPanoramaFile(int imageId)
        {
            return GetRequest<ImageInfo>(imageId.ToString());
        }

        /// <summary>
        /// Returns the panorama thumbnail info
        /// </summary>
        /// <param name="imageId">panorama id</param>
        /// <returns>panorama thumbnail info</returns>
        public PanoramaThumbnailInfo ReadPanoramaThumbnailInfo(int imageId)
        {
            return GetRequest<PanoramaThumbnailInfo>(imageId.ToString());
        }

        /// <summary>
        /// Retrieves a scanning file.
        /// </summary>
        /// <param name="destinationPath">Destination path of local file</param>
        /// <param name="path">Source path of local File</param>
        /// <param name="file">Source file name of local file</param>
        /// <param name="token">Cancellation token</param>
        public void GetFile(string destinationPath, string path, string file, CancellationToken token, Action<int> progressCallback)
        {
            GetStreamFtp(destinationPath, token, progressCallback, path, file);
        }

        /// <summary>
        /// Delete a scan file pair (jzf + tzf)
        /// </summary>
        public void DeleteScanFile(Guid uuid)
        {
            PostDelete<ScanTaskInfo>(uuid.ToString());
        }

        /// <summary>
        /// Clear error list
        /// </summary>
        public void DeleteError(int id)
        {
            PostDelete<ErrorInfo>(id.ToString());
        }

        /// <summary>
        /// Returns the current WiFi configuration
        /// </summary>
        public WifiInfo GetWifiInfo()
        {
            return GetRequest<WifiInfo>();
        }

        /// <summary>
        /// Update the local Wifi configuration
        /// </summary>
        public void SetWifiInfo(WifiInfo wifiInfo)
        {
            PutRequest<WifiInfo, WifiInfo>(wifiInfo);
        }

        /// <summary>
        /// Returns all possible wifi and channels usable in the current country
        /// </summary>
        public WifiRestrictionInfo GetWifiRestrictionInfos()
        {
            return GetRequest<WifiRestrictionInfo>();
        }

        /// <summary>
        /// Returns current lasers position
        /// </summary>
        public PointingInfo GetPointingInfo()
        {
            return GetRequest<PointingInfo>();
        }

        /// <summary>
        /// Create a new measurement task (allows to measure a target point by the laser pointer)
        /// The instrument turns towards the direction before measuring the target point
        /// </summary>
        public MeasurementTaskRequest StartMeasurement(PointingInfo pointingInfo)
        {
            return PostRequest<MeasurementTaskRequest, PointingInfo>(pointingInfo);
        }

        /// <summary>
        /// Return the last measured point
        /// </summary>
        public MeasurementInfo GetLastMeasurement()
        {
            // The last entry in the server's list is taken as the newest measurement.
            var measurementInfos = GetRequest<MeasurementInfo[]>();
            return measurementInfos?.LastOrDefault();
        }

        /// <summary>
        /// Run the given storage command
        /// </summary>
        public void RunStorageCommand(StorageRequestType requestType)
        {
            PutRequest<StorageRequestInfo, StorageRequest>(new StorageRequest()
            {
                RequestType = requestType
            });
        }

        /// <summary>
        /// Synchronously returns the current active error list
        /// </summary>
        /// <returns>collection of errors</returns>
        public IEnumerable<ErrorInfo> GetErrorInfo()
        {
            return GetRequest<ErrorInfo[]>();
        }

        /// <summary>
        /// Returns the current pitch and roll values of the instrument
        /// </summary>
        public LevelingInfo GetLevelingInfo()
        {
            return GetRequest<LevelingInfo>();
        }

        /// <summary>
        /// Returns the current calibration status of the instrument
        /// </summary>
        public CalibrationInfo GetCalibrationInfo()
        {
            return GetRequest<CalibrationInfo>();
        }

        /// <summary>
        /// Starts a new leveling operation
        /// </summary>
        public LevelingTaskInfo MeasureLevel()
        {
            // The LevelingTaskInfo is sent with only its default values. The PUT itself starts the
            // leveling.
            return PutRequest<LevelingTaskInfo, LevelingTaskInfo>(new LevelingTaskInfo());
        }

        /// <summary>
        /// Starts a new calibration operation
        /// </summary>
        /// <param name="scanMode">scanMode to calibrate</param>
        public TaskInfo FieldCalibration(ScanMode scanMode)
        {
            var scanModesInfo = new ScanModesInfo(){ScanMode = scanMode};
            // Calibration is triggered by a PUT of the scan mode to "hardware/calibration".
            return PutRequest<TaskInfo, ScanModesInfo>(scanModesInfo);
        }

        /// <summary>
        /// Returns the panoramas thumbnail data as stream
        /// <para>Panorama consists of n.(row count) * m.(column count) cubes</para>
        /// <para>Example:</para>
        /// <para>id 1,	-1</para>
        /// <para>------- desktop thumbnail</para>
        /// <para>id 1,	0</para>
        /// <para>id 1,	1</para>
        /// <para>id 1,	2</para>
        /// <para>id 1,	3</para>
        /// </summary>
        /// <param name="id">panorama id</param>
        /// <param name="i">thumbnail to retrieve (specified by binaryLayerCount)</param>
        /// <returns>a stream containing the thumbnail of the given panorama</returns>
        public Stream GetPanoramaThumbnail(int id, int i)
        {
            // Both ids are joined with a comma so GetImageAsync can fill the two placeholders.
            return GetImage<PanoramaThumbnail>($"{id},{i}");
        }

        /// <summary>
        /// Retrieves a scan thumbnail
        /// </summary>
        /// <param name="id">id of the scan</param>
        /// <returns>a stream containing the scan thumbnail</returns>
        public Stream GetScanThumbnail(int id)
        {
            return GetImage<ScanThumbnail>(id.ToString());
        }

        /// <summary>
        /// Retrieves a scan preview
        /// </summary>
        /// <param name="id">id of the scan</param>
        /// <returns>a stream containing the scan thumbnail</returns>
        public Stream GetScanPreview(int id)
        {
            return GetImage<ScanPreview>(id.ToString());
        }

        /// <summary>
        /// Retrieves a list of available projects
        /// </summary>
        /// <returns>List of ProjectInfos retrieved from the service.</returns>
        public IList<ProjectInfo> GetAllProjects()
        {
            var projectInfos = GetRequest<ProjectInfo[]>();
            return projectInfos?.ToList();
        }

        /// <summary>
        /// Returns the object with the given name
        /// </summary>
        /// <param name="projectInfo">project name</param>
        /// <returns>object containing the project</returns>
        public ProjectInfo GetProject(ProjectInfo projectInfo)
        {
            // The project name is sent as UTF-8 Base64 in the query string. For example, "ab"
            // becomes "YWI=". The result is not URL-escaped. A null ProjectName throws before any
            // request is made.
            var projectInfoSingle = GetRequest<ProjectInfoSingle[]>(Convert.ToBase64String(Encoding.UTF8.GetBytes(projectInfo.ProjectName)));
            return projectInfoSingle?.FirstOrDefault();
        }
        /// <summary>
        /// Returns the scans for the given project
        /// </summary>
        /// <param name="name">name of the project</param>
        /// <returns>list of scans for the project</returns>
        public IList<ProjectScanInfo> GetScans(string name)
        {
            // This uses the same Base64 encoding of the name as GetProject. It returns null rather
            // than an empty list when the request fails.
            return GetRequest<ProjectScanInfo[]>(Convert.ToBase64String(Encoding.UTF8.GetBytes(name)))?.ToList<ProjectScanInfo>();
        }

        /// <summary>
        /// Removes the project with the given name
        /// </summary>
        /// <param name="uuid">name of the project</param>
        public void RemoveProject(Guid uuid)
        {
            PostDelete<ProjectInfo>(uuid.ToString());
        }

        /// <summary>
        /// Renames the project
        /// </summary>
        /// <param name="newName">new name of the project</param>
        /// <param name="uuid">uuid of the project to be renamed</param>
        public void RenameProject(string newName, Guid uuid)
        {
            // Only the name is sent. The project is identified by the uuid in the path
            // "projects/{uuid}".
            ProjectInfo projectInfo = new ProjectInfo
            {
                ProjectName = newName
            };
            PutRequest<ProjectInfo, ProjectInfo>(projectInfo, uuid.ToString());
        }

        /// <summary>
        /// returns information about the given file
        /// </summary>
        /// <param name="path">Path on the system</param>
        /// <param name="file">file on the system</param>
        public async Task<DateTime> GetDataInfoFtp(string path, string file)
        {
            // This uses the FTP timestamp command. Only LastModified is read from the response.
            var request = (FtpWebRequest)WebRequest.Create(GetFtpUri(path, file));
            request.Method = WebRequestMethods.Ftp.GetDateTimestamp;
            request.Credentials = new NetworkCredential(FtpUser, FtpPassword);
            using (var response = await request.GetResponseAsync())
            {
                return ((FtpWebResponse)response).LastModified;
            }
        }

        /// <summary>
        /// Creates a new project
        /// </summary>
        /// <param name="projectInfo">projectinfo containing the projectname</param>
        public void CreateNewProject(ProjectInfo projectInfo)
        {
            PostRequest<ProjectInfo, ProjectInfo>(projectInfo);
        }

        /// <summary>
        /// Creates a diagnostic report an saves it on storage device
        /// </summary>
        public void Diagnostic()
        {
            // The creation time is local time from DateTime.Now, not UTC.
            PostRequest<Diagnostic, DiagnosticRequest>(new DiagnosticRequest() { CreationTime = DateTime.Now });
        }
        
        /// <summary>
        /// Read diagnostic report from storage device
        /// </summary>
        /// <returns>diagnostic report as json string</returns>
        public string GetDiagnostics()
        {
            Diagnostic[][] diagnostics = GetRequest<Diagnostic[][]>();
            // If the request fails, this serializes null and returns the string "null".
            return JsonConvert.SerializeObject(diagnostics);
        }
        
        /// <summary>
        /// Creates a calibration report an saves it on storage device
        /// </summary>
        public void CalibrationReport()
        {
            PostRequest<CalibrationReport, CalibrationReportRequest>(new CalibrationReportRequest() { CreationTime = DateTime.Now });
        }
        
        /// <summary>
        /// Read calibration report from storage device
        /// </summary>
        /// <returns>calibration report as json string</returns>
        public string GetCalibrationReport()
        {
            CalibrationReport[][] calibrationReports = GetRequest<CalibrationReport[][]>();
            // If the request fails, this serializes null and returns the string "null".
            return JsonConvert.SerializeObject(calibrationReports);
        }

        /// <summary>
        /// Get status information for instruments control (auxiliary) lights modes.
        /// </summary>
        public StatusLights GetStatusLights()
        {
            return GetRequest<StatusLights>();
        }

        /// <summary>
        /// Set instruments control (auxiliary) lights modes.
        /// </summary>
        /// <param name="statusLights">status light config</param>
        public void SetStatusLights(StatusLights statusLights)
        {
            PutRequest<StatusLights, StatusLights>(statusLights);
        }
    }

    #endregion
}
