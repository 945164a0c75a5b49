/*
 * Defines the request and response messages for device interface 12 in the angle test: sensor
 * set-up, coarse row and peak threshold settings, angle reads, and starting and stopping fine and
 * coarse angle runs. A request and its response share one Id, which each class also returns as
 * Func_Id, and they share one Func_Name. To send a message, the caller fills its fields and
 * ToBinaryStream writes them in a fixed order. The receiver's ParseBinaryStream reads them back in
 * that same order and records the outcome in Parsed. Any change to the field order has to be made
 * in both methods of a class, or every later field is read from the wrong bytes.
 */
using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Reply carrying the coarse angle result: a table of light peaks, two byte values named d1 and
	/// d2, a sector byte and the coarse angle itself. The base class is parameterized with this
	/// class itself.
	/// </summary>
	[ResponseAttribute]
	public class CalcCoarseAngle_Response : DeviceResponse<CalcCoarseAngle_Response> {

		/// <summary>
		/// Must stay equal to the value returned by Func_Id below (6). The two are separate
		/// literals, so changing one does not change the other.
		/// </summary>
		public const byte Id = (byte)6;

		/// <summary>
		/// Creates empty wrapper objects for every field, so a freshly built response can be
		/// written or inspected without any null field.
		/// </summary>
		public CalcCoarseAngle_Response() {
		 	peakTab = new TArray<LightPeak>();
	 	 	d1 = new TU8();
	 	 	d2 = new TU8();
	 	 	sector = new TU8();
	 	 	coarseAngle = new TU32();
		}

		/// <summary>
		/// Keeps the passed objects as given. If any argument is null, ToBinaryStream throws a
		/// NullReferenceException when it reaches that field.
		/// </summary>
		public CalcCoarseAngle_Response(TArray<LightPeak> peakTab,TU8 d1,TU8 d2,TU8 sector,TU32 coarseAngle) {

		 	this.peakTab = peakTab;
		 	this.d1 = d1;
		 	this.d2 = d2;
		 	this.sector = sector;
		 	this.coarseAngle = coarseAngle;
		}

		#region: Functions:

		private TArray<LightPeak> peakTab;
		/// <summary>
		/// The field keeps the wire type TArray&lt;LightPeak&gt;, while callers see a LightPeak[].
		/// The getter and setter convert between the two through casts that TArray must supply,
		/// because a class cannot be cast to an array type without a user-defined conversion.
		/// </summary>
		[Description(null)] public LightPeak[] PeakTab { get{ return(LightPeak[])peakTab;}  set{peakTab=(TArray<LightPeak>)value;}   }

		private TU8 d1;
		[Description(null)] public TU8 D1 { get{ return d1;}  set{d1=(TU8)value;}   }

		private TU8 d2;
		[Description(null)] public TU8 D2 { get{ return d2;}  set{d2=(TU8)value;}   }

		private TU8 sector;
		[Description(null)] public TU8 Sector { get{ return sector;}  set{sector=(TU8)value;}   }

		private TU32 coarseAngle;
		[Description(null)] public TU32 CoarseAngle { get{ return coarseAngle;}  set{coarseAngle=(TU32)value;}   }
		#endregion: Functions:

		#region: DeviceValueType implementation



		/// <summary>
		/// DefaultValue(false) tells a property grid that false is the default, so this value is
		/// not shown as changed. Browsable(false) on the members below hides them from the grid.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 6; }}

		[Browsable(false)] public override string Func_Name {get{ return "CalcCoarseAngle"; } }

		/// <summary>
		/// Every message in this file reports interface 12. Together with Func_Id it identifies the
		/// command on the device.
		/// </summary>
		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		/// <summary>
		/// InitSensors is the only pair in this file with a nonzero default timeout; every other
		/// message, this one included, returns 0.
		/// </summary>
		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

		/// <summary>
		/// Write order is peakTab, d1, d2, sector, coarseAngle. ParseBinaryStream reads in exactly
		/// this order. The table goes first, so the way TArray encodes its length decides where d1
		/// starts.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {

				this.peakTab.ToBinaryStream(writer);
				this.d1.ToBinaryStream(writer);
				this.d2.ToBinaryStream(writer);
				this.sector.ToBinaryStream(writer);
				this.coarseAngle.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				// Each UnPack consumes bytes from the reader and assigns the field through the out
				// parameter, so the five calls must keep this order.
				Globals.UnPack<TArray<LightPeak> >(reader, out this.peakTab);
				Globals.UnPack<TU8 >(reader, out this.d1);
				Globals.UnPack<TU8 >(reader, out this.d2);
				Globals.UnPack<TU8 >(reader, out this.sector);
				Globals.UnPack<TU32 >(reader, out this.coarseAngle);
				// Success is set only after all five fields have been read. A failure partway
				// leaves the earlier fields holding their new values.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				// Sets Error and then rethrows, so the caller gets the exception and the message
				// also records that parsing failed.
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Request that starts sensor initialisation. Its single flag is sent to the device.
	/// </summary>
	[RequestAttribute]
	public class InitSensors_Request : DeviceRequest<InitSensors_Request> {

		public const byte Id = (byte)8;

		public InitSensors_Request() {

		 	// The default flag is a new TBool, whatever value that type starts with. Use the other
		 	// constructor to choose the value explicitly.
		 	check = new TBool();
		}

		public InitSensors_Request(TBool check) {

		 	this.check = check;
		}

		#region: Functions:

		private TBool check;
		/// <summary>
		/// Tells i we wants all checks for a sensor.
		/// </summary>
		[Description("Tells i we wants all checks for a sensor.")] public TBool Check { get{ return check;}  set{check=(TBool)value;}   }
		#endregion: Functions:

		#region: DeviceValueType implementation



		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 8; }}

		[Browsable(false)] public override string Func_Name {get{ return "InitSensors"; } }

		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		/// <summary>
		/// Default timeout of 10. This matches InitSensors_Response below and is the only nonzero
		/// timeout in this file.
		/// </summary>
		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 10; } }

		public override void ToBinaryStream(BinaryWriter writer) {
			try {

				// The payload is just the check flag, with nothing before or after it.
				this.check.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				Globals.UnPack<TBool >(reader, out this.check);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Reply to InitSensors with one flag per sensor: two horizontal and two vertical.
	/// </summary>
	[ResponseAttribute]
	public class InitSensors_Response : DeviceResponse<InitSensors_Response> {

		public const byte Id = (byte)8;

		/// <summary>
		/// Each flag starts as a new TBool, so a response built by code and never parsed still
		/// serializes.
		/// </summary>
		public InitSensors_Response() {
		 	horizontal1 = new TBool();
	 	 	horizontal2 = new TBool();
	 	 	vertical1 = new TBool();
	 	 	vertical2 = new TBool();
		}

		public InitSensors_Response(TBool horizontal1,TBool horizontal2,TBool vertical1,TBool vertical2) {

		 	this.horizontal1 = horizontal1;
		 	this.horizontal2 = horizontal2;
		 	this.vertical1 = vertical1;
		 	this.vertical2 = vertical2;
		}

		#region: Functions:

		private TBool horizontal1;
		[Description(null)] public TBool Horizontal1 { get{ return horizontal1;}  set{horizontal1=(TBool)value;}   }

		private TBool horizontal2;
		[Description(null)] public TBool Horizontal2 { get{ return horizontal2;}  set{horizontal2=(TBool)value;}   }

		private TBool vertical1;
		[Description(null)] public TBool Vertical1 { get{ return vertical1;}  set{vertical1=(TBool)value;}   }

		private TBool vertical2;
		[Description(null)] public TBool Vertical2 { get{ return vertical2;}  set{vertical2=(TBool)value;}   }
		#endregion: Functions:

		#region: DeviceValueType implementation



		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 8; }}

		[Browsable(false)] public override string Func_Name {get{ return "InitSensors"; } }

		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 10; } }

		public override void ToBinaryStream(BinaryWriter writer) {
			try {

				// Wire order is horizontal1, horizontal2, vertical1, vertical2. The flags have no
				// tags, so a reader tells them apart only by position.
				this.horizontal1.ToBinaryStream(writer);
				this.horizontal2.ToBinaryStream(writer);
				this.vertical1.ToBinaryStream(writer);
				this.vertical2.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				// Must read in the same order as ToBinaryStream writes, or the horizontal and
				// vertical results land in the wrong properties.
				Globals.UnPack<TBool >(reader, out this.horizontal1);
				Globals.UnPack<TBool >(reader, out this.horizontal2);
				Globals.UnPack<TBool >(reader, out this.vertical1);
				Globals.UnPack<TBool >(reader, out this.vertical2);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Request that selects a sensor and a line number for the coarse measurement.
	/// </summary>
	[RequestAttribute]
	[Description("Sets the coarse row. The rows sends to the fpfa. Next sample from fpga gives the peaks for the coarse code.")]
	public class SetRow_Request : DeviceRequest<SetRow_Request> {

		public const byte Id = (byte)9;

		public SetRow_Request() {

		 	// The default sensor is CcdSensor.Vertical2 set explicitly, not the enum's zero value.
		 	// A request built with the default constructor targets that sensor.
		 	sensor = CcdSensor.Vertical2;
		 	lineNo = new TU16();
		}

		/// <summary>
		/// Stores both values as given. sensor is an enum, so it is copied by value, while lineNo
		/// keeps the passed TU16 reference.
		/// </summary>
		public SetRow_Request(CcdSensor sensor,TU16 lineNo) {

		 	this.sensor = sensor;
		 	this.lineNo = lineNo;
		}

		#region: Functions:

		private CcdSensor sensor;
		[Description(null)] public CcdSensor Sensor { get{ return sensor;}  set{sensor=(CcdSensor)value;}   }

		private TU16 lineNo;
		[Description(null)] public TU16 LineNo { get{ return lineNo;}  set{lineNo=(TU16)value;}   }
		#endregion: Functions:

		#region: DeviceValueType implementation



		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 9; }}

		[Browsable(false)] public override string Func_Name {get{ return "SetRow"; } }

		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

		public override void ToBinaryStream(BinaryWriter writer) {
			try {

				// The enum is written with CalrivoSerializeRoot rather than ToBinaryStream, so its
				// size on the wire depends on that helper. The helper must read it back the same
				// way in ParseBinaryStream.
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(this.sensor, writer);
				// lineNo comes straight after the enum. Its position therefore depends on how many
				// bytes WriteEnum uses for CcdSensor.
				this.lineNo.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				// ReadEnum's result is cast back to CcdSensor. It must be read before lineNo,
				// mirroring the write order.
				this.sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				Globals.UnPack<TU16 >(reader, out this.lineNo);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Acknowledgement for SetRow with no payload.
	/// </summary>
	[Description("Sets the coarse row. The rows sends to the fpfa. Next sample from fpga gives the peaks for the coarse code.")]
	[ResponseAttribute]
	public class SetRow_Response : DeviceResponse<SetRow_Response> {

		public const byte Id = (byte)9;

		public SetRow_Response() {
		}

		#region: DeviceValueType implementation



		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 9; }}

		[Browsable(false)] public override string Func_Name {get{ return "SetRow"; } }

		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

		/// <summary>
		/// Writes nothing, so the response body is empty.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {

			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				// Marks Success without reading from the reader, so any body, including an empty
				// one, parses without error.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Request that sets the peak threshold as a single byte value.
	/// </summary>
	[RequestAttribute]
	[Description("Threshold for coarse value")]
	public class SetPeakThreshold_Request : DeviceRequest<SetPeakThreshold_Request> {

		public const byte Id = (byte)10;

		public SetPeakThreshold_Request() {

		 	// The default threshold is a new TU8, whatever value that type starts with.
		 	value = new TU8();
		}

		public SetPeakThreshold_Request(TU8 value) {

		 	this.value = value;
		}

		#region: Functions:

		private TU8 value;
		/// <summary>
		/// Level for pulse in coarse line,
		/// </summary>
		[Description("Level for pulse in coarse line,")] public TU8 Value { get{ return value;}  set{this.value=(TU8)value;}   }
		#endregion: Functions:

		#region: DeviceValueType implementation



		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 10; }}

		[Browsable(false)] public override string Func_Name {get{ return "SetPeakThreshold"; } }

		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

		public override void ToBinaryStream(BinaryWriter writer) {
			try {

				// The only field on the wire, written through TU8's own ToBinaryStream.
				this.value.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				// Reads that single field back, with nothing else expected in the body.
				Globals.UnPack<TU8 >(reader, out this.value);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Acknowledgement for SetPeakThreshold. Like the other empty responses here, it writes nothing
	/// and parses as Success without reading.
	/// </summary>
	[ResponseAttribute]
	[Description("Threshold for coarse value")]
	public class SetPeakThreshold_Response : DeviceResponse<SetPeakThreshold_Response> {

		public const byte Id = (byte)10;

		public SetPeakThreshold_Response() {
		}

		#region: DeviceValueType implementation



		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 10; }}

		[Browsable(false)] public override string Func_Name {get{ return "SetPeakThreshold"; } }

		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

		public override void ToBinaryStream(BinaryWriter writer) {
			try {

			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Request to read an angle from one CCD sensor. It carries only the sensor choice.
	/// </summary>
	[RequestAttribute]
	public class ReadAngle_Request : DeviceRequest<ReadAngle_Request> {

		public const byte Id = (byte)20;

		public ReadAngle_Request() {

		 	// Defaults to CcdSensor.Vertical2, the same default as SetRow_Request.
		 	sensor = CcdSensor.Vertical2;
		}

		public ReadAngle_Request(CcdSensor sensor) {

		 	this.sensor = sensor;
		}

		#region: Functions:

		private CcdSensor sensor;
		[Description(null)] public CcdSensor Sensor { get{ return sensor;}  set{sensor=(CcdSensor)value;}   }
		#endregion: Functions:

		#region: DeviceValueType implementation



		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 20; }}

		[Browsable(false)] public override string Func_Name {get{ return "ReadAngle"; } }

		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

		public override void ToBinaryStream(BinaryWriter writer) {
			try {

				// The whole payload is the enum, encoded by CalrivoSerializeRoot in the same way
				// as the sensor in SetRow_Request.
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(this.sensor, writer);
			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				// Reads the enum back with the matching helper. Nothing else follows it in the
				// body.
				this.sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Reply to ReadAngle with four values: a 64-bit value named gonAngle, then three TU32 values
	/// named u32Angle, coarse and fine.
	/// </summary>
	[ResponseAttribute]
	public class ReadAngle_Response : DeviceResponse<ReadAngle_Response> {

		public const byte Id = (byte)20;

		public ReadAngle_Response() {
		 	// Allocates all four wrappers, so every field exists before any parsing.
		 	gonAngle = new TD64();
	 	 	u32Angle = new TU32();
	 	 	coarse = new TU32();
	 	 	fine = new TU32();
		}

		public ReadAngle_Response(TD64 gonAngle,TU32 u32Angle,TU32 coarse,TU32 fine) {

		 	this.gonAngle = gonAngle;
		 	this.u32Angle = u32Angle;
		 	this.coarse = coarse;
		 	this.fine = fine;
		}

		#region: Functions:

		private TD64 gonAngle;
		[Description(null)] public TD64 GonAngle { get{ return gonAngle;}  set{gonAngle=(TD64)value;}   }

		private TU32 u32Angle;
		[Description(null)] public TU32 U32Angle { get{ return u32Angle;}  set{u32Angle=(TU32)value;}   }

		private TU32 coarse;
		[Description(null)] public TU32 Coarse { get{ return coarse;}  set{coarse=(TU32)value;}   }

		private TU32 fine;
		[Description(null)] public TU32 Fine { get{ return fine;}  set{fine=(TU32)value;}   }
		#endregion: Functions:

		#region: DeviceValueType implementation



		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 20; }}

		[Browsable(false)] public override string Func_Name {get{ return "ReadAngle"; } }

		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

		public override void ToBinaryStream(BinaryWriter writer) {
			try {

				// Order on the wire: gonAngle, u32Angle, coarse, fine. gonAngle comes first, so
				// its TD64 encoding decides the offsets of the three TU32 values.
				this.gonAngle.ToBinaryStream(writer);
				this.u32Angle.ToBinaryStream(writer);
				this.coarse.ToBinaryStream(writer);
				this.fine.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				// Reads the four values in the written order. A throw on any of them sets Parsed
				// to Error in the catch below.
				Globals.UnPack<TD64 >(reader, out this.gonAngle);
				Globals.UnPack<TU32 >(reader, out this.u32Angle);
				Globals.UnPack<TU32 >(reader, out this.coarse);
				Globals.UnPack<TU32 >(reader, out this.fine);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Request to start a fine angle run on one axis.
	/// </summary>
	[RequestAttribute]
	public class StartFineAngle_Request : DeviceRequest<StartFineAngle_Request> {

		public const byte Id = (byte)21;

		public StartFineAngle_Request() {

		 	// new AngleAxis() gives the type's default value, which for an enum is its zero
		 	// member. Unlike the CcdSensor requests, no axis is chosen explicitly.
		 	axis = new AngleAxis();
		}

		public StartFineAngle_Request(AngleAxis axis) {

		 	this.axis = axis;
		}

		#region: Functions:

		private AngleAxis axis;
		[Description(null)] public AngleAxis Axis { get{ return axis;}  set{axis=(AngleAxis)value;}   }
		#endregion: Functions:

		#region: DeviceValueType implementation



		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 21; }}

		[Browsable(false)] public override string Func_Name {get{ return "StartFineAngle"; } }

		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

		public override void ToBinaryStream(BinaryWriter writer) {
			try {

				// Axis is the only payload, written by the shared enum helper.
				CalrivoSerializeRoot.WriteEnum<AngleAxis>(this.axis, writer);
			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				// Must use ReadEnum for the same type, so the byte width matches WriteEnum.
				this.axis = (AngleAxis)CalrivoSerializeRoot.ReadEnum<AngleAxis>(reader);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Acknowledgement for StartFineAngle with an empty body.
	/// </summary>
	[ResponseAttribute]
	public class StartFineAngle_Response : DeviceResponse<StartFineAngle_Response> {

		public const byte Id = (byte)21;

		public StartFineAngle_Response() {
		}

		#region: DeviceValueType implementation



		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 21; }}

		[Browsable(false)] public override string Func_Name {get{ return "StartFineAngle"; } }

		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

		public override void ToBinaryStream(BinaryWriter writer) {
			try {

			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Request to stop the fine angle run, with no fields. Both serialization methods are empty
	/// apart from setting Parsed.
	/// </summary>
	[RequestAttribute]
	public class StopFineAngle_Request : DeviceRequest<StopFineAngle_Request> {

		public const byte Id = (byte)22;

		public StopFineAngle_Request() {
		}

		#region: DeviceValueType implementation



		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 22; }}

		[Browsable(false)] public override string Func_Name {get{ return "StopFineAngle"; } }

		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

		public override void ToBinaryStream(BinaryWriter writer) {
			try {

			}
			catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Parsing consumes nothing from the reader and always reports Success.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Acknowledgement for StopFineAngle with no payload.
	/// </summary>
	[ResponseAttribute]
	public class StopFineAngle_Response : DeviceResponse<StopFineAngle_Response> {

		public const byte Id = (byte)22;

		public StopFineAngle_Response() {
		}

		#region: DeviceValueType implementation



		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 22; }}

		[Browsable(false)] public override string Func_Name {get{ return "StopFineAngle"; } }

		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

		public override void ToBinaryStream(BinaryWriter writer) {
			try {

			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Request to start a coarse angle run. Its layout matches StartFineAngle_Request, a single
	/// AngleAxis, but it uses Id 24, so the device tells the two apart by Id alone.
	/// </summary>
	[RequestAttribute]
	public class StartCoarseAngle_Request : DeviceRequest<StartCoarseAngle_Request> {

		public const byte Id = (byte)24;

		public StartCoarseAngle_Request() {

		 	// Defaults to the zero value of AngleAxis, the same default as StartFineAngle_Request.
		 	axis = new AngleAxis();
		}

		public StartCoarseAngle_Request(AngleAxis axis) {

		 	this.axis = axis;
		}

		#region: Functions:

		private AngleAxis axis;
		[Description(null)] public AngleAxis Axis { get{ return axis;}  set{axis=(AngleAxis)value;}   }
		#endregion: Functions:

		#region: DeviceValueType implementation



		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 24; }}

		[Browsable(false)] public override string Func_Name {get{ return "StartCoarseAngle"; } }

		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

		public override void ToBinaryStream(BinaryWriter writer) {
			try {

				CalrivoSerializeRoot.WriteEnum<AngleAxis>(this.axis, writer);
			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				// Reads back the single enum written by ToBinaryStream.
				this.axis = (AngleAxis)CalrivoSerializeRoot.ReadEnum<AngleAxis>(reader);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Acknowledgement for StartCoarseAngle with an empty body.
	/// </summary>
	[ResponseAttribute]
	public class StartCoarseAngle_Response : DeviceResponse<StartCoarseAngle_Response> {

		public const byte Id = (byte)24;

		public StartCoarseAngle_Response() {
		}

		#region: DeviceValueType implementation



		[DefaultValue(false)]
		public override bool IsInternal { get{ return false; }}

		[Browsable(false)] public override byte Func_Id { get {return 24; }}

		[Browsable(false)] public override string Func_Name {get{ return "StartCoarseAngle"; } }

		[Browsable(false)] public override byte Func_InterfaceId {get { return 12;} }

		[Browsable(false)] public override TU16 DefaultTimeOut { get { return 0; } }

		public override void ToBinaryStream(BinaryWriter writer) {
			try {

			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				// Sets Success without reading any bytes, just like the other empty responses in
				// this file.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error; throw;
			}
		}
		#endregion: DeviceValueType implementation
	}
}
