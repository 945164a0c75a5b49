/*
 * Request message for Pcs function 0x13, whose whole payload is one TBool enable flag.
 * ToBinaryStream writes that flag. ParseBinaryStream unpacks it straight into the field and marks
 * Parsed as Ok, or sets it to Error before rethrowing. The default timeout is zero.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsService
{
	#region Function EnableFrictionMode

	/// <summary>
    /// Enable/disable friction mode for servo.
	/// </summary>
	[Request()]
    [Description("Enable/disable friction mode for servo.")]
    public class EnableFrictionMode_Request : DeviceRequest<EnableFrictionMode_Request>
	{
		/// <summary>
		/// EnableFrictionMode_Response uses the same 0x13, so the pair share a Func_Id.
		/// </summary>
		public const byte Id = 0x13;

		public EnableFrictionMode_Request ()
		{
			// With no arguments the flag is a new TBool, so the flag's own default decides the
			// state that is sent.
			enable = new TBool();
        }

		public EnableFrictionMode_Request (TBool enable) 
		{
			this.enable = enable; 
        }

		TBool enable;
		/// <summary>
		/// Enables and disables the friction mode.
		/// </summary>
        [Description("Enables and disables the friction mode.")]
        public TBool Enable
		{
			get { return enable; }
			set { enable = value; }
        }

		#region Properties

		#region Overwritten from baseclass

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return (byte)Id; } 
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "EnableFrictionMode"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return (byte)Brimeto.Types.TypeInterfaces.Pcs; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		#endregion // Overwritten from baseclass
		#endregion // Properties

		#region Internal methods

		#region Overwritten from DeviceValueType

		/// <summary>
		/// Serializes this object 
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// This single TBool is the entire wire payload.
				enable.ToBinaryStream (writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
        /// Deserializes this objects content
		/// </summary>
		/// <param name="reader"></param>
        /// <param name="count"></param>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				// The flag is unpacked directly into the field, with no local as the multi-field
				// requests use, and count is not consulted.
				Globals.UnPack(reader, out enable);
				Parsed = Brimeto.Types.ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// Parsed records the failure before the exception is rethrown.
				Parsed = Brimeto.Types.ParsedStatus.Error;
				throw;
			}
		}
		#endregion // Overwritten from DeviceValueType
		#endregion // Internal methods
	}
	#endregion // Function EnableFrictionMode
}
