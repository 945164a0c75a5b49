using System;
using System.IO;

using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.InstrumentManager;
using Brimeto.Sally.InternalMeasurements;
using Brimeto.Sally.SuperStructure;
using Brimeto.Sally.DirectionalValues;

namespace Brimeto.Sally.ImDebug
{
	#region [TiltTrace] constructors (1)

	/// <summary>Trace structure with tilt sensor values</summary>
	[DataAttribute]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TiltTrace : DeviceValueType
	{
		#region [TiltTrace] public const members

		/// <summary>Id for serialization</summary>
		public const UInt16 TypeId = 9473; //0x2501

		#endregion

		#region [TiltTrace] private members

		/**<summary>Raw X value</summary>*/
		private TS32 rawX;
		/**<summary>Raw Y value</summary>*/
		private TS32 rawY;
		/**<summary>Calculated tilt based on raw values and tilt constants</summary>*/
		private TiltData calculatedTilt;
		/**<summary>Indincates if we are using the measured tilt or if we have used aged tilt</summary>*/
		private TBool usingMeasuredTilt;
		/**<summary>State of tilt state machine(InMemory/Precise/AgedDynamic)</summary>*/
		private InternalTiltState tiltState;
		/**<summary>Trunnion in plane rod</summary>*/
		private TD64 planeTrunnion;
		/**<summary>Sighting in plane rod</summary>*/
		private TD64 planeSighting;
		/**<summary>Angle from horisontal plane to rod compensator no angle correction has been used</summary>*/
		private TD64 trunnion;
		/**<summary>Angle from vertical plane to rod compensator no angle correction has been used</summary>*/
		private TD64 sighting;
		

		#endregion

		#region [TiltTrace] public constructors

		/// <summary>Empty constructor for serialisation</summary>
		public TiltTrace()
		{
            // Every field gets a starting value, so an instance built for parsing can also be
            // written or compared before ParseBinaryStream fills it.
            this.rawX = new TS32();
            this.rawY = new TS32();
            this.calculatedTilt = new TiltData();
            this.usingMeasuredTilt = new TBool();
            this.tiltState = new InternalTiltState();
            this.planeTrunnion = new TD64();
            this.planeSighting = new TD64();
            this.trunnion = new TD64();
            this.sighting = new TD64();
		}

		/// <summary>Complete constructor with all properties attached</summary>
		/// <param name="rawX">Raw X value</param>
		/// <param name="rawY">Raw Y value</param>
		/// <param name="calculatedTilt">Calculated tilt based on raw values and tilt constants</param>
		/// <param name="usingMeasuredTilt">Indincates if we are using the measured tilt or if we have used aged tilt</param>
		/// <param name="tiltState">State of tilt state machine(InMemory/Precise/AgedDynamic)</param>
		/// <param name="planeTrunnion">Trunnion in plane rod</param>
		/// <param name="planeSighting">Sighting in plane rod</param>
		/// <param name="trunnion">Angle from horisontal plane to rod compensator no angle correction has been used</param>
		/// <param name="sighting">Angle from vertical plane to rod compensator no angle correction has been used</param>
		public TiltTrace(TS32 rawX, TS32 rawY, TiltData calculatedTilt, TBool usingMeasuredTilt, InternalTiltState tiltState, TD64 planeTrunnion, TD64 planeSighting, TD64 trunnion, TD64 sighting)
		{
			// Arguments are stored as given, with no null or range check.
			this.rawX = rawX;
			this.rawY = rawY;
			this.calculatedTilt = calculatedTilt;
			this.usingMeasuredTilt = usingMeasuredTilt;
			this.tiltState = tiltState;
			this.planeTrunnion = planeTrunnion;
			this.planeSighting = planeSighting;
			this.trunnion = trunnion;
			this.sighting = sighting;
		}

		#endregion

		#region [TiltTrace] public properties (10)

		/// <summary>Raw X value</summary>
		[Description(null)]
		public TS32 RawX
		{
			get { return this.rawX; }
			set { this.rawX = value; }
		}

		/// <summary>Raw Y value</summary>
		[Description(null)]
		public TS32 RawY
		{
			get { return this.rawY; }
			set { this.rawY = value; }
		}

		/// <summary>Calculated tilt based on raw values and tilt constants</summary>
		[Description(null)]
		public TiltData CalculatedTilt
		{
			get { return this.calculatedTilt; }
			set { this.calculatedTilt = value; }
		}

		/// <summary>Indincates if we are using the measured tilt or if we have used aged tilt</summary>
		[Description(null)]
		public TBool UsingMeasuredTilt
		{
			get { return this.usingMeasuredTilt; }
			set { this.usingMeasuredTilt = value; }
		}

		/// <summary>State of tilt state machine(InMemory/Precise/AgedDynamic)</summary>
		[Description(null)]
		public InternalTiltState TiltState
		{
			get { return this.tiltState; }
			set { this.tiltState = value; }
		}

		/// <summary>Trunnion in plane rod</summary>
		[Description(null)]
		public TD64 PlaneTrunnion
		{
			get { return this.planeTrunnion; }
			set { this.planeTrunnion = value; }
		}

		/// <summary>Sighting in plane rod</summary>
		[Description(null)]
		public TD64 PlaneSighting
		{
			get { return this.planeSighting; }
			set { this.planeSighting = value; }
		}

		/// <summary>Angle from horisontal plane to rod compensator no angle correction has been used</summary>
		[Description(null)]
		public TD64 Trunnion
		{
			get { return this.trunnion; }
			set { this.trunnion = value; }
		}

		/// <summary>Angle from vertical plane to rod compensator no angle correction has been used</summary>
		[Description(null)]
		public TD64 Sighting
		{
			get { return this.sighting; }
			set { this.sighting = value; }
		}

		/// <summary>Id for serialization</summary>
		public override UInt16 Type_Id { get { return TypeId; } }

		#endregion

		#region [TiltTrace] Public Methods (4)

		/// <summary>Returns a constant hashcode</summary>
		/// <returns>A hashcode</returns>
		public override int GetHashCode()
		{
			// Constant so the hash stays consistent with Equals even after setters change fields.
			// Because every instance shares one hash value, hashed collections compare each entry
			// with Equals.
			return 0;
		}

		/// <summary>Checks if this instance is equal to obj</summary>
		/// <param name="obj">An object to compare this instance with</param>
		/// <returns>True if equal</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// Only an exact type match compares fields. An instance of a subclass skips this block
			// and goes to base.Equals.
			if (obj.GetType() == typeof(TiltTrace))
			{
				TiltTrace d = (TiltTrace)obj;

				// Comparison stops at the first field that differs. All nine serialized fields
				// take part, so equal instances serialize the same way.
				if (!this.rawX.Equals(d.rawX))
					return false;

				if (!this.rawY.Equals(d.rawY))
					return false;

				if (!this.calculatedTilt.Equals(d.calculatedTilt))
					return false;

				if (!this.usingMeasuredTilt.Equals(d.usingMeasuredTilt))
					return false;

				if (!this.tiltState.Equals(d.tiltState))
					return false;

				if (!this.planeTrunnion.Equals(d.planeTrunnion))
					return false;

				if (!this.planeSighting.Equals(d.planeSighting))
					return false;

				if (!this.trunnion.Equals(d.trunnion))
					return false;

				if (!this.sighting.Equals(d.sighting))
					return false;

				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>Equality comparer working like class Equals function</summary>
		/// <param name="a">One instance to compare with</param>
		/// <param name="b">The second instance to compare with</param>
		/// <returns>True if references are equal</returns>
		public static bool operator ==(TiltTrace a, TiltTrace b)
		{
			// Both sides are cast to object so the null tests compare references. Writing a ==
			// null on the typed values here would call this operator again and recurse without
			// end.
			if ((object)a == null && (object)b == null)
				return true;

			if ((object)a == null || (object)b == null)
				return false;

			// With both sides non-null, equality is field by field through Equals, so two distinct
			// instances with the same values compare equal.
			return a.Equals(b);
		}

		/// <summary>Inequality comparer working like class Equals function</summary>
		/// <param name="a">One instance to compare with</param>
		/// <param name="b">The second instance to compare with</param>
		/// <returns>True if references are inequal</returns>
		public static bool operator !=(TiltTrace a, TiltTrace b)
		{
			// Defined through == so the two operators cannot disagree, including when either side
			// is null.
			return !(a == b);
		}

		/// <summary>Converts a TiltTrace to a stream</summary>
		/// <param name="writer">Steam access object</param>
	
			
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				
				// The write order is the wire layout and must match ParseBinaryStream field for
				// field: rawX, rawY, calculatedTilt, usingMeasuredTilt, tiltState, planeTrunnion,
				// planeSighting, trunnion, sighting.
				rawX.ToBinaryStream(writer);
			 
				rawY.ToBinaryStream(writer);
			 
				calculatedTilt.ToBinaryStream(writer);
			 
				usingMeasuredTilt.ToBinaryStream(writer);

				// The state goes through the enum helper rather than a ToBinaryStream of its own.
				// ParseBinaryStream reads it back with ReadEnum at the same position, after
				// usingMeasuredTilt.
				CalrivoSerializeRoot.WriteEnum<InternalTiltState>(tiltState, writer);
			 
				planeTrunnion.ToBinaryStream(writer);
			 
				planeSighting.ToBinaryStream(writer);
			 
				trunnion.ToBinaryStream(writer);
			 
				sighting.ToBinaryStream(writer);
			 
			}
			catch (Exception)
			{
				// Rethrows with the original stack. The bytes of fields written before the failing
				// one stay in the writer.
				throw;
			}
		}

