/*
 * Server event with a success flag and a debug message, written and read as the flag and then the
 * text. Default construction leaves empty fields for ParseBinaryStream to fill, while the second
 * constructor takes ready values. The identity overrides report function 6 on interface 0x32,
 * which is how this type is matched to its wire message.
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
	public class FwUpdateFinishV2_Event : DeviceEventFromServer<FwUpdateFinishV2_Event>
	{
		/// <summary>
		/// Function number reported by Func_Id.
		/// </summary>
		public const byte Id = 6;

		private TBool success;
		private TStringA debugMsg;

		public FwUpdateFinishV2_Event()
		{
			success = new TBool();
			debugMsg = new TStringA();
		}

		public FwUpdateFinishV2_Event(TBool success, TStringA debugMsg)
		{
			this.success = success;
			this.debugMsg = debugMsg;
		}

		[Description("If not true, the DebugMsg includes a closer description to the problem.")]
		public TBool Success
		{
			get { return success; }
			set { success = value; }
		}

		[Description("Only valid if paramter Success differ from true.")]
		public TStringA DebugMsg
		{
			get { return debugMsg; }
			set { debugMsg = value; }
		}

		/// <summary>
		/// The flag is written before the message. ParseBinaryStream relies on this order as the
		/// wire layout.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				success.ToBinaryStream(writer);
				debugMsg.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Parsed turns Ok only after both fields unpack. A failure records PARSING_ERROR and
		/// rethrows the exception unchanged.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out success);
				Globals.UnPack(reader, out debugMsg);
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
			get { return "FwUpdateFinishV2"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0x32; }
		}	
	}
}
