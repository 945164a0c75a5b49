/*
 * Answers the stream-start request, function 211 on interface 2, with a single 32-bit stream id,
 * the same kind of value StopStreamWithData_Request carries. The id is the whole payload:
 * ToBinaryStream writes only it, and ParseBinaryStream reads only it and then marks the response
 * Ok.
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
	[Description("Start data stream from device. Can be used for performance testing.")]
	public class StartStreamWithData_Response : DeviceResponse<StartStreamWithData_Response>
	{
		public const byte Id = 211;
		private TU32 streamId;
		/// <summary>
		/// Default contructor, initializes values to default.
		/// </summary>

		public StartStreamWithData_Response()
		{
			// A fresh TU32 rather than null, so serializing a default-constructed response writes
			// a value instead of failing.
			streamId = new TU32();
		}

		/// <summary>
		/// Contructor, initializes values from paramerters.
		/// </summary>
		/// <param name="streamId">Id for the stream.</param>
		public StartStreamWithData_Response(TU32 streamId)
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
		public override byte Func_Id { get { return 211; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StartStreamWithData"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 2; } }
		/// <summary>
		/// Returns 2, the same default timeout value as StartStreamWithData_Request. Func_Id above
		/// matches the Id constant 211.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 2; } }
        
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{ try {
			streamId.ToBinaryStream(writer);
		
		} catch (Exception)          
			{            
				throw;            
			}
		}
        
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{ try {
				Globals.UnPack(reader, out streamId);
				

			/* Set parse-flag to valid */
				Parsed = ParsedStatus.Ok;
			
			} catch (Exception) {
				// Flags the response as failed and rethrows. The stream id may be left as it was
				// before the call.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}        
	}
}
