#if (!FULL_CAMERASERVER)
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraDeveloper
{
	/// <summary>
	/// RunStabilityTest
	/// </summary>
	[Request()]
	public class RunStabilityTest_Request : DeviceRequest<RunStabilityTest_Request>
	{
		#region Members
		public const byte Id = 4;
		private CameraId cameraId;
		private StabilityTest testToRun;
		private TU32 iterations;
		#endregion

		#region Constructors
		public RunStabilityTest_Request()
			: base()
		{
			cameraId = CameraId.IllegalCameraId;
			testToRun = StabilityTest.ZoomVideoTest;
			iterations = new TU32((uint)1);
		}

		public RunStabilityTest_Request(CameraId cameraId, StabilityTest testToRun, TU32 iterations)
			: base()
		{
			this.cameraId = cameraId;
			this.testToRun = testToRun;
			this.iterations = iterations;
		}
		#endregion

		#region Member Properties
		[Description(null)]
		public CameraId CameraId
		{
			get {return this.cameraId; }
			set {this.cameraId = value; }
		}

		[Description(null)]
		public StabilityTest TestToRun
		{
			get {return this.testToRun; }
			set {this.testToRun = value; }
		}

		[Description(null)]
		public TU32 Iterations
		{
			get {return this.iterations; }
			set {this.iterations = value; }
		}
		#endregion

		#region Member Methods
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get {return 4; }
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get {return "RunStabilityTest"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {return (TU16)120; }
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
				CalrivoSerializeRoot.WriteEnum<StabilityTest>(testToRun, writer);
				iterations.ToBinaryStream(writer);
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
				cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
				testToRun = (StabilityTest)CalrivoSerializeRoot.ReadEnum<StabilityTest>(reader);
				Globals.UnPack(reader, out iterations);
				Parsed = ParsedStatus.IsParsedOk;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.IsParsedFail;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// RunStabilityTest
	/// </summary>
	[Response()]
	public class RunStabilityTest_Response : DeviceResponse<RunStabilityTest_Response>
	{
		#region Members
		public const byte Id = 4;
		private TU32 failedSetups;
		private TU32 failedAsserts;
		private TU32 failedTeardowns;
		private TU32 failedTestSteps;
		private TU32 iterationsRun;
		#endregion

		#region Constructors
		public RunStabilityTest_Response()
			: base()
		{
			failedSetups = new TU32((uint)0);
			failedAsserts = new TU32((uint)0);
			failedTeardowns = new TU32((uint)0);
			failedTestSteps = new TU32((uint)0);
			iterationsRun = new TU32((uint)0);
		}

		public RunStabilityTest_Response(TU32 failedSetups, TU32 failedAsserts, TU32 failedTeardowns, TU32 failedTestSteps, TU32 iterationsRun)
			: base()
		{
			this.failedSetups = failedSetups;
			this.failedAsserts = failedAsserts;
			this.failedTeardowns = failedTeardowns;
			this.failedTestSteps = failedTestSteps;
			this.iterationsRun = iterationsRun;
		}
		#endregion

		#region Member Properties
		[Description("Number of failures during setting up the test")]
		public TU32 FailedSetups
		{
			get {return this.failedSetups; }
			set {this.failedSetups = value; }
		}

		[Description("Number of failures of asserts during test. This is what is tested.")]
		public TU32 FailedAsserts
		{
			get {return this.failedAsserts; }
			set {this.failedAsserts = value; }
		}

		[Description("Number of failures during tearing down the test")]
		public TU32 FailedTeardowns
		{
			get {return this.failedTeardowns; }
			set {this.failedTeardowns = value; }
		}

		[Description("Number of failed steps (like reading or writing i2c) during testing. These are unexpected behaviours but they are not the main purpose of the test")]
		public TU32 FailedTestSteps
		{
			get {return this.failedTestSteps; }
			set {this.failedTestSteps = value; }
		}

		[Description("Number of iterations performed")]
		public TU32 IterationsRun
		{
			get {return this.iterationsRun; }
			set {this.iterationsRun = value; }
		}
		#endregion

		#region Member Methods
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get {return 4; }
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get {return "RunStabilityTest"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {return (TU16)120; }
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				failedSetups.ToBinaryStream(writer);
				failedAsserts.ToBinaryStream(writer);
				failedTeardowns.ToBinaryStream(writer);
				failedTestSteps.ToBinaryStream(writer);
				iterationsRun.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out failedSetups);
				Globals.UnPack(reader, out failedAsserts);
				Globals.UnPack(reader, out failedTeardowns);
				Globals.UnPack(reader, out failedTestSteps);
				Globals.UnPack(reader, out iterationsRun);
				Parsed = ParsedStatus.IsParsedOk;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.IsParsedFail;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// setIgnoreCapabilities
	/// </summary>
	/// <remarks>
	/// Set enable or disable ignoring capabilities in FiCameraS
	/// </remarks>
	[Request()]
	[Description("Set enable or disable ignoring capabilities in FiCameraS")]
	public class SetIgnoreCapabilities_Request : DeviceRequest<SetIgnoreCapabilities_Request>
	{
		#region Members
		public const byte Id = 5;
		private TBool enable;
		#endregion

		#region Constructors
		public SetIgnoreCapabilities_Request()
			: base()
		{
			enable = new TBool(false);
		}

		public SetIgnoreCapabilities_Request(TBool enable)
			: base()
		{
			this.enable = enable;
		}
		#endregion

		#region Member Properties
		[Description(null)]
		public TBool Enable
		{
			get {return this.enable; }
			set {this.enable = value; }
		}
		#endregion

		#region Member Methods
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get {return 5; }
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get {return "SetIgnoreCapabilities"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {return (TU16)2; }
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				enable.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out enable);
				Parsed = ParsedStatus.IsParsedOk;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.IsParsedFail;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// setIgnoreCapabilities
	/// </summary>
	/// <remarks>
	/// Set enable or disable ignoring capabilities in FiCameraS
	/// </remarks>
	[Response()]
	[Description("Set enable or disable ignoring capabilities in FiCameraS")]
	public class SetIgnoreCapabilities_Response : DeviceResponse<SetIgnoreCapabilities_Response>
	{
		#region Members
		public const byte Id = 5;
		#endregion

		#region Constructors
		public SetIgnoreCapabilities_Response()
			: base()
		{
		}
		#endregion

		#region Member Methods
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get {return 5; }
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get {return "SetIgnoreCapabilities"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {return (TU16)2; }
		}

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
				Parsed = ParsedStatus.IsParsedOk;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.IsParsedFail;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// SetWhiteBalanceSetting
	/// </summary>
	[Request()]
	public class SetWhiteBalanceSetting_Request : DeviceRequest<SetWhiteBalanceSetting_Request>
	{
		#region Members
		public const byte Id = 6;
		private CameraId cameraId;
		private WhiteBalanceMode whiteBalanceMode;
		private WhiteBalanceGain whiteBalanceGain;
		#endregion

		#region Constructors
		public SetWhiteBalanceSetting_Request()
			: base()
		{
			cameraId = CameraId.IllegalCameraId;
			whiteBalanceMode = WhiteBalanceMode.WhiteBalanceMode_Manual;
			whiteBalanceGain = new WhiteBalanceGain();
		}

		public SetWhiteBalanceSetting_Request(CameraId cameraId, WhiteBalanceMode whiteBalanceMode, WhiteBalanceGain whiteBalanceGain)
			: base()
		{
			this.cameraId = cameraId;
			this.whiteBalanceMode = whiteBalanceMode;
			this.whiteBalanceGain = whiteBalanceGain;
		}
		#endregion

		#region Member Properties
		[Description(null)]
		public CameraId CameraId
		{
			get {return this.cameraId; }
			set {this.cameraId = value; }
		}

		[Description(null)]
		public WhiteBalanceMode WhiteBalanceMode
		{
			get {return this.whiteBalanceMode; }
			set {this.whiteBalanceMode = value; }
		}

		[Description(null)]
		public WhiteBalanceGain WhiteBalanceGain
		{
			get {return this.whiteBalanceGain; }
			set {this.whiteBalanceGain = value; }
		}
		#endregion

		#region Member Methods
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get {return 6; }
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get {return "SetWhiteBalanceSetting"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {return (TU16)0; }
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
				CalrivoSerializeRoot.WriteEnum<WhiteBalanceMode>(whiteBalanceMode, writer);
				whiteBalanceGain.ToBinaryStream(writer);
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
				cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
				whiteBalanceMode = (WhiteBalanceMode)CalrivoSerializeRoot.ReadEnum<WhiteBalanceMode>(reader);
				Globals.UnPack(reader, out whiteBalanceGain);
				Parsed = ParsedStatus.IsParsedOk;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.IsParsedFail;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// SetWhiteBalanceSetting
	/// </summary>
	[Response()]
	public class SetWhiteBalanceSetting_Response : DeviceResponse<SetWhiteBalanceSetting_Response>
	{
		#region Members
		public const byte Id = 6;
		#endregion

		#region Constructors
		public SetWhiteBalanceSetting_Response()
			: base()
		{
		}
		#endregion

		#region Member Methods
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get {return 6; }
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get {return "SetWhiteBalanceSetting"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {return (TU16)0; }
		}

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
				Parsed = ParsedStatus.IsParsedOk;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.IsParsedFail;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// SetSaturationSetting
	/// </summary>
	[Request()]
	public class SetSaturationSetting_Request : DeviceRequest<SetSaturationSetting_Request>
	{
		#region Members
		public const byte Id = 7;
		private TBool enable;
		private TS32 saturation;
		private CameraId cameraId;
		#endregion

		#region Constructors
		public SetSaturationSetting_Request()
			: base()
		{
			enable = new TBool(true);
			saturation = new TS32(1);
			cameraId = CameraId.IllegalCameraId;
		}

		public SetSaturationSetting_Request(TBool enable, TS32 saturation, CameraId cameraId)
			: base()
		{
			this.enable = enable;
			this.saturation = saturation;
			this.cameraId = cameraId;
		}
		#endregion

		#region Member Properties
		[Description("Enable or disable saturation")]
		public TBool Enable
		{
			get {return this.enable; }
			set {this.enable = value; }
		}

		[Description("Saturation level")]
		public TS32 Saturation
		{
			get {return this.saturation; }
			set {this.saturation = value; }
		}

		[Description(null)]
		public CameraId CameraId
		{
			get {return this.cameraId; }
			set {this.cameraId = value; }
		}
		#endregion

		#region Member Methods
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get {return 7; }
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get {return "SetSaturationSetting"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {return (TU16)0; }
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				enable.ToBinaryStream(writer);
				saturation.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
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
				Globals.UnPack(reader, out enable);
				Globals.UnPack(reader, out saturation);
				cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
				Parsed = ParsedStatus.IsParsedOk;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.IsParsedFail;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// SetSaturationSetting
	/// </summary>
	[Response()]
	public class SetSaturationSetting_Response : DeviceResponse<SetSaturationSetting_Response>
	{
		#region Members
		public const byte Id = 7;
		#endregion

		#region Constructors
		public SetSaturationSetting_Response()
			: base()
		{
		}
		#endregion

		#region Member Methods
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get {return 7; }
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get {return "SetSaturationSetting"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {return (TU16)0; }
		}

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
				Parsed = ParsedStatus.IsParsedOk;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.IsParsedFail;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// SetImageRotation
	/// </summary>
	[Request()]
	public class SetImageRotation_Request : DeviceRequest<SetImageRotation_Request>
	{
		#region Members
		public const byte Id = 8;
		private CameraId cameraId;
		private ImageRotation rotation;
		#endregion

		#region Constructors
		public SetImageRotation_Request()
			: base()
		{
			cameraId = CameraId.IllegalCameraId;
			rotation = ImageRotation.ImageRotation0;
		}

		public SetImageRotation_Request(CameraId cameraId, ImageRotation rotation)
			: base()
		{
			this.cameraId = cameraId;
			this.rotation = rotation;
		}
		#endregion

		#region Member Properties
		[Description(null)]
		public CameraId CameraId
		{
			get {return this.cameraId; }
			set {this.cameraId = value; }
		}

		[Description("Set image rotation")]
		public ImageRotation Rotation
		{
			get {return this.rotation; }
			set {this.rotation = value; }
		}
		#endregion

		#region Member Methods
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get {return 8; }
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetImageRotation"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {return (TU16)0; }
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
				CalrivoSerializeRoot.WriteEnum<ImageRotation>(rotation, writer);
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
				cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
				rotation = (ImageRotation)CalrivoSerializeRoot.ReadEnum<ImageRotation>(reader);
				Parsed = ParsedStatus.IsParsedOk;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.IsParsedFail;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// SetImageRotation
	/// </summary>
	[Response()]
	public class SetImageRotation_Response : DeviceResponse<SetImageRotation_Response>
	{
		#region Members
		public const byte Id = 8;
		#endregion

		#region Constructors
		public SetImageRotation_Response()
			: base()
		{
		}
		#endregion

		#region Member Methods
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get {return 8; }
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetImageRotation"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {return (TU16)0; }
		}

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
				Parsed = ParsedStatus.IsParsedOk;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.IsParsedFail;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// SetLineStretch
	/// </summary>
	[Request()]
	public class SetLineStretch_Request : DeviceRequest<SetLineStretch_Request>
	{
		#region Members
		public const byte Id = 9;
		private CameraId cameraId;
		private TBool enable;
		private TU32 minHighLevel;
		private TU32 maxLowLevel;
		private TU32 threshold1;
		private TU32 threshold2;
		private TU32 step;
		#endregion

		#region Constructors
		public SetLineStretch_Request()
			: base()
		{
			cameraId = CameraId.IllegalCameraId;
			enable = new TBool(true);
			minHighLevel = new TU32((uint)15360);
			maxLowLevel = new TU32((uint)512);
			threshold1 = new TU32((uint)15000);
			threshold2 = new TU32((uint)15000);
			step = new TU32((uint)32);
		}

		public SetLineStretch_Request(CameraId cameraId, TBool enable, TU32 minHighLevel, TU32 maxLowLevel, TU32 threshold1, TU32 threshold2, TU32 step)
			: base()
		{
			this.cameraId = cameraId;
			this.enable = enable;
			this.minHighLevel = minHighLevel;
			this.maxLowLevel = maxLowLevel;
			this.threshold1 = threshold1;
			this.threshold2 = threshold2;
			this.step = step;
		}
		#endregion

		#region Member Properties
		[Description(null)]
		public CameraId CameraId
		{
			get {return this.cameraId; }
			set {this.cameraId = value; }
		}

		[Description(null)]
		public TBool Enable
		{
			get {return this.enable; }
			set {this.enable = value; }
		}

		[Description(null)]
		public TU32 MinHighLevel
		{
			get {return this.minHighLevel; }
			set {this.minHighLevel = value; }
		}

		[Description(null)]
		public TU32 MaxLowLevel
		{
			get {return this.maxLowLevel; }
			set {this.maxLowLevel = value; }
		}

		[Description(null)]
		public TU32 Threshold1
		{
			get {return this.threshold1; }
			set {this.threshold1 = value; }
		}

		[Description(null)]
		public TU32 Threshold2
		{
			get {return this.threshold2; }
			set {this.threshold2 = value; }
		}

		[Description(null)]
		public TU32 Step
		{
			get {return this.step; }
			set {this.step = value; }
		}
		#endregion

		#region Member Methods
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {return false; }
		}
		[Browsable(false)]
		public override byte Func_Id
		{
			get {return 9; }
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get {return "SetLineStretch"; }
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {return (TU16)0; }
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
				enable.ToBinaryStream(writer);
				minHighLevel.ToBinaryStream(writer);
				maxLowLevel.ToBinaryStream(writer);
				threshold1.ToBinaryStream(writer);
				threshold2.ToBinaryStream(writer);
				step.ToBinaryStream(writer);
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
				cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
				Globals.UnPack(reader, out enable);
				Globals.UnPack(reader, out minHighLevel);
				Globals.UnPack(reader, out maxLowLevel);
				Globals.UnPack(reader, out threshold1);
				Globals.UnPack(reader, out threshold2);
				Globals.UnPack(reader, out step);
				Parsed = ParsedStatus.IsParsedOk;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.IsParsedFail;
				throw;
			}
		}
		#endregion
	}
}
#endif
