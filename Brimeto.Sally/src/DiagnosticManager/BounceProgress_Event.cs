/*
 * Carries a bounce progress report from the server for one target device address: minimum and
 * maximum bounce statistics, average bounce time, sample count, average packet size and timeout
 * count. ToBinaryStream writes the seven fields in a fixed order, and ParseBinaryStream reads them
 * back in that same order and sets Parsed to Succeeded or Failed. Func_Id, Func_Name and
 * Func_InterfaceId tag the event as BounceProgress in interface 26.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.DiagnosticManager
{
    [DeviceEvent]
    public class BounceProgress_Event : DeviceEventFromServer<BounceProgress_Event>
    {
        /// <summary>
        /// Func_Id returns this constant, so the static value and the per-instance identifier stay
        /// equal.
        /// </summary>
        public const byte Id = 3;

        private TU16 targetDeviceAddr;
		private BounceStat minimum;					///<Stats for minimum bounce time.
		private BounceStat maximum;					///<Stats for maximum bounce time.
		private TD64 bounceTimeAverage;				///<Average time in seconds for all samples.
		private TU32 packetsInTotal;				///<Number of samples.
		private TU16 packetSizeAverage;				///<Average packetsize.
		private TU32 timeOutsTotal;					///<This is the number of packets the device has timed out while bouncing.
        public BounceProgress_Event()
        {
			// Gives every field a fresh value object, so a default-built event has no null field
			// when it is serialized.
			targetDeviceAddr = new TU16 ();             minimum = new BounceStat ();             maximum = new BounceStat ();             bounceTimeAverage = new TD64 ();             packetsInTotal = new TU32 ();             packetSizeAverage = new TU16 ();             timeOutsTotal = new TU32 ();        }

        /// <summary>
        /// Stores each argument as passed with no null check, so a null argument stays null until
        /// ToBinaryStream reaches that field.
        /// </summary>
        public BounceProgress_Event(TU16 targetDeviceAddr,BounceStat minimum,BounceStat maximum,TD64 bounceTimeAverage,TU32 packetsInTotal,TU16 packetSizeAverage,TU32 timeOutsTotal)
        {
			this.targetDeviceAddr = targetDeviceAddr;
			this.minimum = minimum;
			this.maximum = maximum;
			this.bounceTimeAverage = bounceTimeAverage;
			this.packetsInTotal = packetsInTotal;
			this.packetSizeAverage = packetSizeAverage;
			this.timeOutsTotal = timeOutsTotal;
        }
		
		[Description(null)]
		public TU16 TargetDeviceAddr
		{
			get { return targetDeviceAddr; }
			set { targetDeviceAddr = value; }
		}
		[Description(null)]
		public BounceStat Minimum
		{
			get { return minimum; }
			set { minimum = value; }
		}
		[Description(null)]
		public BounceStat Maximum
		{
			get { return maximum; }
			set { maximum = value; }
		}
		[Description(null)]
		public TD64 BounceTimeAverage
		{
			get { return bounceTimeAverage; }
			set { bounceTimeAverage = value; }
		}
		[Description(null)]
		public TU32 PacketsInTotal
		{
			get { return packetsInTotal; }
			set { packetsInTotal = value; }
		}
		[Description(null)]
		public TU16 PacketSizeAverage
		{
			get { return packetSizeAverage; }
			set { packetSizeAverage = value; }
		}
		[Description(null)]
		public TU32 TimeOutsTotal
		{
			get { return timeOutsTotal; }
			set { timeOutsTotal = value; }
		}

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
			get { return false; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "BounceProgress"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 26; } }

        /// <summary>
        /// The field order here is the wire layout and must match ParseBinaryStream step for step.
        /// Scalar fields are cast to DeviceValueType to reach its ToBinaryStream, while the two
        /// BounceStat fields call their own.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				((DeviceValueType)targetDeviceAddr).ToBinaryStream (writer);
				minimum.ToBinaryStream (writer);
				maximum.ToBinaryStream (writer);
				((DeviceValueType)bounceTimeAverage).ToBinaryStream (writer);
				((DeviceValueType)packetsInTotal).ToBinaryStream (writer);
				((DeviceValueType)packetSizeAverage).ToBinaryStream (writer);
				((DeviceValueType)timeOutsTotal).ToBinaryStream (writer);
            }
            catch (Exception)
            {
                throw ;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
				// Each out call replaces a field with a value read in the order ToBinaryStream
				// wrote them, so reordering one side misreads every later field.
				Globals.UnPack (reader, out targetDeviceAddr);
				Globals.UnPack (reader, out minimum);
				Globals.UnPack (reader, out maximum);
				Globals.UnPack (reader, out bounceTimeAverage);
				Globals.UnPack (reader, out packetsInTotal);
				Globals.UnPack (reader, out packetSizeAverage);
				Globals.UnPack (reader, out timeOutsTotal);
				// Reached only after all seven reads return, so Succeeded means the whole event
				// was read.
				Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
            	// Marks the event failed before rethrowing. Fields read before the failure keep
            	// their new values, and the later ones keep their old values.
            	Parsed = ParsedStatus.Failed;
                throw ;
            }
        }
    }
}
