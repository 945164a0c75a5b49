namespace Brimeto.Sally.AngleTest {
	using System;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.ComponentModel;
	using System.IO;
	using Microsoft.Win32;

	#region Response

	#region SendCosSinVarToFpga_Response
	///<summary>Sends cos/sin tables to fpga, with values from variables SinTable and CosTable.</summary>
	[Response()]
	[Description("Sends cos/sin tables to fpga, with values from variables SinTable and CosTable.")]
	public class SendCosSinVarToFpga_Response: DeviceResponse<SendCosSinVarToFpga_Response> {
		///<summary>This functions id.</summary>
		public const byte Id = 19;
		///<summary>Constructor.</summary>
		 public SendCosSinVarToFpga_Response()
		: base() {
		}

		#region Properties

		/// <summary>
		/// These functions are not internal, so they are listed alongside the other functions of
		/// the interface.
		/// </summary>
		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Response.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				// A request and its response share the same Id, which is how a reply is matched to
				// the function that was called.
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "SendCosSinVarToFpga";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			// Every function in this file uses interface 12. Together with Func_Id it selects the
			// handler on the device.
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				// Zero is the timeout value every function here reports.
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// This function sends no payload, so nothing is written. The device identifies it from
			// the id and interface only.
			try {
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// This response has no fields, so parsing reads no bytes and succeeds at once.
			try {
				// Success is set even when count is larger than zero, because no bytes are
				// expected here.
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion
	#region SetFineRow_Response
	///<summary>Sets the row for the fine calculation,</summary>
	[Description("Sets the row for the fine calculation,")]
	[Response()]
	public class SetFineRow_Response: DeviceResponse<SetFineRow_Response> {
		///<summary>This functions id.</summary>
		public const byte Id = 28;
		///<summary>Constructor.</summary>
		 public SetFineRow_Response()
		: base() {
		}

		#region Properties

		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Response.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "SetFineRow";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// The SetFineRow reply has no payload. Only the request carries sensor, line and
			// autoFine.
			try {
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion
	#region StartCheckArctg_Response
	///<summary>Starts output of event CheckArctg.</summary>
	[Response()]
	[Description("Starts output of event CheckArctg.")]
	public class StartCheckArctg_Response: DeviceResponse<StartCheckArctg_Response> {
		///<summary>This functions id.</summary>
		public const byte Id = 29;
		///<summary>Constructor.</summary>
		 public StartCheckArctg_Response()
		: base() {
		}

		#region Properties

		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Response.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "StartCheckArctg";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// This is an empty reply. It is Ok once it is received.
			try {
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion
	#region StopCheckArctg_Response
	///<summary>Starts output of event CheckArctg.</summary>
	[Response()]
	[Description("Starts output of event CheckArctg.")]
	public class StopCheckArctg_Response: DeviceResponse<StopCheckArctg_Response> {
		///<summary>This functions id.</summary>
		public const byte Id = 30;
		///<summary>Constructor.</summary>
		 public StopCheckArctg_Response()
		: base() {
		}

		#region Properties

		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Response.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "StopCheckArctg";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// This is an empty reply for function 30.
			try {
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion
	#region RemoveSensor_Response
	///<summary>Remove on sensor. You can ran the anglemeter with one sensor for each axis.</summary>
	[Response()]
	[Description("Remove on sensor. You can ran the anglemeter with one sensor for each axis.")]
	public class RemoveSensor_Response: DeviceResponse<RemoveSensor_Response> {
		///<summary>This functions id.</summary>
		public const byte Id = 31;
		///<summary>Constructor.</summary>
		 public RemoveSensor_Response()
		: base() {
		}

		#region Properties

		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Response.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "RemoveSensor";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// This is an empty reply. The result of removing a sensor is not reported back in the
			// payload.
			try {
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion
	#region StartReadCoarse_Response
	///<summary>Read a coarse line with a decided frequence.</summary>
	[Response()]
	[Description("Read a coarse line with a decided frequence.")]
	public class StartReadCoarse_Response: DeviceResponse<StartReadCoarse_Response> {
		///<summary>This functions id.</summary>
		public const byte Id = 32;
		///<summary>Constructor.</summary>
		 public StartReadCoarse_Response()
		: base() {
		}

		#region Properties

		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Response.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "StartReadCoarse";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// This is an empty reply. The readings themselves do not arrive in this message.
			try {
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion
	#region StopReadCoarse_Response
	///<summary>Stops the reading of coarse-line that has been started with function StartReadCoarse,</summary>
	[Description("Stops the reading of coarse-line that has been started with function StartReadCoarse,")]
	[Response()]
	public class StopReadCoarse_Response: DeviceResponse<StopReadCoarse_Response> {
		///<summary>This functions id.</summary>
		public const byte Id = 33;
		///<summary>Constructor.</summary>
		 public StopReadCoarse_Response()
		: base() {
		}

		#region Properties

		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Response.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "StopReadCoarse";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// This is an empty reply for function 33.
			try {
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion
	#region CheckAngle_Response
	/// <summary>
	/// Reply to CheckAngle (id 34). It carries two 32-bit angles, oldAngle first and then newAngle.
	/// A parser on either end depends on that order.
	/// </summary>
	[Response]
	public class CheckAngle_Response: DeviceResponse<CheckAngle_Response> {
		///<summary>This functions id.</summary>
		public const byte Id = 34;
		private TU32 oldAngle;
		private TU32 newAngle;
		///<summary>Constructor.</summary>
		 public CheckAngle_Response()
		: base() {
			// The default constructor creates fresh values so ToBinaryStream never meets an unset
			// field.
			this.oldAngle = new TU32();
			this.newAngle = new TU32();
		}
		///<summary>Constructor with all properties as arguments.</summary>
		 public CheckAngle_Response(TU32 oldAngle, TU32 newAngle)
		: base() {
			// The values are stored as passed and are not copied here.
			this.oldAngle = oldAngle;
			this.newAngle = newAngle;
		}

		#region Properties

		[Description(null)]
		public TU32 OldAngle {
			get {
				return oldAngle;}
			set {
				this.oldAngle = value;}
		}
		[Description(null)]
		public TU32 NewAngle {
			get {
				return newAngle;}
			set {
				this.newAngle = value;}
		}
		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Response.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "CheckAngle";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {
				// Write order is the wire layout: oldAngle, then newAngle. ParseBinaryStream reads
				// them in the same order, so change both together or the angles come back swapped.
				this.oldAngle.ToBinaryStream(writer);
				this.newAngle.ToBinaryStream(writer);
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				// Each UnPack reads one TU32 and replaces the field. If the stream ends partway,
				// the exception reaches the catch below and Parsed becomes Fail.
				Globals.UnPack(reader, out oldAngle);
				Globals.UnPack(reader, out newAngle);
				// Parsed is set to Ok only after every field has been read, so a partial read
				// never reports Ok.
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				// Marks the message as failed before rethrowing. Callers that catch the exception
				// can still see from Parsed that the fields may be half-filled.
				base.Parsed = ParsedStatus.Fail;
				// A bare throw keeps the original stack trace, unlike throw e.
				throw;	}
		}
	#endregion
	}
	#endregion
	#region ReadCoarseLine_Response
	///<summary>Make contnius reads of coarse lines. This function is used to check the fpga.
	///
	///Rotate between all four sensors.</summary>
	[Description("Make contnius reads of coarse lines. This function uses by Olle to check the fpga.\nRotate between all four sensors.")]
	[Response()]
	public class ReadCoarseLine_Response: DeviceResponse<ReadCoarseLine_Response> {
		///<summary>This functions id.</summary>
		public const byte Id = 36;
		///<summary>Constructor.</summary>
		 public ReadCoarseLine_Response()
		: base() {
		}

		#region Properties

		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Response.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "ReadCoarseLine";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			// This is an empty reply for ReadCoarseLine (id 36).
			try {
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion

	#endregion

	#region Request

	#region SetFineRow_Request
	///<summary>Sets the row for the fine calculation,</summary>
	[Description("Sets the row for the fine calculation,")]
	[Request()]
	public class SetFineRow_Request: DeviceRequest<SetFineRow_Request> {
		///<summary>This functions id.</summary>
		public const byte Id = 28;
		private CcdSensor sensor;
		private TU16 lineNo;
		private TBool autoFine;
		///<summary>Constructor.</summary>
		 public SetFineRow_Request()
		: base() {
			// Vertical2 is the sensor sent when the caller does not choose one.
			this.sensor = CcdSensor.Vertical2;
			this.lineNo = new TU16();
			this.autoFine = new TBool();
		}
		///<summary>Constructor with all properties as arguments.</summary>
		 public SetFineRow_Request(CcdSensor sensor, TU16 lineNo, TBool autoFine)
		: base() {
			this.sensor = sensor;
			this.lineNo = lineNo;
			this.autoFine = autoFine;
		}

		#region Properties

		[Description("Sensor to change fine-row.")]
		public CcdSensor Sensor {
			get {
				return sensor;}
			set {
				this.sensor = value;}
		}
		/// <summary>
		/// LineNo selects the row the fine calculation uses.
		/// </summary>
		[Description("Chosen row for fine,")]
		public TU16 LineNo {
			get {
				return lineNo;}
			set {
				this.lineNo = value;}
		}
		/// <summary>
		/// TBool travels as its own serialized form, not as a .NET bool.
		/// </summary>
		[Description("If true, fpga automatic move back to fine line after one coares calculation,")]
		public TBool AutoFine {
			get {
				return autoFine;}
			set {
				this.autoFine = value;}
		}
		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Request.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				// Id 28 is shared with SetFineRow_Response.
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "SetFineRow";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				// This must equal the response's interface id, 12, for the pair to match.
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// Wire layout for SetFineRow: sensor enum, then lineNo (TU16), then autoFine (TBool).
			// ParseBinaryStream must read in exactly this order.
			try {
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(this.sensor, writer);
				this.lineNo.ToBinaryStream(writer);
				this.autoFine.ToBinaryStream(writer);
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				// ReadEnum returns a value that must be cast back to CcdSensor. It pairs with
				// WriteEnum in ToBinaryStream, so both sides use the same encoding.
				sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				Globals.UnPack(reader, out lineNo);
				Globals.UnPack(reader, out autoFine);
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion
	#region StartCheckArctg_Request
	///<summary>Starts output of event CheckArctg.</summary>
	[Request()]
	[Description("Starts output of event CheckArctg.")]
	public class StartCheckArctg_Request: DeviceRequest<StartCheckArctg_Request> {
		///<summary>This functions id.</summary>
		public const byte Id = 29;
		///<summary>Constructor.</summary>
		 public StartCheckArctg_Request()
		: base() {
		}

		#region Properties

		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Request.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "StartCheckArctg";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// The request has no arguments, so there is nothing to write.
			try {
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion
	#region StopCheckArctg_Request
	///<summary>Starts output of event CheckArctg.</summary>
	[Description("Starts output of event CheckArctg.")]
	[Request()]
	public class StopCheckArctg_Request: DeviceRequest<StopCheckArctg_Request> {
		///<summary>This functions id.</summary>
		public const byte Id = 30;
		///<summary>Constructor.</summary>
		 public StopCheckArctg_Request()
		: base() {
		}

		#region Properties

		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Request.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "StopCheckArctg";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// The request has no arguments, so there is nothing to write.
			try {
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion
	#region RemoveSensor_Request
	///<summary>Remove on sensor. You can ran the anglemeter with one sensor for each axis.</summary>
	[Description("Remove on sensor. You can ran the anglemeter with one sensor for each axis.")]
	[Request()]
	public class RemoveSensor_Request: DeviceRequest<RemoveSensor_Request> {
		///<summary>This functions id.</summary>
		public const byte Id = 31;
		private CcdSensor sensor;
		private TBool remove;
		///<summary>Constructor.</summary>
		 public RemoveSensor_Request()
		: base() {
			// Vertical2 is the default sensor, as in the other requests of this interface.
			this.sensor = CcdSensor.Vertical2;
			this.remove = new TBool();
		}
		///<summary>Constructor with all properties as arguments.</summary>
		 public RemoveSensor_Request(CcdSensor sensor, TBool remove)
		: base() {
			this.sensor = sensor;
			this.remove = remove;
		}

		#region Properties

		[Description("Choose on of the four sensors.")]
		public CcdSensor Sensor {
			get {
				return sensor;}
			set {
				this.sensor = value;}
		}
		/// <summary>
		/// Setting Remove to true takes the chosen sensor out of use. The summary above notes the
		/// meter can run with one sensor per axis.
		/// </summary>
		[Description("True - Run without this sensor.")]
		public TBool Remove {
			get {
				return remove;}
			set {
				this.remove = value;}
		}
		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Request.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "RemoveSensor";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// Wire layout for RemoveSensor: sensor enum, then remove (TBool). Keep this in step
			// with ParseBinaryStream.
			try {
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(this.sensor, writer);
				this.remove.ToBinaryStream(writer);
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				Globals.UnPack(reader, out remove);
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion
	#region StartReadCoarse_Request
	///<summary>Read a coarse line with a decided frequence.</summary>
	[Request()]
	[Description("Read a coarse line with a decided frequence.")]
	public class StartReadCoarse_Request: DeviceRequest<StartReadCoarse_Request> {
		///<summary>This functions id.</summary>
		public const byte Id = 32;
		private CcdSensor sensor;
		private TU16 row;
		private TU16 periodTime;
		///<summary>Constructor.</summary>
		 public StartReadCoarse_Request()
		: base() {
			// Vertical2 is the default, matching SetFineRow, RemoveSensor and CheckAngle.
			this.sensor = CcdSensor.Vertical2;
			this.row = new TU16();
			this.periodTime = new TU16();
		}
		///<summary>Constructor with all properties as arguments.</summary>
		 public StartReadCoarse_Request(CcdSensor sensor, TU16 row, TU16 periodTime)
		: base() {
			this.sensor = sensor;
			this.row = row;
			this.periodTime = periodTime;
		}

		#region Properties

		/// <summary>
		/// This selects one of the CCD sensors whose row is read.
		/// </summary>
		[Description("On of the four ccd-sensors.")]
		public CcdSensor Sensor {
			get {
				return sensor;}
			set {
				this.sensor = value;}
		}
		/// <summary>
		/// Row selects the sensor row that is read repeatedly.
		/// </summary>
		[Description("Sensor-row to read.")]
		public TU16 Row {
			get {
				return row;}
			set {
				this.row = value;}
		}
		/// <summary>
		/// PeriodTime is a TU16, so the longest period it can express is 65535 fpga-samples.
		/// </summary>
		[Description("Time between coarse-reads in fpga-samples.")]
		public TU16 PeriodTime {
			get {
				return periodTime;}
			set {
				this.periodTime = value;}
		}
		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Request.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "StartReadCoarse";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// Wire layout for StartReadCoarse: sensor enum, row (TU16), periodTime (TU16). The
			// read side follows the same order.
			try {
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(this.sensor, writer);
				this.row.ToBinaryStream(writer);
				this.periodTime.ToBinaryStream(writer);
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				Globals.UnPack(reader, out row);
				Globals.UnPack(reader, out periodTime);
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion
	#region StopReadCoarse_Request
	///<summary>Stops the reading of coarse-line that has been started with function StartReadCoarse,</summary>
	[Description("Stops the reading of coarse-line that has been started with function StartReadCoarse,")]
	[Request()]
	public class StopReadCoarse_Request: DeviceRequest<StopReadCoarse_Request> {
		///<summary>This functions id.</summary>
		public const byte Id = 33;
		///<summary>Constructor.</summary>
		 public StopReadCoarse_Request()
		: base() {
		}

		#region Properties

		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Request.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "StopReadCoarse";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			// The request has no arguments. Stopping needs only the function id.
			try {
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion
	#region CheckAngle_Request
	/// <summary>
	/// Request for function 34 on interface 12. Its only payload is the sensor, written through the
	/// shared enum writer so both ends use the same width for CcdSensor.
	/// </summary>
	[Request]
	public class CheckAngle_Request: DeviceRequest<CheckAngle_Request> {
		///<summary>This functions id.</summary>
		public const byte Id = 34;
		private CcdSensor sensor;
		///<summary>Constructor.</summary>
		 public CheckAngle_Request()
		: base() {
			// Vertical2 is the default sensor.
			this.sensor = CcdSensor.Vertical2;
		}
		///<summary>Constructor with all properties as arguments.</summary>
		 public CheckAngle_Request(CcdSensor sensor)
		: base() {
			this.sensor = sensor;
		}

		#region Properties

		[Description(null)]
		public CcdSensor Sensor {
			get {
				return sensor;}
			set {
				this.sensor = value;}
		}
		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Request.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "CheckAngle";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {
				// The sensor enum is written the same way as in the other requests.
				// CheckAngle_Response answers with two angles.
				CalrivoSerializeRoot.WriteEnum<CcdSensor>(this.sensor, writer);
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				// The cast back from ReadEnum mirrors WriteEnum above.
				sensor = (CcdSensor)CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader);
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion
	#region ReadCoarseLine_Request
	///<summary>Make contnius reads of coarse lines. This function is used to check the fpga.
	///
	///Rotate between all four sensors.</summary>
	[Description("Make contnius reads of coarse lines. This function uses by Olle to check the fpga.\nRotate between all four sensors.")]
	[Request()]
	public class ReadCoarseLine_Request: DeviceRequest<ReadCoarseLine_Request> {
		///<summary>This functions id.</summary>
		public const byte Id = 36;
		private TU32 intervall;
		///<summary>Constructor.</summary>
		 public ReadCoarseLine_Request()
		: base() {
			// A new TU32 keeps the field set before any value is assigned.
			this.intervall = new TU32();
		}
		///<summary>Constructor with all properties as arguments.</summary>
		 public ReadCoarseLine_Request(TU32 intervall)
		: base() {
			this.intervall = intervall;
		}

		#region Properties

		/// <summary>
		/// The interval counts fpga samples of 0.5 ms each. For example, 2000 samples give one read
		/// per second, and 1 gives 2000 reads per second.
		/// </summary>
		[Description("Time between reads in fpga samples (0,5 ms).")]
		public TU32 Intervall {
			get {
				return intervall;}
			set {
				this.intervall = value;}
		}
		[DefaultValue(false)]
		///<summary>Returns true if this is a internal Request.</summary>
		public override bool IsInternal {
			get {
				return false;}
		}
		[Browsable(false)]
		///<summary>Returns this functions id.</summary>
		public override byte Func_Id {
			get {
				return Id;}
		}
		[Browsable(false)]
		///<summary>Returns the name of this function.</summary>
		public override string Func_Name {
			get {
				return "ReadCoarseLine";}
		}
		[Browsable(false)]
		///<summary>Returns the Interface id which this function belongs to.</summary>
		public override byte Func_InterfaceId {
			get {
				return 12;}
		}
		[Browsable(false)]
		///<summary>Returns the default timeout for this function.</summary>
		public override TU16 DefaultTimeOut {
			get {
				return 0;}
		}
	#endregion

	#region Methods


		///<summary>Adds this object to the binary stream.</summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {
				// The only payload is the 32-bit interval. The response for id 36 carries none.
				this.intervall.ToBinaryStream(writer);
			} catch (System.Exception e) {
				throw;	}
		}

		///<summary>Parses the binary stream and retreives the property values.</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
				// UnPack overwrites intervall with the received value. A short stream throws and
				// leaves Parsed at Fail.
				Globals.UnPack(reader, out intervall);
				base.Parsed = ParsedStatus.Ok;
			} catch (System.Exception e) {
				base.Parsed = ParsedStatus.Fail;
				throw;	}
		}
	#endregion
	}
	#endregion

	#endregion
}
