/*
 * Server event with a success flag and a debug text that are serialized in that order. The default
 * constructor leaves empty fields for parsing, and the second constructor takes ready values.
 * ParseBinaryStream mirrors ToBinaryStream and records the outcome in Parsed. Function 1 on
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
	public class FwUpdateFinished_Event : DeviceEventFromServer<FwUpdateFinished_Event>
	{
		/// <summary>
		/// Function number reported by Func_Id.
		/// </summary>
		public const byte Id = 1;

		private TBool successful;
		private TStringA debugMessage;

		public FwUpdateFinished_Event()
		{
			successful = new TBool();
			debugMessage = new TStringA();
		}

		public FwUpdateFinished_Event(TBool successful, TStringA debugMessage)
		{
			this.successful = successful;
			this.debugMessage = debugMessage;
		}

		/// <summary>
		/// The description is null, so property grids show no help text for this property.
		/// </summary>
		[Description(null)]
		public TBool Successful
		{
			get { return successful; }
			set { successful = value; }
		}

		[Description(null)]
		public TStringA DebugMessage
		{
			get { return debugMessage; }
			set { debugMessage = value; }
		}

		/// <summary>
		/// Flag first, then text; ParseBinaryStream reads the fields back in exactly this order.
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
		/// Parsed is set to Ok only after both reads succeed. Any exception sets PARSING_ERROR and
		/// is rethrown.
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
			get { return "FwUpdateFinished"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0x32; }
		}	
	}
}
