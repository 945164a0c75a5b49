/*
 * Holds six coefficients, three named for a slope and three for a threshold, each set suffixed C2,
 * C1 and C0; no arithmetic is done on them here. ToBinaryStream and ParseBinaryStream move them in
 * one fixed order: slope C2 to C0, then threshold C2 to C0. Equality compares all six through each
 * member's Equals, and the == and != operators route through it.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    #region Types
    [DataAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PumpTemperatureCoeffs : DeviceValueType
    {
        /// <summary>
        /// Evaluates to 4096 | 1280 | 2 = 5378; Type_Id repeats the expression and must stay equal
        /// to it.
        /// </summary>
        public const ushort TypeId = 1<<12|20<<6|2;

        private TD64 slopeC2;
        private TD64 slopeC1;
        private TD64 slopeC0;
        private TD64 thresholdC2;
        private TD64 thresholdC1;
        private TD64 thresholdC0;

        [Description("")]
        public TD64 SlopeC2 { get { return slopeC2; } set { slopeC2 = value; } }
        [Description("")]
        public TD64 SlopeC1 { get { return slopeC1; } set { slopeC1 = value; } }
        [Description("")]
        public TD64 SlopeC0 { get { return slopeC0; } set { slopeC0 = value; } }
        [Description("")]
        public TD64 ThresholdC2 { get { return thresholdC2; } set { thresholdC2 = value; } }
        [Description("")]
        public TD64 ThresholdC1 { get { return thresholdC1; } set { thresholdC1 = value; } }
        [Description("")]
        public TD64 ThresholdC0 { get { return thresholdC0; } set { thresholdC0 = value; } }

        /// <summary>
        /// Gives all six coefficients fresh default instances, so none is null when Equals or
        /// ToBinaryStream runs.
        /// </summary>
        public PumpTemperatureCoeffs()
        {
            this.SlopeC2 = new TD64();
            this.SlopeC1 = new TD64();
            this.SlopeC0 = new TD64();
            this.ThresholdC2 = new TD64();
            this.ThresholdC1 = new TD64();
            this.ThresholdC0 = new TD64();
        }
        /// <summary>
        /// Parameters follow field order: slope C2, C1, C0, then threshold C2, C1, C0. All six
        /// share one type, so a swapped pair still compiles.
        /// </summary>
        public PumpTemperatureCoeffs(TD64 slopeC2,TD64 slopeC1,TD64 slopeC0,TD64 thresholdC2,TD64 thresholdC1,TD64 thresholdC0)
        {
            this.SlopeC2 = slopeC2;
            this.SlopeC1 = slopeC1;
            this.SlopeC0 = slopeC0;
            this.ThresholdC2 = thresholdC2;
            this.ThresholdC1 = thresholdC1;
            this.ThresholdC0 = thresholdC0;
        }

        public override ushort Type_Id { get { return 1<<12|20<<6|2; } }
    	/// <summary>
    	/// A constant hash never contradicts the member-wise Equals; every instance reports the
    	/// same value.
    	/// </summary>
    	public override int GetHashCode() { return 0; }
        /// <summary>
        /// Null gives false, and only an exact runtime-type match is compared coefficient by
        /// coefficient; other types go to the base class's Equals.
        /// </summary>
        public override bool Equals (object obj) {
            if (obj == null) return false;
            if (obj.GetType() == typeof(PumpTemperatureCoeffs))
            {
                PumpTemperatureCoeffs o = (PumpTemperatureCoeffs)obj;
                if (!this.SlopeC2.Equals(o.SlopeC2)) return false;
                if (!this.SlopeC1.Equals(o.SlopeC1)) return false;
                if (!this.SlopeC0.Equals(o.SlopeC0)) return false;
                if (!this.ThresholdC2.Equals(o.ThresholdC2)) return false;
                if (!this.ThresholdC1.Equals(o.ThresholdC1)) return false;
                if (!this.ThresholdC0.Equals(o.ThresholdC0)) return false;
                return true;
            }
            return base.Equals (obj);
        }
        
        #region == operator
        /// <summary>
        /// ReferenceEquals avoids re-entering this operator for the null tests; a null b with a
        /// non-null a ends in Equals returning false.
        /// </summary>
        public static bool operator == (PumpTemperatureCoeffs a, PumpTemperatureCoeffs b)
        {
            if (ReferenceEquals(a,null) && ReferenceEquals(b,null)) return true;
            if (ReferenceEquals(a,null)) return false;
            return a.Equals(b);
        }
        #endregion
        #region != operator
        public static bool operator != (PumpTemperatureCoeffs a, PumpTemperatureCoeffs b)
        {
            return !(a == b);
        }
        #endregion

        /// <summary>
        /// This order is the binary layout and must match ParseBinaryStream. Because every member
        /// has the same type, reading in a different order raises no type error; it simply fills
        /// the wrong coefficients.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.SlopeC2.ToBinaryStream(writer);
                this.SlopeC1.ToBinaryStream(writer);
                this.SlopeC0.ToBinaryStream(writer);
                this.ThresholdC2.ToBinaryStream(writer);
                this.ThresholdC1.ToBinaryStream(writer);
                this.ThresholdC0.ToBinaryStream(writer);
            }
            catch(Exception) { throw ; }
        }

        /// <summary>
        /// Reads into the backing fields in write order. Parsed is OK only after all six reads; on
        /// any exception it becomes UnknownError and the exception is rethrown, with earlier
        /// coefficients keeping their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                reader.UnPack<TD64>(out this.slopeC2);
                reader.UnPack<TD64>(out this.slopeC1);
                reader.UnPack<TD64>(out this.slopeC0);
                reader.UnPack<TD64>(out this.thresholdC2);
                reader.UnPack<TD64>(out this.thresholdC1);
                reader.UnPack<TD64>(out this.thresholdC0);
                this.Parsed = ParsedStatus.OK;
            }
            catch(Exception)
            {
                this.Parsed = ParsedStatus.UnknownError;
                throw ;
            }
        }
    }
    #endregion
}
