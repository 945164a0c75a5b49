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
	[Response, System.ComponentModel.Description("Change measure mode for EDM. In DR and Prism mode is a measurement started with request StartDataOutput\nand in Scanning must Sweeps be loaded and then executed with request StartScan. The different behaviours in different\nmeasument mode is described in the type MeasureMode.")]
	public class SetMeasureMode_Response : DeviceResponse<SetMeasureMode_Response>
	{
		/// <summary>
		/// Assigned response Id for Func_Name SetMeasureMode.
		/// </summary>
		public const byte Id = 0x0b;

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		/// <summary>
		/// The Id and interface id, both 0x0b, match SetMeasureMode_Request, which pairs this
		/// response with that request.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "SetMeasureMode"; } }

		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x0b; } }

		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; /* The time in milliseconds*/} }


		/// <summary>
		/// SetMeasureMode_Response Default Constructor
		/// </summary>
		public SetMeasureMode_Response()
			:base()
		{
		}

		/// <summary>
		/// This method allows to send this SetMeasureMode_Response instance to the specific BinaryWriter.
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// Nothing is written because the response carries no fields.
			try
			{
			}
			catch(System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// This method allows to read this SetMeasureMode_Response instance from the specific BinaryReader.
		/// This method will also set the Parsed state.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Success is set without reading anything, so no bytes are consumed from the
				// reader, whatever count is.
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
