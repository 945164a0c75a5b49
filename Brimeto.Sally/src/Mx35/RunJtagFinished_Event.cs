/*
 * Server event that reports whether a file transfer succeeded, together with a 32-bit firmware
 * version and a status text. The three fields are serialized in that order and parsed back in the
 * same order, and Parsed records whether the parse completed. Default construction sets the
 * version to zero and leaves the other fields empty, and the identity overrides give function 34
 * on interface 0x32.
 */
#region Using directives

using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

#endregion

namespace Brimeto.Sally.Mx35
{
	[DeviceEventAttribute]
	public class RunJtagFinished_Event : DeviceEventFromServer<RunJtagFinished_Event>
	{
		/// <summary>
		/// Function number reported by Func_Id.
		/// </summary>
		public const byte Id = 34;

		private TBool fileTransferSuccessful;
		private TU32 firmwareVersion;
		private TStringA firmwareInfo;

		public RunJtagFinished_Event()
		{
			fileTransferSuccessful = new TBool();
			// The version starts at zero, so an event that was never parsed reports version 0.
			firmwareVersion = new TU32(0u);
			firmwareInfo = new TStringA();
		}

		public RunJtagFinished_Event(TBool fileTransferSuccessful, TU32 firmwareVersion, TStringA firmwareInfo)
		{
			this.fileTransferSuccessful = fileTransferSuccessful;
			this.firmwareVersion = firmwareVersion;
			this.firmwareInfo = firmwareInfo;
		}

		[Description(null)]
		public TBool FileTransferSuccessful
		{
			get { return fileTransferSuccessful; }
			set { fileTransferSuccessful = value; }
		}

		[Description("Version read from Fpga after Jtag finished.")]
		public TU32 FirmwareVersion
		{
			get { return firmwareVersion; }
			set { firmwareVersion = value; }
		}

		[Description("Status after Jtag finished.")]
		public TStringA FirmwareInfo
		{
			get { return firmwareInfo; }
			set { firmwareInfo = value; }
		}

		/// <summary>
		/// Writes the flag, then the version, then the text. ParseBinaryStream depends on this
		/// exact order.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				fileTransferSuccessful.ToBinaryStream(writer);
				firmwareVersion.ToBinaryStream(writer);
				firmwareInfo.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Parsed is set to Ok only after all three fields unpack. Any failure sets PARSING_ERROR
		/// and rethrows the exception.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out fileTransferSuccessful);
				Globals.UnPack(reader, out firmwareVersion);
				Globals.UnPack(reader, out firmwareInfo);
				Parsed = ParsedStatus.Ok;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.PARSING_ERROR;
				throw;
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "RunJtagFinished"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0x32; }
		}	
	}
}
