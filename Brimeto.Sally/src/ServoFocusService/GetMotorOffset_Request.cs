using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Brimeto.Sally.ServoFocus;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoFocusService {
	/// <summary>
	/// <para>The request for GetMotorOffset.</para>
	/// <para>Starts moving the motor, using the specified direction, while looking for the reference pulse from the motor shaft encoder.</para>
	/// <para>Offset is how far (in fullsteps) the motor has moved after having found the reference pulse. The idea is that this offset would ideally be 0 at all times. In reality it has turned out to be
	/// changing sometimes from 0 to 1 under specific circumstances (e.g. after transport of the instrument). Since the slipping never has been found to be greater than 1 at a time, positioning any number 
	/// of steps - be it for auto focus or for compensation in lasers -  in this shortage does not matter. But if this function would be used for anything that requires exact positioning, it would 
	/// mean problems if offset is not 0.</para>
	/// </summary>
	[Request]
	public class GetMotorOffset_Request : DeviceRequest<GetMotorOffset_Request> {
		/// <summary>
		/// The function id of this request.
		/// </summary>
		public const byte Id = 1;

		Direction direction;

		/// <summary>
		/// Empty default constructor.
		/// </summary>
		public GetMotorOffset_Request () {
			// The search for the reference pulse defaults to the plus direction.
			direction = Direction.Plus;
		}

		/// <summary>
		/// Constructor setting all fields.
		/// </summary>
		public GetMotorOffset_Request (Direction direction) {
			this.direction = direction;
		}

		[Description("The direction that the motor moves when looking for the reference pulse")]
		public Direction Direction {
			get {
				return direction;
			}
			set {
				direction = value;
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
				// Id 1 on interface 52 matches GetMotorOffset_Response, which pairs the request
				// with its reply.
				return GetMotorOffset_Request.Id;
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
				// A timeout of 15 is used, where SetMotorCurrent uses 0, because the motor is
				// moving while it searches for the reference pulse before replying.
				return 15;
			}
		}

		public override void ToBinaryStream (BinaryWriter writer) {
			try {
				// The direction enum is the only payload and is read back in ParseBinaryStream the
				// same way.
				CalrivoSerializeRoot.WriteEnum<Direction>(direction, writer);			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream (BinaryReader reader, int count) {
			try {
				direction = (Direction)CalrivoSerializeRoot.ReadEnum<Direction>(reader);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
