/*
 * Holds the reply to the accelerometer settings command, function 39 on interface 15, whose only
 * payload is one 32-bit unsigned control code. ToBinaryStream writes that value and
 * ParseBinaryStream reads it back. Parsing sets Parsed to OK on success, or to NOK before
 * rethrowing on failure.
 */
using System;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>
	/// Response from AccelerometerSettings_Request
	/// </summary>
	#region class AccelerometerSettings_Response
	
    [Response]
	[Description("Send settings for accelerometer.")]
	public class AccelerometerSettings_Response : DeviceResponse<AccelerometerSettings_Response>
	{
		#region Constants
		
        /// <summary>
        /// Keep this equal to Func_Id and to AccelerometerSettings_Request.Id.
        /// </summary>
        public const byte Id = 39;
		
		#endregion
	
        private TU32 controlCodeToFpga;
        
		public AccelerometerSettings_Response()
		{
            // The field starts as a new TU32 and is replaced by ParseBinaryStream or by the
            // setter.
            controlCodeToFpga = new TU32();

		}
		
        public AccelerometerSettings_Response(TU32 controlCodeToFpga)
        {
            this.controlCodeToFpga = controlCodeToFpga;

        }
		
	    [Description("This code has been sent to fpga via SPI.")]
        public TU32 ControlCodeToFpga
        {
            get { return this.controlCodeToFpga; }
            set { this.controlCodeToFpga = value; }
        }

		[DefaultValue(false)]
		public override bool IsInternal
		{
				get { return false; }
		}
		
		
		[Browsable(false)]
		public override byte Func_Id
		{
				get { return 39; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
				get { return "AccelerometerSettings"; }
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
		/// Serializes this instance AccelerometerSettings_Response to the passed BinaryWriter.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                // The whole payload is this one value, so a serialized response is exactly one
                // TU32 wide.
                controlCodeToFpga.ToBinaryStream(writer);

			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parses the inCmdData buffer and initializes the fields of this instance AccelerometerSettings_Response.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader,out this.controlCodeToFpga);
				
				// Reached only when UnPack returned without throwing; otherwise Parsed becomes NOK
				// and the exception propagates.
				Parsed = ParsedStatus.OK;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.NOK;
				throw;
			}
		}

#endregion //Serialization

	#endregion //Class AccelerometerSettings_Response
	}
}
