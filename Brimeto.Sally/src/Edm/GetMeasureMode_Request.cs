/*
 * Request asking the device which measure mode is currently active; it carries no arguments.
 * ToBinaryStream writes no payload and ParseBinaryStream consumes none, so parsing only sets the
 * status. The reply, GetMeasureMode_Response, shares Id 3 and Func_Name and carries the
 * MeasureMode value.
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
	[Request]
    /// <summary>
    /// Responde with the now active mode in EDM.
    /// </summary>
	[Description("Responde with the now active mode in EDM.")]
	public class GetMeasureMode_Request : DeviceRequest<GetMeasureMode_Request>
	{
		/// <summary>
		/// Pairs this request with GetMeasureMode_Response, which declares the same value.
		/// </summary>
		public const byte Id = 3;
		#region ctor
		public GetMeasureMode_Request() 
		{
		}
		#endregion ctor
		#region properties
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		#endregion properties
		#region DeviceRequest<> override properties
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
		#endregion DeviceRequest<> override properties
		#region functions
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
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
				// No bytes are read, so the reader is left untouched and the status becomes OK.
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception exc)
			{
				// Reached only if setting Parsed itself throws, since nothing else in the try can.
				Parsed = ParsedStatus.FailedInParsing;
				throw;
			}
		}
		#endregion functions
	} // end class
} // end namespace

#pragma warning restore 1591
