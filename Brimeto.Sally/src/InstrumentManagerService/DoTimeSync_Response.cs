/*
 * Defines the empty response to DoTimeSync (function 12, interface 48). ToBinaryStream writes
 * nothing and ParseBinaryStream only marks the message parsed. Its Func_Id, Func_Name,
 * Func_InterfaceId and DefaultTimeOut equal those of DoTimeSync_Request.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManagerService
{
	[ResponseAttribute]
	[Description("Time syncs the specified devices. In order for this to work the application must ensure that the devices already are in a state where time sync is allowed")]
	public class DoTimeSync_Response : DeviceResponse<DoTimeSync_Response>
	{
		#region Interface Id's
		public const byte Id = 12;
		#endregion

		#region Constructors
		public DoTimeSync_Response()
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
				// Same function id as the request and as the Id constant above.
				return 12;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "DoTimeSync";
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
				// Success is recorded without reading anything, so the reader's position is
				// unchanged.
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
