    using System;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    using Brimeto.Types.Annotations;
    using Brimeto.Types.Devices;
    using TypeIdType = System.UInt16;

    namespace Brimeto.Sally.Edm
    {
	/// <summary>
	/// This type describes how a sweep will be load to EDM. It includes the start time and duration
	/// for the scan. Interleave level can be used to generate tow points between every two shots from the scanner.
	/// </summary>
	[Data]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class ScanSweepTime : DeviceValueType
	{
		/// <summary>
		/// Assigned type Id for ScanSweepTime type.
		/// </summary>
		public const TypeIdType TypeId = 0xb02;

		/// <summary>
		/// This is the offset time for start of the sweep. The start time for sweeps is the start time for the first loaded sweep, first in array, plus this offset time.
		/// The offset time for first loaded sweep in array is normally 0. The start request for scanning, Edm::StartScan,
		/// brings a start time for the complete scan. When EDM receives the Edm::StartScan request it calculates start times for all sweeps
		/// by adding the start time to all start offsets for every loaded sweep.
		/// </summary>
		[System.ComponentModel.Description("This is the offset time for start of the sweep. The start time for sweeps is the start time for the first loaded sweep, first in array, plus this offset time.\nThe offset time for first loaded sweep in array is normally 0. The start request for scanning, Edm::StartScan,\nbrings a start time for the complete scan. When EDM receives the Edm::StartScan request it calculates start times for all sweeps\nby adding the start time to all start offsets for every loaded sweep.")]
		public TSyncTime StartTime
		{
			get { return startTime; }
			set { startTime = value; }
		}
		/// <summary>
		/// Offset in TSyncTime units from the start time that StartScan brings. For example, a
		/// StartScan time T with loaded offsets 0 and 200 gives sweeps that start at T and at T +
		/// 200.
		/// </summary>
		private TSyncTime startTime;

		/// <summary>
		/// The duration of the scan
		/// </summary>
		[System.ComponentModel.Description("The duration of the scan")]
		public TSyncTime Duration
		{
			get { return duration; }
			set { duration = value; }
		}
		private TSyncTime duration;

		/// <summary>
		/// Sets time shift offset to laser shots for generation of shots between earlier measred points.
		/// There is 8 different interleave levels. The level is set with enum Edm::InterleaveLevel
		/// </summary>
		[System.ComponentModel.Description("Sets time shift offset to laser shots for generation of shots between earlier measred points.\nThere is 8 different interleave levels. The level is set with enum Edm::InterleaveLevel")]
		public InterleaveLevel InterleaveLevel
		{
			get { return interleaveLevel; }
			set { interleaveLevel = value; }
		}
		private InterleaveLevel interleaveLevel;


		/// <summary>
		/// ScanSweepTime Default Constructor
		/// </summary>
		public ScanSweepTime()
			:base()
		{
			this.startTime = new TSyncTime();
			this.duration = new TSyncTime();
			// new InterleaveLevel() is the enum value 0, whichever of the eight levels that names.
			this.interleaveLevel = new InterleaveLevel();
		}

		/// <summary>
		/// ScanSweepTime Constructor including all member variables.
		/// </summary>
		/// <param name="startTime"> This is the offset time for start of the sweep. The start time for sweeps is the start time for the first loaded sweep, first in array, plus this offset time.
		/// The offset time for first loaded sweep in array is normally 0. The start request for scanning, Edm::StartScan,
		/// brings a start time for the complete scan. When EDM receives the Edm::StartScan request it calculates start times for all sweeps
		/// by adding the start time to all start offsets for every loaded sweep.</param>
		/// <param name="duration">The duration of the scan</param>
		/// <param name="interleaveLevel">Sets time shift offset to laser shots for generation of shots between earlier measred points.
		/// There is 8 different interleave levels. The level is set with enum Edm::InterleaveLevel</param>
		public ScanSweepTime(
			TSyncTime startTime,
			TSyncTime duration,
			InterleaveLevel interleaveLevel
			)
			:base()
		{
			this.startTime = startTime;
			this.duration = duration;
			this.interleaveLevel = interleaveLevel;
		}

		/// <summary>
		/// Gets the id of the type
		/// </summary>
		public override TypeIdType Type_Id { get { return ScanSweepTime.TypeId; } }

		/// <summary>
		/// Overrides System.Object.GetHashCode()
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// A constant hash stays the same for equal instances even when a settable field
			// changes. It also puts every instance in the same hash bucket.
			return 0;
		}

		/// <summary>
		/// Overrides System.Object.Equals(Object obj)
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			// If parameter cannot be cast to ScanSweepTime return false.
			if (obj.GetType() != typeof(ScanSweepTime))
				return base.Equals(obj); // base.Equals returns false
			
			// The exact-type test above means an instance of a subclass never reaches this
			// field-wise comparison.
			ScanSweepTime p = (ScanSweepTime) obj;

			if (!this.startTime.Equals(p.startTime))
				return false;
			if (!this.duration.Equals(p.duration))
				return false;
			if (!this.interleaveLevel.Equals(p.interleaveLevel))
				return false;
					
			return true;
		}

		/// <summary>
		/// Overrides operator ==(ScanSweepTime a, ScanSweepTime b)
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public static bool operator == (ScanSweepTime a, ScanSweepTime b) 
		{
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(a, b)) 
			{
				return true;
			}
			// If one is null, but not both, return false.
			if (((object)a == null) || ((object)b == null)) 
			{
				return false;
			}

			// Both are non-null here. The (object) casts in the test above keep the null checks
			// from calling this operator again.
			return a.Equals(b);
		}
		
		/// <summary>
		/// Overrides operator !=(ScanSweepTime a, ScanSweepTime b)
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public static bool operator != (ScanSweepTime a, ScanSweepTime b) 
		{
			// != is defined through ==, so the two operators never disagree.
			return !(a == b);
		}

		/// <summary>
		/// Write this ScanSweepTime instance to the specific BinaryWriter.
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The fields are written back to back in the order StartTime, Duration,
				// InterleaveLevel, with no field markers between them. ParseBinaryStream reads
				// them in the same order, so a change to one method must be made in both.
				startTime.ToBinaryStream(writer);
				duration.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum(this.interleaveLevel, writer);
			}
			catch(System.Exception)
			{
				// throw; rethrows the exception unchanged and keeps its stack trace. The writer
				// may already hold the fields written before the failure.
				throw;
			}
		}

		/// <summary>
		/// Set member values of this ScanSweepTime instance from the data inthe specific BinaryReader.
		/// This method will also set the Parsed state.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// The fields must be read in the same order ToBinaryStream writes them.
				Globals.UnPack(reader, out startTime);
				Globals.UnPack(reader, out duration);
				interleaveLevel = (InterleaveLevel)CalrivoSerializeRoot.ReadEnum<InterleaveLevel>(reader);
				// Success is set only after the last field has been read.
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception)
			{
				// Fields read before the failure keep their new values, and the caller still gets
				// the exception.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
