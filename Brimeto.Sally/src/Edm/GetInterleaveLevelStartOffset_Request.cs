/*
 * Request asking the device for the start time offsets it holds for the interleave levels; it
 * takes no arguments. ToBinaryStream writes no payload bytes and ParseBinaryStream reads none, so
 * parsing only moves the status to OK. The answer is decoded by
 * GetInterleaveLevelStartOffset_Response, which shares Id 7 and the Func_Name string.
 */
#pragma warning disable 1591
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;
using Brimeto.Sally.Edm;

namespace Brimeto.Sally.Edm
{
	[Request]
    /// <summary>
    /// Read out the now set start time offsets for every interleave level.
    /// </summary>
	[Description("Read out the now set start time offsets for every interleave level.")]
	public class GetInterleaveLevelStartOffset_Request : DeviceRequest<GetInterleaveLevelStartOffset_Request>
	{
		/// <summary>
		/// Must equal GetInterleaveLevelStartOffset_Response.Id so the request and its reply stay
		/// paired.
		/// </summary>
		public const byte Id = 7;
		#region ctor
		public GetInterleaveLevelStartOffset_Request() 
		{
		}
		#endregion ctor
		#region properties
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		#endregion properties
		#region DeviceRequest<> override properties
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "GetInterleaveLevelStartOffset";
			}
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 11;
			}
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)0;
			}
		}
		#endregion DeviceRequest<> override properties
		#region functions
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception exc)
			{
				throw;
			}
		}
		public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Nothing is read from the stream, so the reader position stays where the caller
				// left it.
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception exc)
			{
				Parsed = ParsedStatus.FailedInParsing;
				throw;
			}
		}
		#endregion functions
	} // end class
} // end namespace

#pragma warning restore 1591
