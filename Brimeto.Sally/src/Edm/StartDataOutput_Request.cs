    using System;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    using Brimeto.Types.Annotations;
    using Brimeto.Types.Devices;

    namespace Brimeto.Sally.Edm
    {
	/// <summary>
	/// Start distance measurements and distance deliverance according
	/// to the active measure mode. Resulted is sent via event DistanceOutput.
	/// </summary>
	[System.ComponentModel.Description("Start distance measurements and distance deliverance according\nto the active measure mode. Resulted is sent via event DistanceOutput."), Request]
	public class StartDataOutput_Request : DeviceRequest<StartDataOutput_Request>
	{
		/// <summary>
		/// Assigned request Id for Func_Name StartDataOutput.
		/// </summary>
		public const byte Id = 0x0a;

		/// <summary>
		/// Start data sampling at this given time.
		/// </summary>
		[System.ComponentModel.Description("Start data sampling at this given time.")]
		public TSyncTime FirstMeasureTime
		{
			get { return firstMeasureTime; }
			set { firstMeasureTime = value; }
		}
		private TSyncTime firstMeasureTime;

		/// <summary>
		/// Sample duration for one distance output (ms). Output as fast as possible after this time.
		/// </summary>
		[System.ComponentModel.Description("Sample duration for one distance output (ms). Output as fast as possible after this time.")]
		public TU32 MeasureDuration
		{
			get { return measureDuration; }
			set { measureDuration = value; }
		}
		private TU32 measureDuration;

		/// <summary>
		/// Repeat measurements with this period time. (ms)
		/// </summary>
		[System.ComponentModel.Description("Repeat measurements with this period time. (ms)")]
		public TU32 PeriodTime
		{
			get { return periodTime; }
			set { periodTime = value; }
		}
		/// <summary>
		/// Both values are in ms. With MeasureDuration 100 and PeriodTime 500, sampling starts at
		/// FirstMeasureTime, again 500 ms later, and so on. Each output comes as soon as possible
		/// after its 100 ms of sampling.
		/// </summary>
		private TU32 periodTime;


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "StartDataOutput"; } }

		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x0b; } }

		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; /* The time in milliseconds*/} }


		/// <summary>
		/// StartDataOutput_Request Default Constructor
		/// </summary>
		public StartDataOutput_Request()
			:base()
		{
			this.firstMeasureTime = new TSyncTime();
			this.measureDuration = new TU32();
			this.periodTime = new TU32();
		}

		/// <summary>
		/// StartDataOutput_Request Constructor including all member variables.
		/// </summary>
		/// <param name="firstMeasureTime">Start data sampling at this given time.</param>
		/// <param name="measureDuration">Sample duration for one distance output (ms). Output as fast as possible after this time.</param>
		/// <param name="periodTime">Repeat measurements with this period time. (ms)</param>
		public StartDataOutput_Request(
			TSyncTime firstMeasureTime,
			TU32 measureDuration,
			TU32 periodTime
			)
			:base()
		{
			this.firstMeasureTime = firstMeasureTime;
			this.measureDuration = measureDuration;
			this.periodTime = periodTime;
		}

		/// <summary>
		/// This method allows to send this StartDataOutput_Request instance to the specific BinaryWriter.
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The fields are written in the order FirstMeasureTime, MeasureDuration,
				// PeriodTime, with no markers between them. ParseBinaryStream reads the same
				// order, so swapping the two TU32 fields would go unnoticed on the wire.
				firstMeasureTime.ToBinaryStream(writer);
				measureDuration.ToBinaryStream(writer);
				periodTime.ToBinaryStream(writer);
			}
			catch(System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// This method allows to read this StartDataOutput_Request instance from the specific BinaryReader.
		/// This method will also set the Parsed state.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out firstMeasureTime);
				Globals.UnPack(reader, out measureDuration);
				Globals.UnPack(reader, out periodTime);
				// Success is set only after all three fields have been read.
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception)
			{
				// Fields read before the failure keep their new values, and the exception still
				// reaches the caller.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
