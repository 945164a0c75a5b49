/*
 * Acknowledges SetMotorCurrent with an empty payload: ToBinaryStream writes nothing, and
 * ParseBinaryStream reads nothing and sets Parsed to OK. Its function id, name, interface id and
 * timeout match those of SetMotorCurrent_Request.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoFocusService {
	/// <summary>
	/// <para>The response SetMotorCurrent. </para>
	/// </summary>
	[Response]
	public class SetMotorCurrent_Response : DeviceResponse<SetMotorCurrent_Response> {
		/// <summary>
		/// The function id of this response.
		/// </summary>
		public const byte Id = 2;

		/// <summary>
		/// Empty default constructor.
		/// </summary>
		public SetMotorCurrent_Response () {
		}

		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}

		[Browsable(false)]
		public override byte Func_Id {
			get {
				return SetMotorCurrent_Response.Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "SetMotorCurrent";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get {
				return 52;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}

		/// <summary>
		/// Nothing is written, so the serialized response body is zero bytes long.
		/// </summary>
		public override void ToBinaryStream (BinaryWriter writer) {
			try {
			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream (BinaryReader reader, int count) {
			try {
				// No bytes are taken from reader, so any body the device sends stays unread in the
				// stream.
				Parsed = ParsedStatus.OK;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
