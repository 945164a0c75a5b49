    using System;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    using Brimeto.Types.Annotations;
    using Brimeto.Types.Devices;

    namespace Brimeto.Sally.Edm
    {
	/// <summary>
	/// Marked Obsolete, so any code that still uses this event gets a compiler warning. Its Id 0x0b
	/// is also SetMeasureMode's request Id, so messages are told apart by kind as well as by Id.
	/// </summary>
	[DeviceEvent, Obsolete]
	public class RunJtagFinished_Event : DeviceEventFromServer<RunJtagFinished_Event>
	{
		/// <summary>
		/// Assigned request Id for FuncName RunJtagFinished.
		/// </summary>
		public const byte Id = 0x0b;

		[System.ComponentModel.Description("")]
		public TBool FileTransferSuccessful
		{
			get { return fileTransferSuccessful; }
			set { fileTransferSuccessful = value; }
		}
		private TBool fileTransferSuccessful;


		[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "RunJtagFinished"; } }

		[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 0x0b; } }


		/// <summary>
		/// RunJtagFinished_Event Default Constructor
		/// </summary>
		public RunJtagFinished_Event()
			:base()
		{
			this.fileTransferSuccessful = new TBool();
		}

		/// <summary>
		/// RunJtagFinished_Event Constructor including all member variables.
		/// </summary>
		/// <param name="fileTransferSuccessful"></param>
		public RunJtagFinished_Event(
			TBool fileTransferSuccessful
			)
			:base()
		{
			this.fileTransferSuccessful = fileTransferSuccessful;
		}

		/// <summary>
		/// This method allows to send this RunJtagFinished_Event instance to the specific BinaryWriter.
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The single TBool is the whole payload, and ParseBinaryStream reads it back the
				// same way.
				fileTransferSuccessful.ToBinaryStream(writer);
			}
			catch(System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// This method allows to read this RunJtagFinished_Event instance from the specific BinaryReader.
		/// This method will also set the Parsed state.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out fileTransferSuccessful);
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception)
			{
				// Parsed records the failure before the exception reaches the caller.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
