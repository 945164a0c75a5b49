using System;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>
	/// Gets the motor information
	/// </summary>
	#region class ReadMotorInfo_Request
	
    [Request]
    [Description("Gets motor data from weim.")]
    public class ReadMotorInfo_Request : DeviceRequest<ReadMotorInfo_Request>
	{
		#region Constants
		
        /// <summary>
        /// Id 1 falls outside the 37-42 range of the other messages; with interface 15 it still
        /// picks this message.
        /// </summary>
        public const byte Id = 1;
		
		#endregion
	
		public ReadMotorInfo_Request()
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
				get { return 1; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
				get { return "ReadMotorInfo"; }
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
		/// Serializes this instance ReadMotorInfo_Request to the passed BinaryWriter.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The request has no payload.
			try
			{
			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parses the inCmdData buffer and initializes the fields of this instance ReadMotorInfo_Request.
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

	#endregion //Class ReadMotorInfo_Request
	}
}
