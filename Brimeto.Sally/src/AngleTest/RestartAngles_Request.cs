/*
 * Carries the request for function 18, RestartAngles, on interface 12, which has no payload.
 * ToBinaryStream writes no bytes, and ParseBinaryStream reads none and marks the request as parsed
 * with OK.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Sally;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.AngleTest
{
	/// <summary>
	/// Restart all ccd-sensors.
	/// </summary>
	[Brimeto.Types.Request]
	[Description("Restart all ccd-sensors.")]
	public class RestartAngles_Request : DeviceRequest<RestartAngles_Request>
	{
		public const byte Id = 18;



		#region Constructors
		/// <summary>
		/// Dummy constructor.
		/// </summary>
		public RestartAngles_Request ()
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
			    // Same value as the Id constant; the two literals are kept separately and must
			    // match.
			    return 18;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
        {
            get
			{
			    return "RestartAngles";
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
			    // The int literal 0 is converted implicitly to TU16 here.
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
			    // With no fields to read, nothing here can fail, so every call ends with Parsed
			    // set to OK.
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
