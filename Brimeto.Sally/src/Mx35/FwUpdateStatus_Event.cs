/*
 * Progress event with the current stage, the number of stages and the percent within the stage. It
 * has the same first three fields as FwUpdateStatusV2_Event but no state name, and it uses
 * function number 2 on interface 0x32. It is serialized as two 32-bit values followed by one byte,
 * and it is parsed back in the same order with the outcome stored in Parsed.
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
	public class FwUpdateStatus_Event : DeviceEventFromServer<FwUpdateStatus_Event>
	{
		/// <summary>
		/// Function number reported by Func_Id.
		/// </summary>
		public const byte Id = 2;

		private TU32 currentStage;
		private TU32 numerOfStages;
		private TU8 percentInStage;

		public FwUpdateStatus_Event()
		{
			currentStage = new TU32();
			numerOfStages = new TU32();
			percentInStage = new TU8();
		}

		public FwUpdateStatus_Event(TU32 currentStage, TU32 numerOfStages, TU8 percentInStage)
		{
			this.currentStage = currentStage;
			this.numerOfStages = numerOfStages;
			this.percentInStage = percentInStage;
		}

		[Description(null)]
		public TU32 CurrentStage
		{
			get { return currentStage; }
			set { currentStage = value; }
		}

		[Description(null)]
		public TU32 NumerOfStages
		{
			get { return numerOfStages; }
			set { numerOfStages = value; }
		}

		[Description(null)]
		public TU8 PercentInStage
		{
			get { return percentInStage; }
			set { percentInStage = value; }
		}

		/// <summary>
		/// Writes currentStage, numerOfStages and percentInStage in that order. This order is the
		/// wire layout that ParseBinaryStream reads.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				currentStage.ToBinaryStream(writer);
				numerOfStages.ToBinaryStream(writer);
				percentInStage.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Parsed is Ok only when all three values unpack. On any exception it is set to
		/// PARSING_ERROR and the exception is rethrown.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out currentStage);
				Globals.UnPack(reader, out numerOfStages);
				Globals.UnPack(reader, out percentInStage);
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
			get { return "FwUpdateStatus"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0x32; }
		}	
	}
}
