/*
 * Carries the arguments of the SimulateBadTrkSignal call: an on flag and two 32-bit counts,
 * NoBadSignal and NoGoodSignal. ToBinaryStream writes them in the order on, noBadSignal,
 * noGoodSignal, and ParseBinaryStream reads them in that order. Reordering the fields therefore
 * changes the payload layout. Function id 14 on interface 20 matches
 * SimulateBadTrkSignal_Response.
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
	public class SimulateBadTrkSignal_Request : DeviceRequest<SimulateBadTrkSignal_Request>
	{
		/// <summary>
		/// Must equal Func_Id.
		/// </summary>
		public const byte Id = 14;

		private TBool on;
		[Description(null)]
		public TBool On
		{
			get { return on; }
			set { on = value; }
		}

		private TU32 noBadSignal;
		[Description(null)]
		public TU32 NoBadSignal
		{
			get { return noBadSignal; }
			set { noBadSignal = value; }
		}

		private TU32 noGoodSignal;
		[Description(null)]
		public TU32 NoGoodSignal
		{
			get { return noGoodSignal; }
			set { noGoodSignal = value; }
		}

		/// <summary>
		/// Creates default wrappers so the request can be serialized before any value is set.
		/// </summary>
		public SimulateBadTrkSignal_Request()
		{
			on = new TBool();
			noBadSignal = new TU32();
			noGoodSignal = new TU32();
		}

		/// <summary>
		/// Keeps the passed references; a null argument remains null for serialization.
		/// </summary>
		public SimulateBadTrkSignal_Request(TBool on, TU32 noBadSignal, TU32 noGoodSignal)
		{
			this.on = on;
			this.noBadSignal = noBadSignal;
			this.noGoodSignal = noGoodSignal;
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get	{ return false;	}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get	{ return 14; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get	{ return "SimulateBadTrkSignal"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get	{ return 20; }
		}

		/// <summary>
		/// Returns 1, where the oscillation detect requests on the same interface return 0.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get	{ return 1; }
		}

		#region DeviseValueType Overrides


		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				on.ToBinaryStream( writer );
				noBadSignal.ToBinaryStream( writer );
				noGoodSignal.ToBinaryStream( writer );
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
				// Reads in write order. A failure part way leaves earlier fields replaced, marks
				// Parsed FAILED and rethrows.
				Globals.UnPack(reader, out on );
				Globals.UnPack(reader, out noBadSignal );
				Globals.UnPack(reader, out noGoodSignal );
								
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
