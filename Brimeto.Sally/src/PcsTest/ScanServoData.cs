/*
 * Describes one servo scan segment for PcsTest: a ScanServoDataType kind followed by seven TD64
 * values for start time, duration, acceleration, and start and final position and speed. The
 * constructors set every field. Equals compares all eight fields in declaration order.
 * ToBinaryStream writes the enum through CalrivoSerializeRoot.WriteEnum and then each TD64.
 * ParseBinaryStream reads the enum through ReadEnum and then the seven TD64 values in exactly the
 * same order. Parsed records whether the last read finished or failed.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.PcsTest //interface: PcsTest
{
    
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ScanServoData : DeviceValueType
    {
        /// <summary>
        /// The type Id.
        /// </summary>
        public const ushort TypeId = 3841;


        #region Fields/Properties:
        
		/// <summary>
		/// The Type property comes before its backing field in the source. Only the field order in
		/// ToBinaryStream and ParseBinaryStream fixes the binary layout.
		/// </summary>
		[Description("")]
        public ScanServoDataType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
		
           /// <summary>
           /// Kind of segment. It is the first thing written and read, and it is handled as an enum
           /// rather than a Brimeto value type.
           /// </summary>
           ScanServoDataType type;
	

        /// <summary>
        /// First of the seven TD64 fields, each written after the enum in the order declared here.
        /// </summary>
        Brimeto.Types.TD64 startTime;
		[Description("")]
        public Brimeto.Types.TD64 StartTime
        {
            get { return this.startTime; }
            set { this.startTime = value; }
        }

        /// <summary>
        /// Second TD64 on the wire, following startTime.
        /// </summary>
        Brimeto.Types.TD64 duration;
		[Description("")]
        public Brimeto.Types.TD64 Duration
        {
            get { return this.duration; }
            set { this.duration = value; }
        }

        /// <summary>
        /// Third TD64 on the wire.
        /// </summary>
        Brimeto.Types.TD64 acceleration;
		[Description("")]
        public Brimeto.Types.TD64 Acceleration
        {
            get { return this.acceleration; }
            set { this.acceleration = value; }
        }

        /// <summary>
        /// Fourth TD64. The start values come before the final ones on the wire.
        /// </summary>
        Brimeto.Types.TD64 startPos;
		[Description("")]
        public Brimeto.Types.TD64 StartPos
        {
            get { return this.startPos; }
            set { this.startPos = value; }
        }

        Brimeto.Types.TD64 startSpeed;
		[Description("")]
        public Brimeto.Types.TD64 StartSpeed
        {
            get { return this.startSpeed; }
            set { this.startSpeed = value; }
        }

        /// <summary>
        /// Sixth TD64, read after startSpeed.
        /// </summary>
        Brimeto.Types.TD64 finalPos;
		[Description("")]
        public Brimeto.Types.TD64 FinalPos
        {
            get { return this.finalPos; }
            set { this.finalPos = value; }
        }

        /// <summary>
        /// Last field on the wire and the last one Equals checks.
        /// </summary>
        Brimeto.Types.TD64 finalSpeed;
		[Description("")]
        public Brimeto.Types.TD64 FinalSpeed
        {
            get { return this.finalSpeed; }
            set { this.finalSpeed = value; }
        }

        #endregion
        #region Construction/Destruction:

        /// <summary>
        /// Kind starts as ScanServoDataType.None, and every TD64 starts at 0.0, so a fresh instance
        /// serializes as a None segment with all numbers zero.
        /// </summary>
        public ScanServoData()
            :base()

        {

            //Initialize with no parameters
			
            this.type = ScanServoDataType.None;
            this.startTime = new Brimeto.Types.TD64(0.000000);

            this.duration = new Brimeto.Types.TD64(0.000000);

            this.acceleration = new Brimeto.Types.TD64(0.000000);

            this.startPos = new Brimeto.Types.TD64(0.000000);

            this.startSpeed = new Brimeto.Types.TD64(0.000000);

            this.finalPos = new Brimeto.Types.TD64(0.000000);

            this.finalSpeed = new Brimeto.Types.TD64(0.000000);

        }
       
        /// <summary>
        /// Takes the fields in wire order and stores each argument exactly as passed.
        /// </summary>
        public ScanServoData(ScanServoDataType type,Brimeto.Types.TD64 startTime,Brimeto.Types.TD64 duration,Brimeto.Types.TD64 acceleration,Brimeto.Types.TD64 startPos,Brimeto.Types.TD64 startSpeed,Brimeto.Types.TD64 finalPos,Brimeto.Types.TD64 finalSpeed)
            :base()

        {

            //Initialize with all parameters
            
            this.type = type;
            this.startTime = startTime;
            this.duration = duration;
            this.acceleration = acceleration;
            this.startPos = startPos;
            this.startSpeed = startSpeed;
            this.finalPos = finalPos;
            this.finalSpeed = finalSpeed;
        }


        #endregion

		#region DeviceValueType members:

		/// <summary>
		/// Read-only property returning the TypeId.
		/// </summary>
		public override ushort Type_Id
		{
			get
			{
				// The class constant, identical for all instances.
				return TypeId;
			}
		}
		
		public override int GetHashCode()
        {
            // A hash that never changes stays consistent with Equals, even though eight settable
            // fields can change.
            return 0;

        }

        public override bool Equals(object obj)
        {
            // Null is never equal. For an exact ScanServoData, the checks run in declaration order
            // and return false at the first field that differs, so two segments that differ only
            // in finalSpeed pass seven checks before failing. Other types go to base.Equals.
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(ScanServoData))
            {
                ScanServoData type = (ScanServoData)obj;
                if (!(this.type.Equals(type.type)))
                    return false;
                if (!(this.startTime.Equals(type.startTime)))
                    return false;
                if (!(this.duration.Equals(type.duration)))
                    return false;
                if (!(this.acceleration.Equals(type.acceleration)))
                    return false;
                if (!(this.startPos.Equals(type.startPos)))
                    return false;
                if (!(this.startSpeed.Equals(type.startSpeed)))
                    return false;
                if (!(this.finalPos.Equals(type.finalPos)))
                    return false;
                if (!(this.finalSpeed.Equals(type.finalSpeed)))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        public static bool operator ==(ScanServoData a, ScanServoData b)
        {
            // Both null are equal, and a null left side alone is not. Otherwise Equals decides,
            // giving false for a null right side.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            
            return a.Equals(b);
        }
        
        public static bool operator !=(ScanServoData a, ScanServoData b)
        {
            
            // Defined through == so that null handling stays identical.
            return !(a == b);
        }

        /// <summary>
        /// The enum is written first, through WriteEnum, and then the seven TD64 values. Any change
        /// here must be matched in ParseBinaryStream. The catch rethrows unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                
				Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<ScanServoDataType>(this.type, writer);
				startTime.ToBinaryStream(writer);
				duration.ToBinaryStream(writer);
				acceleration.ToBinaryStream(writer);
				startPos.ToBinaryStream(writer);
				startSpeed.ToBinaryStream(writer);
				finalPos.ToBinaryStream(writer);
				finalSpeed.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            } 
        }

        /// <summary>
        /// ReadEnum's result is cast back to ScanServoDataType before the TD64 values are unpacked
        /// in write order. Done_OK is set only after all eight reads. Any exception sets Error and
        /// is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.type = (ScanServoDataType)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<ScanServoDataType>(reader);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out startTime);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out duration);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out acceleration);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out startPos);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out startSpeed);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out finalPos);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out finalSpeed);
                Parsed = Brimeto.Types.ParsedStatus.Done_OK;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
		#endregion
    }
}

//------------------------------------------------------
//End of generated code
//------------------------------------------------------
