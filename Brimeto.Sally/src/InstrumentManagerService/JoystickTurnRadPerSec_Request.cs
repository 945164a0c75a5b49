/*
 * Defines the JoystickTurnRadPerSec request (function 16, interface 48), which carries a
 * horizontal and a vertical speed as TD64 values. ToBinaryStream writes hSpeed and then vSpeed.
 * ParseBinaryStream reads them back in that order through Globals.UnPack and then marks the
 * message parsed, or marks it failed and rethrows.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManagerService
{
	[RequestAttribute]
	[Description("Use the joystick to start turning in any direction, it keeps moving until a stop is sent. Speed units in rad/s.")]
	public class JoystickTurnRadPerSec_Request : DeviceRequest<JoystickTurnRadPerSec_Request>
	{
		#region Variable definitions
		private TD64 hSpeed;
		private TD64 vSpeed;

		#endregion Variable definitions

		#region Interface Id's
		public const byte Id = 16;
		#endregion

		#region Constructors
		public JoystickTurnRadPerSec_Request()
		{
			// Both speeds start from TD64's parameterless constructor, so an unset request sends
			// that default value for each axis.
			hSpeed = new TD64();
			vSpeed = new TD64();
		}
		public JoystickTurnRadPerSec_Request(TD64 hSpeed, TD64 vSpeed)
		{
			this.hSpeed = hSpeed;
			this.vSpeed = vSpeed;
		}
		#endregion Constructors

		#region Properties

		[Description("Speed in horizontal direction [rad/s]")]
		public TD64 HSpeed
		{
			get
			{
				return hSpeed;
			}

			set
			{
				hSpeed = value;
			}
		}

		[Description("Speed in vertical direction [rad/s]")]
		public TD64 VSpeed
		{
			get
			{
				return vSpeed;
			}

			set
			{
				vSpeed = value;
			}
		}

		#endregion Properties

		#region DeviceInterface Specials
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 16;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "JoystickTurnRadPerSec";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 48;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)0;
			}
		}
		#endregion


		#region Overrides

		/// <summary>
		/// Horizontal first, vertical second; reversing the order on only one side swaps the two
		/// axes when the message is parsed.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Serialize custom type Brimeto.Types.TD64
				hSpeed.ToBinaryStream(writer);

				// Serialize custom type Brimeto.Types.TD64
				vSpeed.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// If reading vSpeed throws, hSpeed already holds its newly read value while Parsed becomes
		/// STATUS_FAILED.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Deserialize custom type Brimeto.Types.TD64
				Globals.UnPack(reader, out hSpeed);

				// Deserialize custom type Brimeto.Types.TD64
				Globals.UnPack(reader, out vSpeed);
				// Reached only after both speeds are read.
				Parsed = ParsedStatus.STATUS_OK;
			
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.STATUS_FAILED;
				throw;
			}
		}

		#endregion Overrides
	}
}
