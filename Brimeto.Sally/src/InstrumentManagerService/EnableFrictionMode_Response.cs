/*
 * Defines the empty response to EnableFrictionMode (function 5, interface 48). It has no fields:
 * ToBinaryStream writes nothing and ParseBinaryStream sets Parsed to STATUS_OK without reading.
 * Its identification values equal those of EnableFrictionMode_Request.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManagerService
{
	[ResponseAttribute]
	[Description("Enables friction mode in Pcs")]
	public class EnableFrictionMode_Response : DeviceResponse<EnableFrictionMode_Response>
	{
		#region Interface Id's
		public const byte Id = 5;
		#endregion

		#region Constructors
		public EnableFrictionMode_Response()
		{
		}
		#endregion Constructors

		#region DeviceInterface Specials
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				// Kept equal to the Id constant and to the request's function id.
				return 5;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "EnableFrictionMode";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 48;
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
		#endregion


		#region Overrides

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// An empty response does not contain any data
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// No bytes are read, so count and anything left in the reader are ignored.
				Parsed = ParsedStatus.STATUS_OK;
			
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.STATUS_FAILED;
				throw;
			}
		}

		#endregion Overrides
	}
}
