using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    ///Read the active setting for pump power laser on FAT board.
    ///Both pre-pump power and boost-pump power setting is deliverd.
    ///For a pump not activated the given power is zero.
    /// </summary>
    [RequestAttribute]
    [Description("Read the active setting for pump power laser on FAT board.\nBoth pre-pump power and boost-pump power setting is deliverd.\nFor a pump not activated the given power is zero.")]
    public class FatPumpPowerGet_Request : DeviceRequest<FatPumpPowerGet_Request>
    {
        //Class attributes
        public const byte Id = 16;

        //Class Properties
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return FatPumpPowerGet_Request.Id ; } }
        [Browsable(false)]
        public override string Func_Name { get { return "FatPumpPowerGet"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44 ; } }
        /// <summary>
        /// Zero is the default timeout here, as for every message in this service.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        //Operations
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The request only asks for current settings and has no payload.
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
