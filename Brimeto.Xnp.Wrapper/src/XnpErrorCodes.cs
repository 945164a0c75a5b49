using Brimeto.Core.Error;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Error codes the wrapper and its callers put into or look for in GenericError.ErrorCode.
    /// </summary>
    public static class XnpErrorCodes
    {
        /// <summary>
        /// Set by the wrapper when the PIN or PUK unlock could not be tried (no code, no callback).
        /// </summary>
        public const byte SmTryUnlockWithPinFailed = (byte)ProtocolErrorCode.InstrumentPinPukLocked;

        /// <summary>
        /// The code the supervisor answers ReadOneWireCache with when it holds no cache.
        /// </summary>
        public const byte NoOneWireCacheCanBeFound = (byte)RuntimeErrorCode.OneWireReadFailed;
    }

    /// <summary>
    /// Error codes of a failed connect, read together with RequestStatus.CommunicationError.
    /// </summary>
    public static class XnpError
    {
        /// <summary>
        /// The instrument already has a session owned by another client.
        /// </summary>
        public const byte SSCErrorInUse = (byte)ProtocolErrorCode.SessionAlreadyCreated;
    }
}
