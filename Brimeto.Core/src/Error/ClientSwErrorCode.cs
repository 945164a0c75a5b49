using System;

namespace Brimeto.Core.Error
{
	/// <summary>
	/// Error codes associated with client software failures.
	/// These are used both locally in the client and are transmitted in received messages.
	/// </summary>
	public enum ClientSwErrorCode : byte
	{
		/// <summary>
		/// No error.
		/// </summary>
		None,
		/// <summary>
		/// This error is reported if the error code is unknown.
		/// </summary>
		// Umbrella/Invalid error code
		UnspecifiedError,
		/// <summary>
		/// Invalid parameter, use FailedParameter in RouterErrorInfo
		/// </summary>
		InvalidParameter,
		/// <summary>
		/// Functionality not implemented
		///		1. XnpClient was built to be able to handle more than the currently implemented error codes.
		///		2. Other sw packets are older or newer than client. Something is 
		///		   not in balance and needs to be fixed.
		/// </summary>
		NotImplemented,
		/// <summary>
		/// A exception has been executed use Cpp and Dotnet exceptions messages
		///		1. The pointer to a SW object is null.
		/// </summary>
		Exception,
		/// <summary>
		///	Code ran out of memory. 
		/// </summary>
		OutOfMemory,
	};
}
