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
	[UsesMappingAttribute]
	public class StreamWithData_Event : DeviceEventFromServer<StreamWithData_Event>
	{
		/// <summary>
		/// Must equal the value returned by Func_Id; the constant and the override are kept
		/// separately and both need changing together.
		/// </summary>
		public const byte Id = 203;
		private TU32 streamId;
		private TU32 sequenceNumber;
		private TU32 sequenceMax;
		private TU32 dataChecksum;
		private TBlob data;
		/// <summary>
		/// Default contructor, initializes values to default.
		/// </summary>

		public StreamWithData_Event()
		{
			streamId = new TU32();
			sequenceNumber = new TU32();
			sequenceMax = new TU32();
			dataChecksum = new TU32();
			data = new TBlob();
		}

		/// <summary>
		/// Contructor, initializes values from paramerters.
		/// </summary>
		/// <param name="streamId">Id for the stream, (sequence of events).</param>
		/// <param name="sequenceNumber">Sequence number for this event (1 = first event in sequence)</param>
		/// <param name="sequenceMax">Number of events to send in the sequence.</param>
		/// <param name="dataChecksum">Checksum for the Data</param>
		/// <param name="data">Data carried with the event</param>
		public StreamWithData_Event(TU32 streamId, TU32 sequenceNumber, TU32 sequenceMax, TU32 dataChecksum, TBlob data)
		{
			this.streamId = streamId;
			this.sequenceNumber = sequenceNumber;
			this.sequenceMax = sequenceMax;
			this.dataChecksum = dataChecksum;
			this.data = data;
		}
        
		/// <summary>
		/// Id for the stream, (sequence of events).
		/// </summary>
		[Description("Id for the stream, (sequence of events).")]
		public TU32 StreamId
		{
			get { return streamId; }
			set { streamId = value; }
		}
		/// <summary>
		/// Sequence number for this event (1 = first event in sequence)
		/// </summary>
		[Description("Sequence number for this event (1 = first event in sequence)")]
		public TU32 SequenceNumber
		{
			get { return sequenceNumber; }
			set { sequenceNumber = value; }
		}
		/// <summary>
		/// Number of events to send in the sequence.
		/// </summary>
		[Description("Number of events to send in the sequence.")]
		public TU32 SequenceMax
		{
			get { return sequenceMax; }
			set { sequenceMax = value; }
		}
		/// <summary>
		/// Checksum for the Data
		/// </summary>
		[Mapping("chk:Data")]
		[Description("Checksum for the Data")]
		public TU32 DataChecksum
		{
			get { return dataChecksum; }
			set { dataChecksum = value; }
		}
		/// <summary>
		/// Data carried with the event
		/// </summary>
		[Description("Data carried with the event")]
		public TBlob Data
		{
			get { return data; }
			set { data = value; }
		}

		[Browsable(false)]
		public override byte Func_Id { get { return 203; } }
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }        
		[Browsable(false)]
		public override string Func_Name { get { return "StreamWithData"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 2; } }
        
		/// <summary>
		/// Field order here is the wire layout and must match ParseBinaryStream exactly: stream id,
		/// sequence number, sequence max, checksum, then data.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{ try {
			streamId.ToBinaryStream(writer);

			sequenceNumber.ToBinaryStream(writer);

			sequenceMax.ToBinaryStream(writer);

			dataChecksum.ToBinaryStream(writer);

			data.ToBinaryStream(writer);
		
		} catch (Exception)          
			{            
				throw;            
			}
		}
        
		/// <summary>
		/// Reads fields in the same order ToBinaryStream writes them; count is not used, so the
		/// field types alone decide how much is consumed.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{ try {
				Globals.UnPack(reader, out streamId);

				Globals.UnPack(reader, out sequenceNumber);

				Globals.UnPack(reader, out sequenceMax);

				Globals.UnPack(reader, out dataChecksum);

				Globals.UnPack(reader, out data);
				

			/* Set parse-flag to valid */
				Parsed = ParsedStatus.Ok;
			
			} catch (Exception) {
				// Marks the event as failed before rethrowing, so callers that catch the exception
				// can still see that the fields may be partly overwritten.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}        
	}
}
