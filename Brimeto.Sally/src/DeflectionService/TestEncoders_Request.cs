using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.DeflectionService
{
/// <summary>
/// TestEncoders is a request with no fields, Func_Id 8, on interface 41. It has no Description
/// attribute, unlike most sibling messages.
/// </summary>
[Request()]
	public class TestEncoders_Request : DeviceRequest<TestEncoders_Request>
	{
		/// <summary>
		/// Identifier of TestEncoders_Request
		/// </summary>
		public const byte Id = 8;
		/// <summary>
		/// Construct a instance with default.
		/// </summary>
		public TestEncoders_Request()
		{
		}
		/// <summary>
		/// Indicates whether or not the function is internal or external.
		/// </summary>
[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }		/// <summary>
		/// Unique function identifier of TestEncoders_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return 8; } }		/// <summary>
		/// Name of TestEncoders_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "TestEncoders"; } }		/// <summary>
		/// Identifier of interface that it belongs to.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 41; } }
		/// <summary>
		/// Default timeout in milliseconds for response of TestEncoders_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }		/// <summary>
		/// Serialize the object into a binary writer.
		/// </summary>
		/// <param name="writer">Buffer streaming.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// Nothing is serialized. The request is identified only by its Func_Id and interface
			// id.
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
			// With an empty payload the parse always succeeds and leaves the reader where it was.
			try
			{
				Parsed = ParsedStatus.OK;			}
			catch(System.Exception )
			{
				// Parsed is marked as failed before the rethrow, so callers can tell a bad parse
				// from a good one.
				Parsed = ParsedStatus.Exception;
				throw;
			}
		}
	}
}
