/*
 * Acknowledges the obsolete SetFpgaPulseNoiseLevels request without a payload: serializing writes
 * nothing, and parsing reads nothing before marking the message RXOK. The levels are not echoed
 * back; ReadFpgaPulseNoiseLevels is the message that returns them. Id, Func_Id and Func_Name must
 * match the request.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Description("Set two signal levels the FPGA use to seperate a pulse from the noise.\nThe \"High\" value is not used in the FPGA for the moment (TBD). But the argument must be set\nto a value above \"Low\" and and below 1024. (Low - High - 1024).\nThe FPGA will not use samples below \"Low\" in the distance calculation.\nAtleat three sample in a row must be above \"Low\" for the FPGA to accept data as pulse.")]
    [Obsolete(), Response]
    public class SetFpgaPulseNoiseLevels_Response : DeviceResponse<SetFpgaPulseNoiseLevels_Response>
    {
        public const byte Id = 0x86;

        public SetFpgaPulseNoiseLevels_Response()
        {
        }

        #region Properties
        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        public override Byte Func_Id
        {
            get
            {
                return 0x86;
            }
        }
        [Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "SetFpgaPulseNoiseLevels";
            }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get
            {
                return 0x15;
            }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }
        #endregion

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.RXOK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
