using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsService
{
	#region Function InitAngleMeter

	/// <summary>
    /// Turn on the power to pcs and initsiate the fpga. Use this function before you run the function FineCalibration.
	/// </summary>
	[Request()]
    [Description("Turn on the power to pcs and initsiate the fpga. Use this function before you run the function FineCalibration.")]
    public class InitAngleMeter_Request : DeviceRequest<InitAngleMeter_Request>
	{
		/// <summary>
		/// Same value as InitAngleMeter_Response.Id. Request and response of one function keep one
		/// id.
		/// </summary>
		public const byte Id = 0x11;

		public InitAngleMeter_Request ()
		{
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
			get { return "InitAngleMeter"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return (byte)Brimeto.Types.TypeInterfaces.Pcs; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			// Kept equal to the DefaultTimeOut of InitAngleMeter_Response.
			get { return 10; }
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
			// This request has no fields, so its body writes nothing.
			try
			{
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
				// There is nothing to read, so parsing always marks Ok and ignores count.
				Parsed = Brimeto.Types.ParsedStatus.Ok;
			}
			catch (Exception)
			{
				Parsed = Brimeto.Types.ParsedStatus.Error;
				throw;
			}
		}
		#endregion // Overwritten from DeviceValueType
		#endregion // Internal methods
	}
	#endregion // Function InitAngleMeter
}
