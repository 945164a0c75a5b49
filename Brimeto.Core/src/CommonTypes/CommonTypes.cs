/*
 * Defines three device value types, Capability, TSyncTime and TraceHeader, each holding a fixed
 * set of typed fields with one binary layout. Each type writes its fields to a BinaryWriter in
 * declaration order and reads them back from a BinaryReader in that same order, so the write and
 * parse methods must always change together. Equality compares every field pairwise, the ==
 * operator settles nulls before calling Equals, and the hash code is a constant. TraceHeader holds
 * a TSyncTime as its timestamp and serializes it inline through that type's own stream methods.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonTypes {
	/// <summary>
	/// One capability entry: an enum kind, a numeric id, three status flags, three ASCII text
	/// fields and a list of ids of other entries it depends on.
	/// </summary>
	[Data()]
	[TypeConverter(typeof(ExpandableObjectConverter))] 
	public class Capability: DeviceValueType {
		/// <summary>
		/// Returned by Type_Id, so every Capability reports 52 whatever its field values.
		/// </summary>
		public const ushort TypeId = 52;
		private CapabilityType type = CapabilityType.None;
		private TU16 id = new TU16();
		private TBool errorDetected = new TBool();
		private TBool calibrated = new TBool();
		private TBool userCalibrated = new TBool();
		private TStringA name = new TStringA();
		private TStringA revision = new TStringA();
		private TStringA serial = new TStringA();
		/// <summary>
		/// Every field starts as a fresh empty wrapper, so a default-constructed instance can be
		/// serialized without null checks.
		/// </summary>
		private TArray<TU16> dependencies = new TArray<TU16>();
		/// <summary>
		/// The parameterless constructor leaves all fields at their defaults; ParseBinaryStream
		/// then fills them from a stream.
		/// </summary>
		public Capability(){}
		/// <summary>
		/// Stores the given references as they are, so a null argument stays null and makes Equals
		/// or ToBinaryStream fail later.
		/// </summary>
		public Capability(	CapabilityType type, TU16 id, TBool errorDetected, TBool calibrated, TBool userCalibrated, TStringA name, TStringA revision, TStringA serial, TArray<TU16> dependencies
		){
			this.type = type;
			this.id = id;
			this.errorDetected = errorDetected;
			this.calibrated = calibrated;
			this.userCalibrated = userCalibrated;
			this.name = name;
			this.revision = revision;
			this.serial = serial;
			this.dependencies = dependencies;
		}
		[Description(null)]		
		public CapabilityType Type{
			get{ return type;}
			set{ type = value;}
		}
		[Description(null)]		
		public TU16 Id{
			get{ return id;}
			set{ id = value;}
		}
		[Description(null)]		
		public TBool ErrorDetected{
			get{ return errorDetected;}
			set{ errorDetected = value;}
		}
		[Description(null)]		
		public TBool Calibrated{
			get{ return calibrated;}
			set{ calibrated = value;}
		}
		[Description(null)]		
		public TBool UserCalibrated{
			get{ return userCalibrated;}
			set{ userCalibrated = value;}
		}
		[Description(null)]		
		public TStringA Name{
			get{ return name;}
			set{ name = value;}
		}
		[Description(null)]		
		public TStringA Revision{
			get{ return revision;}
			set{ revision = value;}
		}
		[Description(null)]		
		public TStringA Serial{
			get{ return serial;}
			set{ serial = value;}
		}
		[Description(null)]		
		public TU16[] Dependencies{
			get{ return (TU16[])dependencies;}
			set{ dependencies = (TArray<TU16>)value;}
		}
		
		public override ushort Type_Id {get {return TypeId;}}


		/// <summary>
		/// A constant hash stays consistent with Equals even after the mutable fields change, but
		/// every instance falls into the same hash bucket.
		/// </summary>
		public override int GetHashCode(){return 0;}
		/// <summary>
		/// Returns true only when obj is exactly a Capability, not a subclass, and all nine fields
		/// match, checked in declaration order and stopping at the first difference.
		/// </summary>
		public override bool Equals(object obj) {
			if(obj==null) return false;
			if(obj.GetType() == typeof(Capability)){
				Capability a = (Capability)obj;
				if( !type.Equals(a.type) ) return false;
				if( !id.Equals(a.id) ) return false;
				if( !errorDetected.Equals(a.errorDetected) ) return false;
				if( !calibrated.Equals(a.calibrated) ) return false;
				if( !userCalibrated.Equals(a.userCalibrated) ) return false;
				if( !name.Equals(a.name) ) return false;
				if( !revision.Equals(a.revision) ) return false;
				if( !serial.Equals(a.serial) ) return false;
				if( !dependencies.Equals(a.dependencies) ) return false;
				return true;
			}
			// Any other type falls back to the base comparison.
			return base.Equals (obj);
		}
		/// <summary>
		/// Two nulls compare equal and a null left side never does; a null right side reaches
		/// Equals, which returns false.
		/// </summary>
		public static bool operator ==(Capability a, Capability b) {
			if((object)a==null && (object)b==null) return true;
			if((object)a==null) return false;
			return a.Equals(b);
		}
		public static bool operator !=(Capability a, Capability b) {
			return !(a == b);
		}
		/// <summary>
		/// Field order here is the wire layout: the enum first, then id, the three flags, name,
		/// revision, serial and finally the dependency list.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer){
			try{
				type.WriteEnum<CapabilityType>(writer);
				id.ToBinaryStream(writer);
				errorDetected.ToBinaryStream(writer);
				calibrated.ToBinaryStream(writer);
				userCalibrated.ToBinaryStream(writer);
				name.ToBinaryStream(writer);
				revision.ToBinaryStream(writer);
				serial.ToBinaryStream(writer);
				dependencies.ToBinaryStream(writer);
			}catch(Exception){
				throw;
			}
		}
		/// <summary>
		/// Reads fields in exactly the order ToBinaryStream writes them; the count argument is not
		/// consulted.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count){
			try{
				// The enum is read through the reader's ReadEnum extension to mirror WriteEnum on
				// the writing side.
				type = (CapabilityType)reader.ReadEnum<CapabilityType>();
				Globals.UnPack(reader, out id);
				Globals.UnPack(reader, out errorDetected);
				Globals.UnPack(reader, out calibrated);
				Globals.UnPack(reader, out userCalibrated);
				Globals.UnPack(reader, out name);
				Globals.UnPack(reader, out revision);
				Globals.UnPack(reader, out serial);
				Globals.UnPack(reader, out dependencies);
				// Marked parsed only after every field has been read, so a partial read never
				// reports success.
				Parsed = ParsedStatus.IsParsed;
			}catch(Exception){
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
	/// <summary>
	/// A pair of 32-bit unsigned values, low and high, with type id 30.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))] 
	[Data()]
	public class TSyncTime: DeviceValueType {
		public const ushort TypeId = 30;
		private TU32 low = new TU32();
		private TU32 high = new TU32();
		public TSyncTime(){}
		public TSyncTime(	TU32 low, TU32 high
		){
			this.low = low;
			this.high = high;
		}
		[Description(null)]		
		public TU32 Low{
			get{ return low;}
			set{ low = value;}
		}
		[Description(null)]		
		public TU32 High{
			get{ return high;}
			set{ high = value;}
		}
		
		public override ushort Type_Id {get {return TypeId;}}


		public override int GetHashCode(){return 0;}
		/// <summary>
		/// Equal only to another exact TSyncTime whose low and high both match.
		/// </summary>
		public override bool Equals(object obj) {
			if(obj==null) return false;
			if(obj.GetType() == typeof(TSyncTime)){
				TSyncTime a = (TSyncTime)obj;
				if( !low.Equals(a.low) ) return false;
				if( !high.Equals(a.high) ) return false;
				return true;
			}
			return base.Equals (obj);
		}
		public static bool operator ==(TSyncTime a, TSyncTime b) {
			if((object)a==null && (object)b==null) return true;
			if((object)a==null) return false;
			return a.Equals(b);
		}
		public static bool operator !=(TSyncTime a, TSyncTime b) {
			return !(a == b);
		}
		/// <summary>
		/// Writes low before high; ParseBinaryStream reads them in the same order.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer){
			try{
				low.ToBinaryStream(writer);
				high.ToBinaryStream(writer);
			}catch(Exception){
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count){
			try{
				Globals.UnPack(reader, out low);
				Globals.UnPack(reader, out high);
				Parsed = ParsedStatus.IsParsed;
			}catch(Exception){
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
	[TypeConverter(typeof(ExpandableObjectConverter))] 
	[Data()]
	public class TraceHeader: DeviceValueType {
		public const ushort TypeId = 1040;
		private TU32 deviceSerial = new TU32();
		/// <summary>
		/// Embedded value type, serialized inline as its own low and high fields.
		/// </summary>
		private TSyncTime timestamp = new TSyncTime();
		private TU16 dataTypeId = new TU16();
		private TU16 traceChannel = new TU16();
		private TU16 traceCode = new TU16();
		private TU16 presentation = new TU16();
		private TU8 deviceType = new TU8();
		private TBool isArray = new TBool();
		/// <summary>
		/// The reserved fields carry no meaning in this code but still take part in serialization
		/// and equality.
		/// </summary>
		private TU16 reserved1 = new TU16();
		private TU32 reserved2 = new TU32();
		public TraceHeader(){}
		public TraceHeader(	TU32 deviceSerial, TSyncTime timestamp, TU16 dataTypeId, TU16 traceChannel, TU16 traceCode, TU16 presentation, TU8 deviceType, TBool isArray, TU16 reserved1, TU32 reserved2
		){
			this.deviceSerial = deviceSerial;
			this.timestamp = timestamp;
			this.dataTypeId = dataTypeId;
			this.traceChannel = traceChannel;
			this.traceCode = traceCode;
			this.presentation = presentation;
			this.deviceType = deviceType;
			this.isArray = isArray;
			this.reserved1 = reserved1;
			this.reserved2 = reserved2;
		}
		[Description("The serial number of the Device")]		
		public TU32 DeviceSerial{
			get{ return deviceSerial;}
			set{ deviceSerial = value;}
		}
		[Description("Time when trace message was sent.")]		
		public TSyncTime Timestamp{
			get{ return timestamp;}
			set{ timestamp = value;}
		}
		[Description("Type id number of the data. e.g. TU32, TStringA, MyOwnType")]		
		public TU16 DataTypeId{
			get{ return dataTypeId;}
			set{ dataTypeId = value;}
		}
		[Description(@"Every trace channel has a separate traceMask.
This means that two clients can control trace events without interfering with each other as long as they work
in different trace channels. By doing smart grouping of trace calls,
with trace channels, the device can make it easier for several clients to handle their trace needs in parallel.
Available trace channel numbers are defined in an enum in the Internal name space and called
TraceChannels. All Devices shall define their TraceChannels in this enum, which makes it easier to do a general trace tool.")]		
		public TU16 TraceChannel{
			get{ return traceChannel;}
			set{ traceChannel = value;}
		}
		[Description(@"A code labeling the trace entry to a certain source. For example can all traces from a certain thread\process
have the same code or a specified series of codes.
E.g. trace entries from Process Measure have codes 120 – 130. Or you can choose to group the trace entries like:
SW-Problem: 0 - 99
Communication: 100 - 199
Calibration: 200 - 299
If you have a big trace file with many different trace entries you can use this code to find/read just the traces
you are interested in.")]		
		public TU16 TraceCode{
			get{ return traceCode;}
			set{ traceCode = value;}
		}
		[Description(@"This code tells how the trace data should be interpreted and\or presented.
The same type of data can be presented in a lot of different ways and then mean total different thing.
E.g. an array with TS32 values may just be a list with register values and is most suitable to present as a list with
values in hex format.  But it could also be interpreted as pair of (x,y) values and be plotted in a graph.
More complex data structures with combinations of strings and numbers can generate any kind of presentation.
You can even flag the data as html\xml or any kind of script.")]		
		public TU16 Presentation{
			get{ return presentation;}
			set{ presentation = value;}
		}
		[Description("The type of device")]		
		public TU8 DeviceType{
			get{ return deviceType;}
			set{ deviceType = value;}
		}
		[Description("Even though the dataTypeId field define the data type, this boolean tells if the trace entry data is an array of that data.\nE.g. if the data are of the type coordinate (x,y,z), this boolean tells that the trace entry contains an array of coordinates.")]		
		public TBool IsArray{
			get{ return isArray;}
			set{ isArray = value;}
		}
		[Description("Reserved bytes to fill the length of the header to 28 bytes for compatible reasons.")]		
		public TU16 Reserved1{
			get{ return reserved1;}
			set{ reserved1 = value;}
		}
		[Description("Reserved bytes to fill the length of the header to 28 bytes for compatible reasons.")]		
		public TU32 Reserved2{
			get{ return reserved2;}
			set{ reserved2 = value;}
		}
		
		public override ushort Type_Id {get {return TypeId;}}


		/// <summary>
		/// Constant for the same reason as in Capability.
		/// </summary>
		public override int GetHashCode(){return 0;}
		/// <summary>
		/// Compares all ten fields, including the nested timestamp through TSyncTime.Equals and
		/// both reserved fields.
		/// </summary>
		public override bool Equals(object obj) {
			if(obj==null) return false;
			if(obj.GetType() == typeof(TraceHeader)){
				TraceHeader a = (TraceHeader)obj;
				if( !deviceSerial.Equals(a.deviceSerial) ) return false;
				if( !timestamp.Equals(a.timestamp) ) return false;
				if( !dataTypeId.Equals(a.dataTypeId) ) return false;
				if( !traceChannel.Equals(a.traceChannel) ) return false;
				if( !traceCode.Equals(a.traceCode) ) return false;
				if( !presentation.Equals(a.presentation) ) return false;
				if( !deviceType.Equals(a.deviceType) ) return false;
				if( !isArray.Equals(a.isArray) ) return false;
				if( !reserved1.Equals(a.reserved1) ) return false;
				if( !reserved2.Equals(a.reserved2) ) return false;
				return true;
			}
			return base.Equals (obj);
		}
		public static bool operator ==(TraceHeader a, TraceHeader b) {
			if((object)a==null && (object)b==null) return true;
			if((object)a==null) return false;
			return a.Equals(b);
		}
		public static bool operator !=(TraceHeader a, TraceHeader b) {
			return !(a == b);
		}
		/// <summary>
		/// Field order is the wire layout; deviceType and isArray sit between presentation and the
		/// reserved fields.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer){
			try{
				deviceSerial.ToBinaryStream(writer);
				timestamp.ToBinaryStream(writer);
				dataTypeId.ToBinaryStream(writer);
				traceChannel.ToBinaryStream(writer);
				traceCode.ToBinaryStream(writer);
				presentation.ToBinaryStream(writer);
				deviceType.ToBinaryStream(writer);
				isArray.ToBinaryStream(writer);
				reserved1.ToBinaryStream(writer);
				reserved2.ToBinaryStream(writer);
			}catch(Exception){
				throw;
			}
		}
		/// <summary>
		/// Mirrors ToBinaryStream field by field; reordering either side shifts every later field.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count){
			try{
				Globals.UnPack(reader, out deviceSerial);
				Globals.UnPack(reader, out timestamp);
				Globals.UnPack(reader, out dataTypeId);
				Globals.UnPack(reader, out traceChannel);
				Globals.UnPack(reader, out traceCode);
				Globals.UnPack(reader, out presentation);
				Globals.UnPack(reader, out deviceType);
				Globals.UnPack(reader, out isArray);
				Globals.UnPack(reader, out reserved1);
				Globals.UnPack(reader, out reserved2);
				// Set only after the last reserved field is read, exactly as in the other types.
				Parsed = ParsedStatus.IsParsed;
			}catch(Exception){
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
