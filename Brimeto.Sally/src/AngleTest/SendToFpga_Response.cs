/*
 * Models the reply to function 27, SendToFpga, on interface 12. The request carries a TU32, but
 * the reply carries no payload. Writing emits nothing and parsing only sets Parsed to OK.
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
	public class SendToFpga_Response : DeviceResponse<SendToFpga_Response>
	{
		public const byte Id = 27;



		#region Constructors
		/// <summary>
		/// Dummy constructor.
		/// </summary>
		public SendToFpga_Response ()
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
			    // Same number as Id, written again as a literal; both must stay equal to the
			    // request's 27.
			    return 27;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
        {
            get
			{
			    return "SendToFpga";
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
			    // Nothing is read, so the reader's position is left exactly where it was passed
			    // in.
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
