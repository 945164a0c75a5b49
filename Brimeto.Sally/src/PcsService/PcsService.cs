/*
 * Defines the request and response messages for function interface 36, function ids 2 through 8,
 * with one request class and one response class per function sharing the same Id constant and
 * function name. A request that carries parameters writes them to a BinaryWriter in a fixed order
 * in ToBinaryStream, and ParseBinaryStream reads them back in exactly that order, so the two
 * methods of a class must always change together. Every response, and the StopSensorOutput and
 * StopLineOutput requests, has an empty payload: nothing is written, and parsing only marks the
 * object as parsed. Parsing records its outcome in the inherited Parsed status and sets
 * ErrorWhenParsing before rethrowing any exception. Every class reports IsInternal as false and a
 * DefaultTimeOut of 0.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

using Brimeto.Sally.Pcs;
using Brimeto.Sally.AngleTest;

 

namespace Brimeto.Sally.PcsService
{
	/// <summary>
	/// Stop the output of event SensorOutput.
	/// </summary>
	[Request]
	[Description("Stop the output of event SensorOutput.")]
	public class StopSensorOutput_Request : DeviceRequest<StopSensorOutput_Request>
	{
		/// <summary>
		/// The Func_Id override returns the literal 2 rather than this constant, so both must be
		/// changed together.
		/// </summary>
		public const byte Id = 2;

		/// <summary>
		/// The message has no fields, so there is nothing to initialize.
		/// </summary>
		public StopSensorOutput_Request()
		{
		}

	
		
				#region Internal Func

        /// <summary>
        /// The DefaultValue attribute names false, which is also the value the getter returns, so
        /// the two agree.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
		/// <summary>
		/// Browsable(false) hides the identification properties from property-grid style editors
		/// that honor System.ComponentModel attributes.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 2;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StopSensorOutput";
			}
		}

		/// <summary>
		/// Every class in this file returns interface id 36, so only Func_Id tells the function
		/// pairs apart.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 36;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				// The literal 0 converts to TU16 implicitly; what a zero timeout means is decided
				// by whoever reads DefaultTimeOut.
				return 0;
			}
		}

		/// <summary>
		/// Writes nothing because this request has no parameters; the catch block uses throw; and
		/// so rethrows the exception with its original stack trace.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
		
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The count argument is ignored and no bytes are read, so any bytes the caller expected to
		/// belong to this message stay in the reader.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				
				base.Parsed = ParsedStatus.AllOk;

			}
			catch (Exception)
			{
				// The status is set before the rethrow so that code catching the exception can
				// still see on this object that parsing failed.
				base.Parsed = ParsedStatus.ErrorWhenParsing;
				throw;
			}
		}
		#endregion
		
	}

	/// <summary>
	/// Stop the output of event SensorOutput.
	/// </summary>
	[Response]
	[Description("Stop the output of event SensorOutput.")]
	public class StopSensorOutput_Response : DeviceResponse<StopSensorOutput_Response>
	{
		/// <summary>
		/// Uses id 2, the same as StopSensorOutput_Request; a request and its response share one
		/// id.
		/// </summary>
		public const byte Id = 2;

        public StopSensorOutput_Response()
		{
		}

		
				#region Internal Func

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 2;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StopSensorOutput";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 36;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// The response carries no payload, so serializing it produces zero bytes.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				
				// Success is recorded without touching the reader, so parsing an empty response
				// cannot fail on missing data.
				base.Parsed = ParsedStatus.AllOk;

			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ErrorWhenParsing;
				throw;
			}
		}
		#endregion
		
	}

	/// <summary>
	/// Find out the best fine-line on the sensor. 
	/// Result in event FineLineCalibrationResult. 
	/// The best line will be stored in one of  the variable LineHorSensor1, LineVertSensor, LineHorSensor2 or LineVertSensor2, depending on senor.
	/// </summary>
	[Request]
	[Description("Find out the best fine-line on the sensor. \nResult in event FineLineCalibrationResult. " + 
		"\nThe best line will be stored in one of  the variable LineHorSensor1, LineVertSensor, LineHorSensor2 or LineVertSensor2, depending on senor.")]
	public class FineLineCalibration_Request : DeviceRequest<FineLineCalibration_Request>
	{
		/// <summary>
		/// Id 3 is duplicated as a literal in Func_Id below.
		/// </summary>
		public const byte Id = 3;

		/// <summary>
		/// Picks CcdSensor.Vertical2 and new TU16 row values so that a default-built message has
		/// every field set before it is edited or parsed.
		/// </summary>
		public FineLineCalibration_Request()
		{
			sensor = Brimeto.Sally.AngleTest.CcdSensor.Vertical2;
			startRow = new TU16();
			endRow = new TU16();
		}

		/// <summary>
		/// Stores the given sensor and row range as they are; nothing here checks that startRow
		/// comes before endRow.
		/// </summary>
		public FineLineCalibration_Request(CcdSensor sensor,TU16 startRow,TU16 endRow)
		{
			this.sensor = sensor;
			this.startRow = startRow;
			this.endRow = endRow;
		}

		// 	Parameters if any
		private Brimeto.Sally.AngleTest.CcdSensor sensor;
		[Description("One of our four sensors.")]
		public Brimeto.Sally.AngleTest.CcdSensor Sensor
		{
			get
			{
				return this.sensor;
			}
			set
			{
				
				this.sensor = value;
			}
		}
		private TU16 startRow;
		[Description("The first row in the range we want to test.")]
		public TU16 StartRow
		{
			get
			{
				return this.startRow;
			}
			set
			{
				
				this.startRow = value;
			}
		}
		private TU16 endRow;
		[Description("The end row in the range we want to test.")]
		public TU16 EndRow
		{
			get
			{
				return this.endRow;
			}
			set
			{
				
				this.endRow = value;
			}
		}

		
				#region Internal Func

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 3;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "FineLineCalibration";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 36;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// The wire order is the sensor enum, then startRow, then endRow; ParseBinaryStream reads
		/// in the same order, so adding or reordering a field means changing both methods.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(this.sensor,writer);
				 this.startRow.ToBinaryStream(writer);
				 this.endRow.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The helper is called with CcdSensor as its type argument, and its result is cast
				// to that same enum type.
				sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.AngleTest.CcdSensor>(reader);
				// UnPack writes straight into the field through out, so if reading endRow throws,
				// sensor and startRow already hold the new values.
				Globals.UnPack(reader, out this.startRow);
				Globals.UnPack(reader, out this.endRow);
				
				// Reached only after all three reads succeed; count is not checked, so bytes after
				// endRow are left unread.
				base.Parsed = ParsedStatus.AllOk;

			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ErrorWhenParsing;
				throw;
			}
		}
		#endregion
		
	}

	/// <summary>
	/// Find out the best fine-line on the sensor. 
	/// Result in event FineLineCalibrationResult. 
	/// The best line will be stored in one of  the variable LineHorSensor1, LineVertSensor, LineHorSensor2 or LineVertSensor2, depending on senor.
	/// </summary>
	[Response]
	[Description("Find out the best fine-line on the sensor. \nResult in event FineLineCalibrationResult. " + 
		"\nThe best line will be stored in one of  the variable LineHorSensor1, LineVertSensor, LineHorSensor2 or LineVertSensor2, depending on senor.")]
	public class FineLineCalibration_Response : DeviceResponse<FineLineCalibration_Response>
	{
		/// <summary>
		/// Shares id 3 with FineLineCalibration_Request.
		/// </summary>
		public const byte Id = 3;

        /// <summary>
        /// No fields are declared, so the response carries only its identity.
        /// </summary>
        public FineLineCalibration_Response()
		{
		}

		
				#region Internal Func

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 3;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "FineLineCalibration";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 36;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Nothing is written because the response has no parameters.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				
				// The object is marked AllOk without reading from the stream.
				base.Parsed = ParsedStatus.AllOk;

			}
			catch (Exception)
			{
				// The catch only runs if something unexpected throws, because the try block reads
				// nothing.
				base.Parsed = ParsedStatus.ErrorWhenParsing;
				throw;
			}
		}
		#endregion
		
	}

	/// <summary>
	/// Give a continius output of the Event LineOutput. Ends with the function request StopLineOutput.
	/// </summary>
	[Request]
	[Description("Give a continius output of the Event LineOutput. Ends with the function request StopLineOutput.")]
	public class StartLineOutput_Request : DeviceRequest<StartLineOutput_Request>
	{
		/// <summary>
		/// Id 4; StopLineOutput uses id 5.
		/// </summary>
		public const byte Id = 4;

		/// <summary>
		/// The default sensor is Vertical2, matching FineLineCalibration_Request, and row and
		/// period start as new TU16 and TU32 values.
		/// </summary>
		public StartLineOutput_Request()
		{
			sensor = Brimeto.Sally.AngleTest.CcdSensor.Vertical2;
			row = new TU16();
			period = new TU32();
		}

		/// <summary>
		/// Takes the sensor, the row and the period, and stores each one as given.
		/// </summary>
		public StartLineOutput_Request(CcdSensor sensor,TU16 row,TU32 period)
		{
			this.sensor = sensor;
			this.row = row;
			this.period = period;
		}

		// 	Parameters if any
		private Brimeto.Sally.AngleTest.CcdSensor sensor;
		[Description("One of our four sensors.")]
		public Brimeto.Sally.AngleTest.CcdSensor Sensor
		{
			get
			{
				return this.sensor;
			}
			set
			{
				
				this.sensor = value;
			}
		}
		private TU16 row;
		[Description("Row on the sensor.")]
		public TU16 Row
		{
			get
			{
				return this.row;
			}
			set
			{
				
				this.row = value;
			}
		}
		/// <summary>
		/// Period is a TU32, while row is a TU16, so the two numeric parameters are serialized
		/// through different types.
		/// </summary>
		private TU32 period;
		[Description("Time between line output in ms.")]
		public TU32 Period
		{
			get
			{
				return this.period;
			}
			set
			{
				
				this.period = value;
			}
		}

		
				#region Internal Func

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 4;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StartLineOutput";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 36;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Writes sensor, row and period in that order; the field types must match those
		/// ParseBinaryStream reads, or every later field is misread.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(this.sensor,writer);
				 this.row.ToBinaryStream(writer);
				 this.period.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The enum is read through the same helper that wrote it, so both sides must agree
				// on how CcdSensor is encoded.
				sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.AngleTest.CcdSensor>(reader);
				Globals.UnPack(reader, out this.row);
				// The period is read last; a truncated stream makes this call throw after sensor
				// and row have been overwritten.
				Globals.UnPack(reader, out this.period);
				
				base.Parsed = ParsedStatus.AllOk;

			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ErrorWhenParsing;
				throw;
			}
		}
		#endregion
		
	}

	/// <summary>
	/// Give a continius output of the Event LineOutput. Ends with the function request StopLineOutput.
	/// </summary>
	[Response]
	[Description("Give a continius output of the Event LineOutput. Ends with the function request StopLineOutput.")]
	public class StartLineOutput_Response : DeviceResponse<StartLineOutput_Response>
	{
		/// <summary>
		/// Shares id 4 with StartLineOutput_Request.
		/// </summary>
		public const byte Id = 4;

        public StartLineOutput_Response()
		{
		}

		
				#region Internal Func

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 4;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StartLineOutput";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 36;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// No payload is written for this response.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The count parameter is unused, since there is nothing to read.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				
				base.Parsed = ParsedStatus.AllOk;

			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ErrorWhenParsing;
				throw;
			}
		}
		#endregion
		
	}

	/// <summary>
	/// Ends output of event LineOutput.
	/// </summary>
	[Request]
	[Description("Ends output of event LineOutput.")]
	public class StopLineOutput_Request : DeviceRequest<StopLineOutput_Request>
	{
		/// <summary>
		/// Id 5; like StopSensorOutput, this request has no parameters.
		/// </summary>
		public const byte Id = 5;

		/// <summary>
		/// There are no fields to initialize.
		/// </summary>
		public StopLineOutput_Request()
		{
		}

	
		
				#region Internal Func

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 5;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StopLineOutput";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 36;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// An empty body: the message identity travels in the inherited fields, not in this
		/// payload.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
		
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Parsing consumes no bytes and always reports AllOk unless an exception escapes.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				
				base.Parsed = ParsedStatus.AllOk;

			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ErrorWhenParsing;
				throw;
			}
		}
		#endregion
		
	}

	/// <summary>
	/// Ends output of event LineOutput.
	/// </summary>
	[Response]
	[Description("Ends output of event LineOutput.")]
	public class StopLineOutput_Response : DeviceResponse<StopLineOutput_Response>
	{
		/// <summary>
		/// Shares id 5 with StopLineOutput_Request.
		/// </summary>
		public const byte Id = 5;

        public StopLineOutput_Response()
		{
		}

		
				#region Internal Func

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 5;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StopLineOutput";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 36;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Serialization writes zero bytes.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Marks the response as parsed without reading.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				
				base.Parsed = ParsedStatus.AllOk;

			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ErrorWhenParsing;
				throw;
			}
		}
		#endregion
		
	}

	/// <summary>
	/// Use this functioni if you want angles output with reference angles included.
	/// </summary>
	[Request]
	[Description("Use this functioni if you want angles output with reference angles included.")]
	public class UseReferenceAngle_Request : DeviceRequest<UseReferenceAngle_Request>
	{
		/// <summary>
		/// Id 6, repeated as a literal in Func_Id.
		/// </summary>
		public const byte Id = 6;

		/// <summary>
		/// Both flags start as new TBool values, so neither field is null after default
		/// construction.
		/// </summary>
		public UseReferenceAngle_Request()
		{
			horizontal = new TBool();
			vertical = new TBool();
		}

		/// <summary>
		/// Stores the horizontal flag and the vertical flag in the order they are later serialized.
		/// </summary>
		public UseReferenceAngle_Request(TBool horizontal,TBool vertical)
		{
			this.horizontal = horizontal;
			this.vertical = vertical;
		}

		// 	Parameters if any
		private TBool horizontal;
		[Description("Turn on/off use of horizontal referens angle.")]
		public TBool Horizontal
		{
			get
			{
				return this.horizontal;
			}
			set
			{
				
				this.horizontal = value;
			}
		}
		private TBool vertical;
		[Description("Turn on/off use of horizontal referens angle.")]
		public TBool Vertical
		{
			get
			{
				return this.vertical;
			}
			set
			{
				
				this.vertical = value;
			}
		}

		
				#region Internal Func

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 6;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "UseReferenceAngle";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 36;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Writes horizontal then vertical; both have the same type, so a swapped order would not
		/// fail but would exchange the two flags.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				 this.horizontal.ToBinaryStream(writer);
				 this.vertical.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads the flags in the order they were written, each straight into its field
				// through out.
				Globals.UnPack(reader, out this.horizontal);
				Globals.UnPack(reader, out this.vertical);
				
				base.Parsed = ParsedStatus.AllOk;

			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ErrorWhenParsing;
				throw;
			}
		}
		#endregion
		
	}

	/// <summary>
	/// Use this functioni if you want angles output with reference angles included.
	/// </summary>
	[Response]
	[Description("Use this functioni if you want angles output with reference angles included.")]
	public class UseReferenceAngle_Response : DeviceResponse<UseReferenceAngle_Response>
	{
		/// <summary>
		/// Shares id 6 with UseReferenceAngle_Request.
		/// </summary>
		public const byte Id = 6;

        public UseReferenceAngle_Response()
		{
		}

		
				#region Internal Func

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 6;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "UseReferenceAngle";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 36;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// The response has no payload.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Marks the response as parsed and reads nothing.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				
				base.Parsed = ParsedStatus.AllOk;

			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ErrorWhenParsing;
				throw;
			}
		}
		#endregion
		
	}

	/// <summary>
	/// Calculate a new referens angle for one axis. Save the result on one of the variables Pcs::HorRefAngle or Pcs:VertRefAngle.
	/// </summary>
	[Request]
	[Description("Calculate a new referens angle for one axis. Save the result on one of the variables Pcs::HorRefAngle or Pcs:VertRefAngle.")]
	public class SetReferenceAngle_Request : DeviceRequest<SetReferenceAngle_Request>
	{
		/// <summary>
		/// Id 7, repeated as a literal in Func_Id.
		/// </summary>
		public const byte Id = 7;

		/// <summary>
		/// Axis defaults to ServoAxis.None, so a default-built request names no axis until Axis is
		/// set.
		/// </summary>
		public SetReferenceAngle_Request()
		{
			axis = Brimeto.Sally.Pcs.ServoAxis.None;
			pendingAngle = new TD64();
			permanent = new TBool();
		}

		/// <summary>
		/// Stores the axis, the wanted angle and the permanent flag as given.
		/// </summary>
		public SetReferenceAngle_Request(ServoAxis axis,TD64 pendingAngle,TBool permanent)
		{
			this.axis = axis;
			this.pendingAngle = pendingAngle;
			this.permanent = permanent;
		}

		// 	Parameters if any
		private Brimeto.Sally.Pcs.ServoAxis axis;
		[Description("Witch axis you want to change the reference angle.  Have affect on the variables HorRefAngle or VertRefAngle.")]
		public Brimeto.Sally.Pcs.ServoAxis Axis
		{
			get
			{
				return this.axis;
			}
			set
			{
				
				this.axis = value;
			}
		}
		private TD64 pendingAngle;
		[Description("The angle you want to have on this position.")]
		public TD64 PendingAngle
		{
			get
			{
				return this.pendingAngle;
			}
			set
			{
				
				this.pendingAngle = value;
			}
		}
		/// <summary>
		/// Unlike the other flags here, this TBool is the last field on the wire.
		/// </summary>
		private TBool permanent;
		[Description("Decide if we make PT_Commit or T_Commit when save the reference angle.")]
		public TBool Permanent
		{
			get
			{
				return this.permanent;
			}
			set
			{
				
				this.permanent = value;
			}
		}

		
				#region Internal Func

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 7;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "SetReferenceAngle";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 36;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// The wire order is the ServoAxis enum, then the TD64 angle, then the TBool flag;
		/// ParseBinaryStream depends on this exact order.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<ServoAxis>(this.axis,writer);
				 this.pendingAngle.ToBinaryStream(writer);
				 this.permanent.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Uses the Pcs namespace's ServoAxis, not the AngleTest enums used by the other
				// requests.
				axis = (ServoAxis)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.Pcs.ServoAxis>(reader);
				Globals.UnPack(reader, out this.pendingAngle);
				// The flag is read last; if this read throws, axis and pendingAngle have already
				// been replaced.
				Globals.UnPack(reader, out this.permanent);
				
				base.Parsed = ParsedStatus.AllOk;

			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ErrorWhenParsing;
				throw;
			}
		}
		#endregion
		
	}

	/// <summary>
	/// Calculate a new referens angle for one axis. Save the result on one of the variables Pcs::HorRefAngle or Pcs:VertRefAngle.
	/// </summary>
	[Response]
	[Description("Calculate a new referens angle for one axis. Save the result on one of the variables Pcs::HorRefAngle or Pcs:VertRefAngle.")]
	public class SetReferenceAngle_Response : DeviceResponse<SetReferenceAngle_Response>
	{
		/// <summary>
		/// Shares id 7 with SetReferenceAngle_Request.
		/// </summary>
		public const byte Id = 7;

        public SetReferenceAngle_Response()
		{
		}

		
				#region Internal Func

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 7;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "SetReferenceAngle";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 36;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Nothing is serialized for this response.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads no bytes and reports AllOk.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				
				base.Parsed = ParsedStatus.AllOk;

			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ErrorWhenParsing;
				throw;
			}
		}
		#endregion
		
	}

	/// <summary>
	/// Check for bad sectors on the coarse line position.
	/// </summary>
	[Request]
	[Description("Check for bad sectors on the coarse line position.")]
	public class DirtTestCoarse_Request : DeviceRequest<DirtTestCoarse_Request>
	{
		/// <summary>
		/// Id 8 is the highest function id in this file.
		/// </summary>
		public const byte Id = 8;

		/// <summary>
		/// The literal 0 converts implicitly to any enum in C#, so this selects whichever AngleAxis
		/// value is numerically 0, named or not.
		/// </summary>
		public DirtTestCoarse_Request()
		{
			axis = 0;
			coarseRowS1 = new TU16();
			coarseRowS2 = new TU16();
		}

		/// <summary>
		/// Stores the axis and both row numbers as given, without range checks.
		/// </summary>
		public DirtTestCoarse_Request(AngleAxis axis,TU16 coarseRowS1,TU16 coarseRowS2)
		{
			this.axis = axis;
			this.coarseRowS1 = coarseRowS1;
			this.coarseRowS2 = coarseRowS2;
		}

		// 	Parameters if any
		private AngleAxis axis;
		[Description("Horizontal or vertical axis.")]
		public AngleAxis Axis
		{
			get
			{
				return this.axis;
			}
			set
			{
				
				this.axis = value;
			}
		}
		private TU16 coarseRowS1;
		[Description("Row to check for sensor 1.")]
		public TU16 CoarseRowS1
		{
			get
			{
				return this.coarseRowS1;
			}
			set
			{
				
				this.coarseRowS1 = value;
			}
		}
		private TU16 coarseRowS2;
		[Description("Row to check for sensor 2.")]
		public TU16 CoarseRowS2
		{
			get
			{
				return this.coarseRowS2;
			}
			set
			{
				
				this.coarseRowS2 = value;
			}
		}

		
				#region Internal Func

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 8;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "DirtTestCoarse";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 36;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The AngleAxis enum is written through the same generic helper used for CcdSensor
				// and ServoAxis, followed by the row for sensor 1 and then the row for sensor 2.
				CalrivoSerializeRoot.WriteEnum<AngleAxis>(this.axis,writer);
				 this.coarseRowS1.ToBinaryStream(writer);
				 this.coarseRowS2.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The enum is read back first, matching the write order.
				axis = (AngleAxis)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.AngleTest.AngleAxis>(reader);
				Globals.UnPack(reader, out this.coarseRowS1);
				// The sensor 2 row is read last; a short stream throws here after axis and
				// coarseRowS1 are already set.
				Globals.UnPack(reader, out this.coarseRowS2);
				
				// Success is recorded only after all three fields are read.
				base.Parsed = ParsedStatus.AllOk;

			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ErrorWhenParsing;
				throw;
			}
		}
		#endregion
		
	}

	/// <summary>
	/// Check for bad sectors on the coarse line position.
	/// </summary>
	[Response]
	[Description("Check for bad sectors on the coarse line position.")]
	public class DirtTestCoarse_Response : DeviceResponse<DirtTestCoarse_Response>
	{
		/// <summary>
		/// Shares id 8 with DirtTestCoarse_Request.
		/// </summary>
		public const byte Id = 8;

        public DirtTestCoarse_Response()
		{
		}

		
				#region Internal Func

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 8;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "DirtTestCoarse";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 36;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// The response writes no payload.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// No bytes are consumed, and count is ignored.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				
				base.Parsed = ParsedStatus.AllOk;

			}
			catch (Exception)
			{
				// Marks the failure before rethrowing, just as every other ParseBinaryStream in
				// this file does.
				base.Parsed = ParsedStatus.ErrorWhenParsing;
				throw;
			}
		}
		#endregion
		
	}

}
