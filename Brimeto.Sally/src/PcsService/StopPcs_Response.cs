/*
 * Response to Pcs function 0x14, which has no fields. ToBinaryStream writes nothing, and
 * ParseBinaryStream reads nothing and marks Parsed as Ok. Its id, name, interface and timeout of 5
 * match StopPcs_Request.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.PcsService;

namespace Brimeto.Sally.PcsService
{
	#region Response StopPcs
	/// <summary>
    /// Stops angle calculation and turn all powers off
	/// </summary>
	[Response()]
    [Description("Stops angle calculation and turn all powers off")]
    public class StopPcs_Response : DeviceResponse<StopPcs_Response>
	{
        /// <summary>
        /// Same 0x14 as StopPcs_Request.
        /// </summary>
        public const byte Id = 0x14;

        public StopPcs_Response()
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
			get { return Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "StopPcs"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return (byte)Brimeto.Types.TypeInterfaces.Pcs; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			// Same timeout of 5 as the request.
			get { return 5; }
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
			// The empty body means zero bytes are written.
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
				// The stream position is left unchanged and count is ignored.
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

	#endregion // Response StopPcs
}
