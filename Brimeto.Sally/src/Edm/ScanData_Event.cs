    using System;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    using Brimeto.Types.Annotations;
    using Brimeto.Types.Devices;

    namespace Brimeto.Sally.Edm
    {
	/// <summary>
	/// A scan result is spread over several of these events. Fragment gives their order and Last
	/// marks the final one, so a receiver collects fragments until Last is true.
	/// </summary>
	[DeviceEvent]
	public class ScanData_Event : DeviceEventFromServer<ScanData_Event>
	{
		/// <summary>
		/// Assigned request Id for FuncName ScanData.
		/// </summary>
		public const byte Id = 0x01;

		/// <summary>
		/// Time stamp for this measured point.
		/// </summary>
		[System.ComponentModel.Description("Time stamp for this measured point.")]
		public TSyncTime FirstPointTime
		{
			get { return firstPointTime; }
			set { firstPointTime = value; }
		}
		private TSyncTime firstPointTime;

		/// <summary>
		/// Measure scan point, described according to the type ScanPoint.
		/// </summary>
		[System.ComponentModel.Description("Measure scan point, described according to the type ScanPoint.")]
		public ScanPoint[] ScanPoints
		{
			// The property is ScanPoint[] while the field is TArray<ScanPoint>, so both the getter
			// and the setter rely on conversions defined on TArray.
			get { return this.scanPoints; }
			set { scanPoints = value; }
		}
		private TArray<ScanPoint> scanPoints;


		/// <summary>
		/// Order of the events
		/// </summary>
		[System.ComponentModel.Description("Order of the events")]
		public TU32 Fragment
		{
			get { return fragment; }
			set { fragment = value; }
		}
		private TU32 fragment;

		/// <summary>
		/// True if last fragment
		/// </summary>
		[System.ComponentModel.Description("True if last fragment")]
		public TBool Last
		{
			get { return last; }
			set { last = value; }
		}
		private TBool last;


		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "ScanData"; } }

		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x0b; } }


		/// <summary>
		/// ScanData_Event Default Constructor
		/// </summary>
		public ScanData_Event()
			:base()
		{
			this.firstPointTime = new TSyncTime();
			this.scanPoints = new TArray<ScanPoint>();
			this.fragment = new TU32();
			this.last = new TBool();
		}

		/// <summary>
		/// ScanData_Event Constructor including all member variables.
		/// </summary>
		/// <param name="firstPointTime">Time stamp for this measured point.</param>
		/// <param name="scanPoints">Measure scan point, described according to the type ScanPoint.</param>
		/// <param name="fragment">Order of the events</param>
		/// <param name="last">True if last fragment</param>
		public ScanData_Event(
			TSyncTime firstPointTime,
			TArray<ScanPoint> scanPoints,
			TU32 fragment,
			TBool last
			)
			:base()
		{
			this.firstPointTime = firstPointTime;
			this.scanPoints = scanPoints;
			this.fragment = fragment;
			this.last = last;
		}

		/// <summary>
		/// This method allows to send this ScanData_Event instance to the specific BinaryWriter.
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				firstPointTime.ToBinaryStream(writer);
				// The point array sits between the time stamp and the fragment number. Fragment
				// and Last are read correctly only if exactly as many point bytes are unpacked as
				// were written.
				scanPoints.ToBinaryStream(writer);
				fragment.ToBinaryStream(writer);
				last.ToBinaryStream(writer);
			}
			catch(System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// This method allows to read this ScanData_Event instance from the specific BinaryReader.
		/// This method will also set the Parsed state.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out firstPointTime);
				Globals.UnPack(reader, out scanPoints);
				Globals.UnPack(reader, out fragment);
				Globals.UnPack(reader, out last);
				// Success is set only after Last has been read, so a partly read fragment is never
				// marked parsed.
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception)
			{
				// Fields unpacked before the failure, possibly including the point array, keep
				// their new values.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
