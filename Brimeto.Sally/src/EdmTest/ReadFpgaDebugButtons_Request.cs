using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest {
	/// <summary>
	/// This request is marked for the device-request framework but has no Description attribute,
	/// unlike the others.
	/// </summary>
	[Brimeto.Types.Request]
	public class ReadFpgaDebugButtons_Request
		: Brimeto.Types.Devices.DeviceRequest<ReadFpgaDebugButtons_Request> {

		/// <summary>
		/// Id of the function ReadFpgaDebugButtons
		/// </summary>
		public const byte Id = 154;

		
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[Browsable(false)]
		public override string Func_Name { get { return "ReadFpgaDebugButtons"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 21; }
		}
		
		/// <summary>
		/// This is the only message here with a default timeout of 0.
		/// </summary>
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut {
			get { return 0; }
		}

		public ReadFpgaDebugButtons_Request () {}

	#region PARSE METHODS.
		/// <summary>
		/// Convert this object to a binary data stream.
		/// </summary>
		/// <param name="writer"> <see cref="BinaryWriter"/></param>
		public override void ToBinaryStream(BinaryWriter writer) {

			// The request has no arguments, so its body is zero bytes long.
			try {
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Parse the binary data stream into this objects properties.
		/// </summary>
		/// <param name="reader"> <see cref="BinaryReader"/> </param>
		/// <param name="count">
		/// The length of the Stream.
		/// </param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try {			
				Parsed = Brimeto.Types.ParsedStatus.Complete;
			} catch(Exception) {
				Parsed = Brimeto.Types.ParsedStatus.BufferInComplete;
				throw;
			}
		}
	#endregion
	}
}
