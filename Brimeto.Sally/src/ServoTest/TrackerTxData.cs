using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using Brimeto.Core.CommonTypes;


namespace Brimeto.Sally.ServoTest
{
    //===============================================================
    // Command codes sent to tracker
#if TRACKER_UART_CMD_COPY // repeat of TrackerUartCmd in ISvcSpec.cs, which is built instead
    public enum TrackerUartCmd
    {
        /// <summary>
        /// Every code is given explicitly, so adding a command does not shift the others. Keep
        /// existing numbers unchanged because they identify commands to the tracker.
        /// </summary>
        Reset = 0,
        GetStatus = 1,
        GetXk = 2,
        GetZk = 3,
        GetMd = 4,
        GetS = 5,
        TrackTarget = 6, 
        MoveHorzMotor = 7, 
        MoveVertMotor = 8,  
        ScanOrbit = 9, 
        RestStatus = 10,
        StartSweep = 11,
        GetSweepTarget = 12,
        GetSweepCount = 13,
        GetTrackTarget = 14,
		GetHorzMotorIx = 15,
		GetVertMotorIx = 16,
        GetIxIy = 17,
		GetDrumFrameEstData = 18,
		GetDrumZeroEstData = 19,
		GetAlignEstData = 20,
        GetImoptData = 21,
        GetDrumVelocity = 22,
        GetImageProcessor = 23,
        GetActualRange = 24,
        GetCameraImage = 25,
        GetDrumFeedbackDebug = 26,
        GetCameraIntegrationFactoredDetilts = 27,
		GetIxThLenFactoredDetilts = 28,
		GetIyThLenFactoredDetilts = 29,
		GetDrumZeroEstAlphaBeta = 30,
		GetImageSum = 31,
		GetHorzExpectedBounds = 32,
		/// <summary>
		/// Last is one past the highest command. With 33 codes running from 0 to 32, a new command
		/// takes 33 and Last moves up.
		/// </summary>
		Last = 33

    }
#endif
    /// <summary>
    /// Outgoing command record: a command code, four signed 16-bit arguments, a CRC word and the
    /// send time stamp.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), DataAttribute]
    public class TrackerTxData : DeviceValueType
    {
        public TrackerTxData()
            : base()
        {
            // The enum default is 0, so a freshly built record carries Reset.
            cmd = new TrackerUartCmd();
            arg1 = new TS16();
            arg2 = new TS16();
            arg3 = new TS16();
            arg4 = new TS16();
            crc16 = new TU16();
            timeStamp = new TSyncTime();
        }
        public TrackerTxData(TrackerUartCmd cmd,
							  TS16 arg1,
							  TS16 arg2,
							  TS16 arg3,
							  TS16 arg4,
							  TU16 crc16,
							  TSyncTime timeStamp)
		{
			this.cmd = cmd;
			this.arg1 = arg1;
			this.arg2 = arg2;
			this.arg3 = arg3;
			this.arg4 = arg4;
			this.crc16 = crc16;
			this.timeStamp = timeStamp;
		}
		[DescriptionAttribute("")]
		public TrackerUartCmd Cmd { get { return cmd; } set { cmd = value; } }
		[DescriptionAttribute("")]
		public TS16 Arg1 { get { return arg1; } set { arg1 = value; } }
		[DescriptionAttribute("")]
		public TS16 Arg2 { get { return arg2; } set { arg2 = value; } }
		[DescriptionAttribute("")]
		public TS16 Arg3 { get { return arg3; } set { arg3 = value; } }
		[DescriptionAttribute("")]
		public TS16 Arg4 { get { return arg4; } set { arg4 = value; } }
		/// <summary>
		/// The CRC is stored, written and compared like any other field. Nothing in this class
		/// computes or checks it.
		/// </summary>
		[DescriptionAttribute("")]
		public TU16 Crc16 { get { return crc16; } set { crc16 = value; } }
		/// <summary>
		/// The stamp is part of equality, so two otherwise identical commands stamped at different
		/// times compare unequal.
		/// </summary>
		[DescriptionAttribute("Stamped when transmitt to tracker through UART.")]
		public TSyncTime TimeStamp { get { return timeStamp; } set { timeStamp = value; } }
	
        /// <summary>
        /// Type number for this record. Keep it distinct from 5127, 5128 and 5130.
        /// </summary>
        public const UInt16 TypeId = 5129;
        public override UInt16 Type_Id { get { return TypeId; } }

        // the following is the default hash code default hash code must be redefined when the identify has changed
        public override int GetHashCode() { return 0; }

        // the following is the default equality definition	
        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (obj.GetType() == typeof(TrackerTxData))
            {
                TrackerTxData o = (TrackerTxData)obj;
               if (!this.cmd.Equals(o.cmd)) { return false; }
               if (!this.arg1.Equals(o.arg1)) { return false; }
               if (!this.arg2.Equals(o.arg2)) { return false; }
               if (!this.arg3.Equals(o.arg3)) { return false; }
               if (!this.arg4.Equals(o.arg4)) { return false; }
               if (!this.crc16.Equals(o.crc16)) { return false; }
               if (!this.timeStamp.Equals(o.timeStamp)) { return false; }
               return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(TrackerTxData a, TrackerTxData b)
        {
            if (((object)a == null) && ((object)b == null)) { return true; }
            if (((object)a == null) || ((object)b == null)) { return false; }
            return a.Equals(b);
        }

        public static bool operator !=(TrackerTxData a, TrackerTxData b) { return !(a == b); }
        // end of the default equality definition

        
		public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				// The command goes through the enum helper and ParseBinaryStream reads it back
				// with the matching ReadEnum. The remaining fields must keep this order in both
				// methods.
				CalrivoSerializeRoot.WriteEnum<TrackerUartCmd>(cmd, writer);
				((DeviceValueType)arg1).ToBinaryStream(writer);
				((DeviceValueType)arg2).ToBinaryStream(writer);
				((DeviceValueType)arg3).ToBinaryStream(writer);
				((DeviceValueType)arg4).ToBinaryStream(writer);
				((DeviceValueType)crc16).ToBinaryStream(writer);
				((DeviceValueType)timeStamp).ToBinaryStream(writer);
			}
            catch (Exception) { throw; }
        }

		public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
				// A C# enum cast accepts numbers that have no named member, so an unknown code is
				// stored as is rather than rejected here.
				cmd = (TrackerUartCmd)CalrivoSerializeRoot.ReadEnum<TrackerUartCmd>(reader);
				Globals.UnPack(reader, out arg1);
				Globals.UnPack(reader, out arg2);
				Globals.UnPack(reader, out arg3);
				Globals.UnPack(reader, out arg4);
				Globals.UnPack(reader, out crc16);
				Globals.UnPack(reader, out timeStamp);
				
				// This is reached only after every field is read. Any exception marks the record
				// Failed and is rethrown.
				Parsed = ParsedStatus.Okey;
			}
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
	private TrackerUartCmd cmd;
	private TS16 arg1;
	private TS16 arg2;
	private TS16 arg3;
	private TS16 arg4;
	private TU16 crc16;
	private TSyncTime timeStamp;
	
    }
}
