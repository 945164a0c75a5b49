using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpProtocol;

namespace Brimeto.Core.DeviceCommon
{
  	/// <summary>
	/// Daughter class of DeviceRequest.
	/// </summary>
	[Request]
	[Description("Returns the request data as response. Used for infrastructural testing.")]
	[UsesMapping]
	public class Bounce_Request : DeviceRequest<Bounce_Request>
	{
		/// <summary>
		/// Request and response share 210 so the reply can be paired with this request.
		/// </summary>
		public const byte Id = 210;
		private TU32 dataChecksum;
		private TBlob data;
		/// <summary>
		/// Default contructor, initializes values to default.
		/// </summary>

		public Bounce_Request()
		{
			dataChecksum = new TU32();
			data = new TBlob();
		}

		/// <summary>
		/// Contructor, initializes values from paramerters.
		/// </summary>
		/// <param name="dataChecksum">Checksum calculated by client.</param>
		/// <param name="data">Client data to bounce. </param>
		public Bounce_Request(TU32 dataChecksum, TBlob data)
		{
			this.dataChecksum = dataChecksum;
			this.data = data;
		}
        
		/// <summary>
		/// Checksum calculated by client.
		/// </summary>
		[Mapping("chk:Data")]
		[Description("Checksum calculated by client.")]
		public TU32 DataChecksum
		{
			get { return dataChecksum; }
			set { dataChecksum = value; }
		}
		/// <summary>
		/// Client data to bounce. 
		/// </summary>
		[Description("Client data to bounce. ")]
		public TBlob Data
		{
			get { return data; }
			set { data = value; }
		}

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }        
		[Browsable(false)]
		public override byte Func_Id { get { return 210; } }
		[Browsable(false)]
		public override string Func_Name { get { return "Bounce"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 2; } }
		/// <summary>
		/// Longer than the 2 used by the stream and stop requests, presumably to allow for echoing
		/// the payload.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 10; } }
        
		/// <summary>
		/// Checksum precedes data on the wire; Bounce_Response uses the same leading layout.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{ try {
			dataChecksum.ToBinaryStream(writer);

			data.ToBinaryStream(writer);
		
		} catch (Exception)          
			{            
				throw;            
			}
		}
        
		/// <summary>
		/// Reads in write order; count is not used.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{ try {
				Globals.UnPack(reader, out dataChecksum);

				Globals.UnPack(reader, out data);
				

			/* Set parse-flag to valid */
				Parsed = ParsedStatus.Ok;
			
			} catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}        
	}
}
