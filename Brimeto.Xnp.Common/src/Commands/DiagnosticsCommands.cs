/*
 * Wraps the device request that reads temperatures. ReadTemperatures sends a GetTemperatures
 * request through the device handler, copies the returned temperatures into the out array on
 * success, and records a success or failure message on the log model. It returns the request info
 * so callers can check the status themselves.
 */
using Brimeto.Core.CommonDiagnostics;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;

namespace Brimeto.Xnp.Common.Commands
{
    public static class DiagnosticsCommands
    {
        public static IRequestInfo ReadTemperatures(IXnpDeviceHandler deviceHandler, IXnpClientModel xnpClientModel, ILogModel logModel, out Temperature[] tempValues)
        {
            var requestData = new GetTemperatures_Request();
            GetTemperatures_Response response;

            var requestInfo = deviceHandler.SendRequest(requestData, out response);

            if (requestInfo.IsOk)
            {
                tempValues = response.Temperatures;
                logModel.LogString = new LogMessage("Requested temperature success. ", LogFormat.OK);
            }
            else
            {
                // On failure the out array is null. The log line falls back to "Unknown" for the
                // error code and message when no ErrorInfo came back.
                tempValues = null;
                logModel.LogString = new LogMessage("Failed to request temperature from " + deviceHandler.Name + "device: " + string.Format(
                                              "{0}, ErrorCode: ({1}) {2}, Message: {3}", requestInfo.Status,
                                              requestInfo.ErrorInfo != null ? requestInfo.ErrorInfo.ErrorCode.ToString() : "Unknown",
                                              requestInfo.ErrorCodeToString(),
                                              requestInfo.ErrorInfo != null ? requestInfo.ErrorInfo.ErrorString.ToString() : "Unknown"), LogFormat.Failed);

            }

            return requestInfo;
        }
    }
}
