/*
 * Holds one servo sample from a scan sweep for PcsTest. It has a relative timestamp, a vertical
 * group of current angle, reference angle, speed and acceleration, a matching horizontal group,
 * and an absolute TSyncTime. Angles and the timestamp are TD64, while speeds and accelerations are
 * TD32. The reader must therefore use the same type at each position as the writer. Constructors
 * set all ten fields. Equals compares them in order, and the serializers move them in declaration
 * order, with AbsTime last.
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
    public class ScanServoDataOut : DeviceValueType
    {
        /// <summary>
        /// The type Id.
        /// </summary>
        public const ushort TypeId = 3842;


        #region Fields/Properties:
        
        /// <summary>
        /// First field on the wire, read before the vertical group.
        /// </summary>
        Brimeto.Types.TD64 timeStamp;
		[Description("Relative time in Sweep.")]
        public Brimeto.Types.TD64 TimeStamp
        {
            get { return this.timeStamp; }
            set { this.timeStamp = value; }
        }

        /// <summary>
        /// Opens the vertical group: current angle, reference angle, speed, then acceleration.
        /// </summary>
        Brimeto.Types.TD64 vCurAng;
		[Description("")]
        public Brimeto.Types.TD64 VCurAng
        {
            get { return this.vCurAng; }
            set { this.vCurAng = value; }
        }

        Brimeto.Types.TD64 vRefAng;
		[Description("")]
        public Brimeto.Types.TD64 VRefAng
        {
            get { return this.vRefAng; }
            set { this.vRefAng = value; }
        }

        /// <summary>
        /// TD32 rather than TD64, so the reader must unpack a TD32 at this position or every later
        /// field shifts.
        /// </summary>
        Brimeto.Types.TD32 vSpeed;
		[Description("rad/s")]
        public Brimeto.Types.TD32 VSpeed
        {
            get { return this.vSpeed; }
            set { this.vSpeed = value; }
        }

        /// <summary>
        /// Last vertical field, also TD32, directly before the horizontal group.
        /// </summary>
        Brimeto.Types.TD32 vAcc;
		[Description("[rad/s2")]
        public Brimeto.Types.TD32 VAcc
        {
            get { return this.vAcc; }
            set { this.vAcc = value; }
        }

        /// <summary>
        /// Opens the horizontal group, which repeats the vertical layout: TD64, TD64, TD32, TD32.
        /// </summary>
        Brimeto.Types.TD64 hCurAng;
		[Description("")]
        public Brimeto.Types.TD64 HCurAng
        {
            get { return this.hCurAng; }
            set { this.hCurAng = value; }
        }

        Brimeto.Types.TD64 hRefAng;
		[Description("")]
        public Brimeto.Types.TD64 HRefAng
        {
            get { return this.hRefAng; }
            set { this.hRefAng = value; }
        }

        /// <summary>
        /// TD32, like the vertical speed. ParseBinaryStream must unpack the same type here.
        /// </summary>
        Brimeto.Types.TD32 hSpeed;
		[Description("[rad/s")]
        public Brimeto.Types.TD32 HSpeed
        {
            get { return this.hSpeed; }
            set { this.hSpeed = value; }
        }

        /// <summary>
        /// Final TD32 of the horizontal group, written just before absTime.
        /// </summary>
        Brimeto.Types.TD32 hAcc;
		[Description("[rad/s2")]
        public Brimeto.Types.TD32 HAcc
        {
            get { return this.hAcc; }
            set { this.hAcc = value; }
        }

        /// <summary>
        /// Last field on the wire. It is a TSyncTime from Brimeto.Core.CommonTypes and not one of
        /// the numeric wrappers.
        /// </summary>
        Brimeto.Core.CommonTypes.TSyncTime absTime;
		[Description("")]
        public Brimeto.Core.CommonTypes.TSyncTime AbsTime
        {
            get { return this.absTime; }
            set { this.absTime = value; }
        }

        #endregion
        #region Construction/Destruction:

        /// <summary>
        /// The TD64 fields start at 0.0 and the TD32 fields at 0.0f, each matching its own type's
        /// constructor. absTime uses the default TSyncTime.
        /// </summary>
        public ScanServoDataOut()
            :base()

        {

            //Initialize with no parameters
			
            this.timeStamp = new Brimeto.Types.TD64(0.000000);

            this.vCurAng = new Brimeto.Types.TD64(0.000000);

            this.vRefAng = new Brimeto.Types.TD64(0.000000);

            this.vSpeed = new Brimeto.Types.TD32(0.000000f);

            this.vAcc = new Brimeto.Types.TD32(0.000000f);

            this.hCurAng = new Brimeto.Types.TD64(0.000000);

            this.hRefAng = new Brimeto.Types.TD64(0.000000);

            this.hSpeed = new Brimeto.Types.TD32(0.000000f);

            this.hAcc = new Brimeto.Types.TD32(0.000000f);

            this.absTime = new Brimeto.Core.CommonTypes.TSyncTime();

        }
       
        /// <summary>
        /// Arguments follow wire order and are stored as given, with no checks.
        /// </summary>
        public ScanServoDataOut(Brimeto.Types.TD64 timeStamp,Brimeto.Types.TD64 vCurAng,Brimeto.Types.TD64 vRefAng,Brimeto.Types.TD32 vSpeed,Brimeto.Types.TD32 vAcc,Brimeto.Types.TD64 hCurAng,Brimeto.Types.TD64 hRefAng,Brimeto.Types.TD32 hSpeed,Brimeto.Types.TD32 hAcc,Brimeto.Core.CommonTypes.TSyncTime absTime)
            :base()

        {

            //Initialize with all parameters
            
            this.timeStamp = timeStamp;
            this.vCurAng = vCurAng;
            this.vRefAng = vRefAng;
            this.vSpeed = vSpeed;
            this.vAcc = vAcc;
            this.hCurAng = hCurAng;
            this.hRefAng = hRefAng;
            this.hSpeed = hSpeed;
            this.hAcc = hAcc;
            this.absTime = absTime;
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
				// The class constant, the same for every sample.
				return TypeId;
			}
		}
		
		public override int GetHashCode()
        {
            // Constant, so the hash stays consistent with Equals while any of the ten settable
            // fields change.
            return 0;

        }

        public override bool Equals(object obj)
        {
            // Null gives false. An exact ScanServoDataOut is checked field by field in wire order,
            // stopping at the first mismatch. Any other type goes to base.Equals.
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(ScanServoDataOut))
            {
                ScanServoDataOut type = (ScanServoDataOut)obj;
                if (!(this.timeStamp.Equals(type.timeStamp)))
                    return false;
                if (!(this.vCurAng.Equals(type.vCurAng)))
                    return false;
                if (!(this.vRefAng.Equals(type.vRefAng)))
                    return false;
                if (!(this.vSpeed.Equals(type.vSpeed)))
                    return false;
                if (!(this.vAcc.Equals(type.vAcc)))
                    return false;
                if (!(this.hCurAng.Equals(type.hCurAng)))
                    return false;
                if (!(this.hRefAng.Equals(type.hRefAng)))
                    return false;
                if (!(this.hSpeed.Equals(type.hSpeed)))
                    return false;
                if (!(this.hAcc.Equals(type.hAcc)))
                    return false;
                if (!(this.absTime.Equals(type.absTime)))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        public static bool operator ==(ScanServoDataOut a, ScanServoDataOut b)
        {
            // Two nulls are equal, and a null left side alone is not. Otherwise Equals is called,
            // which returns false for a null right side.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            
            return a.Equals(b);
        }
        
        public static bool operator !=(ScanServoDataOut a, ScanServoDataOut b)
        {
            
            // Negation of ==, so both operators share the same null behaviour.
            return !(a == b);
        }

        /// <summary>
        /// Order sets the layout: timeStamp, the four vertical values, the four horizontal values,
        /// then absTime. The catch rethrows unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                
				timeStamp.ToBinaryStream(writer);
				vCurAng.ToBinaryStream(writer);
				vRefAng.ToBinaryStream(writer);
				vSpeed.ToBinaryStream(writer);
				vAcc.ToBinaryStream(writer);
				hCurAng.ToBinaryStream(writer);
				hRefAng.ToBinaryStream(writer);
				hSpeed.ToBinaryStream(writer);
				hAcc.ToBinaryStream(writer);
				absTime.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            } 
        }

        /// <summary>
        /// Each UnPack uses the same type the writer used at that position, for example TD32 for
        /// vSpeed and TD64 for hCurAng. Done_OK is set only after all ten reads. Any exception sets
        /// Error and is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                
				Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out timeStamp);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out vCurAng);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out vRefAng);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD32>(reader, out vSpeed);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD32>(reader, out vAcc);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out hCurAng);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out hRefAng);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD32>(reader, out hSpeed);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD32>(reader, out hAcc);
                Brimeto.Types.Globals.UnPack<Brimeto.Core.CommonTypes.TSyncTime>(reader, out absTime);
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
