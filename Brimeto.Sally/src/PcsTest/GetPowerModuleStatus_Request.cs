/*
 * Builds the power module status query, function 42 on interface 15, a request with no parameters.
 * Both serialization methods do nothing beyond setting Parsed, so the request contributes no
 * payload bytes. GetPowerModuleStatus_Response shares its function number and name.
 */
using System;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>
	/// Gets actual power-status.
	/// </summary>
	#region class GetPowerModuleStatus_Request
	
    [Request]
    [Description("Gets actual power-status.")]
    public class GetPowerModuleStatus_Request : DeviceRequest<GetPowerModuleStatus_Request>
	{
		#region Constants
		
        /// <summary>
        /// Keep this equal to Func_Id and to the response's Id.
        /// </summary>
        public const byte Id = 42;
		
		#endregion
	
		public GetPowerModuleStatus_Request()
		{
		}
			
		[DefaultValue(false)]
		public override bool IsInternal
		{
				get { return false; }
		}
		
		
		[Browsable(false)]
		public override byte Func_Id
		{
				get { return 42; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
				get { return "GetPowerModuleStatus"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
				get { return 15; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
				get { return (TU16)0; }
		}

#region Serialization
		
		/// <summary>
		/// Serializes this instance GetPowerModuleStatus_Request to the passed BinaryWriter.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// There is nothing to write, because the request has no fields.
			try
			{
			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parses the inCmdData buffer and initializes the fields of this instance GetPowerModuleStatus_Request.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads no bytes, and the status is OK regardless of the count passed in.
				Parsed = ParsedStatus.OK;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.NOK;
				throw;
			}
		}

#endregion //Serialization

	#endregion //Class GetPowerModuleStatus_Request
	}
}
