/*
 * Models the reply to function 25, StopCoarseAngle, on interface 12, paired with the request of
 * the same id and name. The reply has no body: writing produces nothing and parsing only marks
 * Parsed as OK.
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
	public class StopCoarseAngle_Response : DeviceResponse<StopCoarseAngle_Response>
	{
		public const byte Id = 25;



		#region Constructors
		/// <summary>
		/// Dummy constructor.
		/// </summary>
		public StopCoarseAngle_Response ()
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
			    // Duplicates Id as a literal; keep both at 25.
			    return 25;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
        {
            get
			{
			    return "StopCoarseAngle";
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
			    // Nothing is consumed from the reader before Parsed is set to OK.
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
