/*
 * Defines the typed values and server events that travel in binary form between this program and a
 * device: five DeviceValueType classes (PulseDebugData, AnalysisBtnControl, AnalysisValues,
 * LinearCoeffS16, SampleTimeAdjusted) plus X3CoeffsTd64, and five DeviceEventFromServer events.
 * Every class follows one pattern: constructors fill the fields, properties expose them,
 * ToBinaryStream writes the fields in a fixed order, and ParseBinaryStream reads them back in that
 * same order and records the outcome in Parsed. Value types name themselves through Type_Id.
 * Events name themselves through Func_Id, Func_Name and Func_InterfaceId, which is 0x15 for all
 * five. Nothing is tagged or length-checked between fields, so writer and reader must keep the
 * same field order.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Helper type used in debug mode for SRX pulse analysis
    /// </summary>
    [Data]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PulseDebugData : DeviceValueType
    {
        /// <summary>
        /// PulseDebugData carries two TS32 readings. Type_Id returns this number as a separate
        /// literal instead of reading the constant, so a change to one must be made to the other.
        /// </summary>
        public const ushort TypeId = 0x1514;

        private TS32 refDcOffset;
        private TS32 refPulsePeak;

        /// <summary>
        /// Gives each field a fresh TS32 so a newly built instance can be compared or serialized at
        /// once.
        /// </summary>
        public PulseDebugData()
        {
            refDcOffset = new TS32();
            refPulsePeak = new TS32();
        }

        /// <summary>
        /// Stores the arguments as given, without validation or copying in this code.
        /// </summary>
        public PulseDebugData(TS32 refDcOffset, TS32 refPulsePeak)
        {
            this.refDcOffset = refDcOffset;
            this.refPulsePeak = refPulsePeak;
        }

        [System.ComponentModel.Description(null)]
        public TS32 RefDcOffset
        {
            get { return refDcOffset; }
            set { this.refDcOffset = value; }
        }

        [System.ComponentModel.Description(null)]
        public TS32 RefPulsePeak
        {
            get { return refPulsePeak; }
            set { this.refPulsePeak = value; }
        }

        /// <summary>
        /// Must match TypeId above; both are 0x1514.
        /// </summary>
        public override ushort Type_Id { get { return 0x1514; } }

        /// <summary>
        /// Returns 0 for every instance, so equal objects always share a hash as Equals requires,
        /// even though the setters can change the fields after the object is stored. Hashed
        /// collections then put all instances in one bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Equal only when obj has exactly this runtime type and both fields match, checked in
        /// declaration order with the first mismatch returning false. A subclass instance or any
        /// other type goes to base.Equals instead of the field comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (obj.GetType() == typeof(PulseDebugData))
            {
                PulseDebugData castObj = (PulseDebugData)obj;
                if (!this.refDcOffset.Equals(castObj.refDcOffset))
                    return false;
                if (!this.refPulsePeak.Equals(castObj.refPulsePeak))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Casts to object so the null tests do not call this operator again. Trace: both null
        /// gives true; a null and b set gives false; a set and b null reaches a.Equals(null), which
        /// returns false.
        /// </summary>
        public static bool operator ==(PulseDebugData a, PulseDebugData b)
        {
            if ((object)a == null && (object)b == null)
                return true;

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(PulseDebugData a, PulseDebugData b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes refDcOffset then refPulsePeak back to back with no header, so ParseBinaryStream
        /// must read in this same order. The catch uses a bare throw, so the caller receives the
        /// original exception and stack trace.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.refDcOffset.ToBinaryStream(writer);
                this.refPulsePeak.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the fields in the order ToBinaryStream wrote them. Parsed becomes ParseOk only
        /// after both reads succeed. If a read throws, Parsed becomes ParseError and the exception
        /// is rethrown; a field already read keeps its new value because out writes straight into
        /// the field.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out this.refDcOffset);
                Brimeto.Types.Globals.UnPack(reader, out this.refPulsePeak);
                this.Parsed = ParsedStatus.ParseOk;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    }
    /// <summary>
    /// Control the analysis button
    /// </summary>
    [Data]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AnalysisBtnControl : DeviceValueType
    {
        /// <summary>
        /// AnalysisBtnControl holds the visibility, color and two text strings for a button. Its
        /// enum field is serialized through the CalrivoSerializeRoot helpers rather than through a
        /// ToBinaryStream method of its own.
        /// </summary>
        public const ushort TypeId = 0x1515;

        private TBool visible;
        private AnalysisColor color;
        private TStringA headingLabel;
        private TStringA text;

        public AnalysisBtnControl()
        {
            // Color starts at Red. The other three fields get fresh empty instances.
            visible = new TBool();
            color = AnalysisColor.Red;
            headingLabel = new TStringA();
            text = new TStringA();
        }

        /// <summary>
        /// Stores all four arguments as given.
        /// </summary>
        public AnalysisBtnControl(TBool visible, AnalysisColor color, TStringA headingLabel, TStringA text)
        {
            this.visible = visible;
            this.color = color;
            this.headingLabel = headingLabel;
            this.text = text;
        }

        [System.ComponentModel.Description("If false the button shall not be visibble")]
        public TBool Visible
        {
            get { return visible; }
            set { this.visible = value; }
        }

        [System.ComponentModel.Description("Button color")]
        public AnalysisColor Color
        {
            get { return color; }
            set { this.color = value; }
        }

        [System.ComponentModel.Description("A text above the button")]
        public TStringA HeadingLabel
        {
            get { return headingLabel; }
            set { this.headingLabel = value; }
        }

        [System.ComponentModel.Description("A text on the button")]
        public TStringA Text
        {
            get { return text; }
            set { this.text = value; }
        }

        /// <summary>
        /// Repeats the TypeId literal 0x1515.
        /// </summary>
        public override ushort Type_Id { get { return 0x1515; } }

        /// <summary>
        /// Constant hash for the same reason as in PulseDebugData: it stays consistent with Equals
        /// while the fields can change.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares visible, color, headingLabel and text in that order and stops at the first
        /// difference. Any other runtime type, subclasses included, falls through to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (obj.GetType() == typeof(AnalysisBtnControl))
            {
                AnalysisBtnControl castObj = (AnalysisBtnControl)obj;
                if (!this.visible.Equals(castObj.visible))
                    return false;
                if (!this.color.Equals(castObj.color))
                    return false;
                if (!this.headingLabel.Equals(castObj.headingLabel))
                    return false;
                if (!this.text.Equals(castObj.text))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// A null right operand with a non-null left one reaches Equals(null) and yields false. Two
        /// nulls yield true.
        /// </summary>
        public static bool operator ==(AnalysisBtnControl a, AnalysisBtnControl b)
        {
            if ((object)a == null && (object)b == null)
                return true;

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(AnalysisBtnControl a, AnalysisBtnControl b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Field order on the wire is visible, color, headingLabel, text. Color goes through
        /// WriteEnum&lt;AnalysisColor&gt;, so its width and encoding are set by that helper, and
        /// ReadEnum must mirror it.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.visible.ToBinaryStream(writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<AnalysisColor>(color, writer);
                this.headingLabel.ToBinaryStream(writer);
                this.text.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads back in write order. ReadEnum's result is cast to AnalysisColor before it is
        /// stored. Parsed records success only after all four fields are read, and records
        /// ParseError before the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out this.visible);
                this.color = (AnalysisColor)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<AnalysisColor>(reader);
                Brimeto.Types.Globals.UnPack(reader, out this.headingLabel);
                Brimeto.Types.Globals.UnPack(reader, out this.text);
                this.Parsed = ParsedStatus.ParseOk;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    }
    /// <summary>
    /// AnalysisValues groups one x value with two y values, all TD64, serialized as xvalues,
    /// y1Values, y2Values.
    /// </summary>
    [Data]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AnalysisValues : DeviceValueType
    {
        public const ushort TypeId = 0x1516;

        private TD64 xvalues;
        private TD64 y1Values;
        private TD64 y2Values;

        /// <summary>
        /// Each TD64 field starts as a fresh default instance.
        /// </summary>
        public AnalysisValues()
        {
            xvalues = new TD64();
            y1Values = new TD64();
            y2Values = new TD64();
        }

        public AnalysisValues(TD64 xvalues, TD64 y1Values, TD64 y2Values)
        {
            this.xvalues = xvalues;
            this.y1Values = y1Values;
            this.y2Values = y2Values;
        }

        [System.ComponentModel.Description(null)]
        public TD64 Xvalues
        {
            get { return xvalues; }
            set { this.xvalues = value; }
        }

        [System.ComponentModel.Description(null)]
        public TD64 Y1Values
        {
            get { return y1Values; }
            set { this.y1Values = value; }
        }

        [System.ComponentModel.Description(null)]
        public TD64 Y2Values
        {
            get { return y2Values; }
            set { this.y2Values = value; }
        }

        /// <summary>
        /// Same number as TypeId, 0x1516.
        /// </summary>
        public override ushort Type_Id { get { return 0x1516; } }

        /// <summary>
        /// Constant hash, consistent with the field-wise Equals below.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// All three values must match and the runtime type must be exactly AnalysisValues.
        /// Otherwise the result comes from base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (obj.GetType() == typeof(AnalysisValues))
            {
                AnalysisValues castObj = (AnalysisValues)obj;
                if (!this.xvalues.Equals(castObj.xvalues))
                    return false;
                if (!this.y1Values.Equals(castObj.y1Values))
                    return false;
                if (!this.y2Values.Equals(castObj.y2Values))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Handles nulls before calling Equals, so a null left operand never has a method called on
        /// it.
        /// </summary>
        public static bool operator ==(AnalysisValues a, AnalysisValues b)
        {
            if ((object)a == null && (object)b == null)
                return true;

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(AnalysisValues a, AnalysisValues b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes three TD64 values with no separators, so the reader depends on the order x, y1,
        /// y2.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.xvalues.ToBinaryStream(writer);
                this.y1Values.ToBinaryStream(writer);
                this.y2Values.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads x, y1, y2 in write order. On failure it sets ParseError and rethrows; values read
        /// before the failure stay assigned.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out this.xvalues);
                Brimeto.Types.Globals.UnPack(reader, out this.y1Values);
                Brimeto.Types.Globals.UnPack(reader, out this.y2Values);
                this.Parsed = ParsedStatus.ParseOk;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    }
    /// <summary>
    /// LinearCoeffS16 holds two TS16 values, k and m, written and read in that order.
    /// </summary>
    [Data]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class LinearCoeffS16 : DeviceValueType
    {
        public const ushort TypeId = 0x1517;

        private TS16 k;
        private TS16 m;

        /// <summary>
        /// k and m start as fresh TS16 instances.
        /// </summary>
        public LinearCoeffS16()
        {
            k = new TS16();
            m = new TS16();
        }

        public LinearCoeffS16(TS16 k, TS16 m)
        {
            this.k = k;
            this.m = m;
        }

        [System.ComponentModel.Description(null)]
        public TS16 K
        {
            get { return k; }
            set { this.k = value; }
        }

        [System.ComponentModel.Description(null)]
        public TS16 M
        {
            get { return m; }
            set { this.m = value; }
        }

        /// <summary>
        /// Matches TypeId 0x1517.
        /// </summary>
        public override ushort Type_Id { get { return 0x1517; } }

        /// <summary>
        /// Constant hash, consistent with Equals, which compares k and m.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Exact-type match plus equal k and equal m gives true. Any other type is passed to
        /// base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (obj.GetType() == typeof(LinearCoeffS16))
            {
                LinearCoeffS16 castObj = (LinearCoeffS16)obj;
                if (!this.k.Equals(castObj.k))
                    return false;
                if (!this.m.Equals(castObj.m))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Null checks come first so the operator works when either side is null.
        /// </summary>
        public static bool operator ==(LinearCoeffS16 a, LinearCoeffS16 b)
        {
            if ((object)a == null && (object)b == null)
                return true;

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(LinearCoeffS16 a, LinearCoeffS16 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// k is written before m, and ParseBinaryStream must keep that order.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.k.ToBinaryStream(writer);
                this.m.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parsed turns ParseOk only after both k and m are read.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out this.k);
                Brimeto.Types.Globals.UnPack(reader, out this.m);
                this.Parsed = ParsedStatus.ParseOk;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    }
    /// <summary>
    /// SampleTimeAdjusted pairs a TU32 time, which its description gives in picoseconds, with a raw
    /// sample and a filtered sample as TD64. It uses TypeId 0x1519.
    /// </summary>
    [Data]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SampleTimeAdjusted : DeviceValueType
    {
        public const ushort TypeId = 0x1519;

        private TU32 time;
        private TD64 sample;
        private TD64 filteredSample;

        /// <summary>
        /// All three fields start as fresh default instances.
        /// </summary>
        public SampleTimeAdjusted()
        {
            time = new TU32();
            sample = new TD64();
            filteredSample = new TD64();
        }

        public SampleTimeAdjusted(TU32 time, TD64 sample, TD64 filteredSample)
        {
            this.time = time;
            this.sample = sample;
            this.filteredSample = filteredSample;
        }

        [System.ComponentModel.Description("Time in ps.")]
        public TU32 Time
        {
            get { return time; }
            set { this.time = value; }
        }

        [System.ComponentModel.Description(null)]
        public TD64 Sample
        {
            get { return sample; }
            set { this.sample = value; }
        }

        [System.ComponentModel.Description(null)]
        public TD64 FilteredSample
        {
            get { return filteredSample; }
            set { this.filteredSample = value; }
        }

        /// <summary>
        /// Matches TypeId 0x1519.
        /// </summary>
        public override ushort Type_Id { get { return 0x1519; } }

        /// <summary>
        /// Constant hash, consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares time, then sample, then filteredSample. Any mismatch, or a runtime type other
        /// than exactly SampleTimeAdjusted, means the field comparison does not return true.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (obj.GetType() == typeof(SampleTimeAdjusted))
            {
                SampleTimeAdjusted castObj = (SampleTimeAdjusted)obj;
                if (!this.time.Equals(castObj.time))
                    return false;
                if (!this.sample.Equals(castObj.sample))
                    return false;
                if (!this.filteredSample.Equals(castObj.filteredSample))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Both null is equal; exactly one null is not.
        /// </summary>
        public static bool operator ==(SampleTimeAdjusted a, SampleTimeAdjusted b)
        {
            if ((object)a == null && (object)b == null)
                return true;

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(SampleTimeAdjusted a, SampleTimeAdjusted b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Wire order is time, sample, filteredSample. The TU32 and TD64 encodings come from those
        /// types' own ToBinaryStream methods.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.time.ToBinaryStream(writer);
                this.sample.ToBinaryStream(writer);
                this.filteredSample.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads in the same order as written and sets Parsed last on success, or ParseError before
        /// rethrowing.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out this.time);
                Brimeto.Types.Globals.UnPack(reader, out this.sample);
                Brimeto.Types.Globals.UnPack(reader, out this.filteredSample);
                this.Parsed = ParsedStatus.ParseOk;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    }
    /// <summary>
    /// Coefficients in an X^3 polynom, (y = C3*x^3 + C2*x^2 + C1*x + C0)
    /// </summary>
    [Data]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class X3CoeffsTd64 : DeviceValueType
    {
        /// <summary>
        /// The four coefficients are stored and serialized from highest power to lowest. For y =
        /// 2x^3 + 0x^2 - 1x + 5 the stream holds 2, 0, -1, 5 in that order.
        /// </summary>
        public const ushort TypeId = 0x151a;

        private TD64 c3;
        private TD64 c2;
        private TD64 c1;
        private TD64 c0;

        /// <summary>
        /// Every coefficient starts as a fresh default TD64.
        /// </summary>
        public X3CoeffsTd64()
        {
            c3 = new TD64();
            c2 = new TD64();
            c1 = new TD64();
            c0 = new TD64();
        }

        /// <summary>
        /// Argument order is c3, c2, c1, c0, the same as the field order on the wire.
        /// </summary>
        public X3CoeffsTd64(TD64 c3, TD64 c2, TD64 c1, TD64 c0)
        {
            this.c3 = c3;
            this.c2 = c2;
            this.c1 = c1;
            this.c0 = c0;
        }

        [System.ComponentModel.Description(null)]
        public TD64 C3
        {
            get { return c3; }
            set { this.c3 = value; }
        }

        [System.ComponentModel.Description(null)]
        public TD64 C2
        {
            get { return c2; }
            set { this.c2 = value; }
        }

        [System.ComponentModel.Description(null)]
        public TD64 C1
        {
            get { return c1; }
            set { this.c1 = value; }
        }

        [System.ComponentModel.Description(null)]
        public TD64 C0
        {
            get { return c0; }
            set { this.c0 = value; }
        }

        /// <summary>
        /// Matches TypeId 0x151a.
        /// </summary>
        public override ushort Type_Id { get { return 0x151a; } }

        /// <summary>
        /// Constant hash, consistent with the four-field Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares c3 down to c0 and returns false at the first coefficient that differs.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (obj.GetType() == typeof(X3CoeffsTd64))
            {
                X3CoeffsTd64 castObj = (X3CoeffsTd64)obj;
                if (!this.c3.Equals(castObj.c3))
                    return false;
                if (!this.c2.Equals(castObj.c2))
                    return false;
                if (!this.c1.Equals(castObj.c1))
                    return false;
                if (!this.c0.Equals(castObj.c0))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Null-safe equality that defers to Equals once the left operand is known to be non-null.
        /// </summary>
        public static bool operator ==(X3CoeffsTd64 a, X3CoeffsTd64 b)
        {
            if ((object)a == null && (object)b == null)
                return true;

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(X3CoeffsTd64 a, X3CoeffsTd64 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes c3 first and c0 last; reading in any other order would swap coefficients.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.c3.ToBinaryStream(writer);
                this.c2.ToBinaryStream(writer);
                this.c1.ToBinaryStream(writer);
                this.c0.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads c3, c2, c1, c0 in write order. A failure partway leaves the higher coefficients
        /// updated and the rest unchanged, with Parsed set to ParseError.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out this.c3);
                Brimeto.Types.Globals.UnPack(reader, out this.c2);
                Brimeto.Types.Globals.UnPack(reader, out this.c1);
                Brimeto.Types.Globals.UnPack(reader, out this.c0);
                this.Parsed = ParsedStatus.ParseOk;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    }
    
    /// <summary>
    /// off							(Off).
    /// goingToOn					(GoingToOn).
    /// on							(On).
    /// shuttingDown				(ShuttingDown).
    /// startOfPowerSaveMode		(StartOfPowerSaveMode).
    /// inPowerSaveMode				(InPowerSaveMode).
    /// </summary>
    [DeviceEvent]
    public class SrxPowerStateEv_Event : Brimeto.Types.Devices.DeviceEventFromServer<SrxPowerStateEv_Event>
    {
        /// <summary>
        /// SrxPowerStateEv_Event is sent by the server with the power state just reached. Id and
        /// Func_Id both hold 0x64 as separate literals, and Func_InterfaceId 0x15 is shared with
        /// every event here.
        /// </summary>
        public const byte Id = 0x64;

        private SrxPowerState state;

        /// <summary>
        /// A default-built event reports Off until ParseBinaryStream or the setter replaces it.
        /// </summary>
        public SrxPowerStateEv_Event()
        {
            state = SrxPowerState.Off;
        }

        public SrxPowerStateEv_Event(SrxPowerState state)
        {
            this.state = state;
        }

        [System.ComponentModel.Description("The power state now reached.")]
        public SrxPowerState State
        {
            get { return state; }
            set { this.state = value; }
        }

        /// <summary>
        /// Browsable(false) keeps the identity properties out of a PropertyGrid; only State is
        /// shown there.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return 0x64; } }

        /// <summary>
        /// IsInternal is always false. DefaultValue(false) tells a PropertyGrid that this is the
        /// default value.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Equals the class name without the _Event suffix, as for every event here.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "SrxPowerStateEv"; } }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x15; } }

        /// <summary>
        /// The payload is only the state enum, encoded by WriteEnum&lt;SrxPowerState&gt;.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<SrxPowerState>(state, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Decodes the single enum with ReadEnum and casts it to SrxPowerState. On failure it marks
        /// ParseError and rethrows, leaving the previous state in place.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                this.state = (SrxPowerState)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<SrxPowerState>(reader);
                this.Parsed = ParsedStatus.ParseOk;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    }

    /// <summary>
    /// off					(Off).
    /// onAndFunctioning	(OnAndFunctioning).
    /// </summary>
    [DeviceEvent]
    public class FatPowerStateEv_Event : Brimeto.Types.Devices.DeviceEventFromServer<FatPowerStateEv_Event>
    {
        /// <summary>
        /// FatPowerStateEv_Event reports the power state of the FAT board, with Id and Func_Id both
        /// 0x65 and the shared interface id 0x15.
        /// </summary>
        public const byte Id = 0x65;

        private FatPowerState state;

        public FatPowerStateEv_Event()
        {
            // Starts from the default-constructed FatPowerState rather than a named member.
            state = new FatPowerState();
        }

        /// <summary>
        /// Stores the given state unchanged.
        /// </summary>
        public FatPowerStateEv_Event(FatPowerState state)
        {
            this.state = state;
        }

        [System.ComponentModel.Description("The power state now reached on FAT board.")]
        public FatPowerState State
        {
            get { return state; }
            set { this.state = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return 0x65; } }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "FatPowerStateEv"; } }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x15; } }

        /// <summary>
        /// Like the SRX event, the body is a single enum written by WriteEnum.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<FatPowerState>(state, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the one enum value and sets Parsed to record success or failure.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                this.state = (FatPowerState)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<FatPowerState>(reader);
                this.Parsed = ParsedStatus.ParseOk;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    }

    /// <summary>
    /// RawDistanceDataEv_Event delivers a typed TArray of RawDistanceData items. Id and Func_Id are
    /// both 0x75.
    /// </summary>
    [DeviceEvent]
    public class RawDistanceDataEv_Event : Brimeto.Types.Devices.DeviceEventFromServer<RawDistanceDataEv_Event>
    {
        public const byte Id = 0x75;

        private Brimeto.Types.TArray<RawDistanceData> rawDistanceData;

        public RawDistanceDataEv_Event()
        {
            // Starts with a new TArray, so ToBinaryStream has an array to write.
            rawDistanceData = new Brimeto.Types.TArray<RawDistanceData>();
        }

        public RawDistanceDataEv_Event(Brimeto.Types.TArray<RawDistanceData> rawDistanceData)
        {
            this.rawDistanceData = rawDistanceData;
        }

        /// <summary>
        /// Exposes the TArray as a plain array through cast conversions in both directions, and
        /// each get or set goes through that conversion.
        /// </summary>
        [System.ComponentModel.Description("An array of \"RawDistanceData\" types.")]
        public RawDistanceData[] RawDistanceData
        {
            get { return (RawDistanceData[])rawDistanceData; }
            set { this.rawDistanceData = (Brimeto.Types.TArray<RawDistanceData>)value; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return 0x75; } }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "RawDistanceDataEv"; } }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x15; } }

        /// <summary>
        /// The whole array is written by TArray's own ToBinaryStream, so any count prefix and
        /// element layout are defined there.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.rawDistanceData.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// UnPack replaces the field with the array decoded from the reader. Parsed records whether
        /// that succeeded.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out this.rawDistanceData);
                this.Parsed = ParsedStatus.ParseOk;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    }

    /// <summary>
    /// RawDistanceDataBlob_Event has the same interface id as RawDistanceDataEv_Event but Id 0x76.
    /// It keeps the payload as an opaque TBlob, so decoding the RawDistanceData stream inside it is
    /// left to the receiver.
    /// </summary>
    [DeviceEvent]
    public class RawDistanceDataBlob_Event : Brimeto.Types.Devices.DeviceEventFromServer<RawDistanceDataBlob_Event>
    {
        public const byte Id = 0x76;

        private Brimeto.Types.TBlob rawDistanceData;

        public RawDistanceDataBlob_Event()
        {
            // Starts with an empty TBlob so the event can be serialized before any data is set.
            rawDistanceData = new Brimeto.Types.TBlob();
        }

        public RawDistanceDataBlob_Event(Brimeto.Types.TBlob rawDistanceData)
        {
            this.rawDistanceData = rawDistanceData;
        }

        [System.ComponentModel.Description("Data in the Tblob is a stream with \"RawDistanceData\" types.")]
        public Brimeto.Types.TBlob RawDistanceData
        {
            get { return rawDistanceData; }
            set { this.rawDistanceData = value; }
        }


        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return 0x76; } }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "RawDistanceDataBlob"; } }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x15; } }

        /// <summary>
        /// Writes only the blob, using the TBlob's own encoding.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.rawDistanceData.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unpacks the blob as one unit without looking inside it.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out this.rawDistanceData);
                this.Parsed = ParsedStatus.ParseOk;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    }

    /// <summary>
    /// Only used for debugging purposes
    /// </summary>
    [DeviceEvent]
    public class SampleData_Event : Brimeto.Types.Devices.DeviceEventFromServer<SampleData_Event>
    {
        /// <summary>
        /// SampleData_Event carries a TArray of TU16 samples, with Id and Func_Id both 0x82 and
        /// interface id 0x15.
        /// </summary>
        public const byte Id = 0x82;

        private Brimeto.Types.TArray<Brimeto.Types.TU16> samples;

        public SampleData_Event()
        {
            // Starts with an empty sample array.
            samples = new Brimeto.Types.TArray<Brimeto.Types.TU16>();
        }

        public SampleData_Event(Brimeto.Types.TArray<Brimeto.Types.TU16> samples)
        {
            this.samples = samples;
        }

        /// <summary>
        /// Converts between the TArray field and a TU16 array by casting on every get and set.
        /// </summary>
        [System.ComponentModel.Description("The samples from the FPGA are reading from the 10-bit A/D-converter\nand will then have a value between 0-1023.")]
        public Brimeto.Types.TU16[] Samples
        {
            get { return (Brimeto.Types.TU16[])samples; }
            set { this.samples = (Brimeto.Types.TArray<Brimeto.Types.TU16>)value; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return 0x82; } }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "SampleData"; } }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x15; } }

        /// <summary>
        /// Delegates the whole encoding to TArray&lt;TU16&gt;.ToBinaryStream.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.samples.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Decodes the sample array with UnPack. Parsed is ParseOk only when that completes;
        /// otherwise it is ParseError and the exception goes back to the caller.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out this.samples);
                this.Parsed = ParsedStatus.ParseOk;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    }
}
