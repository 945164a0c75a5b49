/*
 * Builds the RelativeTurnTo request: an accuracy plus a horizontal and a vertical angle, all TD64
 * values in radians, relative to the current position. ToBinaryStream writes accuracy, then
 * hAngle, then vAngle, and ParseBinaryStream reads them in that same order, so both methods must
 * keep the sequence in step. The reply is RelativeTurnTo_Response, which shares Id and carries no
 * data.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
	using System;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;

	//######################################################################################################################
	[RequestAttribute()]
	[Description("Turn relative to the current position")]
	public class RelativeTurnTo_Request : DeviceRequest<RelativeTurnTo_Request>
	{	
		/// <summary>
		/// Function id returned by Func_Id; it equals RelativeTurnTo_Response.Id.
		/// </summary>
		public const byte Id = 0x23;

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		
		[BrowsableAttribute(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}
				
		[BrowsableAttribute(false)]
		public override string Func_Name
		{
			get { return "RelativeTurnTo"; }
		}
		
		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId
		{
			get { return 0x30; }
		}

		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)0; } // no default timeout
		}

		/// <summary>
		/// Payload fields, declared in the order they go on the wire.
		/// </summary>
		TD64 accuracy;
		TD64 hAngle;
		TD64 vAngle;
		
		/// <summary>
		/// Accuracy in radians
		/// </summary> 
		[DescriptionAttribute("Accuracy in radians")]
		public TD64 Accuracy
		{
			get { return accuracy; }
			set { accuracy = value; }
		}
		
		/// <summary>
		/// Relative horizontal angle in radians
		/// </summary> 
		[DescriptionAttribute("Relative horizontal angle in radians")]
		public TD64 HAngle
		{
			get { return hAngle; }
			set { hAngle = value; }
		}
		
		/// <summary>
		/// Relative vertical angle in radians
		/// </summary> 
		[DescriptionAttribute("Relative vertical angle in radians")]
		public TD64 VAngle
		{
			get { return vAngle; }
			set { vAngle = value; }
		}
		
		//******************************************************************************************************************
		public RelativeTurnTo_Request()
		{
			// Each field starts as a default TD64, for callers that fill the properties
			// afterwards.
			accuracy = new TD64();
			hAngle = new TD64();
			vAngle = new TD64();
		}
		
		/// <summary>
		/// Arguments follow the wire order and are stored as given; no range check is made, so any
		/// angle or accuracy is sent unchanged.
		/// </summary>
		public RelativeTurnTo_Request(TD64 accuracy, TD64 hAngle, TD64 vAngle)
		{
			this.accuracy = accuracy;
			this.hAngle = hAngle;
			this.vAngle = vAngle;
		}

		//******************************************************************************************************************
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Accuracy goes first on the wire, ahead of both angles; moving it breaks the
				// match with ParseBinaryStream.
				DeviceValueType s = (DeviceValueType)accuracy;
				s.ToBinaryStream(writer);
				s = (DeviceValueType)hAngle;
				s.ToBinaryStream(writer);
				s = (DeviceValueType)vAngle;
				s.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

	  	//******************************************************************************************************************
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads must mirror ToBinaryStream: accuracy first, then horizontal, then vertical
				// angle.
				Globals.UnPack<TD64>(reader, out accuracy);
				Globals.UnPack<TD64>(reader, out hAngle);
				Globals.UnPack<TD64>(reader, out vAngle);

			    Parsed = ParsedStatus.FullyParsed;
			}
			catch(Exception)
			{
				// If a later read throws, fields read before it are already overwritten; the
				// status still falls back to NotParsed before the rethrow.
				Parsed = ParsedStatus.NotParsed;
			    throw;
			}
		}
	}
}
