/*
 * Defines request 216 on interface 2, which carries no fields. Serialization writes zero bytes,
 * and parsing consumes none and only sets Parsed to Ok. StopCommand_Response has the same id,
 * interface, name and default timeout.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
  	/// <summary>
	/// Daughter class of DeviceRequest.
	/// </summary>
	[Request]
	public class StopCommand_Request : DeviceRequest<StopCommand_Request>
	{
		public const byte Id = 216;
		/// <summary>
		/// Default contructor, initializes values to default.
		/// </summary>

		public StopCommand_Request()
		{
		}


		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }        
		[Browsable(false)]
		public override byte Func_Id { get { return 216; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopCommand"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 2; } }
		/// <summary>
		/// Returns 10, the same value StopCommand_Response returns. The stream-stop and Stop
		/// requests return 2.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 10; } }
        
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
				// With nothing to read, this branch is reached only if assigning Parsed throws.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}        
	}
}
