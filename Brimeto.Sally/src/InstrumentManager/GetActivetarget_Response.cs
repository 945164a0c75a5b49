/*
 * Carries the active target type returned for function 23 and moves it to and from a binary stream
 * as a single enum value. WriteEnum and ReadEnum from the shared serializer handle the encoding,
 * so both directions stay in step as long as they use the same enum type.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    [System.ComponentModel.Description(@"Gets the type of the active target (prism/dr)")]
    [Response()]
    public class GetActivetarget_Response : DeviceResponse<GetActivetarget_Response>
    {
        
        public const byte Id = 23;
        private ActiveTarget activeTarget;
        
        public GetActivetarget_Response()
        {
            // None is the starting value until the response is assigned or parsed.
            activeTarget = ActiveTarget.None;
        }

        public GetActivetarget_Response( ActiveTarget activeTarget)
        {
            this.activeTarget = activeTarget;
        }

     

        [System.ComponentModel.Description(@"")]
        public ActiveTarget ActiveTarget
        {
            get { return this.activeTarget; }
            set { this.activeTarget = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
			get
			{
                return false;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
			get
			{
                return 23;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
			get
			{
                return "GetActivetarget";
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
			get
			{
                return 14;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
			get
			{
                return 0;
			}
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // This single enum is the entire payload.
                CalrivoSerializeRoot.WriteEnum<ActiveTarget>(activeTarget, writer);
            }
            catch (Exception e) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                activeTarget = (ActiveTarget)CalrivoSerializeRoot.ReadEnum<ActiveTarget>(reader);
                // Parsed is set only after the enum was read without an exception.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception )
            {
                // On failure the status becomes Error and the exception is rethrown; activeTarget
                // keeps its previous value, because the assignment never ran.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
