/*
 * Request that carries a single one-byte interface number and is sent as function 101 on interface
 * 0x32. It serializes and parses only that byte and sets Parsed from the outcome. It reports
 * DefaultTimeOut as 2.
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
	[RequestAttribute]
	[Description("Give a list were all function from a specific interface is regstered.")]
	public class ReadFunctionList_Request : DeviceRequest<ReadFunctionList_Request>
	{
		public const byte Id = 101;

		/// <summary>
		/// Interface whose registered functions are requested; it goes on the wire as one byte.
		/// </summary>
		private TU8 fInterface;

		public ReadFunctionList_Request()
		{
			fInterface = new TU8();
		}

		public ReadFunctionList_Request(TU8 fInterface)
		{
			this.fInterface = fInterface;
		}

		[Description(null)]
		public TU8 FInterface
		{
			get { return fInterface; }
			set { fInterface = value; }
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				fInterface.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the single field. Parsed becomes Ok on success, or PARSING_ERROR before the
		/// exception is rethrown.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out fInterface);
				Parsed = ParsedStatus.Ok;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.PARSING_ERROR;
				throw;
			}
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "ReadFunctionList"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0x32; }
		}	

		/// <summary>
		/// The int 2 is converted to TU16 on return. Its unit is decided by whatever reads
		/// DefaultTimeOut.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return 2; }
		}
	}
}
