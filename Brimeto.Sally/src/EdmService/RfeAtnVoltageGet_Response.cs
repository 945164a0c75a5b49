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
    [ResponseAttribute]
    [Description("This request use a local monitor ADC to read the voltage on the two nods Uatn1 and Uatn2. For the ADC to be up and running\nthe RFE board power state must be at least EdmService::RfePowerState_I2c, otherwise the reqest failes.\nUsally the two voltages only are of interest when set by the \"slow\" DAC controled via i2c bus or by the \"fast\" DAC:s\ncontrolled by Sara FPGA. When using \"slow\" DAC the RFE board shall be in the power state\nEdmService::RfePowerState_Static and when controlled by Sara FPGA shall power state be EdmService::RfePowerState_Dynamic.\nOBS note that SRX board power state need to be EdmService::SrxPowerState_FpgaConfigured or above for the RFE board\nto go to power state EdmService::RfePowerState_Dynamic.")]
    public class RfeAtnVoltageGet_Response : DeviceResponse<RfeAtnVoltageGet_Response>
    {
        //Class attributes
        public const byte Id = 17;

        //Class Data Members
        private TD64 uatn1;
        /// <summary>
        /// Both voltages are TD64 values in volts. Meaningful readings need the RFE board in a
        /// power state of at least RfePowerState_I2c.
        /// </summary>
        private TD64 uatn2;

        //Class Constructors
        public RfeAtnVoltageGet_Response() : base()
        {
            // Both fields start as fresh TD64 instances, so a default response serializes without
            // a null field.
            uatn1				= new TD64();
            uatn2				= new TD64();
        }

        /// <summary>
        /// Both objects are stored as given, not copied.
        /// </summary>
        public RfeAtnVoltageGet_Response(	TD64 uatn1, TD64 uatn2) : base()
        {
            this.uatn1 = uatn1;
            this.uatn2 = uatn2;
        }
        //Class Properties
        
        [Description(@"Voltage at the nod UATN1. Unit V.")]
        
        public TD64 Uatn1
        {
            get { return uatn1; }
            set { uatn1 = value; }
        }
        
        [Description(@"Voltage at the nod UATN2. Unit V.")]
        
        public TD64 Uatn2
        {
            get { return uatn2; }
            set { uatn2 = value; }
        }
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return RfeAtnVoltageGet_Response.Id ; } }
        [Browsable(false)]
        public override string Func_Name { get { return "RfeAtnVoltageGet"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44 ; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        //Operations
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                                // Uatn1 is written before Uatn2. ParseBinaryStream must read them
                                // in the same order, or the two node voltages swap.
                                uatn1.ToBinaryStream(writer);
                uatn2.ToBinaryStream(writer);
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
                                // If the stream ends after the first value, uatn1 is already
                                // updated when the second UnPack throws.
                                Globals.UnPack(reader, out uatn1);
                Globals.UnPack(reader, out uatn2);
                Parsed = ParsedStatus.ParsedOk;
            }
            catch (Exception)
            {
                // Parsed is marked failed before the rethrow, even if uatn1 was already
                // overwritten.
                Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }
        
        
    }
    
}
