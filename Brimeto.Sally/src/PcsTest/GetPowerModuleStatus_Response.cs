/*
 * Holds the reply to the power module status query, function 42 on interface 15, carrying one
 * 16-bit unsigned status value. ToBinaryStream writes that value and ParseBinaryStream reads it.
 * Parsing sets Parsed to OK after the read, or to NOK before rethrowing.
 */
using System;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>
	/// Response from GetPowerModuleStatus_Request, returns current power-status
	/// </summary>
	#region class GetPowerModuleStatus_Response
	
    [Response]
    [Description("Gets actual power-status.")]
    public class GetPowerModuleStatus_Response : DeviceResponse<GetPowerModuleStatus_Response>
	{
		#region Constants
		
        /// <summary>
        /// Must match Func_Id and GetPowerModuleStatus_Request.Id.
        /// </summary>
        public const byte Id = 42;
		
		#endregion
	
        private TU16 powerModuleStatus;
        
		public GetPowerModuleStatus_Response()
		{
            // Starts as a new TU16 until a parse or the setter replaces it.
            powerModuleStatus = new TU16();

		}
		
        public GetPowerModuleStatus_Response(TU16 powerModuleStatus)
        {
            this.powerModuleStatus = powerModuleStatus;

        }
		
	    [Description("Bitmask for current status (using Enum PowerModule).")]
        public TU16 PowerModuleStatus
        {
            // Returns the stored TU16 as is. This class does not split the value into bits; that
            // is left to the caller.
            get { return this.powerModuleStatus; }
            set { this.powerModuleStatus = value; }
        }

		[DefaultValue(false)]
		public override bool IsInternal
		{
				get { return false; }
		}
		
		
		[Browsable(false)]
		public override byte Func_Id
		{
				get { return 42; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
				get { return "GetPowerModuleStatus"; }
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
		/// Serializes this instance GetPowerModuleStatus_Response to the passed BinaryWriter.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                // The payload is this single field, so the serialized response is one TU16 wide.
                powerModuleStatus.ToBinaryStream(writer);

			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parses the inCmdData buffer and initializes the fields of this instance GetPowerModuleStatus_Response.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader,out this.powerModuleStatus);
				
				Parsed = ParsedStatus.OK;
			}
			catch(Exception)
			{
				// After a failed read the status is NOK, and the field may not hold a value from
				// the device.
				Parsed = ParsedStatus.NOK;
				throw;
			}
		}

#endregion //Serialization

	#endregion //Class GetPowerModuleStatus_Response
	}
}
