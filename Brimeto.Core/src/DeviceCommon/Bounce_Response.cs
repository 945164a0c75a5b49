using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpProtocol;

namespace Brimeto.Core.DeviceCommon
{
  	/// <summary>
	/// Daughter class of DeviceResponse.
	/// </summary>
	[Response]
	[Description("Returns the request data as response. Used for infrastructural testing.")]
	public class Bounce_Response : DeviceResponse<Bounce_Response>
	{
		/// <summary>
		/// Same id as Bounce_Request so the response matches its request.
		/// </summary>
		public const byte Id = 210;
		private TU32 dataChecksum;
		private TBlob data;
		private RequestStatus validationResult;
		/// <summary>
		/// Default contructor, initializes values to default.
		/// </summary>

		public Bounce_Response()
		{
			dataChecksum = new TU32();
			data = new TBlob();
			// Defaults to Ok, so a response built without the parameterised constructor reports
			// success until set otherwise.
			validationResult = RequestStatus.Ok;
		}

		/// <summary>
		/// Contructor, initializes values from paramerters.
		/// </summary>
		/// <param name="dataChecksum">Checksum calculated by device</param>
		/// <param name="data">Copy of request data. </param>
		/// <param name="validationResult">Requeststatus_Ok if the checksum in the request is the same as the checksum calculated by the client in the response, otherwise RequestStatus_RuntimeError.</param>
		public Bounce_Response(TU32 dataChecksum, TBlob data, RequestStatus validationResult)
		{
			this.dataChecksum = dataChecksum;
			this.data = data;
			this.validationResult = validationResult;
		}
        
		/// <summary>
		/// Checksum calculated by device
		/// </summary>
		[Description("Checksum calculated by device")]
		public TU32 DataChecksum
		{
			get { return dataChecksum; }
			set { dataChecksum = value; }
		}
		/// <summary>
		/// Copy of request data. 
		/// </summary>
		[Description("Copy of request data. ")]
		public TBlob Data
		{
			get { return data; }
			set { data = value; }
		}
		/// <summary>
		/// Requeststatus_Ok if the checksum in the request is the same as the checksum calculated by the client in the response, otherwise RequestStatus_RuntimeError.
		/// </summary>
		[Description("Requeststatus_Ok if the checksum in the request is the same as the checksum calculated by the client in the response, otherwise RequestStatus_RuntimeError.")]
		public RequestStatus ValidationResult
		{
			get { return validationResult; }
			set { validationResult = value; }
		}

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }        
		[Browsable(false)]
		public override byte Func_Id { get { return 210; } }
		[Browsable(false)]
		public override string Func_Name { get { return "Bounce"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 2; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 10; } }
        
		/// <summary>
		/// Layout is the request's checksum and data followed by the validation enum; reordering
		/// breaks compatibility with the device.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{ try {
			dataChecksum.ToBinaryStream(writer);

			data.ToBinaryStream(writer);

			// The enum goes through the shared enum writer, so its wire width is set there and not
			// by the RequestStatus type.
			CalrivoSerializeRoot.WriteEnum<RequestStatus>(validationResult, writer);
		
		} catch (Exception)          
			{            
				throw;            
			}
		}
        
		/// <summary>
		/// Must mirror ToBinaryStream: checksum, data, then the enum.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{ try {
				Globals.UnPack(reader, out dataChecksum);

				Globals.UnPack(reader, out data);

				validationResult = (RequestStatus) CalrivoSerializeRoot.ReadEnum<RequestStatus>(reader);
				

			/* Set parse-flag to valid */
				Parsed = ParsedStatus.Ok;
			
			} catch (Exception) {
				// Parsed is Error if any of the three reads throws, including an enum read after
				// the data was already replaced.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}        
	}
}
