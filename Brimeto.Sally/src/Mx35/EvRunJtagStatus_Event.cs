/*
 * Holds a progress event from the server: a flag that tells an erase apart from a program/verify
 * step, and a one-byte percent. The default constructor leaves the flag empty and sets percent to
 * 0 so parsing can fill them. ToBinaryStream writes the flag and then the percent, and
 * ParseBinaryStream reads them in that order and sets Parsed to show the result. Id 35 on
 * interface 0x32 identifies the message.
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
	public class EvRunJtagStatus_Event : DeviceEventFromServer<EvRunJtagStatus_Event>
	{
		public const byte Id = 35;

		private TBool flgErase;
		private TU8 percent;

		public EvRunJtagStatus_Event()
		{
			flgErase = new TBool();
			// Percent is set to zero here, so an event built without parsing reports no progress.
			percent = new TU8(0);
		}

		public EvRunJtagStatus_Event(TBool flgErase, TU8 percent)
		{
			this.flgErase = flgErase;
			this.percent = percent;
		}

		[Description("Indicates erase operation in progress (false --> Prg/Verify operation)")]
		public TBool FlgErase
		{
			get { return flgErase; }
			set { flgErase = value; }
		}

		[Description("Percent done of current operation (erase or prog/verify).")]
		public TU8 Percent
		{
			get { return percent; }
			set { percent = value; }
		}

		/// <summary>
		/// This field order is the wire layout and must match ParseBinaryStream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				flgErase.ToBinaryStream(writer);
				percent.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Expects the flag and then the percent. Parsed becomes Ok only when both unpack;
		/// otherwise it becomes PARSING_ERROR and the exception is rethrown.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out flgErase);
				Globals.UnPack(reader, out percent);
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
			get { return "EvRunJtagStatus"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0x32; }
		}	
	}
}
