/*
 * Models the reply to function 7, StartCheckCoarse, on interface 12, sharing its id, name and
 * interface with the request type. The reply has no payload, so writing produces no bytes and
 * parsing only marks Parsed as OK.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Sally;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.AngleTest
{
	[Brimeto.Types.Response]
	public class StartCheckCoarse_Response : DeviceResponse<StartCheckCoarse_Response>
	{
		public const byte Id = 7;



		#region Constructors
		/// <summary>
		/// Dummy constructor.
		/// </summary>
		public StartCheckCoarse_Response ()
		{
		}
		#endregion

		#region Attributes
		[DefaultValue(false)]
		public override bool IsInternal
		{
		    get
			{
			    return false;
			}
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
		    get
			{
			    // Literal copy of Id; the two must stay equal.
			    return 7;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
        {
            get
			{
			    return "StartCheckCoarse";
			}
        }
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
            get
			{
			    return 12;
			}
        }
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
        {
            get 
			{
			    return 0;
			}
        }
		#endregion

		#region Methods
		public override void ToBinaryStream(BinaryWriter writer)
		{
		    try
			{
			}
			catch (Exception)
			{
			    throw;
			}
		}
		
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
			    // The sensor and maxDiff sent with the request are not echoed back; the reply body
			    // is empty, so Parsed is set without reading.
			    Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
			    Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}

}
