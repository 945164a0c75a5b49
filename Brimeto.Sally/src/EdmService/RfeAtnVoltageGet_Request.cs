using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    /// This request use a local monitor ADC to read the voltage on the two nods Uatn1 and Uatn2. For the ADC to be up and running
    /// the RFE board power state must be at least EdmService::RfePowerState_I2c, otherwise the reqest failes.
    /// Usally the two voltages only are of interest when set by the "slow" DAC controled via i2c bus or by the "fast" DAC:s
    /// controlled by Sara FPGA. When using "slow" DAC the RFE board shall be in the power state
    /// EdmService::RfePowerState_Static and when controlled by Sara FPGA shall power state be EdmService::RfePowerState_Dynamic.
    /// OBS note that SRX board power state need to be EdmService::SrxPowerState_FpgaConfigured or above for the RFE board
    /// to go to power state EdmService::RfePowerState_Dynamic.
    /// </summary>
    [RequestAttribute]
    [Description("This request use a local monitor ADC to read the voltage on the two nods Uatn1 and Uatn2. For the ADC to be up and running\nthe RFE board power state must be at least EdmService::RfePowerState_I2c, otherwise the reqest failes.\nUsally the two voltages only are of interest when set by the \"slow\" DAC controled via i2c bus or by the \"fast\" DAC:s\ncontrolled by Sara FPGA. When using \"slow\" DAC the RFE board shall be in the power state\nEdmService::RfePowerState_Static and when controlled by Sara FPGA shall power state be EdmService::RfePowerState_Dynamic.\nOBS note that SRX board power state need to be EdmService::SrxPowerState_FpgaConfigured or above for the RFE board\nto go to power state EdmService::RfePowerState_Dynamic.")]
    public class RfeAtnVoltageGet_Request : DeviceRequest<RfeAtnVoltageGet_Request>
    {
        //Class attributes
        public const byte Id = 17;

        //Class Properties
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return RfeAtnVoltageGet_Request.Id ; } }
        [Browsable(false)]
        public override string Func_Name { get { return "RfeAtnVoltageGet"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44 ; } }
        /// <summary>
        /// Zero is the default timeout, like every other message shown.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        //Operations
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The request takes no arguments; only the board power state decides whether the read
            // can succeed.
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
                // No bytes are consumed, so parsing always ends as OK.
                Parsed = ParsedStatus.ParsedOk;
            }
            catch (Exception)
            {
                // Parsed is marked failed before the rethrow.
                Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }
        
        
    }
    
}
