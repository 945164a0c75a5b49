using System;
using System.ComponentModel;

namespace Brimeto.Core.Error
{
	/// <summary>
	/// Error codes in case of critical exceptions. These are errors that could lead to a critical  instrument state
	/// </summary>
	public enum CriticalExceptionErrorCode : byte
	{
		/// <summary>
		/// No error.
		/// </summary>
		None,
		/// <summary>
		/// Memory can't be allocated
		/// </summary>
		[Description("Memory can't be allocated")]
		OutOfMemory,
		/// <summary>
		///	Null pointer exception
		/// </summary>
		[Description("An null pointer encountered")]
		NullPointer,
		/// <summary>
		/// Division by zero exception
		/// </summary>
		[Description("A divide by zero exception occured")]
		DivisionByZero,
	};
}
