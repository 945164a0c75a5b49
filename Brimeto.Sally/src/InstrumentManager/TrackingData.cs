using System;
using System.IO;
using Brimeto.Sally.SurveyingCommon;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;
using System.ComponentModel;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Contains tracking data.
    /// </summary>
    [DataAttribute]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TrackingData : DeviceValueType
    {
        /// <summary>
        /// TypeId for this data type.
        /// </summary>
        public const ushort TypeId = 0xF17B; // 61819

        /// <summary>
        /// Private field for Counter.
        /// </summary>
        private TU32 counter;

        /// <summary>
        /// Private field for Time.
        /// </summary>
        private TSyncTime time;

        /// <summary>
        /// Private field for LockStatus.
        /// </summary>
        private LockStatus lockStatus;

        /// <summary>
        /// Private field for DistData.
        /// </summary>
        private DistData distData;

        /// <summary>
        /// Private field for AngleData.
        /// </summary>
        private AngleData angleData;

        /// <summary>
        /// Private field for TiltData.
        /// </summary>
        private TiltData tiltData;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TrackingData()
        {
            // Every member gets a fresh instance so that Equals and ToBinaryStream, which call
            // into each member, work on a record that was never parsed.
            counter = new TU32();
            time = new TSyncTime();
            // A locally built record starts as Locked; ParseBinaryStream overwrites this with the
            // value from the stream.
            lockStatus = LockStatus.Locked;
            distData = new DistData();
            angleData = new AngleData();
            tiltData = new TiltData();
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="counter">Init value for Counter.</param>
        /// <param name="time">Init value for Time.</param>
        /// <param name="lockStatus">Init value for LockStatus.</param>
        /// <param name="distData">Init value for DistData.</param>
        /// <param name="angleData">Init value for AngleData.</param>
        /// <param name="tiltData">Init value for TiltData.</param>
        public TrackingData(TU32 counter, TSyncTime time, LockStatus lockStatus, DistData distData, AngleData angleData, TiltData tiltData)
        {
            // Arguments are stored as given, with no checks. Equals and ToBinaryStream call into
            // each member, so none of them may be null.
            this.counter = counter;
            this.time = time;
            this.lockStatus = lockStatus;
            this.distData = distData;
            this.angleData = angleData;
            this.tiltData = tiltData;
        }

        /// <summary>
        /// Gets or sets the private member counter.
        /// Incremented with each event
        /// </summary>
        [Description("Incremented with each event")]
        public TU32 Counter
        {
            get { return counter; }
            set { counter = value; }
        }

        /// <summary>
        /// Gets or sets the private member time.
        /// Time of measurement
        /// </summary>
        [Description("Time of measurement")]
        public TSyncTime Time
        {
            get { return time; }
            set { time = value; }
        }

        /// <summary>
        /// Gets or sets the private member lockStatus.
        /// Describes if the instrument was locked on target during measurement
        /// </summary>
        [Description("Describes if the instrument was locked on target during measurement")]
        public LockStatus LockStatus
        {
            get { return lockStatus; }
            set { lockStatus = value; }
        }

        /// <summary>
        /// Gets or sets the private member distData.
        /// Distance measurement
        /// </summary>
        [Description("Distance measurement")]
        public DistData DistData
        {
            get { return distData; }
            set { distData = value; }
        }

        /// <summary>
        /// Gets or sets the private member angleData.
        /// Angle measurement
        /// </summary>
        [Description("Angle measurement")]
        public AngleData AngleData
        {
            get { return angleData; }
            set { angleData = value; }
        }

        /// <summary>
        /// Gets or sets the private member tiltData.
        /// Tilt measurement
        /// </summary>
        [Description("Tilt measurement")]
        public TiltData TiltData
        {
            get { return tiltData; }
            set { tiltData = value; }
        }

        /// <summary>
        /// Gets the type Id associated with this data type.
        /// </summary>
        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>Hash code, always zero.</returns>
        public override int GetHashCode()
        {
            // A constant hash stays consistent with the field-wise Equals even after a setter
            // changes a field. The cost is that every instance lands in the same hash bucket.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an object of exactly this type gets the field comparison. Any other type,
            // including a subclass, falls through to base.Equals.
            if (obj.GetType() == typeof(TrackingData))
            {
                TrackingData comp = (TrackingData)obj;
                // Fields are compared in wire order, and the first difference returns false.
                if (!counter.Equals(comp.counter))
                    return false;
                if (!time.Equals(comp.time))
                    return false;
                if (!lockStatus.Equals(comp.lockStatus))
                    return false;
                if (!distData.Equals(comp.distData))
                    return false;
                if (!angleData.Equals(comp.angleData))
                    return false;
                if (!tiltData.Equals(comp.tiltData))
                    return false;
                else
                    return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="a">First object.</param>
        /// <param name="b">Second object.</param>
        /// <returns></returns>
        public static bool operator ==(TrackingData a, TrackingData b)
        {
            // The object casts compare references, so these null checks do not call this operator
            // again.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            // A non-null a with a null b reaches Equals, which returns false, so null only matches
            // null.
            return a.Equals(b);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="a">First object.</param>
        /// <param name="b">Second object.</param>
        /// <returns></returns>
        public static bool operator !=(TrackingData a, TrackingData b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Wire layout is counter, time, lock status, distance, angle, tilt. ParseBinaryStream
        /// reads in the same order, so reordering either side breaks round trips.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                counter.ToBinaryStream(writer);
                time.ToBinaryStream(writer);
                // The enum goes through WriteEnum, which pairs with ReadEnum in ParseBinaryStream.
                CalrivoSerializeRoot.WriteEnum<LockStatus>(lockStatus, writer);
                distData.ToBinaryStream(writer);
                angleData.ToBinaryStream(writer);
                tiltData.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the fields in the exact order ToBinaryStream writes them.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out counter);
                Globals.UnPack(reader, out time);
                lockStatus = (LockStatus)CalrivoSerializeRoot.ReadEnum<LockStatus>(reader);
                Globals.UnPack(reader, out distData);
                Globals.UnPack(reader, out angleData);
                Globals.UnPack(reader, out tiltData);
                // PARSED is set only after all six fields have been read.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values. FAILED marks the record as
                // partial, and the exception still reaches the caller.
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
