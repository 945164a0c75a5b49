/*
 * Holds a server event made of a success flag and a debug text, and moves it to and from a binary
 * stream. The parameterless constructor gives empty fields ready for ParseBinaryStream, and the
 * second constructor takes ready values. ToBinaryStream writes the flag and then the text, and
 * ParseBinaryStream reads them in that same order, so the two methods must change together. The
 * overridden id, name and interface properties tell which wire message this class stands for.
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
	public class CopyFwBankFinished_Event : DeviceEventFromServer<CopyFwBankFinished_Event>
	{
		/// <summary>
		/// Function number returned by Func_Id; together with Func_InterfaceId it picks out this
		/// event type.
		/// </summary>
		public const byte Id = 5;

		private TBool successful;
		private TStringA debugMessage;

		public CopyFwBankFinished_Event()
		{
			successful = new TBool();
			debugMessage = new TStringA();
		}

		public CopyFwBankFinished_Event(TBool successful, TStringA debugMessage)
		{
			this.successful = successful;
			this.debugMessage = debugMessage;
		}

		[Description("True if no errors where found. False if any error was reported.")]
		public TBool Successful
		{
			get { return successful; }
			set { successful = value; }
		}

		[Description("Human readable debug message. Only valid if paramter Successful differ from true.")]
		public TStringA DebugMessage
		{
			get { return debugMessage; }
			set { debugMessage = value; }
		}

		/// <summary>
		/// Writes successful before debugMessage. An exception from either field passes up
		/// unchanged, and any bytes already written for the flag stay in the stream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				successful.ToBinaryStream(writer);
				debugMessage.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the fields in the order they are written and sets Parsed to Ok only after both
		/// succeed. On any exception it records PARSING_ERROR and rethrows.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out successful);
				Globals.UnPack(reader, out debugMessage);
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
			get { return "CopyFwBankFinished"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0x32; }
		}	
	}
}
