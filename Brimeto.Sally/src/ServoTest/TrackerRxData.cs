/*
 * Holds one received tracker record of ten fields, including ix and iy, a quantity, a status,
 * several byte-sized fields, a stored CRC word and a PCS time stamp. ToBinaryStream writes the
 * fields in declaration order and ParseBinaryStream reads them back in that same order, so the two
 * lists must stay in step. Parsing sets the inherited Parsed flag to Okey on success, or to Failed
 * before rethrowing. Equality covers every field, including the time stamp.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Sally.ServoTest
{
    [TypeConverter(typeof(ExpandableObjectConverter)), DataAttribute]
    public class TrackerRxData : DeviceValueType
    {
        public TrackerRxData()
            : base()
        {
            ix = new TS32();
            iy = new TS32();
            quantity = new TS32();
            status = new TS8();
            frameSize = new TU8();
            shutter = new TU8();
            trackerDebug = new TU8();
            timeStamp = new TU16();
            crc16 = new TU16();
            // pcsTimeStamp gets a default TSyncTime like the other fields, so a new record has no
            // nulls.
            pcsTimeStamp = new TSyncTime();
        }
        public TrackerRxData(TS32 ix,
							  TS32 iy,
							  TS32 quantity,
							  TS8 status,
							  TU8 frameSize,
							  TU8 shutter,
							  TU8 trackerDebug,
							  TU16 timeStamp,
							  TU16 crc16,
							  TSyncTime pcsTimeStamp)
		{
			this.ix = ix;
			this.iy = iy;
			this.quantity = quantity;
			this.status = status;
			this.frameSize = frameSize;
			this.shutter = shutter;
			this.trackerDebug = trackerDebug;
			this.timeStamp = timeStamp;
			this.crc16 = crc16;
			this.pcsTimeStamp = pcsTimeStamp;
		}
		[DescriptionAttribute("")]
		public TS32 Ix { get { return ix; } set { ix = value; } }
		[DescriptionAttribute("")]
		public TS32 Iy { get { return iy; } set { iy = value; } }
		[DescriptionAttribute("")]
		public TS32 Quantity { get { return quantity; } set { quantity = value; } }
		[DescriptionAttribute("")]
		public TS8 Status { get { return status; } set { status = value; } }
		[DescriptionAttribute("")]
		public TU8 FrameSize { get { return frameSize; } set { frameSize = value; } }
		[DescriptionAttribute("")]
		public TU8 Shutter { get { return shutter; } set { shutter = value; } }
		[DescriptionAttribute("")]
		public TU8 TrackerDebug { get { return trackerDebug; } set { trackerDebug = value; } }
		[DescriptionAttribute("")]
		public TU16 TimeStamp { get { return timeStamp; } set { timeStamp = value; } }
		/// <summary>
		/// The CRC is only carried. Nothing in this class computes or checks it against the other
		/// fields.
		/// </summary>
		[DescriptionAttribute("")]
		public TU16 Crc16 { get { return crc16; } set { crc16 = value; } }
		[DescriptionAttribute("Stamped when received to PCS through UART.")]
		public TSyncTime PcsTimeStamp { get { return pcsTimeStamp; } set { pcsTimeStamp = value; } }
	
        /// <summary>
        /// Keep this distinct from 5127, 5128 and 5129, which the sibling records use.
        /// </summary>
        public const UInt16 TypeId = 5130;
        public override UInt16 Type_Id { get { return TypeId; } }

        // the following is the default hash code default hash code must be redefined when the identify has changed
        public override int GetHashCode() { return 0; }

        // the following is the default equality definition	
        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            // Only an object of exactly this type is compared field by field. Anything else goes
            // to the base comparison.
            if (obj.GetType() == typeof(TrackerRxData))
            {
                TrackerRxData o = (TrackerRxData)obj;
               if (!this.ix.Equals(o.ix)) { return false; }
               if (!this.iy.Equals(o.iy)) { return false; }
               if (!this.quantity.Equals(o.quantity)) { return false; }
               if (!this.status.Equals(o.status)) { return false; }
               if (!this.frameSize.Equals(o.frameSize)) { return false; }
               if (!this.shutter.Equals(o.shutter)) { return false; }
               if (!this.trackerDebug.Equals(o.trackerDebug)) { return false; }
               if (!this.timeStamp.Equals(o.timeStamp)) { return false; }
               if (!this.crc16.Equals(o.crc16)) { return false; }
               // Because the stamp is compared too, two receptions with identical tracker fields
               // but different arrival times are unequal.
               if (!this.pcsTimeStamp.Equals(o.pcsTimeStamp)) { return false; }
               return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(TrackerRxData a, TrackerRxData b)
        {
            if (((object)a == null) && ((object)b == null)) { return true; }
            if (((object)a == null) || ((object)b == null)) { return false; }
            return a.Equals(b);
        }

        public static bool operator !=(TrackerRxData a, TrackerRxData b) { return !(a == b); }
        // end of the default equality definition

        
		public override void ToBinaryStream(BinaryWriter writer)
        {
            // The write order from ix through pcsTimeStamp is the wire layout that
            // ParseBinaryStream expects. The catch passes any exception up unchanged.
            try
            {
				
				((DeviceValueType)ix).ToBinaryStream(writer);
				((DeviceValueType)iy).ToBinaryStream(writer);
				((DeviceValueType)quantity).ToBinaryStream(writer);
				((DeviceValueType)status).ToBinaryStream(writer);
				((DeviceValueType)frameSize).ToBinaryStream(writer);
				((DeviceValueType)shutter).ToBinaryStream(writer);
				((DeviceValueType)trackerDebug).ToBinaryStream(writer);
				((DeviceValueType)timeStamp).ToBinaryStream(writer);
				((DeviceValueType)crc16).ToBinaryStream(writer);
				((DeviceValueType)pcsTimeStamp).ToBinaryStream(writer);
			}
            catch (Exception) { throw; }
        }

		public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
				Globals.UnPack(reader, out ix);
				Globals.UnPack(reader, out iy);
				Globals.UnPack(reader, out quantity);
				Globals.UnPack(reader, out status);
				Globals.UnPack(reader, out frameSize);
				Globals.UnPack(reader, out shutter);
				Globals.UnPack(reader, out trackerDebug);
				Globals.UnPack(reader, out timeStamp);
				Globals.UnPack(reader, out crc16);
				// The stamp is read last, matching its place at the end of ToBinaryStream.
				Globals.UnPack(reader, out pcsTimeStamp);
				
				// This is reached only when all ten reads succeed. Fields read before a failure
				// keep their new values.
				Parsed = ParsedStatus.Okey;
			}
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
	private TS32 ix;
	private TS32 iy;
	private TS32 quantity;
	private TS8 status;
	private TU8 frameSize;
	private TU8 shutter;
	private TU8 trackerDebug;
	private TU16 timeStamp;
	private TU16 crc16;
	private TSyncTime pcsTimeStamp;	
    }
}
