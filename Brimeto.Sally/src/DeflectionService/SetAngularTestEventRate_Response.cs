using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.DeflectionService
{
	/// <summary>
	/// Starts the AngularTestEvent output at the specified interval (ms). 0 = off.
	/// </summary>
[Response()]
[Description("Starts the AngularTestEvent output at the specified interval (ms). 0 = off.")]
	public class SetAngularTestEventRate_Response : DeviceResponse<SetAngularTestEventRate_Response>
	{
		/// <summary>
		/// Identifier of SetAngularTestEventRate_Response
		/// </summary>
		public const byte Id = 11;
		/// <summary>
		/// Construct a instance with default.
		/// </summary>
		public SetAngularTestEventRate_Response()
		{
		}
		/// <summary>
		/// Indicates whether or not the function is internal or external.
		/// </summary>
[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }		/// <summary>
		/// Unique function identifier of SetAngularTestEventRate_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return 11; } }		/// <summary>
		/// Name of SetAngularTestEventRate_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "SetAngularTestEventRate"; } }		/// <summary>
		/// Identifier of interface that it belongs to.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 41; } }
		/// <summary>
		/// Default timeout in milliseconds for response of SetAngularTestEventRate_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }		/// <summary>
		/// Serialize the object into a binary writer.
		/// </summary>
		/// <param name="writer">Buffer streaming.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The SetAngularTestEventRate reply is empty. It acknowledges the request but does not
			// echo the period.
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
			// With no payload, the parse flags OK and reads no bytes.
			try
			{
				Parsed = ParsedStatus.OK;			}
			catch(System.Exception )
			{
				// Parsed is set to Exception before the rethrow.
				Parsed = ParsedStatus.Exception;
				throw;
			}
		}
	}
}
