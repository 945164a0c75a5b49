/*
 * Carries a server-sent event, function 1 on interface 2, whose payload is two 32-bit values: a
 * data checksum and a packet number. ToBinaryStream writes them in that order, and
 * ParseBinaryStream reads them back in the same order, so the two methods must change together.
 * Parsed is set to Ok only after both reads succeed.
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
	public class BounceExpired_Event : DeviceEventFromServer<BounceExpired_Event>
	{
		public const byte Id = 1;
		/// <summary>
		/// This is written first on the wire. ParseBinaryStream replaces this instance with the one
		/// it unpacks through the out parameter.
		/// </summary>
		private TU32 dataChecksum;
		private TU32 packetNumber;
		/// <summary>
		/// Default contructor, initializes values to default.
		/// </summary>

		public BounceExpired_Event()
		{
			dataChecksum = new TU32();
			packetNumber = new TU32();
		}

		/// <summary>
		/// Contructor, initializes values from paramerters.
		/// </summary>
		public BounceExpired_Event(TU32 dataChecksum, TU32 packetNumber)
		{
			this.dataChecksum = dataChecksum;
			this.packetNumber = packetNumber;
		}

        
		[Description("")]
		public TU32 DataChecksum
		{
			get { return dataChecksum; }
			set { dataChecksum = value; }
		}
		[Description("")]
		public TU32 PacketNumber
		{
			get { return packetNumber; }
			set { packetNumber = value; }
		}

		[Browsable(false)]
		public override byte Func_Id { get { return 1; } }
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }        
		[Browsable(false)]
		public override string Func_Name { get { return "BounceExpired"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 2; } }
        
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{ try {
			dataChecksum.ToBinaryStream(writer);

			packetNumber.ToBinaryStream(writer);
		
		} catch (Exception)          
			{            
				throw;            
			}
		}
        
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{ try {
				Globals.UnPack(reader, out dataChecksum);

				Globals.UnPack(reader, out packetNumber);
				

			/* Set parse-flag to valid */
				Parsed = ParsedStatus.Ok;
			
			} catch (Exception) {
				// Marks the event as failed before rethrowing, so code that catches the exception
				// still sees the error flag. If the second read fails, dataChecksum already holds
				// its newly parsed value.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}        
	}
}
