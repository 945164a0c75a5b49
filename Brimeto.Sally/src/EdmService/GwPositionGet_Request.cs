/*
 * Describes the grey wedge position query for interface 44 and function 14. The request has no
 * fields, so neither stream method moves any data and only the Parsed flag changes.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    ///Response with a momentan value of the GW position. If the grey wedge is in the mode GwMode::ManualControlled the
    ///responded position is for certain.
    /// </summary>
    [RequestAttribute]
    [Description("Response with a momentan value of the GW position. If the grey wedge is in the mode GwMode::ManualControlled the\nresponded position is for certain.")]
    public class GwPositionGet_Request : DeviceRequest<GwPositionGet_Request>
    {
        //Class attributes
        public const byte Id = 14;

        //Class Properties
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Function id 14 matches GwPositionGet_Response, which carries the position back.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return GwPositionGet_Request.Id ; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GwPositionGet"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44 ; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        //Operations
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Nothing is written, because this request has no fields to serialize.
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
                // With no fields to read, parsing only sets Parsed to ParsedOk and never touches
                // the reader.
                Parsed = ParsedStatus.ParsedOk;
            }
            catch (Exception)
            {
                // Any exception is passed on unchanged after the flag is set to failed.
                Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }
        
        
    }
    
}
