using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.DeflectionService
{
	/// <summary>
	/// Sends the CPLD a request to pulse an indiviual pin.
	/// </summary>
[Response()]
	public class PulseCpldPin_Response : DeviceResponse<PulseCpldPin_Response>
	{
		/// <summary>
		/// Identifier of PulseCpldPin_Response
		/// </summary>
		public const byte Id = 10;
		/// <summary>
		/// Construct a instance with default.
		/// </summary>
		public PulseCpldPin_Response()
		{
		}
		/// <summary>
		/// Indicates whether or not the function is internal or external.
		/// </summary>
[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }		/// <summary>
		/// Unique function identifier of PulseCpldPin_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return 10; } }		/// <summary>
		/// Name of PulseCpldPin_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "PulseCpldPin"; } }		/// <summary>
		/// Identifier of interface that it belongs to.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 41; } }
		/// <summary>
		/// Default timeout in milliseconds for response of PulseCpldPin_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }		/// <summary>
		/// Serialize the object into a binary writer.
		/// </summary>
		/// <param name="writer">Buffer streaming.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The PulseCpldPin reply carries no fields and writes nothing.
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
			// Parsing an empty reply always flags OK and reads no bytes.
			try
			{
				Parsed = ParsedStatus.OK;			}
			catch(System.Exception )
			{
				// Parsed is set before the rethrow so the failed state stays visible.
				Parsed = ParsedStatus.Exception;
				throw;
			}
		}
	}
}
