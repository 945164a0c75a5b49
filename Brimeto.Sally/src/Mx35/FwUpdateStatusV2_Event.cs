/*
 * Progress event that gives the current stage, the stage count, the percent within the stage and a
 * state name. The four fields are serialized in declaration order: two 32-bit values, one byte,
 * then text. ParseBinaryStream reads the same sequence and records success or failure in Parsed.
 * Default construction leaves all fields empty for parsing, and the identity overrides give
 * function 39 on interface 0x32.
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
	public class FwUpdateStatusV2_Event : DeviceEventFromServer<FwUpdateStatusV2_Event>
	{
		public const byte Id = 39;

		private TU32 currentStage;
		private TU32 numberOfStage;
		/// <summary>
		/// TU8 field, so the percent travels as a single byte.
		/// </summary>
		private TU8 percentInStage;
		private TStringA currentStateName;

		public FwUpdateStatusV2_Event()
		{
			currentStage = new TU32();
			numberOfStage = new TU32();
			percentInStage = new TU8();
			currentStateName = new TStringA();
		}

		public FwUpdateStatusV2_Event(TU32 currentStage, TU32 numberOfStage, TU8 percentInStage, TStringA currentStateName)
		{
			this.currentStage = currentStage;
			this.numberOfStage = numberOfStage;
			this.percentInStage = percentInStage;
			this.currentStateName = currentStateName;
		}

		[Description(null)]
		public TU32 CurrentStage
		{
			get { return currentStage; }
			set { currentStage = value; }
		}

		[Description(null)]
		public TU32 NumberOfStage
		{
			get { return numberOfStage; }
			set { numberOfStage = value; }
		}

		[Description(null)]
		public TU8 PercentInStage
		{
			get { return percentInStage; }
			set { percentInStage = value; }
		}

		[Description(null)]
		public TStringA CurrentStateName
		{
			get { return currentStateName; }
			set { currentStateName = value; }
		}

		/// <summary>
		/// The order is currentStage, numberOfStage, percentInStage, currentStateName.
		/// ParseBinaryStream expects this exact sequence, so reordering here without changing it
		/// breaks decoding.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				currentStage.ToBinaryStream(writer);
				numberOfStage.ToBinaryStream(writer);
				percentInStage.ToBinaryStream(writer);
				currentStateName.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Parsed becomes Ok only after all four fields unpack. Otherwise it becomes PARSING_ERROR
		/// and the exception is rethrown.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out currentStage);
				Globals.UnPack(reader, out numberOfStage);
				Globals.UnPack(reader, out percentInStage);
				Globals.UnPack(reader, out currentStateName);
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
			get { return "FwUpdateStatusV2"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0x32; }
		}	
	}
}
