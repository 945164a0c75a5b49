    using System;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    using Brimeto.Types.Annotations;
    using Brimeto.Types.Devices;

    namespace Brimeto.Sally.Edm
    {
	/// <summary>
	/// Acknowledges StartDataOutput_Request and has no payload. Its Id 0x0a and interface 0x0b
	/// match the request's.
	/// </summary>
	[Response, System.ComponentModel.Description("Start distance measurements and distance deliverance according\nto the active measure mode. Resulted is sent via event DistanceOutput.")]
	public class StartDataOutput_Response : DeviceResponse<StartDataOutput_Response>
	{
		/// <summary>
		/// Assigned response Id for Func_Name StartDataOutput.
		/// </summary>
		public const byte Id = 0x0a;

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
		/// StartDataOutput_Response Default Constructor
		/// </summary>
		public StartDataOutput_Response()
			:base()
		{
		}

		/// <summary>
		/// This method allows to send this StartDataOutput_Response instance to the specific BinaryWriter.
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			// Nothing is written because the response has no fields.
			try
			{
			}
			catch(System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// This method allows to read this StartDataOutput_Response instance from the specific BinaryReader.
		/// This method will also set the Parsed state.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Success is set without reading, so no bytes are taken from the reader, whatever
				// count is.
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
