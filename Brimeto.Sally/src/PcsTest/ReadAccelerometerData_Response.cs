/*
 * Holds the reply to the accelerometer read command, function 40 on interface 15: two signed
 * 32-bit readings named AccPcs and AccSrx. ToBinaryStream writes AccPcs and then AccSrx, and
 * ParseBinaryStream reads them in the same order. Parsing marks Parsed OK once both are read, or
 * NOK before rethrowing.
 */
using System;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>
	/// Response from ReadAccelerometerData_Request
	/// </summary>
	#region class ReadAccelerometerData_Response
	
    [Response]
	[Description("Reads out accelerometer valus from weim.")]
	public class ReadAccelerometerData_Response : DeviceResponse<ReadAccelerometerData_Response>
	{
		#region Constants
		
        /// <summary>
        /// Keep this equal to Func_Id and ReadAccelerometerData_Request.Id.
        /// </summary>
        public const byte Id = 40;
		
		#endregion
	
        /// <summary>
        /// Both readings are TS32, so they can be negative. The payload is the two TS32 values in
        /// declaration order.
        /// </summary>
        private TS32 accPcs;
        private TS32 accSrx;
        
		public ReadAccelerometerData_Response()
		{
            // New TS32 values are placed in both fields until a parse or a setter replaces them.
            accPcs = new TS32();
            accSrx = new TS32();

		}
		
        public ReadAccelerometerData_Response(TS32 accPcs, TS32 accSrx)
        {
            this.accPcs = accPcs;
            this.accSrx = accSrx;

        }
		
	    [Description(null)]
        public TS32 AccPcs
        {
            get { return this.accPcs; }
            set { this.accPcs = value; }
        }

	    [Description(null)]
        public TS32 AccSrx
        {
            get { return this.accSrx; }
            set { this.accSrx = value; }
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
		/// Serializes this instance ReadAccelerometerData_Response to the passed BinaryWriter.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                // AccPcs is written first, then AccSrx. Swapping these lines without swapping the
                // reads in ParseBinaryStream would exchange the two readings.
                accPcs.ToBinaryStream(writer);
				
				accSrx.ToBinaryStream(writer);

			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parses the inCmdData buffer and initializes the fields of this instance ReadAccelerometerData_Response.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader,out this.accPcs);
				Globals.UnPack(reader,out this.accSrx);
				
				Parsed = ParsedStatus.OK;
			}
			catch(Exception)
			{
				// If the second read fails, accPcs may already hold the new reading while accSrx
				// does not.
				Parsed = ParsedStatus.NOK;
				throw;
			}
		}

#endregion //Serialization

	#endregion //Class ReadAccelerometerData_Response
	}
}
