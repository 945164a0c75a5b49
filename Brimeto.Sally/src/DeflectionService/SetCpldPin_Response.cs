using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.DeflectionService
{
	/// <summary>
	/// Sends the CPLD a request to set or reset an indiviual pin.
	/// </summary>
[Response()]
	public class SetCpldPin_Response : DeviceResponse<SetCpldPin_Response>
	{
		/// <summary>
		/// Identifier of SetCpldPin_Response
		/// </summary>
		public const byte Id = 9;
		/// <summary>
		/// Construct a instance with default.
		/// </summary>
		public SetCpldPin_Response()
		{
		}
		/// <summary>
		/// Indicates whether or not the function is internal or external.
		/// </summary>
[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }		/// <summary>
		/// Unique function identifier of SetCpldPin_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return 9; } }		/// <summary>
		/// Name of SetCpldPin_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "SetCpldPin"; } }		/// <summary>
		/// Identifier of interface that it belongs to.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 41; } }
		/// <summary>
		/// Default timeout in milliseconds for response of SetCpldPin_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }		/// <summary>
		/// Serialize the object into a binary writer.
		/// </summary>
		/// <param name="writer">Buffer streaming.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The SetCpldPin reply has no payload and writes nothing.
			try
			{			}
			catch(System.Exception )
			{
				throw;
			}
		}		/// <summary>
		/// Parse a binary reader to the object.
		/// </summary>
		/// <param name="reader">Buffer streaming.</param>
		/// <param name="count">Buffer length.</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			// The reply is flagged as parsed without consuming bytes.
			try
			{
				Parsed = ParsedStatus.OK;			}
			catch(System.Exception )
			{
				// Parsed records the failure before the exception propagates.
				Parsed = ParsedStatus.Exception;
				throw;
			}
		}
	}
}
