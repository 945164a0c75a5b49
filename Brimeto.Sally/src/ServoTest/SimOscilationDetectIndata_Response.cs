/*
 * Represents the device's reply to SimOscilationDetectIndata, which carries no payload. Nothing is
 * written, and parsing only marks the object as parsed. Its function id, name and interface id
 * equal those of the request.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest
{
	[Response]
	[Description( "Simulate indata for function StartOscilationDetect accordning to errr[i] = A*sin(Phase + (2*PI*freq/2000)*i))   (i = 0-255)" )]
	public class SimOscilationDetectIndata_Response : DeviceResponse<SimOscilationDetectIndata_Response>
	{
		public const byte Id = 13;
		
		public SimOscilationDetectIndata_Response()
		{
		}
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get	{ return false; }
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
		/// Writes no bytes, since the reply has no fields.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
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
				// Takes nothing from the reader and sets PARSED at once, whatever count is.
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
