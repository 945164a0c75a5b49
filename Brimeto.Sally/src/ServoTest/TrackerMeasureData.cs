/*
 * Holds one tracker measurement: TD64 horizontal and vertical angles, each followed by its
 * tracking error, a TS16 status and two TU32 time words. ParseBinaryStream reads the fields in the
 * same order ToBinaryStream writes them, and that shared order is the record's byte layout. Equals
 * compares all seven fields, and the inherited Parsed flag records whether the last parse
 * completed.
 */
namespace Brimeto.Sally.ServoTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [DataAttribute]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TrackerMeasureData : DeviceValueType
    {
        /// <summary>
        /// Returned by Type_Id so that callers holding a DeviceValueType can identify this record.
        /// No other record type in this namespace uses the same constant.
        /// </summary>
        public const UInt16 TypeId = 0x1405;
        private TD64 _HorAngle;
        private TD64 _HorTrkErr;
        private TD64 _VertAngle;
        private TD64 _VertTrkErr;
        /// <summary>
        /// TS16, unlike TrackerData's TS8 status, so this record's status occupies a different slot
        /// type in the stream.
        /// </summary>
        private TS16 _TrkStatus;
        /// <summary>
        /// TimeLsw is written and read before TimeMsw. The two words are kept as separate fields
        /// and are not combined anywhere in this class.
        /// </summary>
        private TU32 _TimeLsw;
        private TU32 _TimeMsw;

        public TrackerMeasureData()
        {
            _HorAngle = new TD64();
            _HorTrkErr = new TD64();
            _VertAngle = new TD64();
            _VertTrkErr = new TD64();
            _TrkStatus = new TS16();
            _TimeLsw = new TU32();
            _TimeMsw = new TU32();
        }

        public TrackerMeasureData(TD64 horAngle, TD64 horTrkErr, TD64 vertAngle, TD64 vertTrkErr, TS16 trkStatus, TU32 timeLsw, TU32 timeMsw)
        {
            _HorAngle = horAngle;
            _HorTrkErr = horTrkErr;
            _VertAngle = vertAngle;
            _VertTrkErr = vertTrkErr;
            _TrkStatus = trkStatus;
            _TimeLsw = timeLsw;
            _TimeMsw = timeMsw;
        }

        [Description("Horizontal instrument angle.")]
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
        [Description("Horizontal tracker data.")]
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
        [Description("Vertical instrument angle.")]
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
        [Description("Vertical tracker data.")]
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
        [Description("Tracker target status.")]
        public TS16 TrkStatus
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
        [Description("Tracker sample time lsw.")]
        public TU32 TimeLsw
        {
            get
            {
                return _TimeLsw;
            }
            set
            {
                _TimeLsw = value;
            }
        }
        [Description("Tracker sample time msw.")]
        public TU32 TimeMsw
        {
            get
            {
                return _TimeMsw;
            }
            set
            {
                _TimeMsw = value;
            }
        }

        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Returning one constant for every instance keeps hashing consistent with Equals, because
        /// equal instances always get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Runs the field comparison only for an object whose runtime type is exactly
        /// TrackerMeasureData; any other type is handed to base.Equals. The first differing field,
        /// checked in stream order, yields false.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (null == obj)
                return false;

            if (obj.GetType() == typeof(TrackerMeasureData))
            {
                TrackerMeasureData a = (TrackerMeasureData)obj;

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

                if (!this._TimeLsw.Equals(a._TimeLsw))
                    return false;

                if (!this._TimeMsw.Equals(a._TimeMsw))
                    return false;

                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// The reference checks use object casts so this operator does not call itself. Two nulls
        /// are equal and a null left side is unequal. A null right side reaches Equals, which
        /// rejects it.
        /// </summary>
        public static bool operator ==(TrackerMeasureData a, TrackerMeasureData b)
        {
            if (((object)a == null) && ((object)b == null))
                return true;

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(TrackerMeasureData a, TrackerMeasureData b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes in the order HorAngle, HorTrkErr, VertAngle, VertTrkErr, TrkStatus, TimeLsw,
        /// TimeMsw. Exceptions from a field writer propagate unchanged, leaving any earlier fields
        /// already in the stream.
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
                _TimeLsw.ToBinaryStream(writer);
                _TimeMsw.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the seven fields in ToBinaryStream's order, with each UnPack continuing from the
        /// reader's current position.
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
                Globals.UnPack(reader, out _TimeLsw);
                Globals.UnPack(reader, out _TimeMsw);

                // Set only once all seven fields are unpacked.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // The flag is set to Error before rethrowing. The instance may hold new values in
                // the fields read before the failure and old values in the rest.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
}
