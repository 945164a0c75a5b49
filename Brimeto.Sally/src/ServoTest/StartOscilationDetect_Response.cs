/*
 * Represents the reply to StartOscilationDetect, which has no fields. Serialization emits nothing,
 * and parsing only marks the reply parsed. Its identifiers equal those of the request.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest
{
	[Response]
	public class StartOscilationDetect_Response : DeviceResponse<StartOscilationDetect_Response>
	{
		public const byte Id = 11;
		
		public StartOscilationDetect_Response()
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
		/// Writes no bytes.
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
			// Reads nothing and sets Parsed to PARSED without inspecting count.
			try
			{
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
