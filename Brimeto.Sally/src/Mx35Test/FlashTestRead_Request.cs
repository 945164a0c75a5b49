/*
 * Defines the request that reads a run of 16-bit words from flash, as function 0x1C on interface
 * 0x2F. It carries a 32-bit start address and a 16-bit word count. ToBinaryStream writes them in
 * that order, and ParseBinaryStream reads them back the same way, setting Parsed to VALUES_OK or
 * VALUES_GARBAGE.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>Reads a number of word from the flash (for debugging purpose).</summary>
    [Request]
    [Description("Reads a number of word from the flash (for debugging purpose).")]
    public class FlashTestRead_Request : DeviceRequest<FlashTestRead_Request>
    {
        #region Constants

        public const byte Id = 0x1C;
        #endregion

        #region Fields

        private TU32 readBaseAddress;
        /// <summary>
        /// This count is in 16-bit words, not bytes, and is limited to 65535 by the TU16 type. For
        /// example, a value of 4 asks for 4 words, which is 8 bytes.
        /// </summary>
        private TU16 readSize;
        #endregion

        #region Constructors

        /// <summary>
        /// The defaults give address 0 with a count of 0, a request for no words.
        /// </summary>
        public FlashTestRead_Request()
        {
            readBaseAddress = new TU32(0u);
            readSize = new TU16((ushort)0);
        }

        /// <summary>
        /// Stores the arguments as given, with no check that the range fits inside the flash
        /// addresses reported by FlashTestInfo.
        /// </summary>
        public FlashTestRead_Request(TU32 readBaseAddress,

                                     TU16 readSize)
        {

            this.readBaseAddress = readBaseAddress;

            this.readSize = readSize;
        }

        #endregion

        #region Properties

        /// <summary>Start address for read operation.</summary>
        [Description(@"Start address for read operation.")]
        public TU32 ReadBaseAddress
        {
            get { return this.readBaseAddress; }
            set { this.readBaseAddress = value; }
        }

        /// <summary>Number of words (16-bit) to read.</summary>
        [Description(@"Number of words (16-bit) to read.")]
        public TU16 ReadSize
        {
            get { return this.readSize; }
            set { this.readSize = value; }
        }
        /// <summary>Always false for user commands, only used for testing.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x1C; } }

        [Browsable(false)]
        public override String Func_Name { get { return "FlashTestRead"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2F; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }
        #endregion

        #region Methods

        /// <summary>
        /// Writes the address and then the count. The order must match ParseBinaryStream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.readBaseAddress.ToBinaryStream(writer);
                this.readSize.ToBinaryStream(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the address and then the count, ignoring count. Any bytes after the TU16 are left
        /// in the stream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                reader.UnPack<TU32>(out this.readBaseAddress);
                reader.UnPack<TU16>(out this.readSize);
                Parsed = ParsedStatus.VALUES_OK;

            }
            catch (Exception exception)
            {
                // If the address was unpacked before the failure, it keeps its new value.
                Parsed = ParsedStatus.VALUES_GARBAGE;
                throw;
            }
        }

        #endregion
    }
}
