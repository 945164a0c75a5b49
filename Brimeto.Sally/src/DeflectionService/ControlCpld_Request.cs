using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.DeflectionService
{
	/// <summary>
	/// This command is sent to control the CPLD, VerifyID, Erase...
	/// </summary>
[Request()]
[Description("This command is sent to control the CPLD, VerifyID, Erase...")]
	public class ControlCpld_Request : DeviceRequest<ControlCpld_Request>
	{
		/// <summary>
		/// Identifier of ControlCpld_Request
		/// </summary>
		public const byte Id = 7;
		/// <summary>
		/// The command to execute.
		/// </summary>
		private CpldCommandType cpldCommand;

		/// <summary>
		/// Construct a instance with default.
		/// </summary>
public ControlCpld_Request()
		{
			// Zero is cast to CpldCommandType here, so the default command is whichever member has
			// value zero, or an unnamed value if none does.
			cpldCommand = 0;
		}
		/// <summary>
		/// Construct a instance with parameters.
		/// </summary>
public ControlCpld_Request(CpldCommandType cpldCommand)
		{
			this.cpldCommand = cpldCommand;
		}
		/// <summary>
		/// The command to execute.
		/// </summary>
[Description("The command to execute.")]
public CpldCommandType CpldCommand { get { return cpldCommand; } set { cpldCommand = value; } }		/// <summary>
		/// Indicates whether or not the function is internal or external.
		/// </summary>
[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }		/// <summary>
		/// Unique function identifier of ControlCpld_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return 7; } }		/// <summary>
		/// Name of ControlCpld_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "ControlCpld"; } }		/// <summary>
		/// Identifier of interface that it belongs to.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 41; } }
		/// <summary>
		/// Default timeout in milliseconds for response of ControlCpld_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 5000; } }		/// <summary>
		/// Serialize the object into a binary writer.
		/// </summary>
		/// <param name="writer">Buffer streaming.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The wire layout is just the enum, written by CalrivoSerializeRoot. The reply uses
			// the same Func_Id and interface 41, and this request has a longer default timeout of
			// 5000 ms than its zero-timeout siblings.
			try
			{
				CalrivoSerializeRoot.WriteEnum<CpldCommandType>(cpldCommand, writer);
			}
			catch(System.Exception )
			{
				throw;
			}
		}		/// <summary>
		/// Parse a binary reader to the object.
		/// </summary>
		/// <param name="reader">Buffer streaming.</param>
		/// <param name="count">Buffer length.</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// This read must mirror WriteEnum in ToBinaryStream. Changing the enum's
				// underlying type changes the byte count on both sides.
				cpldCommand = (CpldCommandType)CalrivoSerializeRoot.ReadEnum<CpldCommandType>(reader);				Parsed = ParsedStatus.OK;			}
			catch(System.Exception )
			{
				// The field may already hold the new command when the read fails partway, so only
				// Parsed shows whether this instance is usable.
				Parsed = ParsedStatus.Exception;
				throw;
			}
		}
	}
}
