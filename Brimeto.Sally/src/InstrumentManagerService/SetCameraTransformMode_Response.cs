/*
 * Defines the empty response to SetCameraTransformMode (function 32, interface 48). Its stream
 * methods carry no data: ToBinaryStream writes nothing and ParseBinaryStream only sets Parsed. Its
 * Func_Id, Func_Name, Func_InterfaceId and DefaultTimeOut equal those of the request.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManagerService
{
	[ResponseAttribute]
	[Description("Set what kind of data Im should send to Ccb (instrument direction, distance etc)")]
	public class SetCameraTransformMode_Response : DeviceResponse<SetCameraTransformMode_Response>
	{
		#region Interface Id's
		public const byte Id = 32;
		#endregion

		#region Constructors
		public SetCameraTransformMode_Response()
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
				// Same value as the Id constant and the request's Func_Id.
				return 32;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "SetCameraTransformMode";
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
				// Success is recorded without consuming any bytes from the reader.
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
