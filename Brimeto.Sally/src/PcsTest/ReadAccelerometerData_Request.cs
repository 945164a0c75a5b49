/*
 * Builds the accelerometer read command, function 40 on interface 15, which sends no parameters.
 * ToBinaryStream writes nothing and ParseBinaryStream only sets Parsed to OK. The two readings
 * come back in ReadAccelerometerData_Response, which carries the same function number.
 */
using System;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>
	/// Reads out the accelerometer values.
	/// </summary>
	#region class ReadAccelerometerData_Request
	
    [Request]
    [Description("Reads out accelerometer valus from weim.")]
    public class ReadAccelerometerData_Request : DeviceRequest<ReadAccelerometerData_Request>
	{
		#region Constants
		
        /// <summary>
        /// Must stay equal to Func_Id and ReadAccelerometerData_Response.Id.
        /// </summary>
        public const byte Id = 40;
		
		#endregion
	
		public ReadAccelerometerData_Request()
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
				get { return 40; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
				get { return "ReadAccelerometerData"; }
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
		/// Serializes this instance ReadAccelerometerData_Request to the passed BinaryWriter.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The body is empty, so this request adds no payload bytes.
			try
			{
			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parses the inCmdData buffer and initializes the fields of this instance ReadAccelerometerData_Request.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// No bytes are consumed, so the reader's position after parsing equals its
				// position before.
				Parsed = ParsedStatus.OK;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.NOK;
				throw;
			}
		}

#endregion //Serialization

	#endregion //Class ReadAccelerometerData_Request
	}
}
