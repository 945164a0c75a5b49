/*
 * Holds one record of three TD64 horizontal values and two TS32 values, and exposes them as
 * editable properties. ToBinaryStream writes the fields in declaration order and ParseBinaryStream
 * reads them back in that same order, so together the two methods fix the record's byte layout and
 * must change together. Equality compares every field, and the inherited Parsed flag shows whether
 * the last parse finished.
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
    public class AccData : DeviceValueType
    {
        /// <summary>
        /// Type_Id returns this constant, so code holding only a DeviceValueType can tell this
        /// record from the other ServoTest records, each of which declares a different value.
        /// </summary>
        public const UInt16 TypeId = 0x1402;
        private TD64 _HorAngle;
        private TD64 _HorRef;
        private TD64 _HorCtrl;
        private TS32 _Acc1;
        private TS32 _Acc2;

        public AccData()
        {
            _HorAngle = new TD64();
            _HorRef = new TD64();
            _HorCtrl = new TD64();
            _Acc1 = new TS32();
            _Acc2 = new TS32();
        }

        public AccData(TD64 horAngle, TD64 horRef, TD64 horCtrl, TS32 acc1, TS32 acc2)
        {
            _HorAngle = horAngle;
            _HorRef = horRef;
            _HorCtrl = horCtrl;
            _Acc1 = acc1;
            _Acc2 = acc2;
        }

        [Description("Horizontal angle")]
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
        [Description("Horizontal reference angle")]
        public TD64 HorRef
        {
            get
            {
                return _HorRef;
            }
            set
            {
                _HorRef = value;
            }
        }
        [Description("Horizontal control value")]
        public TD64 HorCtrl
        {
            get
            {
                return _HorCtrl;
            }
            set
            {
                _HorCtrl = value;
            }
        }
        [Description("")]
        public TS32 Acc1
        {
            get
            {
                return _Acc1;
            }
            set
            {
                _Acc1 = value;
            }
        }
        [Description("")]
        public TS32 Acc2
        {
            get
            {
                return _Acc2;
            }
            set
            {
                _Acc2 = value;
            }
        }

        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Every instance hashes to the same value. Two equal instances therefore always share a
        /// hash, whatever their field values.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Only an object whose runtime type is exactly AccData gets a field comparison; a derived
        /// type falls through to base.Equals. Fields are checked in stream order, and the first
        /// mismatch returns false.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (null == obj)
                return false;

            if (obj.GetType() == typeof(AccData))
            {
                AccData a = (AccData)obj;

                if (!this._HorAngle.Equals(a._HorAngle))
                    return false;

                if (!this._HorRef.Equals(a._HorRef))
                    return false;

                if (!this._HorCtrl.Equals(a._HorCtrl))
                    return false;

                if (!this._Acc1.Equals(a._Acc1))
                    return false;

                if (!this._Acc2.Equals(a._Acc2))
                    return false;

                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// The casts to object compare references, so this operator does not call itself. Both null
        /// gives true and a null a gives false. A null b with a non-null a reaches Equals, which
        /// returns false at its null check.
        /// </summary>
        public static bool operator ==(AccData a, AccData b)
        {
            if (((object)a == null) && ((object)b == null))
                return true;

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(AccData a, AccData b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The write order HorAngle, HorRef, HorCtrl, Acc1, Acc2 is the layout ParseBinaryStream
        /// expects. A failing field writer's exception reaches the caller, possibly after part of
        /// the record has been written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _HorAngle.ToBinaryStream(writer);
                _HorRef.ToBinaryStream(writer);
                _HorCtrl.ToBinaryStream(writer);
                _Acc1.ToBinaryStream(writer);
                _Acc2.ToBinaryStream(writer);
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
                Globals.UnPack(reader, out _HorRef);
                Globals.UnPack(reader, out _HorCtrl);
                Globals.UnPack(reader, out _Acc1);
                Globals.UnPack(reader, out _Acc2);

                // Set only after all five fields are unpacked, so OK means a complete record was
                // read.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // The flag becomes Error before the exception is rethrown. Fields unpacked before
                // the failure already hold their new values, so the instance can mix old and new
                // data.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
}
