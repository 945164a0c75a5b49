/*
 * Reply to SetInterleaveLevelStartOffset_Request, which sends the AddressData list of start
 * offsets; the reply itself has no payload. ToBinaryStream writes nothing and ParseBinaryStream
 * reads nothing, so parsing one only sets the status to OK. Id 6 and Func_Name pair it with that
 * request, and Func_InterfaceId returns 11, the same value as every request and response in this
 * set.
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
    /// Set start time offset for every interleave level, Level 1 probably shall have an offset of 0, but it isn't nececcary.
    /// Unit is (ns) and valid range is 0 - 3750 (0 - 37.50us)
    /// </summary>
	[Description("Set start time offset for every interleave level, Level 1 probably shall have an offset of 0, but it isn't nececcary.\nUnit is (ns) and valid range is 0 - 3750 (0 - 37.50us)")]
	public class SetInterleaveLevelStartOffset_Response : DeviceResponse<SetInterleaveLevelStartOffset_Response>
	{
		/// <summary>
		/// Must match SetInterleaveLevelStartOffset_Request.Id for the pairing to hold.
		/// </summary>
		public const byte Id = 6;
		#region ctor
		public SetInterleaveLevelStartOffset_Response() 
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
				return "SetInterleaveLevelStartOffset";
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
		/// No bytes are written; adding a field here requires the mirror read in ParseBinaryStream.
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
				// Nothing is consumed from the reader, so its position is unchanged.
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
