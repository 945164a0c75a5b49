    using System;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    using Brimeto.Types.Annotations;
    using Brimeto.Types.Devices;

    namespace Brimeto.Sally.Edm
    {
	/// <summary>
	/// Change measure mode for EDM. In DR and Prism mode is a measurement started with request StartDataOutput
	/// and in Scanning must Sweeps be loaded and then executed with request StartScan. The different behaviours in different
	/// measument mode is described in the type MeasureMode.
	/// </summary>
	[System.ComponentModel.Description("Change measure mode for EDM. In DR and Prism mode is a measurement started with request StartDataOutput\nand in Scanning must Sweeps be loaded and then executed with request StartScan. The different behaviours in different\nmeasument mode is described in the type MeasureMode."), Request]
	public class SetMeasureMode_Request : DeviceRequest<SetMeasureMode_Request>
	{
		/// <summary>
		/// Assigned request Id for Func_Name SetMeasureMode.
		/// </summary>
		public const byte Id = 0x0b;

		/// <summary>
		/// Measre mode according to the description in type, MeasureMode.
		/// </summary>
		[System.ComponentModel.Description("Measre mode according to the description in type, MeasureMode.")]
		public MeasureMode Mode
		{
			get { return mode; }
			set { mode = value; }
		}
		private MeasureMode mode;


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "SetMeasureMode"; } }

		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x0b; } }

		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; /* The time in milliseconds*/} }


		/// <summary>
		/// SetMeasureMode_Request Default Constructor
		/// </summary>
		public SetMeasureMode_Request()
			:base()
		{
			// Prism is the default here, the same default that EdmStatus uses for Mode.
			this.mode = MeasureMode.Prism;
		}

		/// <summary>
		/// SetMeasureMode_Request Constructor including all member variables.
		/// </summary>
		/// <param name="mode">Measre mode according to the description in type, MeasureMode.</param>
		public SetMeasureMode_Request(
			MeasureMode mode
			)
			:base()
		{
			this.mode = mode;
		}

		/// <summary>
		/// This method allows to send this SetMeasureMode_Request instance to the specific BinaryWriter.
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The mode is the whole payload. It is written with the same enum helper EdmStatus
				// uses, so a MeasureMode value is encoded the same way in both.
				CalrivoSerializeRoot.WriteEnum(this.mode, writer);
			}
			catch(System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// This method allows to read this SetMeasureMode_Request instance from the specific BinaryReader.
		/// This method will also set the Parsed state.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Reads back exactly the one enum that ToBinaryStream writes.
				mode = (MeasureMode)CalrivoSerializeRoot.ReadEnum<MeasureMode>(reader);
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception)
			{
				// mode may or may not have changed here, and the exception still reaches the
				// caller.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
