/*
 * Holds one record of tracker values: TD64 horizontal and vertical angles, each followed by its
 * tracking error, then a TS8 status, a TU32 quantity and three TU8 settings. ToBinaryStream writes
 * the fields in declaration order and ParseBinaryStream reads them in that same order, so those
 * two methods jointly define the record's byte layout. Through ExpandableObjectConverter each
 * field can be shown and edited as a sub-property. Equality requires all nine fields to match, and
 * the inherited Parsed flag reports how the last parse ended.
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
    public class TrackerData : DeviceValueType
    {
        /// <summary>
        /// Exposed through Type_Id so a DeviceValueType can be recognised as this record type. The
        /// other ServoTest records in this namespace each use a different constant.
        /// </summary>
        public const UInt16 TypeId = 0x1404;
        private TD64 _HorAngle;
        private TD64 _HorTrkErr;
        private TD64 _VertAngle;
        private TD64 _VertTrkErr;
        /// <summary>
        /// TS8 here, whereas TrackerMeasureData stores its TrkStatus as TS16. The two records
        /// therefore do not share a byte layout even where their field names match.
        /// </summary>
        private TS8 _TrkStatus;
        private TU32 _TrkQuantity;
        private TU8 _TrkFrameSize;
        private TU8 _TrkShutter;
        private TU8 _TrkDebug;

        /// <summary>
        /// Allocates a new object for each of the nine fields, so an unparsed instance can still be
        /// compared and serialized without a field being unset.
        /// </summary>
        public TrackerData()
        {
            _HorAngle = new TD64();
            _HorTrkErr = new TD64();
            _VertAngle = new TD64();
            _VertTrkErr = new TD64();
            _TrkStatus = new TS8();
            _TrkQuantity = new TU32();
            _TrkFrameSize = new TU8();
            _TrkShutter = new TU8();
            _TrkDebug = new TU8();
        }

        public TrackerData(TD64 horAngle, TD64 horTrkErr, TD64 vertAngle, TD64 vertTrkErr, TS8 trkStatus, TU32 trkQuantity, TU8 trkFrameSize, TU8 trkShutter, TU8 trkDebug)
        {
            _HorAngle = horAngle;
            _HorTrkErr = horTrkErr;
            _VertAngle = vertAngle;
            _VertTrkErr = vertTrkErr;
            _TrkStatus = trkStatus;
            _TrkQuantity = trkQuantity;
            _TrkFrameSize = trkFrameSize;
            _TrkShutter = trkShutter;
            _TrkDebug = trkDebug;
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
        public TD64 HorTrkErr
        {
            get
            {
                return _HorTrkErr;
            }
            set
            {
                _HorTrkErr = value;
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
        public TD64 VertTrkErr
        {
            get
            {
                return _VertTrkErr;
            }
            set
            {
                _VertTrkErr = value;
            }
        }
        [Description("")]
        public TS8 TrkStatus
        {
            get
            {
                return _TrkStatus;
            }
            set
            {
                _TrkStatus = value;
            }
        }
        [Description("")]
        public TU32 TrkQuantity
        {
            get
            {
                return _TrkQuantity;
            }
            set
            {
                _TrkQuantity = value;
            }
        }
        [Description("")]
        public TU8 TrkFrameSize
        {
            get
            {
                return _TrkFrameSize;
            }
            set
            {
                _TrkFrameSize = value;
            }
        }
        [Description("")]
        public TU8 TrkShutter
        {
            get
            {
                return _TrkShutter;
            }
            set
            {
                _TrkShutter = value;
            }
        }
        [Description("")]
        public TU8 TrkDebug
        {
            get
            {
                return _TrkDebug;
            }
            set
            {
                _TrkDebug = value;
            }
        }

        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// A single constant for all instances satisfies the rule that equal objects share a hash
        /// code, since it holds whatever the fields contain.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Only an exact TrackerData runtime type is compared field by field; instances of other
        /// types, including subclasses, go to base.Equals. Checks follow the stream order and
        /// return false at the first field that differs.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (null == obj)
                return false;

            if (obj.GetType() == typeof(TrackerData))
            {
                TrackerData a = (TrackerData)obj;

                if (!this._HorAngle.Equals(a._HorAngle))
                    return false;

                if (!this._HorTrkErr.Equals(a._HorTrkErr))
                    return false;

                if (!this._VertAngle.Equals(a._VertAngle))
                    return false;

                if (!this._VertTrkErr.Equals(a._VertTrkErr))
                    return false;

                if (!this._TrkStatus.Equals(a._TrkStatus))
                    return false;

                if (!this._TrkQuantity.Equals(a._TrkQuantity))
                    return false;

                if (!this._TrkFrameSize.Equals(a._TrkFrameSize))
                    return false;

                if (!this._TrkShutter.Equals(a._TrkShutter))
                    return false;

                if (!this._TrkDebug.Equals(a._TrkDebug))
                    return false;

                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// The object casts force reference comparison, so this operator is never re-entered. With
        /// both operands null the result is true. With only a null, it is false. With only b null,
        /// Equals returns false.
        /// </summary>
        public static bool operator ==(TrackerData a, TrackerData b)
        {
            if (((object)a == null) && ((object)b == null))
                return true;

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(TrackerData a, TrackerData b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The layout is HorAngle, HorTrkErr, VertAngle, VertTrkErr, TrkStatus, TrkQuantity,
        /// TrkFrameSize, TrkShutter, TrkDebug. An exception from any field's writer is rethrown
        /// unchanged, after any earlier fields have already been written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _HorAngle.ToBinaryStream(writer);
                _HorTrkErr.ToBinaryStream(writer);
                _VertAngle.ToBinaryStream(writer);
                _VertTrkErr.ToBinaryStream(writer);
                _TrkStatus.ToBinaryStream(writer);
                _TrkQuantity.ToBinaryStream(writer);
                _TrkFrameSize.ToBinaryStream(writer);
                _TrkShutter.ToBinaryStream(writer);
                _TrkDebug.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The nine UnPack calls mirror ToBinaryStream's order. Swapping two of them would assign
        /// each value to the wrong field, or misalign the reader where the field types differ.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, System.Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out _HorAngle);
                Globals.UnPack(reader, out _HorTrkErr);
                Globals.UnPack(reader, out _VertAngle);
                Globals.UnPack(reader, out _VertTrkErr);
                Globals.UnPack(reader, out _TrkStatus);
                Globals.UnPack(reader, out _TrkQuantity);
                Globals.UnPack(reader, out _TrkFrameSize);
                Globals.UnPack(reader, out _TrkShutter);
                Globals.UnPack(reader, out _TrkDebug);

                // Only a fully read record reaches this assignment.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Error is recorded before rethrowing. Fields unpacked earlier in this call
                // already hold new values, while the rest keep whatever they held before.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
}
