/*
 * Represents the StopOscilationDetect request, which has no arguments. ToBinaryStream writes
 * nothing, and ParseBinaryStream only marks the object parsed. Function id 12 on interface 20
 * matches StopOscilationDetect_Response and sits beside the start request's id 11.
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
	public class StopOscilationDetect_Request : DeviceRequest<StopOscilationDetect_Request>
	{
		/// <summary>
		/// Kept equal to Func_Id.
		/// </summary>
		public const byte Id = 12;
		public StopOscilationDetect_Request()
		{
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get	{ return false;	}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get	{ return 12; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get	{ return "StopOscilationDetect"; }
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
		/// The request has no payload, so no bytes are written.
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
			// Takes nothing from the reader and marks the request PARSED.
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
