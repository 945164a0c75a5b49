/*
 * Defines the reply to FlashTestRead (0x1C on interface 0x2F), which holds the words read from
 * flash as an array of TU16. ToBinaryStream writes that single array and ParseBinaryStream reads
 * it back, setting Parsed to VALUES_OK on success or VALUES_GARBAGE before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>Reads a number of word from the flash (for debugging purpose).</summary>
    [Response]
    [Description("Reads a number of word from the flash (for debugging purpose).")]
    public class FlashTestRead_Response : DeviceResponse<FlashTestRead_Response>
    {
        #region Constants

        public const byte Id = 0x1C;
        #endregion

        #region Fields

        /// <summary>
        /// Each element is one 16-bit word, in the same unit as the request's ReadSize.
        /// </summary>
        private TArray<TU16> readData;
        #endregion

        #region Constructors

        public FlashTestRead_Response()
        {
            // The empty array lets ToBinaryStream run on a new instance without a null field.
            readData = new TArray<TU16>();
        }

        public FlashTestRead_Response(TArray<TU16> readData)
        {

            this.readData = readData;
        }

        #endregion

        #region Properties

        /// <summary>Data read from flash.</summary>
        [Description(@"Data read from flash.")]
        public TU16[] ReadData
        {
            // The TU16[] property and the TArray<TU16> field rely on conversions between the two
            // types in both directions.
            get { return this.readData; }
            set { this.readData = value; }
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

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.readData.ToBinaryStream(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The number of words comes from the stream itself, not from the ReadSize of the
                // request. Nothing here checks that the two agree.
                reader.UnPack<TArray<TU16>>(out this.readData);
                Parsed = ParsedStatus.VALUES_OK;

            }
            catch (Exception exception)
            {
                Parsed = ParsedStatus.VALUES_GARBAGE;
                throw;
            }
        }

        #endregion
    }
}
