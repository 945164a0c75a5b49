/*
 * Defines the request that asks the device to run a March-FT test over a flash range, as function
 * 0x1D on interface 0x2F. The request carries a base address and a size in bytes. ToBinaryStream
 * writes those two fields in that order, and ParseBinaryStream reads them back the same way,
 * setting Parsed to VALUES_OK or VALUES_GARBAGE.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>Performs a March-FT test of the flash in given range.</summary>
    [Request]
    [Description("Performs a March-FT test of the flash in given range.")]
    public class FlashTestMarchFt_Request : DeviceRequest<FlashTestMarchFt_Request>
    {
        #region Constants

        public const byte Id = 0x1D;
        #endregion

        #region Fields

        /// <summary>
        /// This is the first value on the wire.
        /// </summary>
        private TU32 testBaseAddress;
        /// <summary>
        /// This is the second value on the wire, a byte count rather than an end address.
        /// </summary>
        private TU32 testSize;
        #endregion

        #region Constructors

        /// <summary>
        /// With both values at zero, the request names an empty range at address 0.
        /// </summary>
        public FlashTestMarchFt_Request()
        {
            testBaseAddress = new TU32(0u);
            testSize = new TU32(0u);
        }

        /// <summary>
        /// Stores the arguments as given. The summary's rule that the size must be a multiple of
        /// the block size is not checked here.
        /// </summary>
        public FlashTestMarchFt_Request(TU32 testBaseAddress,

                                        TU32 testSize)
        {

            this.testBaseAddress = testBaseAddress;

            this.testSize = testSize;
        }

        #endregion

        #region Properties

        /// <summary>Start address for test.</summary>
        [Description(@"Start address for test.")]
        public TU32 TestBaseAddress
        {
            get { return this.testBaseAddress; }
            set { this.testBaseAddress = value; }
        }

        /// <summary>Number of bytes to include in test (must be a multiple of block size).</summary>
        [Description(@"Number of bytes to include in test (must be a multiple of block size).")]
        public TU32 TestSize
        {
            // The setter accepts any value. Whether a size is a multiple of the block size is left
            // to whatever sends or receives the request.
            get { return this.testSize; }
            set { this.testSize = value; }
        }
        /// <summary>Always false for user commands, only used for testing.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x1D; } }

        [Browsable(false)]
        public override String Func_Name { get { return "FlashTestMarchFt"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2F; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }
        #endregion

        #region Methods

        /// <summary>
        /// Writes the base address first, then the size. ParseBinaryStream reads them in the same
        /// order, so the two methods must stay in step.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.testBaseAddress.ToBinaryStream(writer);
                this.testSize.ToBinaryStream(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the fields in the order ToBinaryStream wrote them. The count argument is ignored.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                reader.UnPack<TU32>(out this.testBaseAddress);
                reader.UnPack<TU32>(out this.testSize);
                Parsed = ParsedStatus.VALUES_OK;

            }
            catch (Exception exception)
            {
                // If the base address was read before the failure, it keeps its new value.
                Parsed = ParsedStatus.VALUES_GARBAGE;
                throw;
            }
        }

        #endregion
    }
}
