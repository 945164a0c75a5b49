using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.DeflectionService
{
	/// <summary>
	/// Explicit stop of the static operation.
	/// </summary>
[Response()]
[Description("Explicit stop of the static operation.")]
	public class StopStatic_Response : DeviceResponse<StopStatic_Response>
	{
		/// <summary>
		/// Identifier of StopStatic_Response
		/// </summary>
		public const byte Id = 12;
		/// <summary>
		/// Construct a instance with default.
		/// </summary>
		public StopStatic_Response()
		{
		}
		/// <summary>
		/// Indicates whether or not the function is internal or external.
		/// </summary>
[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }		/// <summary>
		/// Unique function identifier of StopStatic_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return 12; } }		/// <summary>
		/// Name of StopStatic_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "StopStatic"; } }		/// <summary>
		/// Identifier of interface that it belongs to.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 41; } }
		/// <summary>
		/// Default timeout in milliseconds for response of StopStatic_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }		/// <summary>
		/// Serialize the object into a binary writer.
		/// </summary>
		/// <param name="writer">Buffer streaming.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The StopStatic reply is an empty acknowledgement.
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
				// Parsed is recorded as failed before the exception propagates.
				Parsed = ParsedStatus.Exception;
				throw;
			}
		}
	}
}
