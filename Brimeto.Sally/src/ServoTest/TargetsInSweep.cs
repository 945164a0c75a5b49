/*
 * Stores a sweep count, a vertical search angle and an array of TrackerTargetData records, and
 * serializes them in that order. ParseBinaryStream reads the three back in the same sequence and
 * sets Parsed to Okey, or to Failed before rethrowing. Equality compares the three fields in turn
 * and falls back to the base comparison for any other type.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.ServoTest
{
    [TypeConverter(typeof(ExpandableObjectConverter)), DataAttribute]
    public class TargetsInSweep : DeviceValueType
    {
        public TargetsInSweep()
            : base()
        {
            sweepCount = new TU32();
            verticalSearchAngle = new TD64();
            // Starts with an empty TArray, so Targets and the stream methods never meet a null
            // list on a new record.
            targets = new TArray<TrackerTargetData>();
        }
        public TargetsInSweep(TU32 sweepCount,
							  TD64 verticalSearchAngle,
							  TArray<TrackerTargetData> targets)
		{
			this.sweepCount = sweepCount;
			this.verticalSearchAngle = verticalSearchAngle;
			this.targets = targets;
		}
		[DescriptionAttribute("")]
		public TU32 SweepCount { get { return sweepCount; } set { sweepCount = value; } }
		[DescriptionAttribute("")]
		public TD64 VerticalSearchAngle { get { return verticalSearchAngle; } set { verticalSearchAngle = value; } }
		/// <summary>
		/// Reading converts the stored TArray to a plain array, and setting converts an array back,
		/// so callers work only with TrackerTargetData[].
		/// </summary>
		[DescriptionAttribute("")]
		public TrackerTargetData[] Targets { get { return (TrackerTargetData[])targets; } set { targets = value; } }
	
        public const UInt16 TypeId = 5127;
        public override UInt16 Type_Id { get { return TypeId; } }

        // the following is the default hash code default hash code must be redefined when the identify has changed
        public override int GetHashCode() { return 0; }

        // the following is the default equality definition	
        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (obj.GetType() == typeof(TargetsInSweep))
            {
                TargetsInSweep o = (TargetsInSweep)obj;
               if (!this.sweepCount.Equals(o.sweepCount)) { return false; }
               if (!this.verticalSearchAngle.Equals(o.verticalSearchAngle)) { return false; }
               // Whether two target lists match is left entirely to TArray's own Equals.
               if (!this.targets.Equals(o.targets)) { return false; }
               return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(TargetsInSweep a, TargetsInSweep b)
        {
            if (((object)a == null) && ((object)b == null)) { return true; }
            if (((object)a == null) || ((object)b == null)) { return false; }
            return a.Equals(b);
        }

        public static bool operator !=(TargetsInSweep a, TargetsInSweep b) { return !(a == b); }
        // end of the default equality definition

        
		public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				
				((DeviceValueType)sweepCount).ToBinaryStream(writer);
				((DeviceValueType)verticalSearchAngle).ToBinaryStream(writer);
				// The array writes itself with no cast, unlike the two scalar fields before it.
				// Its layout is whatever TArray emits, and the UnPack call for targets must read
				// that same layout back.
				targets.ToBinaryStream(writer);
			}
            catch (Exception) { throw; }
        }

		public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
				Globals.UnPack(reader, out sweepCount);
				Globals.UnPack(reader, out verticalSearchAngle);
				// This read comes last because targets is written last.
				Globals.UnPack(reader, out targets);
				
				Parsed = ParsedStatus.Okey;
			}
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
	private TU32 sweepCount;
	private TD64 verticalSearchAngle;
	private TArray<TrackerTargetData> targets;
	
    }
}
