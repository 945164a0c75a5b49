/*
 * Carries a server-sent event, function 2 on interface 2, made of a ServiceLogHeader followed by a
 * blob. The header is serialized before the blob and parsed back in the same order. This class
 * keeps the blob as raw bytes and does not interpret it itself. Parsed becomes Ok only once both
 * parts have been unpacked.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
  	/// <summary>
	/// Daughter class of DeviceEventFromServer.
	/// </summary>
	[DeviceEvent]
	public class ServiceLogEntry_Event : DeviceEventFromServer<ServiceLogEntry_Event>
	{
		public const byte Id = 2;
		private ServiceLogHeader serviceEventHeader;
		private TBlob serviceEventData;
		/// <summary>
		/// Default contructor, initializes values to default.
		/// </summary>

		public ServiceLogEntry_Event()
		{
			// Both fields start as fresh objects, so an event built with the default constructor
			// can be serialized without a null reference.
			serviceEventHeader = new ServiceLogHeader();
			serviceEventData = new TBlob();
		}

		/// <summary>
		/// Contructor, initializes values from paramerters.
		/// </summary>
		/// <param name="serviceEventData">Depending on ServiceLogTypeId, this is parsed</param>
		public ServiceLogEntry_Event(ServiceLogHeader serviceEventHeader, TBlob serviceEventData)
		{
			// Both values are stored as given. Passing null for either makes ToBinaryStream throw
			// a NullReferenceException when it reaches that field.
			this.serviceEventHeader = serviceEventHeader;
			this.serviceEventData = serviceEventData;
		}

        
		[Description("")]
		public ServiceLogHeader ServiceEventHeader
		{
			get { return serviceEventHeader; }
			set { serviceEventHeader = value; }
		}
		/// <summary>
		/// Depending on ServiceLogTypeId, this is parsed
		/// </summary>
		[Description("Depending on ServiceLogTypeId, this is parsed")]
		public TBlob ServiceEventData
		{
			get { return serviceEventData; }
			set { serviceEventData = value; }
		}

		[Browsable(false)]
		public override byte Func_Id { get { return 2; } }
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }        
		[Browsable(false)]
		public override string Func_Name { get { return "ServiceLogEntry"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 2; } }
        
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{ try {
			serviceEventHeader.ToBinaryStream(writer);

			serviceEventData.ToBinaryStream(writer);
		
		} catch (Exception)          
			{            
				throw;            
			}
		}
        
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{ try {
				Globals.UnPack(reader, out serviceEventHeader);

				Globals.UnPack(reader, out serviceEventData);
				

			/* Set parse-flag to valid */
				Parsed = ParsedStatus.Ok;
			
			} catch (Exception) {
				// Flags the failure before rethrowing. If the blob read fails, serviceEventHeader
				// already holds the newly parsed header rather than its earlier value.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}        
	}
}
