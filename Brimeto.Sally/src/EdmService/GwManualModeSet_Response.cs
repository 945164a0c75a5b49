using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    ///In mode EdmService::AmplitudeControlled the grey wedge control process is feeded with target amplitude. The grey wedge try to keep the
    ///target amplitude at a suitable level, approximate 65% of max. If the measure process has reason to belive the reeciver path is
    ///saturated it feed the grey wedge control process with maximal target amplitude to force the grey wedge to close and 
    ///stabilize the situation.
    ///In mode EdmService::ManualControlled the grey wedge position is set to a certain position with request GwPositionSet.
    /// </summary>
    [ResponseAttribute]
    [Description("In mode EdmService::AmplitudeControlled the grey wedge control process is feeded with target amplitude. The grey wedge try to keep the\ntarget amplitude at a suitable level, approximate 65% of max. If the measure process has reason to belive the reeciver path is\nsaturated it feed the grey wedge control process with maximal target amplitude to force the grey wedge to close and \nstabilize the situation.\nIn mode EdmService::ManualControlled the grey wedge position is set to a certain position with request GwPositionSet.")]
    public class GwManualModeSet_Response : DeviceResponse<GwManualModeSet_Response>
    {
        //Class attributes
        public const byte Id = 15;

        //Class Constructors
        public GwManualModeSet_Response() : base()
        {
        }

        //Class Properties
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return GwManualModeSet_Response.Id ; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GwManualModeSet"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44 ; } }
        /// <summary>
        /// Like the request, this message uses a zero default timeout.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        //Operations
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The response only acknowledges the mode change and has no body.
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
                // With nothing to read, the parse always ends as OK regardless of count.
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
