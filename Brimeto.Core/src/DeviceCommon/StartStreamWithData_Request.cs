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
	[Description("Start data stream from device. Can be used for performance testing.")]
	[UsesMapping]
	public class StartStreamWithData_Request : DeviceRequest<StartStreamWithData_Request>
	{
		/// <summary>
		/// Request and response share 211; the response returns the stream id used by
		/// StreamWithData_Event and StopStreamWithData_Request.
		/// </summary>
		public const byte Id = 211;
		private TU32 count;
		private TU32 interval;
		private TU32 dataChecksum;
		private TBlob data;
		/// <summary>
		/// Default contructor, initializes values to default.
		/// </summary>

		public StartStreamWithData_Request()
		{
			count = new TU32();
			interval = new TU32();
			dataChecksum = new TU32();
			data = new TBlob();
		}

		/// <summary>
		/// Contructor, initializes values from paramerters.
		/// </summary>
		/// <param name="count">Number of events to send</param>
		/// <param name="interval">Time between events in milliseconds.
		///Max value is int_max (0x7FFFFFFF).
		///Zero means no delay (i.e. send as fast as possible).</param>
		/// <param name="dataChecksum">Checksum for the Data</param>
		/// <param name="data">Data to send with the events</param>
		public StartStreamWithData_Request(TU32 count, TU32 interval, TU32 dataChecksum, TBlob data)
		{
			this.count = count;
			this.interval = interval;
			this.dataChecksum = dataChecksum;
			this.data = data;
		}
        
		/// <summary>
		/// Number of events to send
		/// </summary>
		[Description("Number of events to send")]
		public TU32 Count
		{
			get { return count; }
			set { count = value; }
		}
		/// <summary>
		/// Time between events in milliseconds.
		///Max value is int_max (0x7FFFFFFF).
		///Zero means no delay (i.e. send as fast as possible).
		/// </summary>
		[Description("Time between events in milliseconds.\nMax value is int_max (0x7FFFFFFF).\nZero means no delay (i.e. send as fast as possible).")]
		public TU32 Interval
		{
			get { return interval; }
			set { interval = value; }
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
		/// Data to send with the events
		/// </summary>
		[Description("Data to send with the events")]
		public TBlob Data
		{
			get { return data; }
			set { data = value; }
		}

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }        
		[Browsable(false)]
		public override byte Func_Id { get { return 211; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StartStreamWithData"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 2; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 2; } }
        
		/// <summary>
		/// Wire order is count, interval, checksum, data; ParseBinaryStream must match it.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{ try {
			count.ToBinaryStream(writer);

			interval.ToBinaryStream(writer);

			dataChecksum.ToBinaryStream(writer);

			data.ToBinaryStream(writer);
		
		} catch (Exception)          
			{            
				throw;            
			}
		}
        
		/// <summary>
		/// The count parameter shadows the field, hence this.count when unpacking the event count.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{ try {
				Globals.UnPack(reader, out this.count);

				Globals.UnPack(reader, out interval);

				Globals.UnPack(reader, out dataChecksum);

				Globals.UnPack(reader, out data);
				

			/* Set parse-flag to valid */
				Parsed = ParsedStatus.Ok;
			
			} catch (Exception) {
				// Any failed field leaves Parsed as Error before the exception propagates.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}        
	}
}
