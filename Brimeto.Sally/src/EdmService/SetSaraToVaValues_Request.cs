/*
 * Sends the command that loads all Sara registers from stored settings. It has no arguments, so
 * serialization writes nothing and parsing reads nothing before reporting success. Function id 27
 * matches the response class, which returns a SaraFpgaStatus.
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
    [RequestAttribute()]
    [DescriptionAttribute(@"Set all register in Sara according to settings in variable area.")]
    public class SetSaraToVaValues_Request
      : DeviceRequest<SetSaraToVaValues_Request>
    {
        public const byte Id = 27;
    
        public SetSaraToVaValues_Request()
        {
        }
        
        [DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            // Literal 27, repeated from Id and used again by the response.
            get { return 27; }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "SetSaraToVaValues"; }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            // Interface id 44, common to every message class here.
            get { return 44; }
        }
        
        [BrowsableAttribute(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return (TU16)(ushort)0; }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // There are no arguments to write.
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
                // There is no payload, so the reader is not touched.
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Same failure handling as the other messages: mark incomplete, then rethrow.
                base.Parsed = ParsedStatus.Error_Inclomplete;
                throw;
            }
        }
    }
    #endregion
}
