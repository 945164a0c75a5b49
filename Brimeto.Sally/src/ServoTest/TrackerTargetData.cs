/*
 * Holds a tracker target record of two TD64 angles and a TU32 quantity. ToBinaryStream writes the
 * three fields in that order and ParseBinaryStream reads them in the same order, which fixes the
 * record layout. Equality needs all three fields to match.
 */
namespace Brimeto.Sally.ServoTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DataAttribute]
    public class TrackerTargetData : DeviceValueType
    {
        /// <summary>
        /// Type_Id returns this value, and it is distinct from the TypeId of every other ServoTest
        /// record, so a DeviceValueType can be matched to this class.
        /// </summary>
        public const UInt16 TypeId = 0x1406;
        private TD64 _HorAngle;
        private TD64 _VertAngle;
        private TU32 _Quantity;

        public TrackerTargetData()
        {
            _HorAngle = new TD64();
            _VertAngle = new TD64();
            _Quantity = new TU32();
        }

        public TrackerTargetData(TD64 horAngle, TD64 vertAngle, TU32 quantity)
        {
            _HorAngle = horAngle;
            _VertAngle = vertAngle;
            _Quantity = quantity;
        }

        [Description("")]
        public TD64 HorAngle
        {
            get
            {
                return _HorAngle;
            }
            set
            {
                _HorAngle = value;
            }
        }
        [Description("")]
        public TD64 VertAngle
        {
            get
            {
                return _VertAngle;
            }
            set
            {
                _VertAngle = value;
            }
        }
        [Description("")]
        public TU32 Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                _Quantity = value;
            }
        }

        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// The same hash for every instance keeps hashing consistent with the field-based Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Only an exact TrackerTargetData runtime type is compared field by field, and the first
        /// differing field returns false. Any other type falls back to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (null == obj)
                return false;

            if (obj.GetType() == typeof(TrackerTargetData))
            {
                TrackerTargetData a = (TrackerTargetData)obj;

                if (!this._HorAngle.Equals(a._HorAngle))
                    return false;

                if (!this._VertAngle.Equals(a._VertAngle))
                    return false;

                if (!this._Quantity.Equals(a._Quantity))
                    return false;

                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// The object casts keep this operator from recursing. Two nulls give true and a null a
        /// gives false. A null b goes to Equals, which returns false.
        /// </summary>
        public static bool operator ==(TrackerTargetData a, TrackerTargetData b)
        {
            if (((object)a == null) && ((object)b == null))
                return true;

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(TrackerTargetData a, TrackerTargetData b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The order HorAngle, VertAngle, Quantity must match ParseBinaryStream. A writer exception
        /// is rethrown unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _HorAngle.ToBinaryStream(writer);
                _VertAngle.ToBinaryStream(writer);
                _Quantity.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, System.Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out _HorAngle);
                Globals.UnPack(reader, out _VertAngle);
                Globals.UnPack(reader, out _Quantity);

                // Reached only after all three fields are read.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Error is set before the exception propagates, and fields read before the failure
                // keep their new values.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
}
