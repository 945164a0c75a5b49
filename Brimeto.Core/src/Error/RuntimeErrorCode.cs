using System.ComponentModel;

namespace Brimeto.Core.Error
{
	/// <summary>
	/// Error codes associated with run-time errors in one or more parts of the instrument.
	/// </summary>
	public enum RuntimeErrorCode : byte
	{
		/// <summary>
		/// No error.
		/// </summary>
		None,

        /// <summary>
		/// An internal paramenter is out of the allowed range.
		/// </summary>
		[Description("An internal paramenter is out of range")]
		ParameterOutOfRange,

		/// <summary>
		/// The requested functionality is not implemented.
		/// </summary>
		[Description("Called function not implemented.")]
		NotImplemented,

		/// <summary>
		/// Out of memory.
		/// </summary>
		OutOfMemory,

		/// <summary>
		/// Unspecified exception from a part.
		/// </summary>
		UnknownException,

		/// <summary>
		/// No reliable range value
		/// </summary>
		LostAngle,

		/// <summary>
		/// Can not communicate with a part in the instrument.
		/// </summary>
		[Description("No connection with a part in the instrument")]
		NoConnection,

		/// <summary>
		/// The service log for the device is full
		/// </summary>
		[Description("The serivce log for the device is full")]
		ServiceLogFull,


		/// <summary>
		/// No data could be read
		/// </summary>
		[Description("OneWire data could not be read properly")]
		OneWireReadFailed,

		// Name the XNP wrapper (Brimeto.Xnp.Wrapper) reports its own runtime failures under.
		RuntimeError = UnknownException,

	};
}