		#endregion

		/// <summary>Converts a stream to a TiltTrace</summary>
		/// <param name="reader">Steam access object</param>
		/// <param name="count">The length of the stream, used to indentify if an old FW is sending older data</param>
	
			
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Each UnPack replaces the field in place and consumes the stream in the same
				// order ToBinaryStream wrote it.
				Globals.UnPack(reader, out this.rawX);
			 
				Globals.UnPack(reader, out this.rawY);
			 
				Globals.UnPack(reader, out this.calculatedTilt);
			 
				Globals.UnPack(reader, out this.usingMeasuredTilt);

				// Read with ReadEnum and cast back, mirroring the WriteEnum call in
				// ToBinaryStream. Moving it would shift every field after it.
				this.tiltState = (InternalTiltState)CalrivoSerializeRoot.ReadEnum<InternalTiltState>(reader);
			 
				Globals.UnPack(reader, out this.planeTrunnion);
			 
				Globals.UnPack(reader, out this.planeSighting);
			 
				Globals.UnPack(reader, out this.trunnion);
			 
				Globals.UnPack(reader, out this.sighting);
			 
				// Set only after the last field is read, so a stream that ends early never reports
				// Ok.
				this.Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// Fields read before the failure hold new values and later ones keep their old
				// values. Failed marks this mixed state before the exception reaches the caller.
				Parsed = ParsedStatus.Failed;
				throw;
				
			}
		}

		
	}

	#endregion


	#region [CpuLoadTrace] constructors (1)

	/// <summary>Trace structure with cpu load and memory usage</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[DataAttribute]
	public class CpuLoadTrace : DeviceValueType
	{
		#region [CpuLoadTrace] public const members

		/// <summary>Id for serialization</summary>
		public const UInt16 TypeId = 9474; //0x2502

		#endregion

		#region [CpuLoadTrace] private members

		/**<summary>Time in secods since start of measurement</summary>*/
		private TU32 time;
		/**<summary>Percentage used (100%-idle-thread measure)</summary>*/
		private TU8 cpuLoad;
		/// <summary>
		/// These two fields carry no doc text. They are written after cpuLoad, usedMem before
		/// totalMem, and no relation between them is checked here.
		/// </summary>
		private TU32 usedMem;
		private TU32 totalMem;
		

		#endregion

		#region [CpuLoadTrace] public constructors

		/// <summary>Empty constructor for serialisation</summary>
		public CpuLoadTrace()
		{
            // Gives all four fields a value before ParseBinaryStream overwrites them.
            this.time = new TU32();
            this.cpuLoad = new TU8();
            this.usedMem = new TU32();
            this.totalMem = new TU32();
		}

		/// <summary>Complete constructor with all properties attached</summary>
		/// <param name="time">Time in secods since start of measurement</param>
		/// <param name="cpuLoad">Percentage used (100%-idle-thread measure)</param>
		public CpuLoadTrace(TU32 time, TU8 cpuLoad, TU32 usedMem, TU32 totalMem)
		{
			this.time = time;
			// cpuLoad is a TU8, so a percentage from 0 to 100 fits. With the idle thread measuring
			// 85 percent, the load is 100 - 85 = 15.
			this.cpuLoad = cpuLoad;
			this.usedMem = usedMem;
			this.totalMem = totalMem;
		}

		#endregion

		#region [CpuLoadTrace] public properties (5)

		/// <summary>Time in secods since start of measurement</summary>
		[Description("Time in secods since start of measurement")]
		public TU32 Time
		{
			get { return this.time; }
			set { this.time = value; }
		}

		/// <summary>Percentage used (100%-idle-thread measure)</summary>
		[Description("Percentage used (100%-idle-thread measure)")]
		public TU8 CpuLoad
		{
			get { return this.cpuLoad; }
			set { this.cpuLoad = value; }
		}

		/// <summary>
		/// A null description leaves the property grid without help text for the memory fields.
		/// </summary>
		[Description(null)]
		public TU32 UsedMem
		{
			get { return this.usedMem; }
			set { this.usedMem = value; }
		}

		[Description(null)]
		public TU32 TotalMem
		{
			get { return this.totalMem; }
			set { this.totalMem = value; }
		}

		/// <summary>Id for serialization</summary>
		public override UInt16 Type_Id { get { return TypeId; } }

		#endregion

		#region [CpuLoadTrace] Public Methods (4)

		/// <summary>Returns a constant hashcode</summary>
		/// <returns>A hashcode</returns>
		public override int GetHashCode()
		{
			// A constant hash never goes stale when setters change fields. It also puts every
			// instance in the same bucket of a hashed collection.
			return 0;
		}

		/// <summary>Checks if this instance is equal to obj</summary>
		/// <param name="obj">An object to compare this instance with</param>
		/// <returns>True if equal</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// An exact type check, so a derived type never takes the field-by-field path.
			if (obj.GetType() == typeof(CpuLoadTrace))
			{
				CpuLoadTrace d = (CpuLoadTrace)obj;

				// All four serialized fields must match, including both memory values.
				if (!this.time.Equals(d.time))
					return false;

				if (!this.cpuLoad.Equals(d.cpuLoad))
					return false;

				if (!this.usedMem.Equals(d.usedMem))
					return false;

				if (!this.totalMem.Equals(d.totalMem))
					return false;

				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>Equality comparer working like class Equals function</summary>
		/// <param name="a">One instance to compare with</param>
		/// <param name="b">The second instance to compare with</param>
		/// <returns>True if references are equal</returns>
		public static bool operator ==(CpuLoadTrace a, CpuLoadTrace b)
		{
			// The casts to object keep the null checks off this overloaded operator, which would
			// otherwise recurse. Two nulls compare equal, and one null against an instance
			// compares unequal.
			if ((object)a == null && (object)b == null)
				return true;

			if ((object)a == null || (object)b == null)
				return false;

			// Field-by-field equality once both sides are known to be non-null.
			return a.Equals(b);
		}

		/// <summary>Inequality comparer working like class Equals function</summary>
		/// <param name="a">One instance to compare with</param>
		/// <param name="b">The second instance to compare with</param>
		/// <returns>True if references are inequal</returns>
		public static bool operator !=(CpuLoadTrace a, CpuLoadTrace b)
		{
			return !(a == b);
		}

		/// <summary>Converts a CpuLoadTrace to a stream</summary>
		/// <param name="writer">Steam access object</param>
	
			
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				
				// The wire layout is time, cpuLoad, usedMem, totalMem. ParseBinaryStream must read
				// them in exactly this order.
				time.ToBinaryStream(writer);
			 
				cpuLoad.ToBinaryStream(writer);
			 
				usedMem.ToBinaryStream(writer);
			 
				totalMem.ToBinaryStream(writer);
			 
			}
			catch (Exception)
			{
				// Bytes already written for earlier fields remain in the writer when the exception
				// passes on.
				throw;
			}
		}

		#endregion

		/// <summary>Converts a stream to a CpuLoadTrace</summary>
		/// <param name="reader">Steam access object</param>
		/// <param name="count">The length of the stream, used to indentify if an old FW is sending older data</param>
	
			
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The read order mirrors ToBinaryStream: time, cpuLoad, usedMem, totalMem.
				Globals.UnPack(reader, out this.time);
			 
				Globals.UnPack(reader, out this.cpuLoad);
			 
				Globals.UnPack(reader, out this.usedMem);
			 
				Globals.UnPack(reader, out this.totalMem);
			 
				// Reached only when all four fields were read.
				this.Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// Any field already unpacked keeps its new value. Failed is recorded before the
				// exception is rethrown.
				Parsed = ParsedStatus.Failed;
				throw;
				
			}
		}

		
	}

	#endregion


	#region [TiltTrace2] constructors (1)

	/// <summary>Trace structure with tilt sensor values and tilt states</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[DataAttribute]
	public class TiltTrace2 : DeviceValueType
	{
		#region [TiltTrace2] public const members

		/// <summary>Id for serialization</summary>
		public const UInt16 TypeId = 9475; //0x2503

		#endregion

		#region [TiltTrace2] private members

		/**<summary>Defines if the tilt compensation is on or off.</summary>*/
		private State tiltCompensationState;
		/**<summary>Tilt status for IM's use.</summary>*/
		private TiltStatus tiltStatusToIm;
		/**<summary>State of tilt state machine.</summary>*/
		private InternalTiltState tiltStateMachineState;
		/**<summary>RawX from the tilt.</summary>*/
		private TS32 tiltRawOutputX;
		/**<summary>RawY from the tilt.</summary>*/
		private TS32 tiltRawOutputY;
		/**<summary>Raw status from the tilt, For example: RegulationOutOfRange.</summary>*/
        private global::Brimeto.Sally.Tilt.Status tiltRawOutputStatus;
		/**<summary>Raw temperature from the tilt.</summary>*/
		private TS8 tiltRawOutputTemperature;
		/**<summary>Update the tilt plane.</summary>*/
		private TBool updatePlane;
		/**<summary>Trunnion in plane rod</summary>*/
		private TD64 planeTrunnion;
		/**<summary>Sighting in plane rod</summary>*/
		private TD64 planeSighting;
		/**<summary>Angle from horisontal plane to rod compensator no angle correction has been used</summary>*/
		private TD64 trunnion;
		/**<summary>Angle from vertical plane to rod compensator no angle correction has been used</summary>*/
		private TD64 sighting;
		

		#endregion

		#region [TiltTrace2] public constructors

		/// <summary>Empty constructor for serialisation</summary>
		public TiltTrace2()
		{
            // Every field is initialised here, so a default instance can be written or compared
            // right away.
            this.tiltCompensationState = new State();
            // The two status fields start at their named Ok value rather than a constructed
            // default, so a trace that has not been parsed shows Ok.
            this.tiltStatusToIm = TiltStatus.Ok;
            this.tiltStateMachineState = new InternalTiltState();
            this.tiltRawOutputX = new TS32();
            this.tiltRawOutputY = new TS32();
            // Fully qualified from the global namespace so the name resolves to the tilt Status
            // type regardless of other names reachable through the usings.
            this.tiltRawOutputStatus = global::Brimeto.Sally.Tilt.Status.Ok;
            this.tiltRawOutputTemperature = new TS8();
            this.updatePlane = new TBool();
            this.planeTrunnion = new TD64();
            this.planeSighting = new TD64();
            this.trunnion = new TD64();
            this.sighting = new TD64();
		}

		/// <summary>Complete constructor with all properties attached</summary>
		/// <param name="tiltCompensationState">Defines if the tilt compensation is on or off.</param>
		/// <param name="tiltStatusToIm">Tilt status for IM's use.</param>
		/// <param name="tiltStateMachineState">State of tilt state machine.</param>
		/// <param name="tiltRawOutputX">RawX from the tilt.</param>
		/// <param name="tiltRawOutputY">RawY from the tilt.</param>
		/// <param name="tiltRawOutputStatus">Raw status from the tilt, For example: RegulationOutOfRange.</param>
		/// <param name="tiltRawOutputTemperature">Raw temperature from the tilt.</param>
		/// <param name="updatePlane">Update the tilt plane.</param>
		/// <param name="planeTrunnion">Trunnion in plane rod</param>
		/// <param name="planeSighting">Sighting in plane rod</param>
		/// <param name="trunnion">Angle from horisontal plane to rod compensator no angle correction has been used</param>
		/// <param name="sighting">Angle from vertical plane to rod compensator no angle correction has been used</param>
		public TiltTrace2(State tiltCompensationState, TiltStatus tiltStatusToIm, InternalTiltState tiltStateMachineState, TS32 tiltRawOutputX, TS32 tiltRawOutputY, global::Brimeto.Sally.Tilt.Status tiltRawOutputStatus, TS8 tiltRawOutputTemperature, TBool updatePlane, TD64 planeTrunnion, TD64 planeSighting, TD64 trunnion, TD64 sighting)
		{
			// Arguments are stored unchanged. Nothing here checks that the states and raw values
			// belong together.
			this.tiltCompensationState = tiltCompensationState;
			this.tiltStatusToIm = tiltStatusToIm;
			this.tiltStateMachineState = tiltStateMachineState;
			this.tiltRawOutputX = tiltRawOutputX;
			this.tiltRawOutputY = tiltRawOutputY;
			this.tiltRawOutputStatus = tiltRawOutputStatus;
			this.tiltRawOutputTemperature = tiltRawOutputTemperature;
			this.updatePlane = updatePlane;
			this.planeTrunnion = planeTrunnion;
			this.planeSighting = planeSighting;
			this.trunnion = trunnion;
			this.sighting = sighting;
		}

		#endregion

		#region [TiltTrace2] public properties (13)

		/// <summary>Defines if the tilt compensation is on or off.</summary>
		[Description("Defines if the tilt compensation is on or off.")]
		public State TiltCompensationState
		{
			get { return this.tiltCompensationState; }
			set { this.tiltCompensationState = value; }
		}

		/// <summary>Tilt status for IM's use.</summary>
		[Description("Tilt status for IM's use.")]
		public TiltStatus TiltStatusToIm
		{
			get { return this.tiltStatusToIm; }
			set { this.tiltStatusToIm = value; }
		}

		/// <summary>State of tilt state machine.</summary>
		[Description("State of tilt state machine.")]
		public InternalTiltState TiltStateMachineState
		{
			get { return this.tiltStateMachineState; }
			set { this.tiltStateMachineState = value; }
		}

		/// <summary>RawX from the tilt.</summary>
		[Description("RawX from the tilt.")]
		public TS32 TiltRawOutputX
		{
			get { return this.tiltRawOutputX; }
			set { this.tiltRawOutputX = value; }
		}

		/// <summary>RawY from the tilt.</summary>
		[Description("RawY from the tilt.")]
		public TS32 TiltRawOutputY
		{
			get { return this.tiltRawOutputY; }
			set { this.tiltRawOutputY = value; }
		}

		/// <summary>Raw status from the tilt, For example: RegulationOutOfRange.</summary>
		[Description("Raw status from the tilt, For example: RegulationOutOfRange.")]
        public global::Brimeto.Sally.Tilt.Status TiltRawOutputStatus
		{
			get { return this.tiltRawOutputStatus; }
			set { this.tiltRawOutputStatus = value; }
		}

		/// <summary>Raw temperature from the tilt.</summary>
		[Description("Raw temperature from the tilt.")]
		public TS8 TiltRawOutputTemperature
		{
			get { return this.tiltRawOutputTemperature; }
			set { this.tiltRawOutputTemperature = value; }
		}

		/// <summary>Update the tilt plane.</summary>
		[Description("Update the tilt plane.")]
		public TBool UpdatePlane
		{
			get { return this.updatePlane; }
			set { this.updatePlane = value; }
		}

		/// <summary>Trunnion in plane rod</summary>
		[Description(null)]
		public TD64 PlaneTrunnion
		{
			get { return this.planeTrunnion; }
			set { this.planeTrunnion = value; }
		}

		/// <summary>Sighting in plane rod</summary>
		[Description(null)]
		public TD64 PlaneSighting
		{
			get { return this.planeSighting; }
			set { this.planeSighting = value; }
		}

		/// <summary>Angle from horisontal plane to rod compensator no angle correction has been used</summary>
		[Description(null)]
		public TD64 Trunnion
		{
			get { return this.trunnion; }
			set { this.trunnion = value; }
		}

		/// <summary>Angle from vertical plane to rod compensator no angle correction has been used</summary>
		[Description(null)]
		public TD64 Sighting
		{
			get { return this.sighting; }
			set { this.sighting = value; }
		}

		/// <summary>Id for serialization</summary>
		public override UInt16 Type_Id { get { return TypeId; } }

		#endregion

		#region [TiltTrace2] Public Methods (4)

		/// <summary>Returns a constant hashcode</summary>
		/// <returns>A hashcode</returns>
		public override int GetHashCode()
		{
			// Constant for the same reason as the other traces: it stays consistent with
			// field-by-field Equals on a mutable object.
			return 0;
		}

		/// <summary>Checks if this instance is equal to obj</summary>
		/// <param name="obj">An object to compare this instance with</param>
		/// <returns>True if equal</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// An exact type match is required. Any other type, including a subclass, is left to
			// base.Equals.
			if (obj.GetType() == typeof(TiltTrace2))
			{
				TiltTrace2 d = (TiltTrace2)obj;

				// All twelve serialized fields are compared, the enum states included.
				if (!this.tiltCompensationState.Equals(d.tiltCompensationState))
					return false;

				if (!this.tiltStatusToIm.Equals(d.tiltStatusToIm))
					return false;

				if (!this.tiltStateMachineState.Equals(d.tiltStateMachineState))
					return false;

				if (!this.tiltRawOutputX.Equals(d.tiltRawOutputX))
					return false;

				if (!this.tiltRawOutputY.Equals(d.tiltRawOutputY))
					return false;

				if (!this.tiltRawOutputStatus.Equals(d.tiltRawOutputStatus))
					return false;

				if (!this.tiltRawOutputTemperature.Equals(d.tiltRawOutputTemperature))
					return false;

				if (!this.updatePlane.Equals(d.updatePlane))
					return false;

				if (!this.planeTrunnion.Equals(d.planeTrunnion))
					return false;

				if (!this.planeSighting.Equals(d.planeSighting))
					return false;

				if (!this.trunnion.Equals(d.trunnion))
					return false;

				if (!this.sighting.Equals(d.sighting))
					return false;

				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>Equality comparer working like class Equals function</summary>
		/// <param name="a">One instance to compare with</param>
		/// <param name="b">The second instance to compare with</param>
		/// <returns>True if references are equal</returns>
		public static bool operator ==(TiltTrace2 a, TiltTrace2 b)
		{
			// The object casts keep the null tests from calling this operator again. Two nulls are
			// equal, and one null is never equal to an instance.
			if ((object)a == null && (object)b == null)
				return true;

			if ((object)a == null || (object)b == null)
				return false;

			// Both sides are non-null here, so the typed Equals does the field comparison.
			return a.Equals(b);
		}

		/// <summary>Inequality comparer working like class Equals function</summary>
		/// <param name="a">One instance to compare with</param>
		/// <param name="b">The second instance to compare with</param>
		/// <returns>True if references are inequal</returns>
		public static bool operator !=(TiltTrace2 a, TiltTrace2 b)
		{
			return !(a == b);
		}

		/// <summary>Converts a TiltTrace2 to a stream</summary>
		/// <param name="writer">Steam access object</param>
	
			
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				
				// This layout is not an extension of TiltTrace. The three enum states come first,
				// and calculatedTilt and usingMeasuredTilt are absent, so neither parser can read
				// the other's stream. TypeId 9475 against 9473 tells them apart.
				CalrivoSerializeRoot.WriteEnum<State>(tiltCompensationState, writer);
			 
				CalrivoSerializeRoot.WriteEnum<TiltStatus>(tiltStatusToIm, writer);

				CalrivoSerializeRoot.WriteEnum<InternalTiltState>(tiltStateMachineState, writer);
			 
				tiltRawOutputX.ToBinaryStream(writer);
			 
				tiltRawOutputY.ToBinaryStream(writer);

				// The raw status also goes through the enum helper. It sits between raw Y and the
				// temperature, and the parser expects it there.
				CalrivoSerializeRoot.WriteEnum<global::Brimeto.Sally.Tilt.Status>(tiltRawOutputStatus, writer);
			 
				tiltRawOutputTemperature.ToBinaryStream(writer);
			 
				updatePlane.ToBinaryStream(writer);
			 
				planeTrunnion.ToBinaryStream(writer);
			 
				planeSighting.ToBinaryStream(writer);
			 
				trunnion.ToBinaryStream(writer);
			 
				sighting.ToBinaryStream(writer);
			 
			}
			catch (Exception)
			{
				// Fields written before a failure stay in the writer, so the stream then holds a
				// partial trace.
				throw;
			}
		}

		#endregion

		/// <summary>Converts a stream to a TiltTrace2</summary>
		/// <param name="reader">Steam access object</param>
		/// <param name="count">The length of the stream, used to indentify if an old FW is sending older data</param>
	
			
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
                // The three enum fields are read first and in write order, each cast from the
                // ReadEnum result to its own type.
                this.tiltCompensationState = (State)CalrivoSerializeRoot.ReadEnum<State>(reader);

                this.tiltStatusToIm = (TiltStatus)CalrivoSerializeRoot.ReadEnum<TiltStatus>(reader);

                this.tiltStateMachineState = (InternalTiltState)CalrivoSerializeRoot.ReadEnum<InternalTiltState>(reader);

				Globals.UnPack(reader, out this.tiltRawOutputX);
			 
				Globals.UnPack(reader, out this.tiltRawOutputY);

                // Must stay between the raw Y value and the temperature to match the WriteEnum
                // call in ToBinaryStream.
                this.tiltRawOutputStatus = (global::Brimeto.Sally.Tilt.Status)CalrivoSerializeRoot.ReadEnum<global::Brimeto.Sally.Tilt.Status>(reader);
			 
				Globals.UnPack(reader, out this.tiltRawOutputTemperature);
			 
				Globals.UnPack(reader, out this.updatePlane);
			 
				Globals.UnPack(reader, out this.planeTrunnion);
			 
				Globals.UnPack(reader, out this.planeSighting);
			 
				Globals.UnPack(reader, out this.trunnion);
			 
				Globals.UnPack(reader, out this.sighting);
			 
				// Reached only after all twelve fields are read without an exception.
				this.Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// A failure partway leaves earlier fields updated and later ones unchanged. Failed
				// flags that before the exception goes on.
				Parsed = ParsedStatus.Failed;
				throw;
				
			}
		}

		
	}

	#endregion

	#region [StartCpuLoadTest_Request] constructors (1)

	/// <summary>Starts process that measures cpu load</summary>
	/// <!-- @interface=37, @funcId=1, @inStruct, @response=StartCpuLoadTest_Response -->
	[DescriptionAttribute("Starts process that measures cpu load")]
    [Request]
	public class StartCpuLoadTest_Request : DeviceRequest<StartCpuLoadTest_Request>
	{
		#region [StartCpuLoadTest_Request] public const members

		/// <summary>FuncId shared with TrnetV2Parser</summary>
		public const Byte Id = 1;

		#endregion

		#region [StartCpuLoadTest_Request] private members

		/**<summary>Time between measurment in seconds</summary>*/
		private TU8 deltaTime;
		
		#endregion

		#region [StartCpuLoadTest_Request] public constructors

		/// <summary>Empty constructor for serialisation</summary>
		public StartCpuLoadTest_Request()
		{
            // deltaTime is a TU8 in seconds, so the interval can be set from 0 to 255 seconds. A
            // value of 10 asks for one measurement every 10 seconds.
            this.deltaTime = new TU8();
		}

		/// <summary>Complete constructor with all properties attached</summary>
		/// <param name="deltaTime">Time between measurment in seconds</param>
		public StartCpuLoadTest_Request(TU8 deltaTime)
		{
			this.deltaTime = deltaTime;
		}

		#endregion
		#region [StartCpuLoadTest_Request] public properties (6)

		/// <summary>Time between measurment in seconds</summary>
		[Description("Time between measurment in seconds")]
		public TU8 DeltaTime
		{
			// A byte-sized interval in seconds. A value above 255 cannot be represented.
			get { return this.deltaTime; }
			set { this.deltaTime = value; }
		}
		/// <summary>Indicates if property is not to be used in non-calibration builds</summary>
		[DefaultValue(false)]
		public override bool IsInternal { get { return false;} }

		/// <summary>Id to be used both on client and server side</summary>
		[Browsable(false)]
		public override Byte Func_Id { get { return Id;} }

		/// <summary>Func name</summary>
		[Browsable(false)]
		public override String Func_Name { get { return "StartCpuLoadTest";} }

		/// <summary>Interface Id</summary>
		[Browsable(false)]
		public override Byte Func_InterfaceId { get { return 37;} }

		/// <summary>Default value used for timeout</summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0;} }

		#endregion

		#region [StartCpuLoadTest_Request] Public Methods (2)

		/// <summary>Converts a StartCpuLoadTest_Request to a stream</summary>
		/// <param name="writer">Steam access object</param>
			
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				
				// The request payload is deltaTime alone. ParseBinaryStream reads back exactly
				// this one field.
				deltaTime.ToBinaryStream(writer);
			 
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>Converts a stream to a StartCpuLoadTest_Request</summary>
		/// <param name="reader">Steam access object</param>
		/// <param name="count">The length of the stream, used to indentify if an old FW is sending older data</param>
			
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads the single field that ToBinaryStream writes.
				Globals.UnPack(reader, out this.deltaTime);
			 
				// Ok is set only once deltaTime has been read.
				this.Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// With only one field, a failure leaves deltaTime unchanged, and the instance is
				// marked Failed before the exception goes on.
				Parsed = ParsedStatus.Failed;
				throw;
				
			}
		}

		#endregion

		
	}

	#endregion

	#region [StartCpuLoadTest_Response] constructors (1)

	/// <summary>Starts process that measures cpu load</summary>
	/// <!-- @interface=37, @funcId=1, @inStruct, @response=StartCpuLoadTest_Response -->
	[DescriptionAttribute("Starts process that measures cpu load")]
    [Response]
	public class StartCpuLoadTest_Response : DeviceResponse<StartCpuLoadTest_Response>
	{
		#region [StartCpuLoadTest_Response] public const members

		/// <summary>FuncId shared with TrnetV2Parser</summary>
		public const Byte Id = 1;

		#endregion

		
		#region [StartCpuLoadTest_Response] public constructors

		/// <summary>Empty constructor for serialisation</summary>
		public StartCpuLoadTest_Response()
		{
		}

		
		#endregion
		#region [StartCpuLoadTest_Response] public properties (5)

		/// <summary>Indicates if property is not to be used in non-calibration builds</summary>
		[DefaultValue(false)]
		public override bool IsInternal { get { return false;} }

		/// <summary>Id to be used both on client and server side</summary>
		[Browsable(false)]
		public override Byte Func_Id { get { return Id;} }

		/// <summary>Func name</summary>
		[Browsable(false)]
		public override String Func_Name { get { return "StartCpuLoadTest";} }

		/// <summary>Interface Id</summary>
		[Browsable(false)]
		public override Byte Func_InterfaceId { get { return 37;} }

		/// <summary>Default value used for timeout</summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0;} }

		#endregion

		#region [StartCpuLoadTest_Response] Public Methods (2)

		/// <summary>Converts a StartCpuLoadTest_Response to a stream</summary>
		/// <param name="writer">Steam access object</param>
			
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The start response carries no payload. Nothing is written here, and
			// ParseBinaryStream reads nothing.
			try
			{
				
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>Converts a stream to a StartCpuLoadTest_Response</summary>
		/// <param name="reader">Steam access object</param>
		/// <param name="count">The length of the stream, used to indentify if an old FW is sending older data</param>
			
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// With no fields to read, this step does not touch the reader, whatever the stream
				// holds.
				this.Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
				
			}
		}

		#endregion

		
	}

	#endregion

	#region [StopCpuLoadTest_Request] constructors (1)

	/// <summary>Stops process that measures cpu load</summary>
	/// <!-- @interface=37, @funcId=2, @inStruct, @response=StopCpuLoadTest_Response -->
    [Request]
	[DescriptionAttribute("Stops process that measures cpu load")]
	public class StopCpuLoadTest_Request : DeviceRequest<StopCpuLoadTest_Request>
	{
		#region [StopCpuLoadTest_Request] public const members

		/// <summary>FuncId shared with TrnetV2Parser</summary>
		public const Byte Id = 2;

		#endregion

		
		#region [StopCpuLoadTest_Request] public constructors

		/// <summary>Empty constructor for serialisation</summary>
		public StopCpuLoadTest_Request()
		{
		}

		
		#endregion
		#region [StopCpuLoadTest_Request] public properties (5)

		/// <summary>Indicates if property is not to be used in non-calibration builds</summary>
		[DefaultValue(false)]
		public override bool IsInternal { get { return false;} }

		/// <summary>Id to be used both on client and server side</summary>
		[Browsable(false)]
		public override Byte Func_Id { get { return Id;} }

		/// <summary>Func name</summary>
		[Browsable(false)]
		public override String Func_Name { get { return "StopCpuLoadTest";} }

		/// <summary>Interface Id</summary>
		[Browsable(false)]
		public override Byte Func_InterfaceId { get { return 37;} }

		/// <summary>Default value used for timeout</summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0;} }

		#endregion

		#region [StopCpuLoadTest_Request] Public Methods (2)

		/// <summary>Converts a StopCpuLoadTest_Request to a stream</summary>
		/// <param name="writer">Steam access object</param>
			
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The stop request has no parameters, so its payload is empty in both directions.
			try
			{
				
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>Converts a stream to a StopCpuLoadTest_Request</summary>
		/// <param name="reader">Steam access object</param>
		/// <param name="count">The length of the stream, used to indentify if an old FW is sending older data</param>
			
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Nothing is read from the stream. The request is marked Ok directly.
				this.Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
				
			}
		}

		#endregion

		
	}

	#endregion

	#region [StopCpuLoadTest_Response] constructors (1)

	/// <summary>Stops process that measures cpu load</summary>
	/// <!-- @interface=37, @funcId=2, @inStruct, @response=StopCpuLoadTest_Response -->
	[DescriptionAttribute("Stops process that measures cpu load")]
    [Response]
	public class StopCpuLoadTest_Response : DeviceResponse<StopCpuLoadTest_Response>
	{
		#region [StopCpuLoadTest_Response] public const members

		/// <summary>FuncId shared with TrnetV2Parser</summary>
		public const Byte Id = 2;

		#endregion

		
		#region [StopCpuLoadTest_Response] public constructors

		/// <summary>Empty constructor for serialisation</summary>
		public StopCpuLoadTest_Response()
		{
		}

		
		#endregion
		#region [StopCpuLoadTest_Response] public properties (5)

		/// <summary>Indicates if property is not to be used in non-calibration builds</summary>
		[DefaultValue(false)]
		public override bool IsInternal { get { return false;} }

		/// <summary>Id to be used both on client and server side</summary>
		[Browsable(false)]
		public override Byte Func_Id { get { return Id;} }

		/// <summary>Func name</summary>
		[Browsable(false)]
		public override String Func_Name { get { return "StopCpuLoadTest";} }

		/// <summary>Interface Id</summary>
		[Browsable(false)]
		public override Byte Func_InterfaceId { get { return 37;} }

		/// <summary>Default value used for timeout</summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0;} }

		#endregion

		#region [StopCpuLoadTest_Response] Public Methods (2)

		/// <summary>Converts a StopCpuLoadTest_Response to a stream</summary>
		/// <param name="writer">Steam access object</param>
			
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The stop response writes no bytes, which matches a parser that reads none.
			try
			{
				
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>Converts a stream to a StopCpuLoadTest_Response</summary>
		/// <param name="reader">Steam access object</param>
		/// <param name="count">The length of the stream, used to indentify if an old FW is sending older data</param>
			
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// There is no field to read, so only the status is set.
				this.Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
				
			}
		}

		#endregion

		
	}

	#endregion

}
