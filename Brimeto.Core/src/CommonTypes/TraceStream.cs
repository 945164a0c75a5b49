using System;
using System.ComponentModel;

namespace Brimeto.Core.CommonTypes
{
	/// <summary>
	/// Enumeration that lists possible ways to stream the events.
	/// </summary>
	[Flags]
	[Description("Enumeration that lists possible ways to stream the events.")]
	public enum TraceStream : byte
	{
		/// <summary>
		/// Both is Event | File (3). To check one route, test its bit rather than comparing the
		/// value with Both.
		/// </summary>
		None = 0,
		Event = 1,
		File = 2,
		Both = 3,
	}
}
