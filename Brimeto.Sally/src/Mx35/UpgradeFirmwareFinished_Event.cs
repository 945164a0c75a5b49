/*
 * Event with a single upgrade-success flag, sent as function 33 on interface 0x32. It is marked
 * with ObsoleteAttribute without a message, so the compiler warns at each use. The flag is the
 * whole payload for both ToBinaryStream and ParseBinaryStream, and Parsed records the outcome.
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
	[ObsoleteAttribute]
	public class UpgradeFirmwareFinished_Event : DeviceEventFromServer<UpgradeFirmwareFinished_Event>
	{
		/// <summary>
		/// Function number reported by Func_Id.
		/// </summary>
		public const byte Id = 33;

		private TBool upgradeSuccessful;

		public UpgradeFirmwareFinished_Event()
		{
			upgradeSuccessful = new TBool();
		}

		public UpgradeFirmwareFinished_Event(TBool upgradeSuccessful)
		{
			this.upgradeSuccessful = upgradeSuccessful;
		}

		[Description(null)]
		public TBool UpgradeSuccessful
		{
			get { return upgradeSuccessful; }
			set { upgradeSuccessful = value; }
		}

		/// <summary>
		/// The single flag is the entire serialized payload.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				upgradeSuccessful.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the one flag. Parsed is Ok on success, or PARSING_ERROR followed by a rethrow.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out upgradeSuccessful);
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
			get { return "UpgradeFirmwareFinished"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0x32; }
		}	
	}
}
