/*
 * Defines a command message that carries no arguments. It identifies itself only through a fixed
 * function id, name and interface id. It writes no bytes when serialized, and on parsing it reads
 * nothing and simply marks itself parsed. The response class with the same id and name returns
 * three unsigned 32-bit values.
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
    [DescriptionAttribute(@"This reqest need Dafne to be powered up, SRX board in a power state equal to or above FpgaRun.
Reads the now active trig levels in Dafen FPGA.")]
    [RequestAttribute()]
    public class DafneTargetPulseTrigLevelsGet_Request
      : DeviceRequest<DafneTargetPulseTrigLevelsGet_Request>
    {
        public const byte Id = 30;
    
        public DafneTargetPulseTrigLevelsGet_Request()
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
            // Returns the same literal as Id and as the matching response. The values are written
            // separately, so a change to one must be repeated in the others.
            get { return 30; }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "DafneTargetPulseTrigLevelsGet"; }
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
                // There is no payload to read, so parsing succeeds without touching the reader.
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Error_Inclomplete;
                throw;
            }
        }
    }
    #endregion
}
