using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.DeflectionService
{
	/// <summary>
	/// Explicit stop of the dynamic operation.
	/// </summary>
[Request()]
[Description("Explicit stop of the dynamic operation.")]
	public class StopDynamic_Request : DeviceRequest<StopDynamic_Request>
	{
		/// <summary>
		/// Identifier of StopDynamic_Request
		/// </summary>
		public const byte Id = 13;
		/// <summary>
		/// Construct a instance with default.
		/// </summary>
		public StopDynamic_Request()
		{
		}
		/// <summary>
		/// Indicates whether or not the function is internal or external.
		/// </summary>
[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }		/// <summary>
		/// Unique function identifier of StopDynamic_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return 13; } }		/// <summary>
		/// Name of StopDynamic_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "StopDynamic"; } }		/// <summary>
		/// Identifier of interface that it belongs to.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 41; } }
		/// <summary>
		/// Default timeout in milliseconds for response of StopDynamic_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }		/// <summary>
		/// Serialize the object into a binary writer.
		/// </summary>
		/// <param name="writer">Buffer streaming.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// StopDynamic takes no arguments, so nothing is written.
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
			// The empty payload parses as OK without reading anything.
			try
			{
				Parsed = ParsedStatus.OK;			}
			catch(System.Exception )
			{
				// Parsed marks the failure before the rethrow.
				Parsed = ParsedStatus.Exception;
				throw;
			}
		}
	}
}
