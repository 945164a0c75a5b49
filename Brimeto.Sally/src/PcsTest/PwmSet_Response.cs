/*
 * Represents the reply to the PWM setup command, function 37 on interface 15, with an empty
 * payload. Serialization writes nothing, and parsing reads nothing and only sets Parsed to OK.
 */
using System;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>
	/// Response from PwmSet_Request
	/// </summary>
	#region class PwmSet_Response
	
    [Response]
	[Description("PWM from X.35 is used as test signal for Accelerometer")]
	public class PwmSet_Response : DeviceResponse<PwmSet_Response>
	{
		#region Constants
		
        /// <summary>
        /// Must equal Func_Id and PwmSet_Request.Id.
        /// </summary>
        public const byte Id = 37;
		
		#endregion
	
		/// <summary>
		/// The parameterless constructor is the only one, since there is no field to initialize.
		/// </summary>
		public PwmSet_Response()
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
				get { return 37; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
				get { return "PwmSet"; }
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
		/// Serializes this instance PwmSet_Response to the passed BinaryWriter.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// No fields, so no bytes are written.
			try
			{
			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parses the inCmdData buffer and initializes the fields of this instance PwmSet_Response.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The reader is not touched, and the reply is accepted as parsed without
				// inspecting any bytes.
				Parsed = ParsedStatus.OK;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.NOK;
				throw;
			}
		}

#endregion //Serialization

	#endregion //Class PwmSet_Response
	}
}
