/*
 * Request telling the device to stop and clean up any ongoing measurement, in every measure mode
 * according to its description. It takes no arguments, so ToBinaryStream writes no payload and
 * ParseBinaryStream reads none. Id 12 and Func_Name pair it with StopDataOutput_Response, which
 * also carries no data.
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
    /// <summary>
    /// Stop and clean up any ongoing measurement. Works in all measure modes.
    /// </summary>
	[Request, Description("Stop and clean up any ongoing measurement. Works in all measure modes.")]
	public class StopDataOutput_Request : DeviceRequest<StopDataOutput_Request>
	{
		/// <summary>
		/// Shared with StopDataOutput_Response; changing it on one side alone breaks the pairing.
		/// </summary>
		public const byte Id = 12;
		#region ctor
		public StopDataOutput_Request() 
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
		#endregion DeviceRequest<> override properties
		#region functions
		
		/// <summary>
		/// Nothing is written, so the message has no argument bytes.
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
				// No bytes are read, so the reader position is unchanged.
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
