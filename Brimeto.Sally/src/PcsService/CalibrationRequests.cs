/*
 * Defines the request and response messages for a set of calibration commands: dirt test, sensor
 * offset check, commutation, accelerometer gain and motor gain calibration, plus their stop
 * commands. Each command is a request and a response class that return the same Func_Id, Func_Name
 * and Id, and every class here reports interface id 0x24, a zero DefaultTimeOut and IsInternal
 * false. A request writes its fields with ToBinaryStream, and ParseBinaryStream reads them back in
 * the same fixed order before setting Parsed. Every response, and the two request types with no
 * fields, write no bytes and only set Parsed to Ok when parsed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Sally.AngleTest;
using Brimeto.Sally.Pcs;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsService
{
	/// <summary>
	/// Request for function 0x09. Its payload is the axis followed by three TBool flags, written
	/// and read in exactly that order.
	/// </summary>
	[Description("Look for dirt on the fine position on the sensor. The result will be sent in Event DirtTestFineResult.")]
	[Request()]
	public class DirtTestFine_Request: DeviceRequest<DirtTestFine_Request>
	{
		/// <summary>
		/// Gives every field a value so a request built this way can be serialized without setting
		/// any property first. The axis takes the enum's zero value and each flag a fresh TBool.
		/// </summary>
		public DirtTestFine_Request()
		{
			axis = default(AngleAxis);
			sensorOffsetTest = new TBool();
			sendRawData = new TBool();
			sortS2 = new TBool();
		}

		/// <summary>
		/// Stores the arguments as given. Nothing is checked, so any AngleAxis value, even one
		/// outside the named members, is what ToBinaryStream will write.
		/// </summary>
		public DirtTestFine_Request(AngleAxis axis,
			TBool sensorOffsetTest,
			TBool sendRawData,
			TBool sortS2)
		{
			this.axis = axis;
			this.sensorOffsetTest = sensorOffsetTest;
			this.sendRawData = sendRawData;
			this.sortS2 = sortS2;
		}
			
		/// <summary>
		/// Id holds the same value as Func_Id and the response's Id. If one is changed and the
		/// others are not, this request would carry two different codes.
		/// </summary>
		public const byte Id = 0x09;


		/// <summary>
		/// Backs Axis. It is the first item in the payload.
		/// </summary>
		AngleAxis axis;
		[Description("Horizontal or vertical axis.")]
		public AngleAxis Axis
		{
			get { return this.axis; }
			set { this.axis = value; }
		}
		
		/// <summary>
		/// Backs SensorOffsetTest. It is the second item in the payload.
		/// </summary>
		TBool sensorOffsetTest;
		[Description("A sensor offset check will be done. The result sends in Event CheckSensorOffsetResult.")]
		public TBool SensorOffsetTest
		{
			get { return this.sensorOffsetTest; }
			set { this.sensorOffsetTest = value; }
		}

		/// <summary>
		/// Backs SendRawData. It is the third item in the payload.
		/// </summary>
		TBool sendRawData;
		[Description("Sets if you want raw data ie angles and signal from the two sensors.  Data sends with event DirtTestRawData.")]
		public TBool SendRawData
		{
			get { return this.sendRawData; }
			set { this.sendRawData = value; }
		}
		
		/// <summary>
		/// Backs SortS2. It is the fourth and last item in the payload.
		/// </summary>
		TBool sortS2;
		[Description("Have no effect on vertical.")]
		public TBool SortS2
		{
			get { return this.sortS2; }
			set { this.sortS2 = value; }
		}
		

		/// <summary>
		/// The attribute's default matches the returned false, so a property tool that reads
		/// DefaultValue sees the property at its default.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		/// <summary>
		/// Browsable(false) keeps these fixed protocol values out of property grids. Only the typed
		/// payload properties above are shown there.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id { get { return 0x09; } }

		[Browsable(false)]
		public override string Func_Name { get { return "DirtTestFine"; } }

		/// <summary>
		/// 0x24 is the same interface id that every request and response in this file returns.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		/// <summary>
		/// Returns zero, as every message in this file does.
		/// </summary>
		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    				

		/// <summary>
		/// Writes the axis with WriteEnum, then sensorOffsetTest, sendRawData and sortS2 through
		/// their own ToBinaryStream. ParseBinaryStream reads them in this same order, so reordering
		/// either method alone would shift every later field.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The catch rethrows with a bare throw, so the caller gets the original exception and
			// stack trace. Bytes written before the failure stay in the writer's stream.
			try
			{
				CalrivoSerializeRoot.WriteEnum<AngleAxis>(this.axis, writer);
				this.sensorOffsetTest.ToBinaryStream(writer);
				this.sendRawData.ToBinaryStream(writer);
				this.sortS2.ToBinaryStream(writer);
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		/// <summary>
		/// Fills the fields from the reader in write order: axis, then the three flags. The count
		/// argument is not read; the number of bytes consumed depends only on the field types.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// ReadEnum returns the value to be cast back to AngleAxis. This mirrors WriteEnum
				// in ToBinaryStream.
				this.axis = (AngleAxis)CalrivoSerializeRoot.ReadEnum<AngleAxis>(reader);
				Globals.UnPack(reader, out this.sensorOffsetTest);
				Globals.UnPack(reader, out this.sendRawData);
				Globals.UnPack(reader, out this.sortS2);

				// Set only after all four fields are read, so Ok means the whole payload was
				// consumed.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				// Error is recorded before rethrowing, so the object shows the failure even if a
				// caller catches the exception. Fields read before the fault keep their new
				// values; the rest keep their old ones.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	
	/// <summary>
	/// Response for function 0x09. It has no payload of its own.
	/// </summary>
	[Response()]
	[Description("Look for dirt on the fine position on the sensor. The result will be sent in Event DirtTestFineResult.")]
	public class DirtTestFine_Response: DeviceResponse<DirtTestFine_Response>
	{
		public DirtTestFine_Response()
		{
		}
		
		public const byte Id = 0x09;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x09; } }

		[Browsable(false)]
		public override string Func_Name { get { return "DirtTestFine"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    		

		/// <summary>
		/// The try block is empty, so nothing is written and the response body is zero bytes.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		/// <summary>
		/// Consumes no bytes and marks the response Ok. Any data that follows in the reader is left
		/// for the caller.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	
	
	/// <summary>
	/// Request for function 0x0A. Its payload is the axis followed by two TBool flags.
	/// </summary>
	[Request()]
	[Description("Check sensor offset for one axis. The result in Event CheckSensorOffsetResult.\n"
		+ "Raw data in Event CheckSensorOffset in SendRawData is checked in the request.\n"
		+ "Filtred indata n Event CheckSensorOffsetFilterData in SendFilterData is checked in the request.")]
	public class CheckSensorOffset_Request: DeviceRequest<CheckSensorOffset_Request>
	{
		/// <summary>
		/// The axis defaults to the enum's zero value and both flags to fresh TBool instances, so
		/// the request can be written at once.
		/// </summary>
		public CheckSensorOffset_Request()
		{
			axis = default(AngleAxis);
			sendRawData = new TBool();
			sendFilterData = new TBool();
		}

		/// <summary>
		/// Stores the arguments unchecked. Their order here matches the wire order.
		/// </summary>
		public CheckSensorOffset_Request(AngleAxis axis,
			TBool sendRawData,
			TBool sendFilterData)
		{
			this.axis = axis;
			this.sendRawData = sendRawData;
			this.sendFilterData = sendFilterData;
		}
			
		/// <summary>
		/// Must stay equal to Func_Id below and to the response's Id.
		/// </summary>
		public const byte Id = 0x0A;


		/// <summary>
		/// First payload item.
		/// </summary>
		AngleAxis axis;
		[Description("Horizonat or vertical.")]
		public AngleAxis Axis
		{
			get { return this.axis; }
			set { this.axis = value; }
		}
		
		/// <summary>
		/// Second payload item.
		/// </summary>
		TBool sendRawData;
		[Description("Sets if you want raw data ie angles from the two sensors.  Data sends with event CheckSensorOffsetRawData.")]
		public TBool SendRawData
		{
			get { return this.sendRawData; }
			set { this.sendRawData = value; }
		}
		
		/// <summary>
		/// Third and last payload item.
		/// </summary>
		TBool sendFilterData;
		[Description("Sets if you wants the filtred angles data. It gets in Event CheckSensorOffsetFilerData.")]
		public TBool SendFilterData
		{
			get { return this.sendFilterData; }
			set { this.sendFilterData = value; }
		}
		

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x0A; } }

		[Browsable(false)]
		public override string Func_Name { get { return "CheckSensorOffset"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    				

		/// <summary>
		/// Wire order is axis, sendRawData, sendFilterData. This is the same shape as DirtTestFine
		/// without its first and last flags, so the two payloads differ in length.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<AngleAxis>(this.axis, writer);
				this.sendRawData.ToBinaryStream(writer);
				this.sendFilterData.ToBinaryStream(writer);
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		/// <summary>
		/// Reads the three fields back in write order and ignores count.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.axis = (AngleAxis)CalrivoSerializeRoot.ReadEnum<AngleAxis>(reader);
				Globals.UnPack(reader, out this.sendRawData);
				Globals.UnPack(reader, out this.sendFilterData);

				// Reached only when all three reads succeed.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				// Marks the failure, then rethrows the original exception. Fields read before the
				// fault keep their new values.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	
	/// <summary>
	/// Response for function 0x0A. It writes and reads nothing.
	/// </summary>
	[Response()]
	[Description("Check sensor offset for one axis. The result in Event CheckSensorOffsetResult.\n"
		+ "Raw data in Event CheckSensorOffset in SendRawData is checked in the request.\n"
		+ "Filtred indata n Event CheckSensorOffsetFilterData in SendFilterData is checked in the request.")]
	public class CheckSensorOffset_Response: DeviceResponse<CheckSensorOffset_Response>
	{
		public CheckSensorOffset_Response()
		{
		}
		
		public const byte Id = 0x0A;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x0A; } }

		[Browsable(false)]
		public override string Func_Name { get { return "CheckSensorOffset"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    		

		/// <summary>
		/// An empty body means zero bytes are written.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		/// <summary>
		/// Marks the response Ok without reading from the stream.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	
	
	/// <summary>
	/// Request for function 0x0B. Its payload is a single ServoAxis written with WriteEnum.
	/// </summary>
	[Request()]
	[Description("Start a calibration of commutation for given axis. The angle system must be calibrated first.")]
	public class CommutationCalibration_Request: DeviceRequest<CommutationCalibration_Request>
	{
		/// <summary>
		/// Defaults the axis to ServoAxis.None. A request sent without setting Axis therefore names
		/// None.
		/// </summary>
		public CommutationCalibration_Request()
		{
			axis = ServoAxis.None;
		}

		/// <summary>
		/// Stores the axis unchecked.
		/// </summary>
		public CommutationCalibration_Request(ServoAxis axis)
		{
			this.axis = axis;
		}
			
		public const byte Id = 0x0B;


		/// <summary>
		/// The only payload field.
		/// </summary>
		ServoAxis axis;
		[Description("The axis to be calibrated.")]
		public ServoAxis Axis
		{
			get { return this.axis; }
			set { this.axis = value; }
		}
		

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x0B; } }

		[Browsable(false)]
		public override string Func_Name { get { return "CommutationCalibration"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    				

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The entire request body is this one enum value.
				CalrivoSerializeRoot.WriteEnum<ServoAxis>(this.axis, writer);
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads the single axis and marks the request Ok. Count is not used.
				this.axis = (ServoAxis)CalrivoSerializeRoot.ReadEnum<ServoAxis>(reader);

				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				// Error is recorded before the exception is rethrown.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	
	/// <summary>
	/// Response for function 0x0B. It has no payload.
	/// </summary>
	[Response()]
	[Description("Start a calibration of commutation for given axis. The angle system must be calibrated first.")]
	public class CommutationCalibration_Response: DeviceResponse<CommutationCalibration_Response>
	{
		public CommutationCalibration_Response()
		{
		}
		
		public const byte Id = 0x0B;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x0B; } }

		[Browsable(false)]
		public override string Func_Name { get { return "CommutationCalibration"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    		

		/// <summary>
		/// Writes nothing.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		/// <summary>
		/// Sets Ok without touching the reader.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	

	/// <summary>
	/// Request for function 0x0C. Its payload has the same layout as
	/// CommutationCalibration_Request: one ServoAxis.
	/// </summary>
	[Request()]
	[Description("Aborts calibration for axis.")]
	public class StopCommutationCalibration_Request: DeviceRequest<StopCommutationCalibration_Request>
	{
		public StopCommutationCalibration_Request()
		{
			// Defaults to ServoAxis.None, as the start request does.
			axis = ServoAxis.None;
		}

		public StopCommutationCalibration_Request(ServoAxis axis)
		{
			this.axis = axis;
		}
			
		public const byte Id = 0x0C;


		/// <summary>
		/// The only payload field. Its Description attribute passes null, so property tools get no
		/// description text for it.
		/// </summary>
		ServoAxis axis;
		[Description((string)null)]
		public ServoAxis Axis
		{
			get { return this.axis; }
			set { this.axis = value; }
		}
		

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x0C; } }

		[Browsable(false)]
		public override string Func_Name { get { return "StopCommutationCalibration"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    				

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Writes the axis as the whole body.
				CalrivoSerializeRoot.WriteEnum<ServoAxis>(this.axis, writer);
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads the axis back, then sets Ok.
				this.axis = (ServoAxis)CalrivoSerializeRoot.ReadEnum<ServoAxis>(reader);

				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	
	/// <summary>
	/// Response for function 0x0C. It has no payload.
	/// </summary>
	[Response()]
	[Description("Aborts calibration for axis.")]
	public class StopCommutationCalibration_Response: DeviceResponse<StopCommutationCalibration_Response>
	{
		public StopCommutationCalibration_Response()
		{
		}
		
		public const byte Id = 0x0C;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x0C; } }

		[Browsable(false)]
		public override string Func_Name { get { return "StopCommutationCalibration"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    		

		/// <summary>
		/// Writes nothing.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		/// <summary>
		/// Sets Ok without reading.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	
	
	/// <summary>
	/// Request for function 0x0D. Its payload is one TS32 frequency index.
	/// </summary>
	[Request()]
	[Description("Calibrates the gain of the two accelerometers so they measures rad/s/s")]
	public class AccGainCalibration_Request: DeviceRequest<AccGainCalibration_Request>
	{
		public AccGainCalibration_Request()
		{
			// Starts the index as a fresh TS32, so the request can be serialized without setting
			// FreqIndex.
			freqIndex = new TS32();
		}

		public AccGainCalibration_Request(TS32 freqIndex)
		{
			this.freqIndex = freqIndex;
		}
			
		public const byte Id = 0x0D;


		/// <summary>
		/// The only payload field. Nothing here checks that the index falls inside the table of
		/// frequencies; the value is passed through as set.
		/// </summary>
		TS32 freqIndex;
		[Description("Specifies which frequency to use during the calibration process. The unit is an index into a table of logarithmic spaced frequencies.")]
		public TS32 FreqIndex
		{
			get { return this.freqIndex; }
			set { this.freqIndex = value; }
		}
		

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x0D; } }

		[Browsable(false)]
		public override string Func_Name { get { return "AccGainCalibration"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    				

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The TS32 writes itself, and that is the whole request body.
				this.freqIndex.ToBinaryStream(writer);
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Globals.UnPack fills the field through its out parameter, mirroring the TS32
				// write above.
				Globals.UnPack(reader, out this.freqIndex);

				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				// Error is recorded before the exception is rethrown.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	
	/// <summary>
	/// Response for function 0x0D. It has no payload.
	/// </summary>
	[Response()]
	[Description("Calibrates the gain of the two accelerometers so they measures rad/s/s")]
	public class AccGainCalibration_Response: DeviceResponse<AccGainCalibration_Response>
	{
		public AccGainCalibration_Response()
		{
		}
		
		public const byte Id = 0x0D;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x0D; } }

		[Browsable(false)]
		public override string Func_Name { get { return "AccGainCalibration"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    		

		/// <summary>
		/// Writes nothing.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		/// <summary>
		/// Sets Ok without reading.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	
	
	/// <summary>
	/// Request for function 0x0E. It has no fields, so Func_Id and Func_InterfaceId alone identify
	/// it.
	/// </summary>
	[Request()]
	[Description("Stops the StopAccGainCalibration command and the rotation halts.")]
	public class StopAccGainCalibration_Request: DeviceRequest<StopAccGainCalibration_Request>
	{
		public StopAccGainCalibration_Request()
		{
		}
			
		public const byte Id = 0x0E;
		

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x0E; } }

		[Browsable(false)]
		public override string Func_Name { get { return "StopAccGainCalibration"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    				

		/// <summary>
		/// Nothing to write, so the body is zero bytes.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		/// <summary>
		/// Nothing to read. The request is marked Ok directly.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	
	/// <summary>
	/// Response for function 0x0E. It has no payload.
	/// </summary>
	[Response()]
	[Description("Stops the StopAccGainCalibration command and the rotation halts.")]
	public class StopAccGainCalibration_Response: DeviceResponse<StopAccGainCalibration_Response>
	{
		public StopAccGainCalibration_Response()
		{
		}
		
		public const byte Id = 0x0E;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x0E; } }

		[Browsable(false)]
		public override string Func_Name { get { return "StopAccGainCalibration"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    		

		/// <summary>
		/// Writes nothing.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		/// <summary>
		/// Sets Ok without reading.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	
	
	/// <summary>
	/// Request for function 0x0F. Unlike StopCommutationCalibration_Request it carries no axis, and
	/// its body is empty.
	/// </summary>
	[Request()]
	[Description("Stops the MotorGainCalibration command and the rotation halts.")]
	public class StopMotorGainCalibration_Request: DeviceRequest<StopMotorGainCalibration_Request>
	{
		public StopMotorGainCalibration_Request()
		{
		}
			
		public const byte Id = 0x0F;
		

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x0F; } }

		[Browsable(false)]
		public override string Func_Name { get { return "StopMotorGainCalibration"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    				

		/// <summary>
		/// Writes nothing.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		/// <summary>
		/// Marks the request Ok without reading.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	
	/// <summary>
	/// Response for function 0x0F. It has no payload.
	/// </summary>
	[Response()]
	[Description("Stops the MotorGainCalibration command and the rotation halts.")]
	public class StopMotorGainCalibration_Response: DeviceResponse<StopMotorGainCalibration_Response>
	{
		public StopMotorGainCalibration_Response()
		{
		}
		
		public const byte Id = 0x0F;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x0F; } }

		[Browsable(false)]
		public override string Func_Name { get { return "StopMotorGainCalibration"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    		

		/// <summary>
		/// Writes nothing.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		/// <summary>
		/// Sets Ok without reading.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	
	
	/// <summary>
	/// Request for function 0x10. Its payload is one ServoAxis, laid out as in
	/// CommutationCalibration_Request.
	/// </summary>
	[Request()]
	[Description("Calibrates the gain of the motor to compensate for differences in the inertia and motor data.")]
	public class MotorGainCalibration_Request: DeviceRequest<MotorGainCalibration_Request>
	{
		public MotorGainCalibration_Request()
		{
			// Defaults to ServoAxis.None, so an unset request names None on the wire.
			axis = ServoAxis.None;
		}

		public MotorGainCalibration_Request(ServoAxis axis)
		{
			this.axis = axis;
		}
			
		public const byte Id = 0x10;


		/// <summary>
		/// The only payload field.
		/// </summary>
		ServoAxis axis;
		[Description("The axis to calibrate")]
		public ServoAxis Axis
		{
			get { return this.axis; }
			set { this.axis = value; }
		}
		

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x10; } }

		[Browsable(false)]
		public override string Func_Name { get { return "MotorGainCalibration"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    				

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The axis is the entire body.
				CalrivoSerializeRoot.WriteEnum<ServoAxis>(this.axis, writer);
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads the axis back, then sets Ok. Count is not consulted.
				this.axis = (ServoAxis)CalrivoSerializeRoot.ReadEnum<ServoAxis>(reader);

				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				// Error is recorded before the exception is rethrown.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	
	/// <summary>
	/// Response for function 0x10. It has no payload.
	/// </summary>
	[Response()]
	[Description("Calibrates the gain of the motor to compensate for differences in the inertia and motor data.")]
	public class MotorGainCalibration_Response: DeviceResponse<MotorGainCalibration_Response>
	{
		public MotorGainCalibration_Response()
		{
		}
		
		public const byte Id = 0x10;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return 0x10; } }

		[Browsable(false)]
		public override string Func_Name { get { return "MotorGainCalibration"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x24; } }

		[Browsable(false)]
    public override TU16 DefaultTimeOut{ get { return 0; } }
    		

		/// <summary>
		/// Writes nothing.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception exp)
			{	
				throw;
			}
		}

		/// <summary>
		/// Marks the response Ok without consuming any bytes from the reader.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception e)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
