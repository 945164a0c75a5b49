/*
 * Defines the reply to GetCpuClocks (0x20 on interface 0x2F), which holds an array of Clock
 * entries. ToBinaryStream writes the array and ParseBinaryStream reads it back, setting Parsed to
 * VALUES_OK, or to VALUES_GARBAGE before rethrowing if reading fails.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>Gets frequencies for a lot of internal clocks.</summary>
    [Response]
    [Description("Gets frequencies for a lot of internal clocks.")]
    public class GetCpuClocks_Response : DeviceResponse<GetCpuClocks_Response>
    {
        #region Constants

        public const byte Id = 0x20;
        #endregion

        #region Fields

        /// <summary>
        /// The array is the whole payload; its element count and layout are whatever TArray and
        /// Clock define.
        /// </summary>
        private TArray<Clock> clocks;
        #endregion

        #region Constructors

        public GetCpuClocks_Response()
        {
            // Starts empty rather than null, so serializing a new instance does not throw.
            clocks = new TArray<Clock>();
        }

        public GetCpuClocks_Response(TArray<Clock> clocks)
        {

            this.clocks = clocks;
        }

        #endregion

        #region Properties

        /// <summary>
        /// This is the only property here whose Description is null, so property views show no text
        /// for it.
        /// </summary>
        [Description(null)]
        public Clock[] Clocks
        {
            // The field is TArray<Clock> while the property is Clock[], so the get and set rely on
            // conversions between the two.
            get { return this.clocks; }
            set { this.clocks = value; }
        }
        /// <summary>Always false for user commands, only used for testing.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x20; } }

        [Browsable(false)]
        public override String Func_Name { get { return "GetCpuClocks"; } }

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
                // The array is the only thing written, so its layout is the entire payload.
                this.clocks.ToBinaryStream(writer);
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
                // The array's length is taken from the stream, and count is not used to check it.
                reader.UnPack<TArray<Clock>>(out this.clocks);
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
