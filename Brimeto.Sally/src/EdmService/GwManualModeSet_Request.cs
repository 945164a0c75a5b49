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
    [RequestAttribute]
    [Description("In mode EdmService::AmplitudeControlled the grey wedge control process is feeded with target amplitude. The grey wedge try to keep the\ntarget amplitude at a suitable level, approximate 65% of max. If the measure process has reason to belive the reeciver path is\nsaturated it feed the grey wedge control process with maximal target amplitude to force the grey wedge to close and \nstabilize the situation.\nIn mode EdmService::ManualControlled the grey wedge position is set to a certain position with request GwPositionSet.")]
    public class GwManualModeSet_Request : DeviceRequest<GwManualModeSet_Request>
    {
        //Class attributes
        public const byte Id = 15;

        //Class Data Members
        private GwMode mode;

        //Class Constructors
        public GwManualModeSet_Request() : base()
        {
            // default(GwMode) is the enum value 0, whatever member that is, so an unset request
            // sends that mode.
            mode = default(GwMode);
        }

        /// <summary>
        /// Any GwMode value is accepted, including values outside the declared members.
        /// </summary>
        public GwManualModeSet_Request(	GwMode mode) : base()
        {
            this.mode = mode;
        }
        //Class Properties
        
        [Description(null)]
        
        public GwMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return GwManualModeSet_Request.Id ; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GwManualModeSet"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44 ; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        //Operations
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                                // The enum goes through CalrivoSerializeRoot.WriteEnum, so its
                                // wire width is decided there, not by GwMode's underlying type
                                // here.
                                CalrivoSerializeRoot.WriteEnum<GwMode>(mode, writer);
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
                                // ReadEnum must use the same encoding as WriteEnum above, or
                                // request and response will disagree on the mode.
                                mode =				(GwMode)CalrivoSerializeRoot.ReadEnum<GwMode>(reader);
                Parsed = ParsedStatus.ParsedOk;
            }
            catch (Exception)
            {
                // Parsed is marked failed before the rethrow, so the mode may keep its old value
                // while the status shows failure.
                Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }
        
        
    }
    
}
