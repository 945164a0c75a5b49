/*
 * Reply to StartScan_Request, the call that starts the sweeps loaded beforehand with
 * StoreSweeps_Request; the reply has no payload. ToBinaryStream writes nothing, and
 * ParseBinaryStream reads nothing beyond setting the parse status. Id 1 and Func_Name pair it with
 * the request that carries the TSyncTime start time.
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
    /// Start executing loaded sweeps.
    /// </summary>
	[Description("Start executing loaded sweeps.")]
	public class StartScan_Response : DeviceResponse<StartScan_Response>
	{
		/// <summary>
		/// Must equal StartScan_Request.Id; both classes return it from Func_Id.
		/// </summary>
		public const byte Id = 1;
		#region ctor
		public StartScan_Response() 
		{
			
		}
		#endregion ctor
		#region properties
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
				return "StartScan";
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
		
		/// <summary>
		/// Empty payload: a field added here needs the matching read in ParseBinaryStream.
		/// </summary>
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
				// The reader is left untouched.
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception exc)
			{
				// Reached only if setting Parsed throws, as that is the one statement in the try.
				Parsed = ParsedStatus.FailedInParsing;
				throw;
			}
		}
		#endregion functions
		#region DeviceResponse<>.implementation Static implementing DeviceResponse
		#endregion DeviceResponse<>.implementation Static implementing DeviceResponse
	} // end class
} // end namespace

#pragma warning restore 1591
