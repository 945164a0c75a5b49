using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    ///The request sets grey wedge in give position and sends the response when the position is reached.
    ///The request is possible to send during a measurement. Amplitude controlled grey wedge totally conteracts with a request
    ///of a certain position. So if the grey wedge isn't already in manual mode will this request force it in to manual mode.
    /// </summary>
    [ResponseAttribute]
    [Description("The request sets grey wedge in give position and sends the response when the position is reached.\nThe request is possible to send during a measurement. Amplitude controlled grey wedge totally conteracts with a request\nof a certain position. So if the grey wedge isn't already in manual mode will this request force it in to manual mode.")]
    public class GwPositionSet_Response : DeviceResponse<GwPositionSet_Response>
    {
        //Class attributes
        public const byte Id = 13;

        //Class Constructors
        public GwPositionSet_Response() : base()
        {
        }

        //Class Properties
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return GwPositionSet_Response.Id ; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GwPositionSet"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44 ; } }
        /// <summary>
        /// Zero is the default timeout, the same as the matching request.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        //Operations
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The response only confirms that the position was reached; it has no body to write.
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
                // An empty response always parses as OK whatever count is given.
                Parsed = ParsedStatus.ParsedOk;
            }
            catch (Exception)
            {
                // Parsed is marked failed before the rethrow so callers can inspect the state.
                Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }
        
        
    }
    
}
