/*
 * Carries the signed TS32 offset that the GetMotorOffset function returns. It uses the same
 * function id, name, interface id and timeout values as GetMotorOffset_Request. ToBinaryStream
 * writes the offset through its own serializer, and ParseBinaryStream reads it back with
 * Globals.UnPack. Parsing sets Parsed to OK, or to Error before it rethrows.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoFocusService {
	/// <summary>
	/// <para>The response for GetMotorOffset. </para>
	/// </summary>
	[Response]
	public class GetMotorOffset_Response : DeviceResponse<GetMotorOffset_Response> {
		/// <summary>
		/// The function id of this response.
		/// </summary>
		public const byte Id = 1;

		TS32 offset;

		/// <summary>
		/// Empty default constructor.
		/// </summary>
		public GetMotorOffset_Response () {
			// The offset holds TS32's default value until a device reply is parsed into it.
			offset = new TS32();
		}

		/// <summary>
		/// Constructor setting all fields.
		/// </summary>
		public GetMotorOffset_Response (TS32 offset) {
			this.offset = offset;
		}

		/// <summary>
		/// The sign follows the request's search direction only as far as the device reports it;
		/// the value is stored exactly as read.
		/// </summary>
		[Description("Offset from supposed motor position (ideally 0 but +-1 is considered ok due to potential rounding errors)")]
		public TS32 Offset {
			get {
				return offset;
			}
			set {
				offset = value;
			}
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
				return GetMotorOffset_Response.Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "GetMotorOffset";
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
				return 15;
			}
		}

		public override void ToBinaryStream (BinaryWriter writer) {
			try {
				offset.ToBinaryStream (writer);			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream (BinaryReader reader, int count) {
			try {
				// This one value is the whole payload, so the reply body must match TS32's
				// serialized layout.
				Globals.UnPack (reader, out offset);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception) {
				// If reading throws, the response is marked as not parsed and the exception
				// propagates unchanged.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
