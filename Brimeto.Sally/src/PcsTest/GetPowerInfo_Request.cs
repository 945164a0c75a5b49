using System;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>
	/// Asks for the power information, delivered via the PowerUpFinish event.
	/// </summary>
	#region class GetPowerInfo_Request
	
    [Request]
    [Description("Gives the client information of powers in pcs, via PowerUpFinish event.")]
    public class GetPowerInfo_Request : DeviceRequest<GetPowerInfo_Request>
	{
		#region Constants
		
        /// <summary>
        /// Request and response share id 41 on interface 15.
        /// </summary>
        public const byte Id = 41;
		
		#endregion
	
		public GetPowerInfo_Request()
		{
		}
			
		[DefaultValue(false)]
		public override bool IsInternal
		{
				get { return false; }
		}
		
		
		[Browsable(false)]
		public override byte Func_Id
		{
				get { return 41; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
				get { return "GetPowerInfo"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
				get { return 15; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
				get { return (TU16)0; }
		}

#region Serialization
		
		/// <summary>
		/// Serializes this instance GetPowerInfo_Request to the passed BinaryWriter.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The request has no payload. The power information comes through the PowerUpFinish
			// event, not this reply.
			try
			{
			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parses the inCmdData buffer and initializes the fields of this instance GetPowerInfo_Request.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// No fields, so parsing always succeeds.
				Parsed = ParsedStatus.OK;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.NOK;
				throw;
			}
		}

#endregion //Serialization

	#endregion //Class GetPowerInfo_Request
	}
}
