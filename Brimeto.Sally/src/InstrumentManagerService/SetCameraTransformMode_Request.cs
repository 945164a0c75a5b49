/*
 * Defines the SetCameraTransformMode request (function 32, interface 48), which carries one
 * CameraTransformMode enum. The mode is written with CalrivoSerializeRoot.WriteEnum and read back
 * with ReadEnum. Parsed is then set to STATUS_OK, or to STATUS_FAILED before the exception is
 * rethrown.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.InstrumentManager;

namespace Brimeto.Sally.InstrumentManagerService
{
	[RequestAttribute]
	[Description("Set what kind of data Im should send to Ccb (instrument direction, distance etc)")]
	public class SetCameraTransformMode_Request : DeviceRequest<SetCameraTransformMode_Request>
	{
		#region Variable definitions
		private CameraTransformMode mode;

		#endregion Variable definitions

		#region Interface Id's
		public const byte Id = 32;
		#endregion

		#region Constructors
		public SetCameraTransformMode_Request()
		{
			// Defaults to CameraTransformMode.Off by name, where the tilt requests use
			// default(...) of their enum.
			mode = CameraTransformMode.Off;
		}
		public SetCameraTransformMode_Request(CameraTransformMode mode)
		{
			this.mode = mode;
		}
		#endregion Constructors

		#region Properties

		[Description("Modes including distances are not allowed in service state")]
		public CameraTransformMode Mode
		{
			get
			{
				return mode;
			}

			set
			{
				mode = value;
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
				return 32;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "SetCameraTransformMode";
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
		/// Sends only the enum; if the sender and the parser use different definitions of
		/// CameraTransformMode, the same value maps to a different mode.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Serialize Enum of type Brimeto.Sally.InstrumentManager.CameraTransformMode
				CalrivoSerializeRoot.WriteEnum<CameraTransformMode>(mode, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Deserialize Enum of type Brimeto.Sally.InstrumentManager.CameraTransformMode 
				mode = (Brimeto.Sally.InstrumentManager.CameraTransformMode)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.InstrumentManager.CameraTransformMode>(reader);
				// Set only after ReadEnum returns and the result is stored in mode.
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
