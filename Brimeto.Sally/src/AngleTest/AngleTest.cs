/*
 * Defines four device records for angle-test data, each a fixed set of 32-bit wrapper fields
 * carried as one unit: fine cos/sin/angle readings, one combined angle result, four
 * cos/sin/arctangent triples, and coarse-line data with light peaks. Each class pairs a type id
 * with a binary round trip. ToBinaryStream writes the fields in declaration order and
 * ParseBinaryStream reads them back in that same order, so the two methods must be changed
 * together. Equality compares field by field when the exact type matches. Every class returns a
 * constant hash code, so equal records always hash alike.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.AngleTest
{
	#region FineData structure

	/// <summary>
	/// Holds two cos/sin/angle triples, one set named for the fpga and one for a row; the order of
	/// the private fields below is also the order of the encoded bytes.
	/// </summary>
	[DataAttribute]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FineData : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id; each of the four classes here carries a different constant.
		/// </summary>
		public const UInt16 TypeId = 0x0C01;

		/// <summary>
		/// Gives each field its own default-constructed value, so a fresh record can be serialized
		/// or compared before any property is set.
		/// </summary>
		public FineData( )
		{
		  cosFromFpga = new TS32();
		  sinFromFpga = new TS32();
		  angleFromFpga = new TU32();
		  cosFromRow = new TS32();
		  sinFromRow = new TS32();
		  angleFromRow = new TU32();
		}

		/// <summary>
		/// Stores the six arguments as given, with no checks; parameter order matches field order
		/// and wire order.
		/// </summary>
		public FineData( TS32 cosFromFpga, TS32 sinFromFpga, TU32 angleFromFpga, TS32 cosFromRow, TS32 sinFromRow, TU32 angleFromRow )
		{
		  this.cosFromFpga = cosFromFpga;
		  this.sinFromFpga = sinFromFpga;
		  this.angleFromFpga = angleFromFpga;
		  this.cosFromRow = cosFromRow;
		  this.sinFromRow = sinFromRow;
		  this.angleFromRow = angleFromRow;
		}

		#region Properties

	    private TS32 cosFromFpga;

	    /// <summary>
	    /// Properties are plain pass-throughs to the fields; setters store any value without range
	    /// or consistency checks.
	    /// </summary>
	    [Description(null)]
		public TS32 CosFromFpga
		{
			set
			{
				cosFromFpga = value;
			}
			get
			{
				return cosFromFpga;
			}
		}

	    private TS32 sinFromFpga;

	    [Description(null)]
		public TS32 SinFromFpga
		{
			set
			{
				sinFromFpga = value;
			}
			get
			{
				return sinFromFpga;
			}
		}

	    private TU32 angleFromFpga;

	    [Description(null)]
		public TU32 AngleFromFpga
		{
			set
			{
				angleFromFpga = value;
			}
			get
			{
				return angleFromFpga;
			}
		}

	    private TS32 cosFromRow;

	    [Description(null)]
		public TS32 CosFromRow
		{
			set
			{
				cosFromRow = value;
			}
			get
			{
				return cosFromRow;
			}
		}

	    private TS32 sinFromRow;

	    [Description(null)]
		public TS32 SinFromRow
		{
			set
			{
				sinFromRow = value;
			}
			get
			{
				return sinFromRow;
			}
		}

	    private TU32 angleFromRow;

	    [Description(null)]
		public TU32 AngleFromRow
		{
			set
			{
				angleFromRow = value;
			}
			get
			{
				return angleFromRow;
			}
		}

		#endregion

		/// <summary>
		/// Reads the class constant, so every FineData reports the same id whatever its field
		/// values.
		/// </summary>
		public override ushort Type_Id 
		{
			get { return TypeId; }
		}

		#region Object generation code

		/// <summary>
		/// A constant hash never contradicts the field-wise Equals, because equal records cannot
		/// hash differently; every FineData shares one hash value, so hashed collections rely on
		/// Equals to tell instances apart.
		/// </summary>
		public override int GetHashCode( )
		{
		  return 0;
		}

		public override bool Equals( object obj )
		{
		  if (obj == null) return false;
		  
		  // Exact-type test: an instance of a derived class does not match here and falls through
		  // to base.Equals, so it is not compared field by field.
		  if (obj.GetType() == typeof(FineData)) 
		  { 
		    FineData comp = (FineData) obj;
		    // Checks fields in declaration order and stops at the first mismatch; for example, a
		    // differing cosFromFpga returns false without looking at the other five.
		    if (!this.cosFromFpga.Equals(comp.cosFromFpga)) { return false; }
		    if (!this.sinFromFpga.Equals(comp.sinFromFpga)) { return false; }
		    if (!this.angleFromFpga.Equals(comp.angleFromFpga)) { return false; }
		    if (!this.cosFromRow.Equals(comp.cosFromRow)) { return false; }
		    if (!this.sinFromRow.Equals(comp.sinFromRow)) { return false; }
		    if (!this.angleFromRow.Equals(comp.angleFromRow)) { return false; }
		    return true; 
		  }
		  return base.Equals(obj);
		}

		/// <summary>
		/// The casts to object test for null by reference without re-entering this operator. Two
		/// nulls give true and a null left side gives false. Otherwise Equals decides, and it also
		/// returns false when only b is null.
		/// </summary>
		public static bool operator == (FineData a, FineData b)
		{
		  if ((object) a == null && (object) b == null) { return true; }
		  if ((object) a == null) { return false; }
		  return a.Equals(b);
		}

		/// <summary>
		/// Defined through == so the two operators always give opposite results.
		/// </summary>
		public static bool operator != (FineData a, FineData b)
		{
		  return !(a == b);
		}

		/// <summary>
		/// Each field writes its own encoding, back to back in declaration order; the catch only
		/// rethrows, so writer exceptions reach the caller unchanged.
		/// </summary>
		public override void ToBinaryStream( BinaryWriter writer )
		{
		  try
		  {
		    cosFromFpga.ToBinaryStream(writer);
		    sinFromFpga.ToBinaryStream(writer);
		    angleFromFpga.ToBinaryStream(writer);
		    cosFromRow.ToBinaryStream(writer);
		    sinFromRow.ToBinaryStream(writer);
		    angleFromRow.ToBinaryStream(writer);
		  }
		  catch (Exception)
		  {
		    throw;
		  }
		}

		/// <summary>
		/// Reads the six fields in the order ToBinaryStream writes them, and sets Parsed to Success
		/// only after all six succeed. On an exception it records ParseFailed and rethrows; fields
		/// unpacked before the failing one already hold their new values.
		/// </summary>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
		  try
		  {
		    Globals.UnPack( reader, out cosFromFpga );
		    Globals.UnPack( reader, out sinFromFpga );
		    Globals.UnPack( reader, out angleFromFpga );
		    Globals.UnPack( reader, out cosFromRow );
		    Globals.UnPack( reader, out sinFromRow );
		    Globals.UnPack( reader, out angleFromRow );
		    Parsed = ParsedStatus.Success;
		  }
		  catch (Exception)
		  {
		    Parsed = ParsedStatus.ParseFailed;
		    throw;
		  }
		}

		#endregion

	}
	#endregion

	#region AngleCalc structure

	/// <summary>
	/// Carries one combined result: fine angle, N, speed, absolute angle and a sin/cos pair; speed,
	/// sin and cos are signed, the others unsigned.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]

	[DataAttribute]
	public class AngleCalc : DeviceValueType
	{
		public const UInt16 TypeId = 0x0C03;

		/// <summary>
		/// As in FineData, each field starts as its own default instance so a new record serializes
		/// without further setup.
		/// </summary>
		public AngleCalc( )
		{
		  fineAngle = new TU32();
		  n = new TU32();
		  speed = new TS32();
		  absAngle = new TU32();
		  sin = new TS32();
		  cos = new TS32();
		}

		/// <summary>
		/// Parameters follow field and wire order: fineAngle, n, speed, absAngle, sin, cos.
		/// </summary>
		public AngleCalc( TU32 fineAngle, TU32 n, TS32 speed, TU32 absAngle, TS32 sin, TS32 cos )
		{
		  this.fineAngle = fineAngle;
		  this.n = n;
		  this.speed = speed;
		  this.absAngle = absAngle;
		  this.sin = sin;
		  this.cos = cos;
		}

		#region Properties

	    private TU32 fineAngle;

		[Description("Angles from the fine-line.")]
		public TU32 FineAngle
		{
			set
			{
				fineAngle = value;
			}
			get
			{
				return fineAngle;
			}
		}

	    /// <summary>
	    /// Nothing in this class enforces the range given in the description; both the setter and
	    /// ParseBinaryStream store whatever value arrives.
	    /// </summary>
	    private TU32 n;

		[Description("Vertical fine number (1-2808) in the sensor.")]
		public TU32 N
		{
			set
			{
				n = value;
			}
			get
			{
				return n;
			}
		}

	    private TS32 speed;

	    [Description(null)]
		public TS32 Speed
		{
			set
			{
				speed = value;
			}
			get
			{
				return speed;
			}
		}

	    private TU32 absAngle;

	    [Description(null)]
		public TU32 AbsAngle
		{
			set
			{
				absAngle = value;
			}
			get
			{
				return absAngle;
			}
		}

	    private TS32 sin;

		[Description("From the fpga.")]
		public TS32 Sin
		{
			set
			{
				sin = value;
			}
			get
			{
				return sin;
			}
		}

	    private TS32 cos;

		[Description("From the fpga.")]
		public TS32 Cos
		{
			set
			{
				cos = value;
			}
			get
			{
				return cos;
			}
		}

		#endregion

		/// <summary>
		/// Constant per class, independent of the field values.
		/// </summary>
		public override ushort Type_Id 
		{
			get { return TypeId; }
		}

		#region Object generation code

		/// <summary>
		/// Same constant-hash scheme as FineData: consistent with Equals, with all instances
		/// sharing one hash value.
		/// </summary>
		public override int GetHashCode( )
		{
		  return 0;
		}

		public override bool Equals( object obj )
		{
		  if (obj == null) return false;
		  
		  // Only an exact AngleCalc is compared field by field; any other type, derived ones
		  // included, goes to base.Equals.
		  if (obj.GetType() == typeof(AngleCalc)) 
		  { 
		    AngleCalc comp = (AngleCalc) obj;
		    if (!this.fineAngle.Equals(comp.fineAngle)) { return false; }
		    if (!this.n.Equals(comp.n)) { return false; }
		    if (!this.speed.Equals(comp.speed)) { return false; }
		    if (!this.absAngle.Equals(comp.absAngle)) { return false; }
		    if (!this.sin.Equals(comp.sin)) { return false; }
		    if (!this.cos.Equals(comp.cos)) { return false; }
		    return true; 
		  }
		  return base.Equals(obj);
		}

		/// <summary>
		/// Null handling mirrors FineData: both null equal, null left side unequal, otherwise
		/// Equals decides.
		/// </summary>
		public static bool operator == (AngleCalc a, AngleCalc b)
		{
		  if ((object) a == null && (object) b == null) { return true; }
		  if ((object) a == null) { return false; }
		  return a.Equals(b);
		}

		public static bool operator != (AngleCalc a, AngleCalc b)
		{
		  return !(a == b);
		}

		/// <summary>
		/// Encoded order is fineAngle, n, speed, absAngle, sin, cos; reordering these lines breaks
		/// reading of data written in the old order.
		/// </summary>
		public override void ToBinaryStream( BinaryWriter writer )
		{
		  try
		  {
		    fineAngle.ToBinaryStream(writer);
		    n.ToBinaryStream(writer);
		    speed.ToBinaryStream(writer);
		    absAngle.ToBinaryStream(writer);
		    sin.ToBinaryStream(writer);
		    cos.ToBinaryStream(writer);
		  }
		  catch (Exception)
		  {
		    throw;
		  }
		}

		/// <summary>
		/// Mirrors ToBinaryStream field for field; on failure Parsed becomes ParseFailed before the
		/// exception propagates.
		/// </summary>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
		  try
		  {
		    Globals.UnPack( reader, out fineAngle );
		    Globals.UnPack( reader, out n );
		    Globals.UnPack( reader, out speed );
		    Globals.UnPack( reader, out absAngle );
		    Globals.UnPack( reader, out sin );
		    Globals.UnPack( reader, out cos );
		    Parsed = ParsedStatus.Success;
		  }
		  catch (Exception)
		  {
		    Parsed = ParsedStatus.ParseFailed;
		    throw;
		  }
		}

		#endregion

	}
	#endregion

	#region ArctgCalc structure

	/// <summary>
	/// Twelve fields in four groups named H1, H2, V1 and V2; each group is a signed cos, a signed
	/// sin and an unsigned arctg value.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]

	[DataAttribute]
	public class ArctgCalc : DeviceValueType
	{
		public const UInt16 TypeId = 0x0C04;

		/// <summary>
		/// Default-constructs all twelve fields, so none starts unset.
		/// </summary>
		public ArctgCalc( )
		{
		  cosH1 = new TS32();
		  sinH1 = new TS32();
		  arctgH1 = new TU32();
		  cosH2 = new TS32();
		  sinH2 = new TS32();
		  arctgH2 = new TU32();
		  cosV1 = new TS32();
		  sinV1 = new TS32();
		  arctgV1 = new TU32();
		  cosV2 = new TS32();
		  sinV2 = new TS32();
		  arctgV2 = new TU32();
		}

		/// <summary>
		/// Arguments run in group order H1, H2, V1, V2 and, within each group, cos, sin, arctg;
		/// swapping two arguments of the same type still compiles.
		/// </summary>
		public ArctgCalc( TS32 cosH1, TS32 sinH1, TU32 arctgH1, TS32 cosH2, TS32 sinH2, TU32 arctgH2, TS32 cosV1, TS32 sinV1, TU32 arctgV1, TS32 cosV2, TS32 sinV2, TU32 arctgV2 )
		{
		  this.cosH1 = cosH1;
		  this.sinH1 = sinH1;
		  this.arctgH1 = arctgH1;
		  this.cosH2 = cosH2;
		  this.sinH2 = sinH2;
		  this.arctgH2 = arctgH2;
		  this.cosV1 = cosV1;
		  this.sinV1 = sinV1;
		  this.arctgV1 = arctgV1;
		  this.cosV2 = cosV2;
		  this.sinV2 = sinV2;
		  this.arctgV2 = arctgV2;
		}

		#region Properties

	    private TS32 cosH1;

	    [Description(null)]
		public TS32 CosH1
		{
			set
			{
				cosH1 = value;
			}
			get
			{
				return cosH1;
			}
		}

	    private TS32 sinH1;

	    [Description(null)]
		public TS32 SinH1
		{
			set
			{
				sinH1 = value;
			}
			get
			{
				return sinH1;
			}
		}

	    private TU32 arctgH1;

	    [Description(null)]
		public TU32 ArctgH1
		{
			set
			{
				arctgH1 = value;
			}
			get
			{
				return arctgH1;
			}
		}

	    private TS32 cosH2;

	    [Description(null)]
		public TS32 CosH2
		{
			set
			{
				cosH2 = value;
			}
			get
			{
				return cosH2;
			}
		}

	    private TS32 sinH2;

	    [Description(null)]
		public TS32 SinH2
		{
			set
			{
				sinH2 = value;
			}
			get
			{
				return sinH2;
			}
		}

	    private TU32 arctgH2;

	    [Description(null)]
		public TU32 ArctgH2
		{
			set
			{
				arctgH2 = value;
			}
			get
			{
				return arctgH2;
			}
		}

	    private TS32 cosV1;

	    [Description(null)]
		public TS32 CosV1
		{
			set
			{
				cosV1 = value;
			}
			get
			{
				return cosV1;
			}
		}

	    private TS32 sinV1;

	    [Description(null)]
		public TS32 SinV1
		{
			set
			{
				sinV1 = value;
			}
			get
			{
				return sinV1;
			}
		}

	    private TU32 arctgV1;

	    [Description(null)]
		public TU32 ArctgV1
		{
			set
			{
				arctgV1 = value;
			}
			get
			{
				return arctgV1;
			}
		}

	    private TS32 cosV2;

	    [Description(null)]
		public TS32 CosV2
		{
			set
			{
				cosV2 = value;
			}
			get
			{
				return cosV2;
			}
		}

	    private TS32 sinV2;

	    [Description(null)]
		public TS32 SinV2
		{
			set
			{
				sinV2 = value;
			}
			get
			{
				return sinV2;
			}
		}

	    private TU32 arctgV2;

	    [Description(null)]
		public TU32 ArctgV2
		{
			set
			{
				arctgV2 = value;
			}
			get
			{
				return arctgV2;
			}
		}

		#endregion

		/// <summary>
		/// Returns this class's constant for every instance.
		/// </summary>
		public override ushort Type_Id 
		{
			get { return TypeId; }
		}

		#region Object generation code

		/// <summary>
		/// Constant hash, as in the other classes here: equal records always share it.
		/// </summary>
		public override int GetHashCode( )
		{
		  return 0;
		}

		public override bool Equals( object obj )
		{
		  if (obj == null) return false;
		  
		  // Exact-type match only; derived or unrelated types fall back to base.Equals.
		  if (obj.GetType() == typeof(ArctgCalc)) 
		  { 
		    ArctgCalc comp = (ArctgCalc) obj;
		    // Twelve comparisons in declaration order; the first mismatch ends the check.
		    if (!this.cosH1.Equals(comp.cosH1)) { return false; }
		    if (!this.sinH1.Equals(comp.sinH1)) { return false; }
		    if (!this.arctgH1.Equals(comp.arctgH1)) { return false; }
		    if (!this.cosH2.Equals(comp.cosH2)) { return false; }
		    if (!this.sinH2.Equals(comp.sinH2)) { return false; }
		    if (!this.arctgH2.Equals(comp.arctgH2)) { return false; }
		    if (!this.cosV1.Equals(comp.cosV1)) { return false; }
		    if (!this.sinV1.Equals(comp.sinV1)) { return false; }
		    if (!this.arctgV1.Equals(comp.arctgV1)) { return false; }
		    if (!this.cosV2.Equals(comp.cosV2)) { return false; }
		    if (!this.sinV2.Equals(comp.sinV2)) { return false; }
		    if (!this.arctgV2.Equals(comp.arctgV2)) { return false; }
		    return true; 
		  }
		  return base.Equals(obj);
		}

		/// <summary>
		/// Same null rules as the other classes: two nulls are equal, a null left side is not.
		/// </summary>
		public static bool operator == (ArctgCalc a, ArctgCalc b)
		{
		  if ((object) a == null && (object) b == null) { return true; }
		  if ((object) a == null) { return false; }
		  return a.Equals(b);
		}

		public static bool operator != (ArctgCalc a, ArctgCalc b)
		{
		  return !(a == b);
		}

		/// <summary>
		/// Writes all of H1, then H2, V1 and V2, each as cos, sin, arctg; ParseBinaryStream depends
		/// on exactly this sequence.
		/// </summary>
		public override void ToBinaryStream( BinaryWriter writer )
		{
		  try
		  {
		    cosH1.ToBinaryStream(writer);
		    sinH1.ToBinaryStream(writer);
		    arctgH1.ToBinaryStream(writer);
		    cosH2.ToBinaryStream(writer);
		    sinH2.ToBinaryStream(writer);
		    arctgH2.ToBinaryStream(writer);
		    cosV1.ToBinaryStream(writer);
		    sinV1.ToBinaryStream(writer);
		    arctgV1.ToBinaryStream(writer);
		    cosV2.ToBinaryStream(writer);
		    sinV2.ToBinaryStream(writer);
		    arctgV2.ToBinaryStream(writer);
		  }
		  catch (Exception)
		  {
		    throw;
		  }
		}

		/// <summary>
		/// Unpacks the twelve fields in write order; Parsed is Success only if all twelve are read,
		/// otherwise ParseFailed and the exception is rethrown.
		/// </summary>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
		  try
		  {
		    Globals.UnPack( reader, out cosH1 );
		    Globals.UnPack( reader, out sinH1 );
		    Globals.UnPack( reader, out arctgH1 );
		    Globals.UnPack( reader, out cosH2 );
		    Globals.UnPack( reader, out sinH2 );
		    Globals.UnPack( reader, out arctgH2 );
		    Globals.UnPack( reader, out cosV1 );
		    Globals.UnPack( reader, out sinV1 );
		    Globals.UnPack( reader, out arctgV1 );
		    Globals.UnPack( reader, out cosV2 );
		    Globals.UnPack( reader, out sinV2 );
		    Globals.UnPack( reader, out arctgV2 );
		    Parsed = ParsedStatus.Success;
		  }
		  catch (Exception)
		  {
		    Parsed = ParsedStatus.ParseFailed;
		    throw;
		  }
		}

		#endregion

	}
	#endregion

	#region CoarseData structure

	/// <summary>
	/// Unlike the other three classes, two of its fields are composite types, a SensorRow and a
	/// TArray of LightPeak, whose encodings are defined by those types rather than here.
	/// </summary>
	[DataAttribute]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CoarseData : DeviceValueType
	{
		public const UInt16 TypeId = 0x0C05;

		/// <summary>
		/// Starts with a default SensorRow and a default-constructed peak array alongside the four
		/// scalar fields.
		/// </summary>
		public CoarseData( )
		{
		  timeFromOrder = new TU32();
		  fpgaStatus = new TU32();
		  line = new SensorRow();
		  peaks = new TArray<LightPeak>();
		  sector = new TU32();
		  coarseAngle = new TU32();
		}

		/// <summary>
		/// Stores all six arguments as passed, composite ones included, without validation.
		/// </summary>
		public CoarseData( TU32 timeFromOrder, TU32 fpgaStatus, SensorRow line, TArray<LightPeak> peaks, TU32 sector, TU32 coarseAngle )
		{
		  this.timeFromOrder = timeFromOrder;
		  this.fpgaStatus = fpgaStatus;
		  this.line = line;
		  this.peaks = peaks;
		  this.sector = sector;
		  this.coarseAngle = coarseAngle;
		}

		#region Properties

	    private TU32 timeFromOrder;

		[Description("Time from order coarse to valid data.")]
		public TU32 TimeFromOrder
		{
			set
			{
				timeFromOrder = value;
			}
			get
			{
				return timeFromOrder;
			}
		}

	    private TU32 fpgaStatus;

		[Description("Status from fpga.")]
		public TU32 FpgaStatus
		{
			set
			{
				fpgaStatus = value;
			}
			get
			{
				return fpgaStatus;
			}
		}

	    /// <summary>
	    /// Serialized, parsed and compared through SensorRow's own methods.
	    /// </summary>
	    private SensorRow line;

		[Description("A coarse-line.")]
		public SensorRow Line
		{
			set
			{
				line = value;
			}
			get
			{
				return line;
			}
		}

	    /// <summary>
	    /// Kept as TArray&lt;LightPeak&gt; so serialization and equality use that type's methods.
	    /// </summary>
	    private TArray<LightPeak> peaks;

		/// <summary>
		/// The property exposes LightPeak[] while the field stays a TArray; every get and set goes
		/// through the conversion between the two types.
		/// </summary>
		[Description("Peaks calculated by fpga.")]
		public LightPeak[] Peaks
		{
			set
			{
				peaks = (TArray<LightPeak>) value;
			}
			get
			{
				return (LightPeak[]) peaks;
			}
		}

	    private TU32 sector;

		[Description("Sector on the ccd.")]
		public TU32 Sector
		{
			set
			{
				sector = value;
			}
			get
			{
				return sector;
			}
		}

	    private TU32 coarseAngle;

		[Description("Calculated coarse angle.")]
		public TU32 CoarseAngle
		{
			set
			{
				coarseAngle = value;
			}
			get
			{
				return coarseAngle;
			}
		}

		#endregion

		/// <summary>
		/// Returns this class's constant for every instance.
		/// </summary>
		public override ushort Type_Id 
		{
			get { return TypeId; }
		}

		#region Object generation code

		/// <summary>
		/// Same constant-hash scheme; every CoarseData shares one hash value.
		/// </summary>
		public override int GetHashCode( )
		{
		  return 0;
		}

		public override bool Equals( object obj )
		{
		  if (obj == null) return false;
		  
		  // Exact-type match only; other types defer to base.Equals.
		  if (obj.GetType() == typeof(CoarseData)) 
		  { 
		    CoarseData comp = (CoarseData) obj;
		    if (!this.timeFromOrder.Equals(comp.timeFromOrder)) { return false; }
		    if (!this.fpgaStatus.Equals(comp.fpgaStatus)) { return false; }
		    if (!this.line.Equals(comp.line)) { return false; }
		    // Peaks compare with TArray's own Equals, so that type decides whether element values
		    // or something else count.
		    if (!this.peaks.Equals(comp.peaks)) { return false; }
		    if (!this.sector.Equals(comp.sector)) { return false; }
		    if (!this.coarseAngle.Equals(comp.coarseAngle)) { return false; }
		    return true; 
		  }
		  return base.Equals(obj);
		}

		/// <summary>
		/// Two nulls are equal, a null left side is not, otherwise Equals decides.
		/// </summary>
		public static bool operator == (CoarseData a, CoarseData b)
		{
		  if ((object) a == null && (object) b == null) { return true; }
		  if ((object) a == null) { return false; }
		  return a.Equals(b);
		}

		public static bool operator != (CoarseData a, CoarseData b)
		{
		  return !(a == b);
		}

		/// <summary>
		/// Scalars and composites are written in declaration order; line and peaks delegate to
		/// their own ToBinaryStream, so their byte layout lives in those types.
		/// </summary>
		public override void ToBinaryStream( BinaryWriter writer )
		{
		  try
		  {
		    timeFromOrder.ToBinaryStream(writer);
		    fpgaStatus.ToBinaryStream(writer);
		    line.ToBinaryStream(writer);
		    peaks.ToBinaryStream(writer);
		    sector.ToBinaryStream(writer);
		    coarseAngle.ToBinaryStream(writer);
		  }
		  catch (Exception)
		  {
		    throw;
		  }
		}

		/// <summary>
		/// Reads in write order, using the UnPack overloads for SensorRow and
		/// TArray&lt;LightPeak&gt; for the composite fields. Parsed is Success only after all six
		/// succeed; on a failure it is ParseFailed and the exception propagates.
		/// </summary>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
		  try
		  {
		    Globals.UnPack( reader, out timeFromOrder );
		    Globals.UnPack( reader, out fpgaStatus );
		    Globals.UnPack( reader, out line );
		    Globals.UnPack( reader, out peaks );
		    Globals.UnPack( reader, out sector );
		    Globals.UnPack( reader, out coarseAngle );
		    Parsed = ParsedStatus.Success;
		  }
		  catch (Exception)
		  {
		    Parsed = ParsedStatus.ParseFailed;
		    throw;
		  }
		}

		#endregion

	}
	#endregion

}
