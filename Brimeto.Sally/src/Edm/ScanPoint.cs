/*
 * Describes one scanned point as a device value type with TypeId 2817: a time offset, a
 * measurement status, an illumination value and a distance. Equals compares the four fields one by
 * one, and the == and != operators build on it with explicit null handling. ToBinaryStream writes
 * the fields as offset, status, illumination, distance, and ParseBinaryStream reads them in the
 * same order.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.Edm
{
    [DataAttribute]
    [TypeConverter (typeof(ExpandableObjectConverter))]
    public class ScanPoint : DeviceValueType
    {
        /// <summary>
        /// Type_Id returns this, so every instance reports the same type identifier.
        /// </summary>
        public const ushort TypeId = 2817;

        /// <summary>
        /// For example, a value of 25 means 25 times 100 ns, which is 2.5 microseconds after the
        /// first point time.
        /// </summary>
        private TU32 offsetTime;					///<Time offset from the FirstPointTime in a scanning event. The time is given in the unit 100ns.
		private ScanPointStatus pointStatus;		///<The status of a scanning distance measurement according to the Enum Edm::ScanPointStatus.
		private TU16 illumination;					///<Illumination of the measured point
		/// <summary>
		/// For example, 150000 in units of 1/100 mm is 1500 mm, which is 1.5 m.
		/// </summary>
		private TU32 distance;						///<Scanning distance in the unit 1/100 mm
        public ScanPoint()
        {
			// Starts the status at Valid and gives the numeric fields fresh values, so a
			// default-built point has no null field.
			offsetTime = new TU32 (); 			pointStatus = ScanPointStatus.Valid;             illumination = new TU16 (); 			distance = new TU32 (); 		}

        public ScanPoint(TU32 offsetTime,ScanPointStatus pointStatus,TU16 illumination,TU32 distance)
        {
			this.offsetTime = offsetTime;
			this.pointStatus = pointStatus;
			this.illumination = illumination;
			this.distance = distance;
        }
		
		[Description("Time offset from the FirstPointTime in a scanning event. The time is given in the unit 100ns.")]
		public TU32 OffsetTime
		{
			get { return offsetTime; }
			set { offsetTime = value; }
		}

		[Description("The status of a scanning distance measurement according to the Enum Edm::ScanPointStatus.")]
		public ScanPointStatus PointStatus
		{
			get { return pointStatus; }
			set { pointStatus = value; }
		}

		[Description("Illumination of the measured point")]
		public TU16 Illumination
		{
			get { return illumination; }
			set { illumination = value; }
		}

		[Description("Scanning distance in the unit 1/100 mm")]
		public TU32 Distance
		{
			get { return distance; }
			set { distance = value; }
		}
        public override ushort Type_Id
        {
            get { return TypeId; }
        }
        /// <summary>
        /// Returns 0 for every instance, so two points that Equals treats as equal share a hash
        /// code whatever their field values.
        /// </summary>
        public override int GetHashCode()
        {
        	return 0;
        }
        /// <summary>
        /// Only an object whose runtime type is exactly ScanPoint is compared field by field, and
        /// any other type, including a subclass, goes to base.Equals. For example, two points that
        /// match in offset, status and illumination but have distances 150000 and 150001 return
        /// false at the distance check.
        /// </summary>
        public override bool Equals(object obj) 
        {
			if (obj == null)
				return false;
			if (obj.GetType() == typeof(ScanPoint))
			{
				ScanPoint item = (ScanPoint)obj;

				if (!offsetTime.Equals(item.offsetTime))
					return false;
				if (!pointStatus.Equals(item.pointStatus))
					return false;
				if (!illumination.Equals(item.illumination))
					return false;
				if (!distance.Equals(item.distance))
					return false;

				return true;
			}
            else
                return base.Equals(obj);
        }
		/// <summary>
		/// Casts to object so the null checks do not call this operator again. Both null gives true
		/// and a null left side gives false. A null right side reaches Equals, which returns false
		/// for null.
		/// </summary>
		public static bool operator == (ScanPoint a, ScanPoint b)
		{
			if ((object)a == null && (object)b == null)
				return true;
			if ((object)a == null)
				return false;

			return a.Equals (b);
		}
		
		/// <summary>
		/// Defined as the negation of ==, so it has the same null handling.
		/// </summary>
		public static bool operator != (ScanPoint a, ScanPoint b)
		{
			return !(a == b);
		}			
        /// <summary>
        /// The status enum goes through WriteEnum between the TU32 offset and the TU16
        /// illumination. ParseBinaryStream must read the same four fields in the same order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				((DeviceValueType)offsetTime).ToBinaryStream (writer);
				CalrivoSerializeRoot.WriteEnum<ScanPointStatus>((object)pointStatus, writer);
				((DeviceValueType)illumination).ToBinaryStream (writer);
				((DeviceValueType)distance).ToBinaryStream (writer);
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
				Globals.UnPack (reader, out offsetTime);
				// ReadEnum returns an object that is unboxed to ScanPointStatus. A mismatched
				// value throws into the catch, which marks the point Failed.
				pointStatus = (ScanPointStatus)(object)CalrivoSerializeRoot.ReadEnum<ScanPointStatus>(reader);
				Globals.UnPack (reader, out illumination);
				Globals.UnPack (reader, out distance);
				Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
            	// Fields read before the failure keep their new values, and Failed is set before
            	// the rethrow.
            	Parsed = ParsedStatus.Failed;
                throw ;
            }
        }
    } 
}
