/*
 * Models the reply to function 18, RestartAngles, on interface 12, paired with the request type of
 * the same id and name. Both serialization methods handle a zero-length payload: nothing is
 * written, and parsing only records Parsed as OK.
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
	[Brimeto.Types.Response]
	[Description("Restart all ccd-sensors.")]
	public class RestartAngles_Response : DeviceResponse<RestartAngles_Response>
	{
		public const byte Id = 18;



		#region Constructors
		/// <summary>
		/// Dummy constructor.
		/// </summary>
		public RestartAngles_Response ()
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
			    // Duplicates the Id constant of 18 as a literal; change both together.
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
			    // Interface 12 is the one every request and response type in this namespace
			    // reports.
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
			    // No bytes are taken from the reader, so Parsed becomes OK without inspecting it
			    // and the reader's position is unchanged.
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
