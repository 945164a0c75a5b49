/*
 * Carries the request for function 14, StopCheckCoarse, on interface 12, with no payload.
 * ToBinaryStream writes no bytes, and ParseBinaryStream consumes none and sets Parsed to OK.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Sally;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.AngleTest
{
	[Brimeto.Types.Request]
	public class StopCheckCoarse_Request : DeviceRequest<StopCheckCoarse_Request>
	{
		/// <summary>
		/// Function 14 stops what function 7, StartCheckCoarse, is named for; the two numbers are
		/// unrelated literals.
		/// </summary>
		public const byte Id = 14;



		#region Constructors
		/// <summary>
		/// Dummy constructor.
		/// </summary>
		public StopCheckCoarse_Request ()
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
			    // Same value as Id, repeated as a literal.
			    return 14;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
        {
            get
			{
			    return "StopCheckCoarse";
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
			    // Nothing is read, so Parsed is OK after every call.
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
