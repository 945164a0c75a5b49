/*
 * Holds a sweep as four unsigned 32-bit angles, vertical start and stop then horizontal start and
 * stop, plus a signed 32-bit scan direction. It moves them to and from a binary stream.
 * ToBinaryStream writes the five fields in declaration order and ParseBinaryStream reads them in
 * that same order, so adding or moving a field means changing both. Equals compares the fields one
 * by one, and the == and != operators route through it after handling nulls.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Pcs
{
    /// <summary>TypeId 0x3BF9</summary>
    [DataAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ScanSweep : DeviceValueType 
    {
        /// <summary>
        /// Decimal 15353 equals 0x3BF9 from the summary and is reported through Type_Id.
        /// </summary>
        public const UInt16 TypeId = 15353;

        /// <summary>
        /// The four angles are unsigned TU32 while scanDirection alone is the signed TS32, so only
        /// the direction can carry a negative value.
        /// </summary>
        private TU32 verticalStartAngle;
        private TU32 verticalStopAngle;
        private TU32 horizontalStartAngle;
        private TU32 horizontalStopAngle;
        private TS32 scanDirection;

        #region Constructors

        /// <summary>
        /// Gives every field a parameterless-constructed instance so that comparison and
        /// serialization find no unassigned field.
        /// </summary>
        public ScanSweep()
        {
            verticalStartAngle = new TU32();
            verticalStopAngle = new TU32();
            horizontalStartAngle = new TU32();
            horizontalStopAngle = new TU32();
            scanDirection = new TS32();
        }
        /// <summary>
        /// Assigns the arguments unchecked; nothing ties start to stop, so a start angle larger
        /// than its stop is stored as given.
        /// </summary>
        public ScanSweep(TU32 verticalStartAngle, TU32 verticalStopAngle, TU32 horizontalStartAngle, TU32 horizontalStopAngle, TS32 scanDirection)
        {
            this.verticalStartAngle = verticalStartAngle;
            this.verticalStopAngle = verticalStopAngle;
            this.horizontalStartAngle = horizontalStartAngle;
            this.horizontalStopAngle = horizontalStopAngle;
            this.scanDirection = scanDirection;
        }
        #endregion Constructors

        #region Properties

        [Description("")]
        public TU32 VerticalStartAngle
        {
            get {return verticalStartAngle;}
            set {verticalStartAngle = value;}
        }

        [Description("")]
        public TU32 VerticalStopAngle
        {
            get {return verticalStopAngle;}
            set {verticalStopAngle = value;}
        }

        [Description("")]
        public TU32 HorizontalStartAngle
        {
            get {return horizontalStartAngle;}
            set {horizontalStartAngle = value;}
        }

        [Description("")]
        public TU32 HorizontalStopAngle
        {
            get {return horizontalStopAngle;}
            set {horizontalStopAngle = value;}
        }

        [Description("")]
        public TS32 ScanDirection
        {
            get {return scanDirection;}
            set {scanDirection = value;}
        }
        public override UInt16 Type_Id { get { return TypeId; } }
        #endregion Properties

        #region Overrides of Object

        /// <summary>
        /// Returns the same constant for every instance, so objects that Equals calls equal always
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
                return 0;
        }

        /// <summary>
        /// Null gives false. An exact ScanSweep is compared field by field in declaration order,
        /// and the first differing field returns false. Any other runtime type, including a
        /// subclass, goes to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.GetType() == typeof(ScanSweep))
            {
                ScanSweep compareItem = (ScanSweep)obj;
                if (!this.verticalStartAngle.Equals(compareItem.verticalStartAngle))
                {
                    return false;
                }
                if (!this.verticalStopAngle.Equals(compareItem.verticalStopAngle))
                {
                    return false;
                }
                if (!this.horizontalStartAngle.Equals(compareItem.horizontalStartAngle))
                {
                    return false;
                }
                if (!this.horizontalStopAngle.Equals(compareItem.horizontalStopAngle))
                {
                    return false;
                }
                if (!this.scanDirection.Equals(compareItem.scanDirection))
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
        /// Casting to System.Object keeps the null tests from recursing into this operator. Two
        /// nulls compare equal, a null left side is unequal, and otherwise Equals decides.
        /// </summary>
        public static bool operator ==(ScanSweep a, ScanSweep b)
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

        /// <summary>
        /// Negates == so the two operators always agree.
        /// </summary>
        public static bool operator !=(ScanSweep a, ScanSweep b)
        {
            return !(a == b);
        }
        #endregion Operators

        #region Serialization

        /// <summary>
        /// Writes the four angles and then the direction, which is the order ParseBinaryStream
        /// reads. An exception is rethrown unchanged after part of the record may already be in the
        /// stream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.verticalStartAngle.ToBinaryStream(writer);
                this.verticalStopAngle.ToBinaryStream(writer);
                this.horizontalStartAngle.ToBinaryStream(writer);
                this.horizontalStopAngle.ToBinaryStream(writer);
                this.scanDirection.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets Parsed to Ok only after all five fields are unpacked. Any exception records
        /// Parse_Error and is rethrown; fields read before it keep their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.verticalStartAngle);
                Globals.UnPack(reader, out this.verticalStopAngle);
                Globals.UnPack(reader, out this.horizontalStartAngle);
                Globals.UnPack(reader, out this.horizontalStopAngle);
                Globals.UnPack(reader, out this.scanDirection);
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
