/*
 * Holds a start time and a duration, both as TSyncTime values, and moves them to and from a binary
 * stream, start first. Equals compares both fields, and the == and != operators route through it
 * after handling nulls.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Sally.Pcs
{
    /// <summary>TypeId 0x9A9F</summary>
    [DataAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ScanSweepTime : DeviceValueType 
    {
        /// <summary>
        /// Decimal 39583 equals 0x9A9F from the summary and is reported through Type_Id.
        /// </summary>
        public const UInt16 TypeId = 39583;

        private TSyncTime startTime;
        private TSyncTime duration;

        #region Constructors

        /// <summary>
        /// Creates both times with the parameterless TSyncTime constructor so neither field is left
        /// unassigned.
        /// </summary>
        public ScanSweepTime()
        {
            startTime = new TSyncTime();
            duration = new TSyncTime();
        }
        public ScanSweepTime(TSyncTime startTime, TSyncTime duration)
        {
            this.startTime = startTime;
            this.duration = duration;
        }
		[Description("")]
		public TSyncTime StartTime
		{
			get {return startTime;}
			set {startTime = value;}
		}

		[Description("")]
		public TSyncTime Duration
		{
			get {return duration;}
			set {duration = value;}
		}

        public override UInt16 Type_Id { get { return TypeId; } }
        #endregion Constructors

        #region Overrides of Object

        /// <summary>
        /// Returns one constant for every instance, keeping equal objects on equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
                return 0;
        }

        /// <summary>
        /// Only an exact ScanSweepTime is compared field by field, start time before duration. Null
        /// gives false and other types go to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.GetType() == typeof(ScanSweepTime))
            {
                ScanSweepTime compareItem = (ScanSweepTime)obj;
                if (!this.startTime.Equals(compareItem.startTime))
                {
                    return false;
                }
                if (!this.duration.Equals(compareItem.duration))
                {
                    return false;
                }
            }
            else
            {
                return base.Equals(obj);
            }
            return true;
        }

        #endregion Overrides of Object

        #region Operators

        /// <summary>
        /// The object casts stop the null checks from calling this operator again. Both null is
        /// equal; a null left side is not.
        /// </summary>
        public static bool operator ==(ScanSweepTime a, ScanSweepTime b)
        {
            if ((System.Object)a == null && (System.Object)b == null)
            {
                return true;
            }
            if ((System.Object)a == null)
            {
                return false;
            }

            return a.Equals(b);
        }

        public static bool operator !=(ScanSweepTime a, ScanSweepTime b)
        {
            return !(a == b);
        }
        #endregion Operators

        #region Serialization

        /// <summary>
        /// Writes startTime before duration, the order ParseBinaryStream relies on, and rethrows
        /// any exception unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.startTime.ToBinaryStream(writer);
                this.duration.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parsed becomes Ok only after both times are read. A failure sets Parse_Error and
        /// rethrows.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.startTime);
                Globals.UnPack(reader, out this.duration);
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Parse_Error;
                throw;
            }
        }
        #endregion Serialization
    }
}
