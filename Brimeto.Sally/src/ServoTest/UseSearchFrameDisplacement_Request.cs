/*
 * Carries the arguments of UseSearchFrameDisplacement: an on flag and a 16-bit frame displacement.
 * ToBinaryStream writes on and then frameDisplacement, and ParseBinaryStream reads them in that
 * order, which fixes the payload layout. Function id 15 on interface 20 matches
 * UseSearchFrameDisplacement_Response.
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
	public class UseSearchFrameDisplacement_Request : DeviceRequest<UseSearchFrameDisplacement_Request>
	{
		/// <summary>
		/// Must match Func_Id.
		/// </summary>
		public const byte Id = 15;

		private TBool on;
		[Description(null)]
		public TBool On
		{
			get { return on; }
			set { on = value; }
		}

		private TU16 frameDisplacement;
		[Description(null)]
		public TU16 FrameDisplacement
		{
			get { return frameDisplacement; }
			set { frameDisplacement = value; }
		}

		/// <summary>
		/// Creates default wrappers so the request can be serialized with no value set.
		/// </summary>
		public UseSearchFrameDisplacement_Request()
		{
			on = new TBool();
			frameDisplacement = new TU16();
		}

		/// <summary>
		/// Keeps the given references; a null argument stays null for serialization.
		/// </summary>
		public UseSearchFrameDisplacement_Request(TBool on, TU16 frameDisplacement)
		{
			this.on = on;
			this.frameDisplacement = frameDisplacement;
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get	{ return false;	}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get	{ return 15; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get	{ return "UseSearchFrameDisplacement"; }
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
		/// The on flag is written before the displacement; ParseBinaryStream must keep the same
		/// order.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				on.ToBinaryStream( writer );
				frameDisplacement.ToBinaryStream( writer );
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
				// If the second read fails, on already holds its new value, Parsed becomes FAILED
				// and the exception propagates.
				Globals.UnPack(reader, out on );
				Globals.UnPack(reader, out frameDisplacement );
								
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
