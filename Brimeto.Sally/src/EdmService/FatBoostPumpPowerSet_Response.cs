using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    /// Set wanted power for boost-pump on FAT board.
    /// FAT board need to be in power states range EdmService::FatPowerState_I2c to EdmService::FatPowerState_PreAmplifier to 
    /// allow this request.
    /// If the pump is running the risk is high that laser security functionallity will hit in and put the board in power state
    /// EdmService::FatPowerState_SeedLaser. If the EEProm isn't powered there is a risk FW haven't been able to get
    /// default settings and will write over your settings when it get access to EEProm. As soon as FAT board power has reaches
    /// state EdmService::FatPowerState_I2c or above once FW has read the default settings.
    /// </summary>
    [ResponseAttribute]
    [Description("Set wanted power for boost-pump on FAT board.\nFAT board need to be in power states range EdmService::FatPowerState_I2c to EdmService::FatPowerState_PreAmplifier to \nallow this request.\nIf the pump is running the risk is high that laser security functionallity will hit in and put the board in power state\nEdmService::FatPowerState_SeedLaser. If the EEProm isn't powered there is a risk FW haven't been able to get\ndefault settings and will write over your settings when it get access to EEProm. As soon as FAT board power has reaches\nstate EdmService::FatPowerState_I2c or above once FW has read the default settings.")]
    public class FatBoostPumpPowerSet_Response : DeviceResponse<FatBoostPumpPowerSet_Response>
    {
        //Class attributes
        public const byte Id = 12;

        //Class Constructors
        public FatBoostPumpPowerSet_Response() : base()
        {
        }

        //Class Properties
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Func_Id pairs with the request of the same id, so the response and the request must both
        /// keep id 12.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return FatBoostPumpPowerSet_Response.Id ; } }
        [Browsable(false)]
        public override string Func_Name { get { return "FatBoostPumpPowerSet"; } }
        /// <summary>
        /// Every message in this service reports interface 44; changing it on one class alone would
        /// split a request from its response.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44 ; } }
        /// <summary>
        /// A default timeout of zero is used for every message shown here.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        //Operations
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The response carries no payload, so nothing is written and the packet body stays
            // empty.
            try
            {
                
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, so a stream failure reaches the caller with
                // its original stack trace.
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // With no fields to read, parsing always succeeds and the count argument is
                // ignored.
                Parsed = ParsedStatus.ParsedOk;
            }
            catch (Exception)
            {
                // The status is marked failed before the rethrow, so a caller that catches the
                // exception can still see that the parse did not complete.
                Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }
        
        
    }
    
}
