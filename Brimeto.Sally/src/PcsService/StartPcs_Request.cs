using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsService
{
	#region Function StartPcs

	/// <summary>
    /// Sets Pcs in a state simular to power state run. Use by IM when it works as a postioning machine.
	/// </summary>
	[Request()]
    [Description("Sets Pcs in a state simular to power state run. Use by IM when it works as a postioning machine.")]
    public class StartPcs_Request : DeviceRequest<StartPcs_Request>
	{
		/// <summary>
		/// Same value as StartPcs_Response.Id. Request and response of one function share it.
		/// </summary>
		public const byte Id = 0x12;

		public StartPcs_Request ()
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
			get { return "StartPcs"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return (byte)Brimeto.Types.TypeInterfaces.Pcs; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			// Kept equal to the DefaultTimeOut of StartPcs_Response.
			get { return 20; }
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
				// No bytes are read, so Parsed is always Ok and count is ignored.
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
	#endregion // Function StartPcs
}
