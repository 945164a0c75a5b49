/*
 * Carries three signed 32-bit readings as one device value for amplitude debugging: current
 * position, a calculated wanted position and an amplitude. ToBinaryStream writes them in that
 * fixed order, and ParseBinaryStream reads them back in the same order. Equals compares all three,
 * and GetHashCode returns the same value for every instance. Parsed records whether the last parse
 * succeeded or failed.
 */
#pragma warning disable
using Brimeto.Types;
using System;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Helper for debugging EDM Amplitude
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GwDebugAmplitudePosition : DeviceValueType
    {
        public const UInt16 TypeId = 5386;

        
        TS32 nowPosition;

        [Description(null)]
        public TS32 NowPosition
        {
            get { return nowPosition; }
            set { nowPosition = value; }
        }

        
        TS32 calculatedWanted;

        [Description(null)]
        public TS32 CalculatedWanted
        {
            get { return calculatedWanted; }
            set { calculatedWanted = value; }
        }

        
        TS32 amplitude;

        [Description(null)]
        public TS32 Amplitude
        {
            get { return amplitude; }
            set { amplitude = value; }
        }
        public GwDebugAmplitudePosition()
        {
            // Each field gets its own TS32 instead of staying null, so a default instance can be
            // serialized or compared straight away.
            this.nowPosition = new Brimeto.Types.TS32();
            this.calculatedWanted = new Brimeto.Types.TS32();
            this.amplitude = new Brimeto.Types.TS32();
        }

        public GwDebugAmplitudePosition(TS32 nowPosition, TS32 calculatedWanted, TS32 amplitude)
        {
            this.nowPosition = nowPosition;
            this.calculatedWanted = calculatedWanted;
            this.amplitude = amplitude;
        }

        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            // A constant hash stays consistent with the field-wise Equals, since any two equal
            // instances share it; every instance therefore lands in the same hash bucket.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // The exact-type test means a derived type is never compared field by field here but
            // goes to the base comparison.
            if (obj.GetType() != typeof(GwDebugAmplitudePosition))
                return base.Equals(obj);

            GwDebugAmplitudePosition x = (GwDebugAmplitudePosition)obj;

            // The comparison returns false at the first differing field, and true only when all
            // three match.
            if (!this.nowPosition.Equals(x.nowPosition)) return false;
            if (!this.calculatedWanted.Equals(x.calculatedWanted)) return false;
            if (!this.amplitude.Equals(x.amplitude)) return false;


            return true;
        }

        public static bool operator ==(GwDebugAmplitudePosition left, GwDebugAmplitudePosition right)
        {
            // Casting to object makes these reference checks, so the operator does not call
            // itself; two nulls are equal, and one null against a non-null is not.
            if (((object)left == null) && ((object)right == null))
                return true;
            if (((object)left == null) || ((object)right == null))
                return false;
            return left.Equals(right);
        }

        public static bool operator !=(GwDebugAmplitudePosition left, GwDebugAmplitudePosition right)
        {
            return !(left == right);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The write order must match the read order in ParseBinaryStream, because the
                // values are unpacked back by position; swapping two lines would exchange the
                // values on a round trip.
                this.nowPosition.ToBinaryStream(writer);
                this.calculatedWanted.ToBinaryStream(writer);
                this.amplitude.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out nowPosition);
                Globals.UnPack(reader, out calculatedWanted);
                Globals.UnPack(reader, out amplitude);

                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Failed is set before rethrowing, so the status reflects the failed parse even
                // though the exception still reaches the caller.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
