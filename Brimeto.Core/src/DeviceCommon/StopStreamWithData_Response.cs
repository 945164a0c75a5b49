/*
 * Defines the reply to StopStreamWithData_Request, function 212 on interface 2. Unlike that
 * request, which sends a 32-bit stream id, this reply carries no fields. Writing emits nothing,
 * and parsing reads nothing before setting Parsed to Ok.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
  	/// <summary>
	/// Daughter class of DeviceResponse.
	/// </summary>
	[Response]
	[Description("Stop data stream from device.")]
	public class StopStreamWithData_Response : DeviceResponse<StopStreamWithData_Response>
	{
		public const byte Id = 212;
		/// <summary>
		/// Default contructor, initializes values to default.
		/// </summary>

		public StopStreamWithData_Response()
		{
		}


		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }        
		[Browsable(false)]
		public override byte Func_Id { get { return 212; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopStreamWithData"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 2; } }
		/// <summary>
		/// Returns 2, the same default timeout value StopStreamWithData_Request returns.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 2; } }
        
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{ try {
		
		} catch (Exception)          
			{            
				throw;            
			}
		}
        
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{ try {
				
			/* Set parse-flag to valid */
				Parsed = ParsedStatus.Ok;
			
			} catch (Exception) {
				// Flags the response as failed and rethrows. This is reached only if assigning
				// Parsed throws.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}        
	}
}
