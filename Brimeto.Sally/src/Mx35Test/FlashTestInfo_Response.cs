/*
 * Holds the device's reply to FlashTestInfo (0x1B on interface 0x2F): flash start and end
 * addresses, erase block size, a list of flash ranges, and the total and used block counts.
 * ToBinaryStream writes the six fields in a fixed order and ParseBinaryStream reads them back in
 * that same order. Parsing sets Parsed to VALUES_OK on success; on failure it sets VALUES_GARBAGE
 * and rethrows. The parameterless constructor gives every field a value, so both methods can be
 * called on a new instance.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>Retrieves info about the flash.</summary>
    [Response]
    [Description("Retrieves info about the flash.")]
    public class FlashTestInfo_Response : DeviceResponse<FlashTestInfo_Response>
    {
        #region Constants

        public const byte Id = 0x1B;
        #endregion

        #region Fields

        /// <summary>
        /// The first three fields are TU32 and come first on the wire, in the order they are
        /// declared here.
        /// </summary>
        private TU32 flashAddressStart;
        private TU32 flashAddressEnd;
        private TU32 flashEraseBlockSize;
        /// <summary>
        /// On the wire this array follows the three TU32 values and comes before the two TU16
        /// counts.
        /// </summary>
        private TArray<FlashRange> flashRanges;
        private TU16 flashNumberOfBlocks;
        private TU16 flashNumberOfUsedBlocks;
        #endregion

        #region Constructors

        public FlashTestInfo_Response()
        {
            // Each field starts at zero or empty rather than null, because ToBinaryStream calls a
            // method on every field without checking it.
            flashAddressStart = new TU32(0u);
            flashAddressEnd = new TU32(0u);
            flashEraseBlockSize = new TU32(0u);
            flashRanges = new TArray<FlashRange>();
            flashNumberOfBlocks = new TU16((ushort)0);
            flashNumberOfUsedBlocks = new TU16((ushort)0);
        }

        /// <summary>
        /// Stores the given objects directly, with no range check. For example, nothing here checks
        /// that flashAddressEnd lies above flashAddressStart, or that the used count is at most the
        /// total.
        /// </summary>
        public FlashTestInfo_Response(TU32 flashAddressStart,

                                  TU32 flashAddressEnd,

                                  TU32 flashEraseBlockSize,
                                  TArray<FlashRange> flashRanges,
                                  TU16 flashNumberOfBlocks,
                                  TU16 flashNumberOfUsedBlocks)
        {

            this.flashAddressStart = flashAddressStart;

            this.flashAddressEnd = flashAddressEnd;

            this.flashEraseBlockSize = flashEraseBlockSize;
            this.flashRanges = flashRanges;
            this.flashNumberOfBlocks = flashNumberOfBlocks;
            this.flashNumberOfUsedBlocks = flashNumberOfUsedBlocks;
        }

        #endregion

        #region Properties

        /// <summary>Start address for flash in memory space.</summary>
        [Description(@"Start address for flash in memory space.")]
        public TU32 FlashAddressStart
        {
            get { return this.flashAddressStart; }
            set { this.flashAddressStart = value; }
        }

        /// <summary>End address for flash in memory space.</summary>
        [Description(@"End address for flash in memory space.")]
        public TU32 FlashAddressEnd
        {
            get { return this.flashAddressEnd; }
            set { this.flashAddressEnd = value; }
        }

        /// <summary>Block size in flash (minimum block that can erased at a time).</summary>
        [Description(@"Block size in flash (minimum block that can erased at a time).")]
        public TU32 FlashEraseBlockSize
        {
            get { return this.flashEraseBlockSize; }
            set { this.flashEraseBlockSize = value; }
        }

        /// <summary>An array of ranges (a range = adjacent blocks either in use or free) in flash.</summary>
        [Description(@"An array of ranges (a range = adjacent blocks either in use or free) in flash.")]
        public FlashRange[] FlashRanges
        {
            // The property is typed FlashRange[] while the field is TArray<FlashRange>. Both the
            // get and the set therefore rely on conversions between those two types being defined.
            get { return this.flashRanges; }
            set { this.flashRanges = value; }
        }

        /// <summary>Number of blocks in flash.</summary>
        [Description(@"Number of blocks in flash.")]
        public TU16 FlashNumberOfBlocks
        {
            get { return this.flashNumberOfBlocks; }
            set { this.flashNumberOfBlocks = value; }
        }

        /// <summary>Number of used block in flash (block containing some data != 0xFF).</summary>
        [Description(@"Number of used block in flash (block containing some data != 0xFF).")]
        public TU16 FlashNumberOfUsedBlocks
        {
            get { return this.flashNumberOfUsedBlocks; }
            set { this.flashNumberOfUsedBlocks = value; }
        }

        /// <summary>Always false for user commands, only used for testing.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x1B; } }

        [Browsable(false)]
        public override String Func_Name { get { return "FlashTestInfo"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2F; } }
        /// <summary>
        /// This is 12, the same as FlashTestInfo_Request; the other commands here return 0.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 12; } }
        #endregion

        #region Methods

        /// <summary>
        /// The order of these writes is the wire layout and must match ParseBinaryStream line for
        /// line. If two writes were swapped, every later value would be read into the wrong field.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.flashAddressStart.ToBinaryStream(writer);
                this.flashAddressEnd.ToBinaryStream(writer);
                this.flashEraseBlockSize.ToBinaryStream(writer);
                this.flashRanges.ToBinaryStream(writer);
                this.flashNumberOfBlocks.ToBinaryStream(writer);
                this.flashNumberOfUsedBlocks.ToBinaryStream(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        /// <summary>
        /// count is not consulted. Each UnPack takes only what its own type reads, so this method
        /// leaves any bytes after the last TU16 in the stream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                reader.UnPack<TU32>(out this.flashAddressStart);

                reader.UnPack<TU32>(out this.flashAddressEnd);

                reader.UnPack<TU32>(out this.flashEraseBlockSize);
                reader.UnPack<TArray<FlashRange>>(out this.flashRanges);
                reader.UnPack<TU16>(out this.flashNumberOfBlocks);
                reader.UnPack<TU16>(out this.flashNumberOfUsedBlocks);
                Parsed = ParsedStatus.VALUES_OK;

            }
            catch (Exception exception)
            {
                // Fields unpacked before the failure keep their new values while the later ones
                // keep their old ones. Callers should therefore check Parsed rather than trust the
                // fields.
                Parsed = ParsedStatus.VALUES_GARBAGE;
                throw;
            }
        }

        #endregion
    }
}
