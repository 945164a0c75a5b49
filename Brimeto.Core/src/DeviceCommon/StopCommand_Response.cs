/*
 * Defines the empty response to StopCommand_Request, function 216 on interface 2, so its arrival
 * carries nothing beyond its id. ToBinaryStream writes nothing, and ParseBinaryStream reads
 * nothing before setting Parsed to Ok.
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
	public class StopCommand_Response : DeviceResponse<StopCommand_Response>
	{
		public const byte Id = 216;
		/// <summary>
		/// Default contructor, initializes values to default.
		/// </summary>

		public StopCommand_Response()
		{
		}


		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }        
		/// <summary>
		/// Must equal the Id constant, 216, which this class shares with StopCommand_Request and
		/// StopCommandEvent_Event.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id { get { return 216; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopCommand"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 2; } }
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
				// Reached only if setting Parsed throws, since no bytes are consumed.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}        
	}
}
