/*
 * Defines function 19, SendCosSinVarToFpga, on interface 12 as a request with no parameters of its
 * own. ToBinaryStream therefore writes an empty payload, and ParseBinaryStream consumes nothing
 * and sets Parsed to OK.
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
	/// Sends cos/sin tables to fpga, with values from variables SinTable and CosTable.
	/// </summary>
	[Brimeto.Types.Request]
	[Description("Sends cos/sin tables to fpga, with values from variables SinTable and CosTable.")]
	public class SendCosSinVarToFpga_Request : DeviceRequest<SendCosSinVarToFpga_Request>
	{
		/// <summary>
		/// Id is 19; Func_Id returns the same number as a separate literal, so renumbering means
		/// updating both.
		/// </summary>
		public const byte Id = 19;



		#region Constructors
		/// <summary>
		/// Dummy constructor.
		/// </summary>
		public SendCosSinVarToFpga_Request ()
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
			    return 19;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
        {
            get
			{
			    // The name string matches the class name without its _Request suffix.
			    return "SendCosSinVarToFpga";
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
			    // The int literal 0 is converted implicitly to TU16.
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
			    // Parsed becomes OK on every call, since there is nothing here that can fail to
			    // read.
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
