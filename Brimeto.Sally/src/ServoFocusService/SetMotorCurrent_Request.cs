using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoFocusService {
	/// <summary>
	/// <para>The request SetMotorCurrent. </para>
	/// <para>Sets the current used by the motor during positioning.</para>
	/// </summary>
	[Request]
	public class SetMotorCurrent_Request : DeviceRequest<SetMotorCurrent_Request> {
		/// <summary>
		/// The function id of this request.
		/// </summary>
		public const byte Id = 2;

		CurrentPercentage current;

		/// <summary>
		/// Empty default constructor.
		/// </summary>
		public SetMotorCurrent_Request () {
			// The drive current defaults to Current25.
			current = CurrentPercentage.Current25;
		}

		/// <summary>
		/// Constructor setting all fields.
		/// </summary>
		public SetMotorCurrent_Request (CurrentPercentage current) {
			this.current = current;
		}

		[Description("Sets the percentage of the maximum current that the servo focus motor will use")]
		public CurrentPercentage Current {
			get {
				return current;
			}
			set {
				current = value;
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
				// Id 2 on interface 52 matches SetMotorCurrent_Response.
				return SetMotorCurrent_Request.Id;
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
				// A timeout of 0 is used, unlike the 15 of GetMotorOffset.
				return 0;
			}
		}

		public override void ToBinaryStream (BinaryWriter writer) {
			try {
				// The current enum is the only payload. Its wire width follows
				// CalrivoSerializeRoot's enum handling.
				CalrivoSerializeRoot.WriteEnum<CurrentPercentage>(current, writer);			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream (BinaryReader reader, int count) {
			try {
				current = (CurrentPercentage)CalrivoSerializeRoot.ReadEnum<CurrentPercentage>(reader);
				// OK is set only after the enum is read. A failed read sets Error and rethrows.
				Parsed = ParsedStatus.OK;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
