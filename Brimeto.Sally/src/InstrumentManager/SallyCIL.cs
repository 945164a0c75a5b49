using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Sally.InstrumentManager
{
	///<summary>
	///Starts a scan with a polygonal frame in spherical coordinates that will have strate edges in the cartesian coordinate system. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.
	///Once the scan is done a ScanComplete event will be sent.
	///</summary>
	[Description("Starts a scan with a polygonal frame in spherical coordinates that will have strate edges in the cartesian coordinate system. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.\nOnce the scan is done a ScanComplete event will be sent.")]
	[Request]
	public class StartScanPlanarFrameAngularResolution_Request : DeviceRequest<StartScanPlanarFrameAngularResolution_Request>
	{
		/// <summary>
		/// This must equal Func_Id. The matching response uses the same id, 58, and both use
		/// interface 14.
		/// </summary>
		public const byte Id = 58;
		/// <summary>
		/// 0 is the enum's zero value, which need not be a named member; pointFormat starts the
		/// same way.
		/// </summary>
		private AngularScanResolution resolution = 0;
		private ScanPointFormat pointFormat = 0;
		private TArray<SphericalAngle> vertices = new TArray<SphericalAngle>();
		public StartScanPlanarFrameAngularResolution_Request()
		{
		}
		/// <summary>
		/// Constructor for class StartScanPlanarFrameAngularResolution_Request 
		/// </summary>
		/// <param name="resolution">Angular spacing between the scan points <see cref="AngularScanResolution"/></param>
		/// <param name="pointFormat">Format of the points in the output files (ignored in Sally 1.0) <see cref="ScanPointFormat"/></param>
		/// <param name="vertices">The vertices of the polygon that should be scanned, ordered clockwise or counter clockwise<see cref="SphericalAngle"/></param>
		public StartScanPlanarFrameAngularResolution_Request(AngularScanResolution resolution, ScanPointFormat pointFormat, TArray<SphericalAngle> vertices)
		{
			this.resolution = resolution;
			this.pointFormat = pointFormat;
			this.vertices = vertices;
		}

		
		/// <summary>
		///Angular spacing between the scan points
		/// </summary>
		[Description("Angular spacing between the scan points")]
		public AngularScanResolution Resolution
		{
			get { return this.resolution; }
			set { this.resolution = value; }
		}
		
		/// <summary>
		///Format of the points in the output files (ignored in Sally 1.0)
		/// </summary>
		[Description("Format of the points in the output files (ignored in Sally 1.0)")]
		public ScanPointFormat PointFormat
		{
			get { return this.pointFormat; }
			set { this.pointFormat = value; }
		}
		
		/// <summary>
		///The vertices of the polygon that should be scanned, ordered clockwise or counter clockwise
		/// </summary>
		[Description("The vertices of the polygon that should be scanned, ordered clockwise or counter clockwise")]
		public SphericalAngle[] Vertices
		{
			// The property exposes a plain array through TArray conversions in both directions.
			// The field itself stays a TArray, which is what gets serialized.
			get { return (SphericalAngle[])this.vertices; }
			set { this.vertices = (TArray<SphericalAngle>)value; }
		}
		/// <summary>
		/// DefaultValue(false) matches the constant getter, so a property grid never marks this
		/// value as changed.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		/// <summary>
		/// This is hidden from property grids; the id is fixed for each class and must match the Id
		/// constant.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 58; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			// The request and the response of this pair report the same name.
			get { return "StartScanPlanarFrameAngularResolution"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {
				// Starting a scan and estimating one use 5 here, while the other messages in this
				// file use 0. The unit is not stated in this code.
				return (TU16)5;
			}
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The fields go on the wire in the order resolution, pointFormat, vertices.
				// Nothing written names the fields, so ParseBinaryStream must read in exactly this
				// order, and the two methods have to change together.
				CalrivoSerializeRoot.WriteEnum<AngularScanResolution>(this.resolution, writer);
				CalrivoSerializeRoot.WriteEnum<ScanPointFormat>(this.pointFormat, writer);
				this.vertices.ToBinaryStream(writer);
			}
			catch (Exception )
			{
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The reads mirror the order used by ToBinaryStream. If a later read throws, the
				// fields read before it keep their new values while Parsed becomes Error.
				this.resolution = (AngularScanResolution)CalrivoSerializeRoot.ReadEnum<AngularScanResolution>(reader);
				this.pointFormat = (ScanPointFormat)CalrivoSerializeRoot.ReadEnum<ScanPointFormat>(reader);
				// UnPack assigns the field through out, so a TArray obtained from this object
				// before parsing is not the one holding the parsed vertices.
				Globals.UnPack<TArray<SphericalAngle>>(reader, out this.vertices);
				// Parsed becomes Ok only after every field has been read without an exception.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception )
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	///<summary>
	///Starts a scan with a polygonal frame in spherical coordinates that will have strate edges in the cartesian coordinate system. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.
	///Once the scan is done a ScanComplete event will be sent.
	///</summary>
	[Description("Starts a scan with a polygonal frame in spherical coordinates that will have strate edges in the cartesian coordinate system. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.\nOnce the scan is done a ScanComplete event will be sent.")]
	[Response]
	public class StartScanPlanarFrameAngularResolution_Response : DeviceResponse<StartScanPlanarFrameAngularResolution_Response>
	{
		/// <summary>
		/// The response uses the same id as its request so that the two pair up.
		/// </summary>
		public const byte Id = 58;
		private TStringA scanHeaderFileName = new TStringA();
		public StartScanPlanarFrameAngularResolution_Response()
		{
		}
		/// <summary>
		/// Constructor for class StartScanPlanarFrameAngularResolution_Response 
		/// </summary>
		/// <param name="scanHeaderFileName">The name of the ScanHeaderFile<see cref="TStringA"/></param>
		public StartScanPlanarFrameAngularResolution_Response(TStringA scanHeaderFileName)
		{
			this.scanHeaderFileName = scanHeaderFileName;
		}

		
		/// <summary>
		///The name of the ScanHeaderFile
		/// </summary>
		[Description("The name of the ScanHeaderFile")]
		public TStringA ScanHeaderFileName
		{
			get { return this.scanHeaderFileName; }
			set { this.scanHeaderFileName = value; }
		}
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 58; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "StartScanPlanarFrameAngularResolution"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {
				return (TU16)5;
			}
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)this.scanHeaderFileName).ToBinaryStream(writer);
			}
			catch (Exception )
			{
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// UnPack reassigns the field through out, so a TStringA taken from
				// ScanHeaderFileName before parsing should be read again afterwards.
				Globals.UnPack<TStringA>(reader, out this.scanHeaderFileName);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception )
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	///<summary>
	///Returns an estimate of points and time for a given scan frame.
	///</summary>
	[Description("Returns an estimate of points and time for a given scan frame.")]
	[Request]
	public class EstimateScanTimePlanarFrameAngularResolution_Request : DeviceRequest<EstimateScanTimePlanarFrameAngularResolution_Request>
	{
		public const byte Id = 59;
		private AngularScanResolution resolution = 0;
		private ScanPointFormat pointFormat = 0;
		private TArray<SphericalAngle> vertices = new TArray<SphericalAngle>();
		public EstimateScanTimePlanarFrameAngularResolution_Request()
		{
		}
		/// <summary>
		/// Constructor for class EstimateScanTimePlanarFrameAngularResolution_Request 
		/// </summary>
		/// <param name="resolution">Angular spacing between the scan points <see cref="AngularScanResolution"/></param>
		/// <param name="pointFormat">Format of the points in the output files (ignored in Sally 1.0) <see cref="ScanPointFormat"/></param>
		/// <param name="vertices">The vertices of the polygon that should be scanned, ordered clockwise or counter clockwise<see cref="SphericalAngle"/></param>
		public EstimateScanTimePlanarFrameAngularResolution_Request(AngularScanResolution resolution, ScanPointFormat pointFormat, TArray<SphericalAngle> vertices)
		{
			this.resolution = resolution;
			this.pointFormat = pointFormat;
			this.vertices = vertices;
		}

		
		/// <summary>
		///Angular spacing between the scan points
		/// </summary>
		[Description("Angular spacing between the scan points")]
		public AngularScanResolution Resolution
		{
			get { return this.resolution; }
			set { this.resolution = value; }
		}
		
		/// <summary>
		///Format of the points in the output files (ignored in Sally 1.0)
		/// </summary>
		[Description("Format of the points in the output files (ignored in Sally 1.0)")]
		public ScanPointFormat PointFormat
		{
			get { return this.pointFormat; }
			set { this.pointFormat = value; }
		}
		
		/// <summary>
		///The vertices of the polygon that should be scanned, ordered clockwise or counter clockwise
		/// </summary>
		[Description("The vertices of the polygon that should be scanned, ordered clockwise or counter clockwise")]
		public SphericalAngle[] Vertices
		{
			get { return (SphericalAngle[])this.vertices; }
			set { this.vertices = (TArray<SphericalAngle>)value; }
		}
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 59; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "EstimateScanTimePlanarFrameAngularResolution"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {
				return (TU16)5;
			}
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// This is the same layout as StartScanPlanarFrameAngularResolution_Request, so the
				// fields used for an estimate can be sent unchanged to start that scan. Keep the
				// two orders identical.
				CalrivoSerializeRoot.WriteEnum<AngularScanResolution>(this.resolution, writer);
				CalrivoSerializeRoot.WriteEnum<ScanPointFormat>(this.pointFormat, writer);
				this.vertices.ToBinaryStream(writer);
			}
			catch (Exception )
			{
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.resolution = (AngularScanResolution)CalrivoSerializeRoot.ReadEnum<AngularScanResolution>(reader);
				this.pointFormat = (ScanPointFormat)CalrivoSerializeRoot.ReadEnum<ScanPointFormat>(reader);
				Globals.UnPack<TArray<SphericalAngle>>(reader, out this.vertices);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception )
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	///<summary>
	///Returns an estimate of points and time for a given scan frame.
	///</summary>
	[Description("Returns an estimate of points and time for a given scan frame.")]
	[Response]
	public class EstimateScanTimePlanarFrameAngularResolution_Response : DeviceResponse<EstimateScanTimePlanarFrameAngularResolution_Response>
	{
		public const byte Id = 59;
		private ScanEstimation estimation = new ScanEstimation();
		public EstimateScanTimePlanarFrameAngularResolution_Response()
		{
		}
		/// <summary>
		/// Constructor for class EstimateScanTimePlanarFrameAngularResolution_Response 
		/// </summary>
		/// <param name="estimation"><see cref="ScanEstimation"/></param>
		public EstimateScanTimePlanarFrameAngularResolution_Response(ScanEstimation estimation)
		{
			this.estimation = estimation;
		}

		
		/// <summary>
		/// Description(null) leaves this property without a description in a property grid.
		/// </summary>
		[Description(null)]
		public ScanEstimation Estimation
		{
			get { return this.estimation; }
			set { this.estimation = value; }
		}
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 59; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "EstimateScanTimePlanarFrameAngularResolution"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {
				return (TU16)5;
			}
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.estimation.ToBinaryStream(writer);
			}
			catch (Exception )
			{
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<ScanEstimation>(reader, out this.estimation);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception )
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	///<summary>
	///Check if there is a scan suspended
	///</summary>
	[Description("Check if there is a scan suspended")]
	[Request]
	public class GetScanState_Request : DeviceRequest<GetScanState_Request>
	{
		public const byte Id = 60;
		public GetScanState_Request()
		{
		}
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 60; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetScanState"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {
				return (TU16)0;
			}
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// This request carries no payload, so nothing is written.
			try
			{
				
			}
			catch (Exception )
			{
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// There are no fields to read, so parsing this request always ends as Ok.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception )
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	///<summary>
	///Check if there is a scan suspended
	///</summary>
	[Description("Check if there is a scan suspended")]
	[Response]
	public class GetScanState_Response : DeviceResponse<GetScanState_Response>
	{
		public const byte Id = 60;
		/// <summary>
		/// A freshly constructed response reports Idle until a stream has been parsed into it.
		/// </summary>
		private SuspendableTaskState state = SuspendableTaskState.Idle;
		public GetScanState_Response()
		{
		}
		/// <summary>
		/// Constructor for class GetScanState_Response 
		/// </summary>
		/// <param name="state">State of scanning (Idle/Suspended) <see cref="SuspendableTaskState"/></param>
		public GetScanState_Response(SuspendableTaskState state)
		{
			this.state = state;
		}

		
		/// <summary>
		///State of scanning (Idle/Suspended)
		/// </summary>
		[Description("State of scanning (Idle/Suspended)")]
		public SuspendableTaskState State
		{
			get { return this.state; }
			set { this.state = value; }
		}
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 60; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetScanState"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {
				return (TU16)0;
			}
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<SuspendableTaskState>(this.state, writer);
			}
			catch (Exception )
			{
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// This reads the single enum that ToBinaryStream writes.
				this.state = (SuspendableTaskState)CalrivoSerializeRoot.ReadEnum<SuspendableTaskState>(reader);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception )
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	///<summary>
	///Sets the predictive timeout time (how long the tracker will continue in the same direction if the target is lost). Default is 2000 ms.
	///</summary>
	[Description("Sets the predictive timeout time (how long the tracker will continue in the same direction if the target is lost). Default is 2000 ms.")]
	[Request]
	public class SetPredictiveTrackingTime_Request : DeviceRequest<SetPredictiveTrackingTime_Request>
	{
		public const byte Id = 61;
		/// <summary>
		/// Time is in milliseconds, as the Get request's description states. The device default of
		/// 2000 ms is 2 seconds.
		/// </summary>
		private TU32 time = new TU32();
		public SetPredictiveTrackingTime_Request()
		{
		}
		/// <summary>
		/// Constructor for class SetPredictiveTrackingTime_Request 
		/// </summary>
		/// <param name="time"><see cref="TU32"/></param>
		public SetPredictiveTrackingTime_Request(TU32 time)
		{
			this.time = time;
		}

		
		[Description(null)]
		public TU32 Time
		{
			get { return this.time; }
			set { this.time = value; }
		}
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 61; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetPredictiveTrackingTime"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {
				return (TU16)0;
			}
		}
		/// <summary>
		/// The only payload is the TU32 time; the cast selects the ToBinaryStream of
		/// DeviceValueType.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)this.time).ToBinaryStream(writer);
			}
			catch (Exception )
			{
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU32>(reader, out this.time);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception )
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	///<summary>
	///Sets the predictive timeout time (how long the tracker will continue in the same direction if the target is lost). Default is 2000 ms.
	///</summary>
	[Description("Sets the predictive timeout time (how long the tracker will continue in the same direction if the target is lost). Default is 2000 ms.")]
	[Response]
	public class SetPredictiveTrackingTime_Response : DeviceResponse<SetPredictiveTrackingTime_Response>
	{
		public const byte Id = 61;
		public SetPredictiveTrackingTime_Response()
		{
		}
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 61; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetPredictiveTrackingTime"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {
				return (TU16)0;
			}
		}
		/// <summary>
		/// The response is only an acknowledgement and carries no fields.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				
			}
			catch (Exception )
			{
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// With no payload, any stream parses as Ok.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception )
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	///<summary>
	///Returns the predictive timout time in ms. (how long the tracker will continue in the same direction if the target is lost)
	///</summary>
	[Description("Returns the predictive timout time in ms. (how long the tracker will continue in the same direction if the target is lost)")]
	[Request]
	public class GetPredictiveTrackingTime_Request : DeviceRequest<GetPredictiveTrackingTime_Request>
	{
		public const byte Id = 62;
		public GetPredictiveTrackingTime_Request()
		{
		}
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 62; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetPredictiveTrackingTime"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {
				return (TU16)0;
			}
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				
			}
			catch (Exception )
			{
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception )
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	///<summary>
	///Returns the predictive timout time in ms. (how long the tracker will continue in the same direction if the target is lost)
	///</summary>
	[Description("Returns the predictive timout time in ms. (how long the tracker will continue in the same direction if the target is lost)")]
	[Response]
	public class GetPredictiveTrackingTime_Response : DeviceResponse<GetPredictiveTrackingTime_Response>
	{
		public const byte Id = 62;
		/// <summary>
		/// The value is in milliseconds, the same unit SetPredictiveTrackingTime_Request sends.
		/// </summary>
		private TU32 time = new TU32();
		public GetPredictiveTrackingTime_Response()
		{
		}
		/// <summary>
		/// Constructor for class GetPredictiveTrackingTime_Response 
		/// </summary>
		/// <param name="time"><see cref="TU32"/></param>
		public GetPredictiveTrackingTime_Response(TU32 time)
		{
			this.time = time;
		}

		
		[Description(null)]
		public TU32 Time
		{
			get { return this.time; }
			set { this.time = value; }
		}
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 62; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetPredictiveTrackingTime"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {
				return (TU16)0;
			}
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)this.time).ToBinaryStream(writer);
			}
			catch (Exception )
			{
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU32>(reader, out this.time);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception )
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	///<summary>
	///Resume the current suspended scan, return the name of the scan header file
	///</summary>
	[Description("Resume the current suspended scan, return the name of the scan header file")]
	[Request]
	public class ResumeScanV2_Request : DeviceRequest<ResumeScanV2_Request>
	{
		public const byte Id = 63;
		public ResumeScanV2_Request()
		{
		}
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 63; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "ResumeScanV2"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {
				return (TU16)0;
			}
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				
			}
			catch (Exception )
			{
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception )
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	///<summary>
	///Resume the current suspended scan, return the name of the scan header file
	///</summary>
	[Description("Resume the current suspended scan, return the name of the scan header file")]
	[Response]
	public class ResumeScanV2_Response : DeviceResponse<ResumeScanV2_Response>
	{
		public const byte Id = 63;
		/// <summary>
		/// The header file name comes back in the same form as in
		/// StartScanPlanarFrameAngularResolution_Response, so both responses can be handled alike.
		/// </summary>
		private TStringA scanHeaderFileName = new TStringA();
		public ResumeScanV2_Response()
		{
		}
		/// <summary>
		/// Constructor for class ResumeScanV2_Response 
		/// </summary>
		/// <param name="scanHeaderFileName">The name of the ScanHeaderFile<see cref="TStringA"/></param>
		public ResumeScanV2_Response(TStringA scanHeaderFileName)
		{
			this.scanHeaderFileName = scanHeaderFileName;
		}

		
		/// <summary>
		///The name of the ScanHeaderFile
		/// </summary>
		[Description("The name of the ScanHeaderFile")]
		public TStringA ScanHeaderFileName
		{
			get { return this.scanHeaderFileName; }
			set { this.scanHeaderFileName = value; }
		}
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 63; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "ResumeScanV2"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {
				return (TU16)0;
			}
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)this.scanHeaderFileName).ToBinaryStream(writer);
			}
			catch (Exception )
			{
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TStringA>(reader, out this.scanHeaderFileName);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception )
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
	///<summary>
	///The angle between the prism and the horizontal plane of the telescope. Default 37 degrees.
	///</summary>
	[DescriptionAttribute("The angle between the prism and the horizontal plane of the telescope. Default 37 degrees.")]
	[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	[VariableAttribute]
	public class DeflectionPrismAngle : VariableType
	{
		/// <summary>
		/// This must equal the value returned by Variable_Id.
		/// </summary>
		public const ushort VariableId = 3585;
		/// <summary>
		/// The default is the documented 37 degrees given in radians: 37 × π / 180 ≈ 0.64577. A
		/// value in degrees passed to the constructor or to PrismAngle would therefore be about 57
		/// times too large. Only the parameterless constructor keeps this default.
		/// </summary>
		private TD64 prismAngle = new TD64(0.64577);
		public DeflectionPrismAngle()
		{
		}
		/// <summary>
		/// Constructor for class DeflectionPrismAngle 
		/// </summary>
		/// <param name="prismAngle">The angle between the prism and the horizontal plane of the telescope <see cref="TD64"/></param>
		public DeflectionPrismAngle(TD64 prismAngle)
		{
			this.prismAngle = prismAngle;
		}

		
		/// <summary>
		///The angle between the prism and the horizontal plane of the telescope
		/// </summary>
		[DescriptionAttribute("The angle between the prism and the horizontal plane of the telescope")]
		public TD64 PrismAngle
		{
			get { return this.prismAngle; }
			set { this.prismAngle = value; }
		}
		public override ushort Variable_Id
		{
			get { return 3585; }
		}
		public override ushort Category
		{
			get { return 1; }
		}
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		public override int GetHashCode()
		{
			// The hash is constant, so equal instances always hash alike whatever prismAngle
			// holds. PrismAngle is settable, so changing it while the instance sits in a hashed
			// collection cannot strand it there. The cost is that every instance lands in the same
			// bucket.
			return 0;
		}
		public override bool Equals(object obj)
		{
			DeflectionPrismAngle comp;
			if (obj != null)
			{
				// Only an object of exactly this type is compared field by field. An instance of a
				// derived class, or of any other type, falls through to base.Equals.
				if (obj.GetType() == typeof(DeflectionPrismAngle))
				{
					comp = (DeflectionPrismAngle)obj;
					// prismAngle is the only field, so it alone decides equality. A new field must
					// be compared here as well, and GetHashCode must stay consistent with it.
					if (!this.prismAngle.Equals((object)comp.prismAngle))
						return false;
					return true;
				}
				return base.Equals(obj);
			}
			else return false;
		}
		public static bool operator ==(DeflectionPrismAngle a, DeflectionPrismAngle b)
		{
			// The casts to object make these null tests plain reference comparisons; using == on
			// the operands directly would call this operator again and recurse. Two nulls count as
			// equal, and a null left operand with a non-null right operand counts as unequal.
			if (((object)a != null) || ((object)b != null))
			{
				if (((object)a) != null)
				{
					// This goes through the virtual Equals, so a derived left operand uses its own
					// override.
					return ((object)a).Equals(b);
				}
				else return false;
			}
			else return true;
		}
		public static bool operator !=(DeflectionPrismAngle a, DeflectionPrismAngle b)
		{
			// It is defined through ==, so the two operators cannot disagree.
			return !(a == b);
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)this.prismAngle).ToBinaryStream(writer);
			}
			catch (Exception )
			{
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The stream holds only the TD64 angle, in the same unit as the default above.
				Globals.UnPack<TD64>(reader, out this.prismAngle);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception )
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
