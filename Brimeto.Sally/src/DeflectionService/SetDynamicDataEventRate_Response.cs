using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.DeflectionService
{
	/// <summary>
	/// Starts the DynamicDataEvent output at the specified interval (ms). 0 = off.
	/// </summary>
[Response()]
[Description("Starts the DynamicDataEvent output at the specified interval (ms). 0 = off.")]
	public class SetDynamicDataEventRate_Response : DeviceResponse<SetDynamicDataEventRate_Response>
	{
		/// <summary>
		/// Identifier of SetDynamicDataEventRate_Response
		/// </summary>
		public const byte Id = 6;
		/// <summary>
		/// Construct a instance with default.
		/// </summary>
		public SetDynamicDataEventRate_Response()
		{
		}
		/// <summary>
		/// Indicates whether or not the function is internal or external.
		/// </summary>
[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }		/// <summary>
		/// Unique function identifier of SetDynamicDataEventRate_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return 6; } }		/// <summary>
		/// Name of SetDynamicDataEventRate_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "SetDynamicDataEventRate"; } }		/// <summary>
		/// Identifier of interface that it belongs to.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 41; } }
		/// <summary>
		/// Default timeout in milliseconds for response of SetDynamicDataEventRate_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }		/// <summary>
		/// Serialize the object into a binary writer.
		/// </summary>
		/// <param name="writer">Buffer streaming.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The SetDynamicDataEventRate response carries no fields, so nothing is written.
			// Adding a field here means adding the matching read in ParseBinaryStream in the same
			// order.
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
			// An empty body still counts as parsed, so Parsed becomes OK without consuming any
			// bytes, whatever count is.
			try
			{
				Parsed = ParsedStatus.OK;			}
			catch(System.Exception )
			{
				// Parsed is marked before rethrowing, so a caller that catches the exception can
				// still see that this instance holds no valid data.
				Parsed = ParsedStatus.Exception;
				throw;
			}
		}
	}
}
