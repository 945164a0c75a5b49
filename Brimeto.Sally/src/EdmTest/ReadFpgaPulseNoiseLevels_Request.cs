/*
 * Defines the obsolete request that asks the device for its pulse noise levels and carries no
 * arguments. Writing adds no bytes, and parsing consumes none before setting Parsed to RXOK. The
 * High and Low values travel back in ReadFpgaPulseNoiseLevels_Response, which shares this Id.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Description("Read the values \"High\" and \"Low\" for pulse noise levels.\nThe \"High\" value is not used in the FPGA for the moment (TBD). But the value must be set\nto a value above \"Low\" and and below 1024. (Low - High - 1024).\nThe FPGA will not use samples below \"Low\" in the distance calculation.\nAtleat three sample in a row must be above \"Low\" for the FPGA to accept data as pulse.")]
    [Obsolete(), Request]
    public class ReadFpgaPulseNoiseLevels_Request : DeviceRequest<ReadFpgaPulseNoiseLevels_Request>
    {
        /// <summary>
        /// Repeated as the literal returned by Func_Id and as ReadFpgaPulseNoiseLevels_Response.Id;
        /// change all of them together.
        /// </summary>
        public const byte Id = 0x87;

        public ReadFpgaPulseNoiseLevels_Request()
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
                return 0x87;
            }
        }
        [Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "ReadFpgaPulseNoiseLevels";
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
