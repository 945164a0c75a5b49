/*
 * Carries the arguments of the device call that feeds simulated input to the oscillation
 * detection: an on flag plus the amplitude, frequency and phase of a sine. ToBinaryStream writes
 * the four wrapped values in the order on, amplitude, frequence, phase. ParseBinaryStream reads
 * them back in that same order, so the field order is the payload layout. Function id 13, the name
 * and interface id 20 match SimOscilationDetectIndata_Response.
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
	[Description( "Simulate indata for function StartOscilationDetect accordning to errr[i] = A*sin(Phase + (2*PI*freq/2000)*i))   (i = 0-255)" )]
	public class SimOscilationDetectIndata_Request : DeviceRequest<SimOscilationDetectIndata_Request>
	{
		/// <summary>
		/// Holds the same value as Func_Id, so change both together.
		/// </summary>
		public const byte Id = 13;

		private TBool on;
		[Description(null)]
		public TBool On
		{
			get { return on; }
			set { on = value; }
		}

		private TD64 amplitude;
		[Description("rad")]
		public TD64 Amplitude
		{
			get { return amplitude; }
			set { amplitude = value; }
		}

		/// <summary>
		/// Per the class description, each sample i adds 2*PI*freq/2000 to the phase. With
		/// Frequence 500 the step is PI/2, so one period spans 4 of the 256 samples.
		/// </summary>
		private TU16 frequence;
		[Description("Hz")]
		public TU16 Frequence
		{
			get { return frequence; }
			set { frequence = value; }
		}

		private TD64 phase;
		[Description("0-2PI")]
		public TD64 Phase
		{
			get { return phase; }
			set { phase = value; }
		}

		/// <summary>
		/// Default-constructs every wrapper so a new instance can be serialized without setting any
		/// property first.
		/// </summary>
		public SimOscilationDetectIndata_Request()
		{
			on = new TBool();
			amplitude = new TD64();
			frequence = new TU16();
			phase = new TD64();
		}

		/// <summary>
		/// Stores the given references as they are; a null argument leaves that field null until
		/// ToBinaryStream uses it.
		/// </summary>
		public SimOscilationDetectIndata_Request(TBool on, TD64 amplitude, TU16 frequence, TD64 phase)
		{
			this.on = on;
			this.amplitude = amplitude;
			this.frequence = frequence;
			this.phase = phase;
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get	{ return false;	}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get	{ return 13; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get	{ return "SimOscilationDetectIndata"; }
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
		/// Each field writes itself in turn; this order must stay identical to the reads in
		/// ParseBinaryStream.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				on.ToBinaryStream( writer );
				amplitude.ToBinaryStream( writer );
				frequence.ToBinaryStream( writer );
				phase.ToBinaryStream( writer );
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
				// Each UnPack replaces the field through its out parameter. If a later one throws,
				// the fields already read keep their new values, Parsed becomes FAILED and the
				// exception propagates.
				Globals.UnPack(reader, out on );
				Globals.UnPack(reader, out amplitude );
				Globals.UnPack(reader, out frequence );
				Globals.UnPack(reader, out phase );
								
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
