/*
 * Holds the device's answer to GetMeasureMode_Request, one MeasureMode value. ToBinaryStream
 * writes it with CalrivoSerializeRoot.WriteEnum, and ParseBinaryStream reads it with ReadEnum into
 * the same field, so the helper and enum type must match on both sides. The default constructor
 * starts from MeasureMode.Prism, which stands until the Mode setter or a parse replaces it.
 */
#pragma warning disable 1591
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;
using Brimeto.Sally.Edm;

namespace Brimeto.Sally.Edm
{
	[Response]
    /// <summary>
    /// Responde with the now active mode in EDM.
    /// </summary>
	[Description("Responde with the now active mode in EDM.")]
	public class GetMeasureMode_Response : DeviceResponse<GetMeasureMode_Response>
	{
		public const byte Id = 3;
		private MeasureMode mode;
		#region ctor
		public GetMeasureMode_Response() 
		{
			// A fresh response already reports Prism, so Mode alone does not show whether a reply
			// was parsed; check Parsed for that.
			this.mode = MeasureMode.Prism;
		}
		public GetMeasureMode_Response(MeasureMode mode) 
		{
			this.mode = mode;
		}
		#endregion ctor
		#region properties
		/// <summary>
        /// See type Edm::MesaureMode for closer description for every mode.
        /// </summary>
		[Description("See type Edm::MesaureMode for closer description for every mode.")]
		public MeasureMode Mode
		{
			get { return mode; }
			set { mode = value; }
		}
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		#endregion properties
		#region DeviceResponse<> override properties
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "GetMeasureMode";
			}
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 11;
			}
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)0;
			}
		}
		#endregion DeviceResponse<> override properties
		#region functions
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<MeasureMode>(mode, writer);
			}
			catch (System.Exception exc)
			{
				throw;
			}
		}
		public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
		{
			try
			{
					// If ReadEnum throws, the assignment never happens and mode keeps its earlier
					// value.
					mode = (MeasureMode)CalrivoSerializeRoot.ReadEnum<MeasureMode>(reader);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception exc)
			{
				// Records the failure before rethrowing, so the caller's catch can inspect it.
				Parsed = ParsedStatus.FailedInParsing;
				throw;
			}
		}
		#endregion functions
		#region DeviceResponse<>.implementation Static Implementing IDevTester<>
		#endregion DeviceResponse<>.implementation Static implementing DeviceResponse
	} // end class
} // end namespace

#pragma warning restore 1591
