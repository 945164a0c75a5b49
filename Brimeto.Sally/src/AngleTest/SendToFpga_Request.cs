/*
 * Carries the request for function 27, SendToFpga, on interface 12, with a single TU32 value as
 * payload. ToBinaryStream hands writing to the value's own ToBinaryStream. ParseBinaryStream fills
 * the field through Globals.UnPack and records in Parsed whether that succeeded.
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
	public class SendToFpga_Request : DeviceRequest<SendToFpga_Request>
	{
		public const byte Id = 27;
		TU32 value;



		#region Constructors
		/// <summary>
		/// Dummy constructor.
		/// </summary>
		public SendToFpga_Request ()
		{
		    // The dummy constructor supplies a new TU32, so ToBinaryStream has an object to call
		    // on.
		    value = new TU32();
		}

		public SendToFpga_Request (TU32 value)
		{
		    this.value = value;
		}
		#endregion

		#region Attributes
		[Description("")]
		public TU32 Value
		{
		    get
			{
			    return value;
			}
		    set
			{
				// this. is required because the setter's implicit parameter, value, hides the
				// field of the same name.
				this.value = value;
			}
		}


		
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
				value.ToBinaryStream(writer);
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
				// Unpacks straight into the field; on failure Parsed becomes Failed and the
				// exception propagates.
				Globals.UnPack(reader, out value);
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
