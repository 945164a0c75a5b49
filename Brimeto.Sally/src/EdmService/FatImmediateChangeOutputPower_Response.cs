/*
 * Acknowledges the output-power change command with an empty payload. Nothing is written, nothing
 * is read, and parsing reports success at once. Its function id, name and interface id repeat
 * those of the request class for id 28.
 */
namespace Brimeto.Sally.EdmService
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Brimeto.Sally;
    
    #region Request & responses
    [DescriptionAttribute(@"This request is a help to change output power without changing measure mode.
You must also add the expected amplitude on reference pulse so FW can change the control limits for reference pulse.
The request will automatically put FAT board power in FatPowerState_SeedLaser before changing boost pump power
and then change back to earlier power state on FAT board. This to avoid that laser security functionallity will trigg.
If you only change power on boost pump, measurements may still fail since FW doesn't get information about the change
of reference pulse amplitude.")]
    [ResponseAttribute()]
    public class FatImmediateChangeOutputPower_Response
      : DeviceResponse<FatImmediateChangeOutputPower_Response>
    {
        /// <summary>
        /// The literal in Func_Id duplicates this value, so both need editing together.
        /// </summary>
        public const byte Id = 28;
    
        public FatImmediateChangeOutputPower_Response()
        {
        }
        
        [DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            // Fixed at false, as in every message class in these files.
            get { return false; }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            // Matches the request's Func_Id of 28.
            get { return 28; }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            // Spelled exactly as the request's Func_Name.
            get { return "FatImmediateChangeOutputPower"; }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 44; }
        }
        
        [BrowsableAttribute(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return (TU16)(ushort)0; }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // The body is empty because the response has no fields to serialize.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try	
            {
                // No bytes are consumed from the reader, so the stream position is unchanged after
                // parsing.
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Same incomplete-then-rethrow handling as the messages that do read data.
                base.Parsed = ParsedStatus.Error_Inclomplete;
                throw;
            }
        }
    }
    #endregion
}
