/*
 * Reply to StoreSweeps_Request, which loads the sweep list; the reply carries no data.
 * ToBinaryStream writes no payload and ParseBinaryStream reads none, so receiving one only sets
 * the parse status. Id 2 and Func_Name pair it with the request.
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
    /// Load a list with sweep information to executed by when the StartScan request is sent to EDM.
    /// </summary>
	[Description("Load a list with sweep information to executed by when the StartScan request is sent to EDM.")]
	public class StoreSweeps_Response : DeviceResponse<StoreSweeps_Response>
	{
		/// <summary>
		/// Must equal StoreSweeps_Request.Id; both classes return it from Func_Id.
		/// </summary>
		public const byte Id = 2;
		#region ctor
		public StoreSweeps_Response() 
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
				return "StoreSweeps";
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
		/// Empty payload; adding a field here needs the mirror read in ParseBinaryStream in the
		/// same order.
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
				// No bytes are consumed, so the reader position is unchanged.
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception exc)
			{
				// Reached only if setting Parsed itself throws, since that is the try's only
				// statement.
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
