/*
 * Defines the EnableFrictionMode request (function 5, interface 48), whose only payload is one
 * TBool. The flag is written with TBool.ToBinaryStream and read back with Globals.UnPack. Parsed
 * is then set to STATUS_OK, or to STATUS_FAILED before the exception is rethrown.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManagerService
{
	[RequestAttribute]
	[Description("Enables friction mode in Pcs")]
	public class EnableFrictionMode_Request : DeviceRequest<EnableFrictionMode_Request>
	{
		#region Variable definitions
		private TBool enable;

		#endregion Variable definitions

		#region Interface Id's
		public const byte Id = 5;
		#endregion

		#region Constructors
		public EnableFrictionMode_Request()
		{
			// Uses TBool's parameterless constructor instead of an explicit false as
			// DoTimeSync_Request does, so an unset request sends whatever value that constructor
			// produces.
			enable = new TBool();
		}
		public EnableFrictionMode_Request(TBool enable)
		{
			this.enable = enable;
		}
		#endregion Constructors

		#region Properties

		[Description(null)]
		public TBool Enable
		{
			get
			{
				return enable;
			}

			set
			{
				enable = value;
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
				return 5;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "EnableFrictionMode";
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
		/// The payload is exactly one serialized TBool, and ParseBinaryStream unpacks one TBool and
		/// nothing more.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Serialize custom type Brimeto.Types.TBool
				enable.ToBinaryStream(writer);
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
				// Deserialize custom type Brimeto.Types.TBool
				Globals.UnPack(reader, out enable);
				// Set only once the flag has been read.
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
