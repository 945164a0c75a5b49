    using System;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    using Brimeto.Types.Annotations;
    using Brimeto.Types.Devices;

    namespace Brimeto.Sally.Edm
    {
	/// <summary>
	/// Event carrying one distance result after StartDataOutput. Its Id is 0x0a on interface 0x0b.
	/// </summary>
	[DeviceEvent]
	public class DistanceOutput_Event : DeviceEventFromServer<DistanceOutput_Event>
	{
		/// <summary>
		/// Assigned request Id for FuncName DistanceOutput.
		/// </summary>
		public const byte Id = 0x0a;

		/// <summary>
		/// Center time of averaged data included in calculated distance.
		/// </summary>
		[System.ComponentModel.Description("Center time of averaged data included in calculated distance.")]
		public TSyncTime MeasureTime
		{
			get { return measureTime; }
			set { measureTime = value; }
		}
		private TSyncTime measureTime;

		/// <summary>
		/// The measured distance  in the unit 1/100mm.
		/// This field is 0 if no distance was possible to measure.
		/// </summary>
		[System.ComponentModel.Description("The measured distance  in the unit 1/100mm.\nThis field is 0 if no distance was possible to measure.")]
		public TU32 Distance
		{
			get { return distance; }
			set { distance = value; }
		}
		/// <summary>
		/// The unit is 1/100 mm, so 123456 means 1234.56 mm. The TU32 maximum of 4294967295 is
		/// about 42.9 km.
		/// </summary>
		private TU32 distance;

		/// <summary>
		/// Count of sent event since start of ongoing measurement.
		/// Used to detect if some event is lost in comunication layer.
		/// </summary>
		[System.ComponentModel.Description("Count of sent event since start of ongoing measurement.\nUsed to detect if some event is lost in comunication layer.")]
		public TU32 Count
		{
			get { return count; }
			set { count = value; }
		}
		/// <summary>
		/// Consecutive events differ by one, so receiving 5 and then 7 means event 6 was lost.
		/// </summary>
		private TU32 count;

		/// <summary>
		/// Average of the grey wedge position during this measurement.
		/// </summary>
		[System.ComponentModel.Description("Average of the grey wedge position during this measurement.")]
		public TU32 GwPosition
		{
			get { return gwPosition; }
			set { gwPosition = value; }
		}
		private TU32 gwPosition;

		/// <summary>
		/// The peak amplitud of received target pulse.
		/// The unit comes from the 10-bit ADC converter used for raw data sampling (0-1023)
		/// Since there is a DC offset with approximate 10% of ADC range that is removed when
		/// peak amplitude is calculated the actual range of amplitude is approximate (0 - 900)
		/// </summary>
		[System.ComponentModel.Description("The peak amplitud of received target pulse.\nThe unit comes from the 10-bit ADC converter used for raw data sampling (0-1023)\nSince there is a DC offset with approximate 10% of ADC range that is removed when\npeak amplitude is calculated the actual range of amplitude is approximate (0 - 900)")]
		public TU32 ReceivedAmplitude
		{
			get { return receivedAmplitude; }
			set { receivedAmplitude = value; }
		}
		/// <summary>
		/// Ten percent of 1023 is about 102, which leaves roughly 1023 - 102 = 921. That is the
		/// approximate 900 ceiling given above.
		/// </summary>
		private TU32 receivedAmplitude;

		[System.ComponentModel.Description("")]
		public TBool Valid
		{
			get { return valid; }
			set { valid = value; }
		}
		private TBool valid;


		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "DistanceOutput"; } }

		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x0b; } }


		/// <summary>
		/// DistanceOutput_Event Default Constructor
		/// </summary>
		public DistanceOutput_Event()
			:base()
		{
			this.measureTime = new TSyncTime();
			this.distance = new TU32();
			this.count = new TU32();
			this.gwPosition = new TU32();
			this.receivedAmplitude = new TU32();
			this.valid = new TBool();
		}

		/// <summary>
		/// DistanceOutput_Event Constructor including all member variables.
		/// </summary>
		/// <param name="measureTime">Center time of averaged data included in calculated distance.</param>
		/// <param name="distance">The measured distance  in the unit 1/100mm.
		/// This field is 0 if no distance was possible to measure.</param>
		/// <param name="count">Count of sent event since start of ongoing measurement.
		/// Used to detect if some event is lost in comunication layer.</param>
		/// <param name="gwPosition">Average of the grey wedge position during this measurement.</param>
		/// <param name="receivedAmplitude">The peak amplitud of received target pulse.
		/// The unit comes from the 10-bit ADC converter used for raw data sampling (0-1023)
		/// Since there is a DC offset with approximate 10% of ADC range that is removed when
		/// peak amplitude is calculated the actual range of amplitude is approximate (0 - 900)</param>
		/// <param name="valid"></param>
		public DistanceOutput_Event(
			TSyncTime measureTime,
			TU32 distance,
			TU32 count,
			TU32 gwPosition,
			TU32 receivedAmplitude,
			TBool valid
			)
			:base()
		{
			this.measureTime = measureTime;
			this.distance = distance;
			this.count = count;
			this.gwPosition = gwPosition;
			this.receivedAmplitude = receivedAmplitude;
			this.valid = valid;
		}

		/// <summary>
		/// This method allows to send this DistanceOutput_Event instance to the specific BinaryWriter.
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The six fields are written back to back. ParseBinaryStream must read them in the
				// same order, MeasureTime through Valid.
				measureTime.ToBinaryStream(writer);
				distance.ToBinaryStream(writer);
				count.ToBinaryStream(writer);
				gwPosition.ToBinaryStream(writer);
				receivedAmplitude.ToBinaryStream(writer);
				valid.ToBinaryStream(writer);
			}
			catch(System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// This method allows to read this DistanceOutput_Event instance from the specific BinaryReader.
		/// This method will also set the Parsed state.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out measureTime);
				Globals.UnPack(reader, out distance);
				// this. is needed because the parameter count hides the field. Without it, out
				// count would name the int parameter rather than the TU32 field.
				Globals.UnPack(reader, out this.count);
				Globals.UnPack(reader, out gwPosition);
				Globals.UnPack(reader, out receivedAmplitude);
				Globals.UnPack(reader, out valid);
				// Success is set only after Valid, the last field, has been read.
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception)
			{
				// Fields unpacked before the failure keep their new values, and the caller still
				// sees the exception.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
