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
	[Description("Stop data stream from device.")]
	public class StopStreamWithData_Request : DeviceRequest<StopStreamWithData_Request>
	{
		/// <summary>
		/// Shares 212 with the matching response.
		/// </summary>
		public const byte Id = 212;
		private TU32 streamId;
		/// <summary>
		/// Default contructor, initializes values to default.
		/// </summary>

		public StopStreamWithData_Request()
		{
			streamId = new TU32();
		}

		/// <summary>
		/// Contructor, initializes values from paramerters.
		/// </summary>
		/// <param name="streamId">Id for the stream.</param>
		public StopStreamWithData_Request(TU32 streamId)
		{
			this.streamId = streamId;
		}
        
		/// <summary>
		/// Id for the stream.
		/// </summary>
		[Description("Id for the stream.")]
		public TU32 StreamId
		{
			get { return streamId; }
			set { streamId = value; }
		}

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }        
		[Browsable(false)]
		public override byte Func_Id { get { return 212; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopStreamWithData"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 2; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 2; } }
        
		/// <summary>
		/// The stream id should be the one returned by StartStreamWithData_Response.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{ try {
			streamId.ToBinaryStream(writer);
		
		} catch (Exception)          
			{            
				throw;            
			}
		}
        
		/// <summary>
		/// Reads a single TU32; count is not used.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{ try {
				Globals.UnPack(reader, out streamId);
				

			/* Set parse-flag to valid */
				Parsed = ParsedStatus.Ok;
			
			} catch (Exception) {
				// Error is recorded before rethrowing.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}        
	}
}
