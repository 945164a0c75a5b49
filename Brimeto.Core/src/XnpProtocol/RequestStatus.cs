/*
 * Result codes carried in a response's status byte, numbered without gaps from Ok = 0x00 to
 * XnpClientError = 0x0E and followed by aliases that share those numbers. Ok is zero, so
 * default(RequestStatus) and any unset status field read as success. Because aliases equal their
 * targets, ToString on a shared value returns one of its names with no fixed choice, and a switch
 * cannot list an alias beside its target as separate cases.
 */
using System.ComponentModel;
namespace Brimeto.Core.XnpProtocol

{
    [Description("The status byte is only valid in case of a response. The status byte then indicates if the request was completed successfully or what type of general error occured. If the request was not completed successfully, the data in the message is of type \"Generic Error\".")]
    public enum RequestStatus : byte
    {
        [Description("The command was executed successfully.")]
        Ok = 0x00,
        [Description("The command failed.")]
        Failed = 0x01,      
        [Description("The device can not execute the command as it is busy with a conflicting activity.")]
        Busy = 0x02,
        [Description("The command was aborted by the client")]
        Aborted = 0x03,
        [Description("The command was not completed as the timeout specified in the FI header ran out.")]
        Timeout = 0x04,
        [Description("There was an error in the received request, either in one of the headers or in the request itself.")]
        ProtocolError = 0x05,
        [Description("The command could not be completed due to a hardware error")]
        HardwareError = 0x06,
        [Description("The command could not be completed due to a runtime error")]
        RuntimeError = 0x07,
        [Description("The device can not complete a command due to a permanent hardware error.")]
        PermanentHardwareError = 0x08,
        [Description("The device could not complete a command because a critical exeption error occuered.")]
        CriticialExepctionError = 0x09,
        /// <summary>
        /// Has no description; it is aliased below as ErrorClientSoftware and InternalError.
        /// </summary>
        ClientSoftwareError = 0x0A,
        [Description("A capability is missing or not valid to call this function")]
        CapabilityError = 0x0B,
        [Description("An error in functionality that can not be directly connected to hardware, a function-capability can be set to not valid")]
        FunctionError = 0x0C,
        [Description("Request failed to complet because the link is down.")]
        LinkDown = 0x0D,
        [Description("Error that occured in XnpClient. ")]
        XnpClientError = 0x0E,
        // Names the XNP wrapper and its controls (Brimeto.Xnp.Wrapper, Brimeto.Xnp.Common) read the same statuses under.
        ReqStatus_OK = Ok, Success = Ok, NoError = Ok, Fail = Failed, Error = Failed, GeneralError = Failed,
        /// <summary>
        /// Canceled is 0x03 and TimeOut 0x04; the three protocol names here and InstrumentErrorCode
        /// on the next line all equal ProtocolError (0x05).
        /// </summary>
        Canceled = Aborted, TimeOut = Timeout, ErrorProtocol = ProtocolError, CommunicationError = ProtocolError, InstrumentError = ProtocolError,
        InstrumentErrorCode = ProtocolError, ErrorRuntime = RuntimeError, ErrorCriticalException = CriticialExepctionError,
        /// <summary>
        /// ErrorExternalClient equals XnpClientError (0x0E), the highest value.
        /// </summary>
        ErrorClientSoftware = ClientSoftwareError, InternalError = ClientSoftwareError, ErrorExternalClient = XnpClientError
    }
}
