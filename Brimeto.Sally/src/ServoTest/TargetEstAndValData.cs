/*
 * Holds one record of seventeen device values (eleven TD64, two TU32 and four TS8 fields),
 * converts it to and from a binary stream, and compares records field by field. ToBinaryStream and
 * ParseBinaryStream walk the fields in the same fixed sequence, so a record written by one is read
 * back by the other only while both lists stay in step. Equality, the == and != operators and the
 * constant hash code all rest on that same set of fields. ParseBinaryStream overwrites the fields
 * in place and records its outcome in the inherited Parsed flag.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.ServoTest
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid open the record and show each field as a
    /// child property instead of one opaque value.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), DataAttribute]
    public class TargetEstAndValData : DeviceValueType
    {
        /// <summary>
        /// Gives every field a fresh default instance, so a new record has no null fields and can
        /// be compared or serialized straight away.
        /// </summary>
        public TargetEstAndValData()
            : base()
        {
            xk30 = new TD64();
            xk31 = new TD64();
            xk32 = new TD64();
            zek3 = new TD64();
            s3 = new TD64();
            md3 = new TD64();
            xk20 = new TD64();
            xk21 = new TD64();
            zek2 = new TD64();
            s2 = new TD64();
            md2 = new TD64();
            timeLsw = new TU32();
            timeMsw = new TU32();
            rangeState = new TS8();
            targetState = new TS8();
            targetDataStatus = new TS8();
            status = new TS8();
        }
        /// <summary>
        /// Stores each argument reference as given, with no null check or copy. A null argument
        /// leaves that field null, and a later Equals or ToBinaryStream call on it throws.
        /// </summary>
        public TargetEstAndValData(TD64 xk30,
							  TD64 xk31,
							  TD64 xk32,
							  TD64 zek3,
							  TD64 s3,
							  TD64 md3,
							  TD64 xk20,
							  TD64 xk21,
							  TD64 zek2,
							  TD64 s2,
							  TD64 md2,
							  TU32 timeLsw,
							  TU32 timeMsw,
							  TS8 rangeState,
							  TS8 targetState,
							  TS8 targetDataStatus,
							  TS8 status)
		{
			this.xk30 = xk30;
			this.xk31 = xk31;
			this.xk32 = xk32;
			this.zek3 = zek3;
			this.s3 = s3;
			this.md3 = md3;
			this.xk20 = xk20;
			this.xk21 = xk21;
			this.zek2 = zek2;
			this.s2 = s2;
			this.md2 = md2;
			this.timeLsw = timeLsw;
			this.timeMsw = timeMsw;
			this.rangeState = rangeState;
			this.targetState = targetState;
			this.targetDataStatus = targetDataStatus;
			this.status = status;
		}
		[DescriptionAttribute("")]
		public TD64 Xk30 { get { return xk30; } set { xk30 = value; } }
		[DescriptionAttribute("")]
		public TD64 Xk31 { get { return xk31; } set { xk31 = value; } }
		[DescriptionAttribute("")]
		public TD64 Xk32 { get { return xk32; } set { xk32 = value; } }
		[DescriptionAttribute("")]
		public TD64 Zek3 { get { return zek3; } set { zek3 = value; } }
		[DescriptionAttribute("")]
		public TD64 S3 { get { return s3; } set { s3 = value; } }
		[DescriptionAttribute("")]
		public TD64 Md3 { get { return md3; } set { md3 = value; } }
		[DescriptionAttribute("")]
		public TD64 Xk20 { get { return xk20; } set { xk20 = value; } }
		[DescriptionAttribute("")]
		public TD64 Xk21 { get { return xk21; } set { xk21 = value; } }
		[DescriptionAttribute("")]
		public TD64 Zek2 { get { return zek2; } set { zek2 = value; } }
		[DescriptionAttribute("")]
		public TD64 S2 { get { return s2; } set { s2 = value; } }
		[DescriptionAttribute("")]
		public TD64 Md2 { get { return md2; } set { md2 = value; } }
		[DescriptionAttribute("")]
		public TU32 TimeLsw { get { return timeLsw; } set { timeLsw = value; } }
		[DescriptionAttribute("")]
		public TU32 TimeMsw { get { return timeMsw; } set { timeMsw = value; } }
		[DescriptionAttribute("")]
		public TS8 RangeState { get { return rangeState; } set { rangeState = value; } }
		[DescriptionAttribute("")]
		public TS8 TargetState { get { return targetState; } set { targetState = value; } }
		[DescriptionAttribute("")]
		public TS8 TargetDataStatus { get { return targetDataStatus; } set { targetDataStatus = value; } }
		[DescriptionAttribute("")]
		public TS8 Status { get { return status; } set { status = value; } }
	
        /// <summary>
        /// Number returned through Type_Id to identify this record type. The sibling records in
        /// this namespace use 5127, 5129 and 5130, so keep this one distinct from them.
        /// </summary>
        public const UInt16 TypeId = 5128;
        public override UInt16 Type_Id { get { return TypeId; } }

        // the following is the default hash code default hash code must be redefined when the identify has changed
        public override int GetHashCode() { return 0; }

        // the following is the default equality definition	
        public override bool Equals(object obj)
        {
            // Only an object of exactly this type is compared field by field. A subclass instance
            // fails the GetType test and goes to the base comparison below.
            if (obj == null) { return false; }
            if (obj.GetType() == typeof(TargetEstAndValData))
            {
                TargetEstAndValData o = (TargetEstAndValData)obj;
               // The fields are checked in declaration order and the first mismatch returns false.
               // Each field's own Equals decides what counts as equal for it.
               if (!this.xk30.Equals(o.xk30)) { return false; }
               if (!this.xk31.Equals(o.xk31)) { return false; }
               if (!this.xk32.Equals(o.xk32)) { return false; }
               if (!this.zek3.Equals(o.zek3)) { return false; }
               if (!this.s3.Equals(o.s3)) { return false; }
               if (!this.md3.Equals(o.md3)) { return false; }
               if (!this.xk20.Equals(o.xk20)) { return false; }
               if (!this.xk21.Equals(o.xk21)) { return false; }
               if (!this.zek2.Equals(o.zek2)) { return false; }
               if (!this.s2.Equals(o.s2)) { return false; }
               if (!this.md2.Equals(o.md2)) { return false; }
               if (!this.timeLsw.Equals(o.timeLsw)) { return false; }
               if (!this.timeMsw.Equals(o.timeMsw)) { return false; }
               if (!this.rangeState.Equals(o.rangeState)) { return false; }
               if (!this.targetState.Equals(o.targetState)) { return false; }
               if (!this.targetDataStatus.Equals(o.targetDataStatus)) { return false; }
               if (!this.status.Equals(o.status)) { return false; }
               return true;
            }
            // This is reached for any object that is not exactly this type, and the base class
            // decides the result.
            return base.Equals(obj);
        }

        public static bool operator ==(TargetEstAndValData a, TargetEstAndValData b)
        {
            // Casting to object makes these checks compare references instead of calling this
            // operator again. Two nulls count as equal, and exactly one null counts as unequal.
            // Otherwise the result comes from Equals.
            if (((object)a == null) && ((object)b == null)) { return true; }
            if (((object)a == null) || ((object)b == null)) { return false; }
            return a.Equals(b);
        }

        public static bool operator !=(TargetEstAndValData a, TargetEstAndValData b) { return !(a == b); }
        // end of the default equality definition

        
		public override void ToBinaryStream(BinaryWriter writer)
        {
            // Each field serializes itself in turn, and this order is the wire layout.
            // ParseBinaryStream reads the fields back in exactly this order, so reordering, adding
            // or removing a field here must be matched there. The catch rethrows the exception
            // unchanged.
            try
            {
				
				((DeviceValueType)xk30).ToBinaryStream(writer);
				((DeviceValueType)xk31).ToBinaryStream(writer);
				((DeviceValueType)xk32).ToBinaryStream(writer);
				((DeviceValueType)zek3).ToBinaryStream(writer);
				((DeviceValueType)s3).ToBinaryStream(writer);
				((DeviceValueType)md3).ToBinaryStream(writer);
				((DeviceValueType)xk20).ToBinaryStream(writer);
				((DeviceValueType)xk21).ToBinaryStream(writer);
				((DeviceValueType)zek2).ToBinaryStream(writer);
				((DeviceValueType)s2).ToBinaryStream(writer);
				((DeviceValueType)md2).ToBinaryStream(writer);
				((DeviceValueType)timeLsw).ToBinaryStream(writer);
				((DeviceValueType)timeMsw).ToBinaryStream(writer);
				((DeviceValueType)rangeState).ToBinaryStream(writer);
				((DeviceValueType)targetState).ToBinaryStream(writer);
				((DeviceValueType)targetDataStatus).ToBinaryStream(writer);
				((DeviceValueType)status).ToBinaryStream(writer);
			}
            catch (Exception) { throw; }
        }

		public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
				// UnPack writes through out into the fields themselves. If a later read throws,
				// the fields read before it already hold their new values and are not rolled back.
				Globals.UnPack(reader, out xk30);
				Globals.UnPack(reader, out xk31);
				Globals.UnPack(reader, out xk32);
				Globals.UnPack(reader, out zek3);
				Globals.UnPack(reader, out s3);
				Globals.UnPack(reader, out md3);
				Globals.UnPack(reader, out xk20);
				Globals.UnPack(reader, out xk21);
				Globals.UnPack(reader, out zek2);
				Globals.UnPack(reader, out s2);
				Globals.UnPack(reader, out md2);
				Globals.UnPack(reader, out timeLsw);
				Globals.UnPack(reader, out timeMsw);
				Globals.UnPack(reader, out rangeState);
				Globals.UnPack(reader, out targetState);
				Globals.UnPack(reader, out targetDataStatus);
				Globals.UnPack(reader, out status);
				
				// This is set only after all seventeen reads succeed.
				Parsed = ParsedStatus.Okey;
			}
            catch (Exception)
            {
                // Any exception during the reads marks the record Failed and is then rethrown to
                // the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
	/// <summary>
	/// The declaration order matches the serialization order, which makes the two stream methods
	/// easy to check against it.
	/// </summary>
	private TD64 xk30;
	private TD64 xk31;
	private TD64 xk32;
	private TD64 zek3;
	private TD64 s3;
	private TD64 md3;
	private TD64 xk20;
	private TD64 xk21;
	private TD64 zek2;
	private TD64 s2;
	private TD64 md2;
	private TU32 timeLsw;
	private TU32 timeMsw;
	private TS8 rangeState;
	private TS8 targetState;
	private TS8 targetDataStatus;
	private TS8 status;
	
    }
}
