using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.DeflectionService
{
	/// <summary>
	/// This command is sent to control the CPLD, VerifyID, Erase...
	/// </summary>
[Response()]
[Description("This command is sent to control the CPLD, VerifyID, Erase...")]
	public class ControlCpld_Response : DeviceResponse<ControlCpld_Response>
	{
		/// <summary>
		/// Identifier of ControlCpld_Response
		/// </summary>
		public const byte Id = 7;
		/// <summary>
		/// Construct a instance with default.
		/// </summary>
		public ControlCpld_Response()
		{
		}
		/// <summary>
		/// Indicates whether or not the function is internal or external.
		/// </summary>
[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }		/// <summary>
		/// Unique function identifier of ControlCpld_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return 7; } }		/// <summary>
		/// Name of ControlCpld_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "ControlCpld"; } }		/// <summary>
		/// Identifier of interface that it belongs to.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 41; } }
		/// <summary>
		/// Default timeout in milliseconds for response of ControlCpld_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 5000; } }		/// <summary>
		/// Serialize the object into a binary writer.
		/// </summary>
		/// <param name="writer">Buffer streaming.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The ControlCpld reply has no payload. Its 5000 ms timeout matches the request's,
			// while the other messages in interface 41 use 0.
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
			// With no payload, parsing only flags success and consumes no bytes from the reader.
			try
			{
				Parsed = ParsedStatus.OK;			}
			catch(System.Exception )
			{
				// Parsed is set to Exception before the rethrow, so the failed state survives the
				// throw.
				Parsed = ParsedStatus.Exception;
				throw;
			}
		}
	}
}
