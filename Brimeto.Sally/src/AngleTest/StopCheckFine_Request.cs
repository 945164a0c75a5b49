/*
 * Carries the request for function 16, StopCheckFine, on interface 12, with no payload.
 * ToBinaryStream writes nothing, and ParseBinaryStream reads nothing and marks Parsed as OK.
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
	public class StopCheckFine_Request : DeviceRequest<StopCheckFine_Request>
	{
		/// <summary>
		/// Function 16 is paired with StartCheckFine's 15 only by name; the numbers are separate
		/// literals.
		/// </summary>
		public const byte Id = 16;



		#region Constructors
		/// <summary>
		/// Dummy constructor.
		/// </summary>
		public StopCheckFine_Request ()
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
			    // Repeats Id as a literal; change both together.
			    return 16;
			}
		}
		
		[Browsable(false)]
		public override string Func_Name
        {
            get
			{
			    return "StopCheckFine";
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
			    // With nothing to read, this assignment cannot be skipped by an exception.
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
