/*
 * Represents the device's reply to SetDeflectionFireTimeTable_Request, which loads a fire time
 * table; the reply carries no data. ToBinaryStream writes no payload and ParseBinaryStream reads
 * none, so handling a reply only moves the status to OK. Id 4 and Func_Name tie it to its request.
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
    /// Loads values to fire time table for given interleave level.
    /// </summary>
	[Description("Loads values to fire time table for given interleave level.")]
	public class SetDeflectionFireTimeTable_Response : DeviceResponse<SetDeflectionFireTimeTable_Response>
	{
		/// <summary>
		/// Must equal SetDeflectionFireTimeTable_Request.Id; both classes return it from Func_Id.
		/// </summary>
		public const byte Id = 4;
		#region ctor
		public SetDeflectionFireTimeTable_Response() 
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
				return "SetDeflectionFireTimeTable";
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
		/// Empty payload; any field added here needs a matching read in ParseBinaryStream in the
		/// same order.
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
				// The reader is not touched, so the stream position is unchanged after parsing.
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception exc)
			{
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
