/*
 * Carries the parameters of StartOscilationDetect: a start index, a stop index, a delay, a
 * threshold, a forgetting factor and a threshold applied after filtering. ToBinaryStream writes
 * the six wrapped values in declaration order, and ParseBinaryStream reads them in the same order.
 * A new field must go at the same position in both methods. The fields use several wrapper types
 * (TU8, TU32, TD64, TD32), so changing one field's type can shift every field after it. Function
 * id 11 and interface id 20 match StartOscilationDetect_Response; StopOscilationDetect uses id 12
 * on the same interface.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.IO;

using Brimeto.Types.Devices;
using Brimeto.Types;
using Brimeto.Types.Gui.PropertyGrid;

namespace Brimeto.Sally.ServoTest
{
	[Request]
	public class StartOscilationDetect_Request : DeviceRequest<StartOscilationDetect_Request>
	{
		/// <summary>
		/// Kept equal to Func_Id.
		/// </summary>
		public const byte Id = 11;

		private TU8 startIndex;
		[Description(null)]
		public TU8 StartIndex
		{
			get { return startIndex; }
			set { startIndex = value; }
		}

		private TU8 stopIndex;
		[Description(null)]
		public TU8 StopIndex
		{
			get { return stopIndex; }
			set { stopIndex = value; }
		}

		private TU32 delay;
		[Description(null)]
		public TU32 Delay
		{
			get { return delay; }
			set { delay = value; }
		}

		private TD64 threshold;
		[Description(null)]
		public TD64 Threshold
		{
			get { return threshold; }
			set { threshold = value; }
		}

		private TD32 forgettingFactor;
		[Description(null)]
		public TD32 ForgettingFactor
		{
			get { return forgettingFactor; }
			set { forgettingFactor = value; }
		}

		private TD64 thresholdAfterFiltering;
		[Description(null)]
		public TD64 ThresholdAfterFiltering
		{
			get { return thresholdAfterFiltering; }
			set { thresholdAfterFiltering = value; }
		}

		/// <summary>
		/// Default-constructs all six wrappers so the request can be sent or edited without nulls.
		/// </summary>
		public StartOscilationDetect_Request()
		{
			startIndex = new TU8();
			stopIndex = new TU8();
			delay = new TU32();
			threshold = new TD64();
			forgettingFactor = new TD32();
			thresholdAfterFiltering = new TD64();
		}

		/// <summary>
		/// Stores the arguments by reference in the same order as the parameters; a null argument
		/// is kept as null.
		/// </summary>
		public StartOscilationDetect_Request(TU8 startIndex, TU8 stopIndex, TU32 delay, TD64 threshold, TD32 forgettingFactor, TD64 thresholdAfterFiltering)
		{
			this.startIndex = startIndex;
			this.stopIndex = stopIndex;
			this.delay = delay;
			this.threshold = threshold;
			this.forgettingFactor = forgettingFactor;
			this.thresholdAfterFiltering = thresholdAfterFiltering;
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get	{ return false;	}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get	{ return 11; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get	{ return "StartOscilationDetect"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get	{ return 20; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get	{ return 0; }
		}

		#region DeviseValueType Overrides


		/// <summary>
		/// The write sequence defines the layout: startIndex, stopIndex, delay, threshold,
		/// forgettingFactor, thresholdAfterFiltering.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				startIndex.ToBinaryStream( writer );
				stopIndex.ToBinaryStream( writer );
				delay.ToBinaryStream( writer );
				threshold.ToBinaryStream( writer );
				forgettingFactor.ToBinaryStream( writer );
				thresholdAfterFiltering.ToBinaryStream( writer );
			}
			catch(Exception ex)
			{				
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads mirror the write sequence exactly. If one throws, the fields already
				// unpacked keep their new values, Parsed becomes FAILED and the exception is
				// rethrown.
				Globals.UnPack(reader, out startIndex );
				Globals.UnPack(reader, out stopIndex );
				Globals.UnPack(reader, out delay );
				Globals.UnPack(reader, out threshold );
				Globals.UnPack(reader, out forgettingFactor );
				Globals.UnPack(reader, out thresholdAfterFiltering );
								
				this.Parsed = ParsedStatus.PARSED;
			}
			catch
			{
				this.Parsed = ParsedStatus.FAILED;
				
				throw;
			}
		}
		#endregion
	}
}
