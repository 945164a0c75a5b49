/*
 * Represents the empty reply to the horizontal turn request, function 24 on interface 14. It holds
 * no fields, so writing emits nothing and parsing only sets the parsed status.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    [System.ComponentModel.Description(@"Turns to the specified horizontal angle and keeps the current vertical angle. TurnToComplete is sent when positioning is done.")]
    [Response()]
    public class TurnToHa_Response : DeviceResponse<TurnToHa_Response>
    {
        
        /// <summary>
        /// Equal to Func_Id and to TurnToHa_Request.Id.
        /// </summary>
        public const byte Id = 24;
        
        public TurnToHa_Response()
        {}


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
                return 24;
			}
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
			get
			{
                return "TurnToHa";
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
            // There is no data to write, because the reply is identified by its function and
            // interface numbers.
            try
            {
            }
            catch (Exception e) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The reader is not touched, since the reply has no fields.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception )
            {
                // Any exception in the try block sets Error and is rethrown.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
