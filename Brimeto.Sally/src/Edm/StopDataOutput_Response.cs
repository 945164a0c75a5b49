/*
 * Reply to StopDataOutput_Request; it carries no data. ToBinaryStream writes no payload and
 * ParseBinaryStream reads none, so receiving one only sets the parse status to OK. Id 12 and
 * Func_Name must stay equal to the request's values for the two to pair.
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
	[Response]
    /// <summary>
    /// Stop and clean up any ongoing measurement. Works in all measure modes.
    /// </summary>
	[Description("Stop and clean up any ongoing measurement. Works in all measure modes.")]
	public class StopDataOutput_Response : DeviceResponse<StopDataOutput_Response>
	{
		public const byte Id = 12;
		#region ctor
		public StopDataOutput_Response() 
		{
			
		}
		#endregion ctor
		#region properties
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		#endregion properties
		#region DeviceResponse<> override properties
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
				return "StopDataOutput";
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
		#endregion DeviceResponse<> override properties
		#region functions
		
		/// <summary>
		/// Empty payload; any field added here needs a matching read, in the same order, in
		/// ParseBinaryStream.
		/// </summary>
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
				// The reader is left untouched, so its position is unchanged after parsing.
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception exc)
			{
				// Reached only if setting Parsed itself throws, as that is the only statement in
				// the try.
				Parsed = ParsedStatus.FailedInParsing;
				throw;
			}
		}
		#endregion functions
		#region DeviceResponse<>.implementation Static implementing DeviceResponse
		#endregion DeviceResponse<>.implementation Static implementing DeviceResponse
	} // end class
} // end namespace

#pragma warning restore 1591
