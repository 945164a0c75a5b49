/*
 * Defines a client-sent event, function 216 on interface 2, with no payload: ToBinaryStream writes
 * nothing, and ParseBinaryStream reads nothing before marking the event Ok. It shares id 216 with
 * StopCommand_Request and StopCommand_Response but derives from DeviceEventFromClient instead.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
  	/// <summary>
	/// Daughter class of DeviceEventFromClient.
	/// </summary>
	[ClientEvent]
	public class StopCommandEvent_Event : DeviceEventFromClient<StopCommandEvent_Event>
	{
		public const byte Id = 216;
		/// <summary>
		/// Default contructor, initializes values to default.
		/// </summary>

		public StopCommandEvent_Event()
		{
		}


		[Browsable(false)]
		public override byte Func_Id { get { return 216; } }
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }        
		[Browsable(false)]
		public override string Func_Name { get { return "StopCommandEvent"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 2; } }
        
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
				// Since no bytes are read, this is reached only if assigning Parsed throws.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}        
	}
}
