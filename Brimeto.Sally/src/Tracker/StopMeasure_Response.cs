/*
 * Serves as the empty reply paired with the StopMeasure request through the shared Id 0x05 and
 * Func_Name. Serialization writes no bytes, and parsing consumes none before marking the object
 * OK.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Tracker
{   
    [Response]
    public class StopMeasure_Response : DeviceResponse<StopMeasure_Response>
    {
        [Browsable(false)]
        public const Byte Id = 0x05;

        public StopMeasure_Response()
        {
            
        }
        


        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override Byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override String Func_Name
        {
            get { return "StopMeasure"; }
        }

        [Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get { return 0x05; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0x0000; }
        }


        /// <summary>
        /// There are no fields, so the body is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads nothing, so the bytes that follow belong to the caller.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
