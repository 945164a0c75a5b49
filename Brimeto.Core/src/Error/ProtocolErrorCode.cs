using System.ComponentModel;

namespace Brimeto.Core.Error
{
	/// <summary>
	/// Error codes associated with XnpProtocol failures.
	/// These are used both locally in the client and are transmitted in received messages.
	/// </summary>
	public enum ProtocolErrorCode : byte
	{
		/// <summary>
		/// No error.
		/// </summary>
		None,
		/// <summary>
		/// Failed to communicate
		/// </summary>
		[Description("Failed to communicate")]
		Failed,
		/// <summary>
		/// Timed out communicating
		/// </summary>
		[Description("A timeout when communicating with a part")]
		Timeout,
		/// <summary>
		/// Checksum error in received data.
		/// </summary>
		[Description("Checksum error in received data.")]
		Checksum,
		/// <summary>
		/// Access denied in the data systems.
		/// </summary>
		[Description("Client has not the correct access-level for this request.")]
		AccessDenied,
		/// <summary>
		/// Unknown interface received.
		/// </summary>
		[Description("Interface not implemented in device")]
		UnknownInterface,
		/// <summary>
		/// Unknown message type received.
		/// </summary>
		[Description("Function not implemented in device")]
		UnknownFunction,
		/// <summary>
		/// Operation is valid but not supported on the current instrument.
		/// </summary>
		[Description("Function is not supported in this instrument type/configuration")]
		FunctionNotSupported,

		/// <summary>
		/// A parameter sent in the parameter list is not supported.
		/// </summary>
		[Description("A parameter is not supported in this instrument type/configuration")]
		ParameterNotSupported,

		/// <summary>
		/// A parameter is outside the allowed range.
		/// </summary>
		[Description("A parameter is out of range")]
		ParameterOutOfRange = 10,

		/// <summary>
		/// A combination of parameters is not supported.
		/// </summary>
		[Description("A combination of parameters is not valid")]
		InvalidParameterCombination,

		/// <summary>
		/// A message can't be accpeted due to the device is not registred on the supervisor.
		/// </summary>
		DeviceNotRegistered,

		/// <summary>
		/// A message can't be accpeted due the device is already registred on the supervisor.
		/// </summary>
		DeviceAlreadyRegistered,

		/// <summary>
		/// The device registration is aborted by the supervisor.
		/// </summary>
		RegistrationAborted,

		/// <summary>
		/// A client was expected to be registered in sup, but was not found.
		/// </summary>
		ActorNotRegistered,

		/// <summary>
		/// If a device receives a wrong counter in a received message.
		/// </summary>
		WrongCounter,

		/// <summary>
		/// A general unpack error.
		/// </summary>
		ResponseUnpackFailed,

		/// <summary>
		/// Unknown message type received.
		/// </summary>
		[Description("Message type not implemented in device")]
		UnknownMessageType,

		/// <summary>
		/// Data offset invalid
		/// </summary>
		[Description("Specified offset is not of valid size")]
		InvalidDataOffset,

		/// <summary>
		/// State not supported
		/// </summary>
		[Description("Specified state is not suported by the state machine")]
		StateNotSupported,

		/// <summary>
		/// Illegal state change
		/// </summary>
		[Description("Change from the current state to the pecified state not allowed")]
		IllegalStateChange,

		/// <summary>
		/// Updating individual device not allowed when updating entire instrument or other individual device
		/// </summary>
		[Description("While the instrument is in update state other clients are limited in their allowed actions."
		+ " The client who sent the request to enter state update owns the instrument until state is changed or client disconnects.")]
		UpdatingInstrumentLocked,

		/// <summary>
		/// The session couldn't be created due to registration problems
		/// </summary>
		[Description("There is already an active session running on the instrument.")]
		SessionAlreadyCreated,

		/// <summary>
		/// The session couldn't be joined or resumed since there is no session
		/// </summary>
		[Description("Trying to resume or join a session that is not currently active.")]
		SessionDoesNotExist,


		/// <summary>
		/// Device is not unlocked.
		/// </summary>
		[Description("Request requires valid unlock first.")]
		InstrumentAccessLocked,

		/// <summary>
		/// Invalid key.
		/// </summary>
		[Description("Key does not match access level.")]
		InvalidUnlockKey,

		/// <summary>
		/// Invalid Puk.
		/// </summary>
		[Description("The entered PUK code is invalid.")]
		InvalidPukCode,

		/// <summary>
		/// Sup is locked with PIN or PIN/PUK
		/// </summary>
		[Description("Request requires PIN/PUK unlock first.")]
		InstrumentPinPukLocked,

		/// <summary>
		/// Operating on LowestAllowedFwVersion generated a error
		/// </summary>
		[Description("Operating on LowestAllowedFwVersion generated a error")]
		LowestAllowedFwVersionFailure,
		
		/// <summary>
		/// Setting the version generated a error
		/// </summary>
		[Description("Operation is trying to set a value with an empty Tag")]
		LowestAllowedFwVersionTagIsEmpty,
		
		/// <summary>
		/// Value is smaller than what is currently stored.
		/// </summary>
		[Description("The LowestAllowedFwVersion value can not be set to a lower value than the current value.")]
		LowestAllowedFwVersionLowerThanCurrent,
		
		/// <summary>
		/// Setting the version generated a error
		/// </summary>
		[Description("Operation is trying to set a value with invalid Tag")]
		LowestAllowedFwVersionTagNotAllowed,		

		// Names the XNP wrapper and its controls (Brimeto.Xnp.Wrapper, Brimeto.Xnp.Common) read these codes under.
		RspTimeout = Timeout, SessionLockedBySomeoneElse = InstrumentAccessLocked,
	};
}
