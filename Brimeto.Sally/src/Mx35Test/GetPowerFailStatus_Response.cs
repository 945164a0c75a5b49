/*
 * Defines the reply to GetPowerFailStatus (0x1F on interface 0x2F), which carries two TBool flags:
 * whether POWERFAIL# is alerted now, and whether it has been alerted since boot. ToBinaryStream
 * writes currentlyAlerted and then hasAlerted, and ParseBinaryStream reads them back in that
 * order. Parsing sets Parsed to VALUES_OK on success, or to VALUES_GARBAGE before rethrowing on
 * failure.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>Get POWERFAIL# alert signal status</summary>
    [Response]
    [Description("Get POWERFAIL# alert signal status")]
    public class GetPowerFailStatus_Response : DeviceResponse<GetPowerFailStatus_Response>
    {
        #region Constants

        public const byte Id = 0x1F;
        #endregion

        #region Fields

        /// <summary>
        /// This is the first flag on the wire.
        /// </summary>
        private TBool currentlyAlerted;
        /// <summary>
        /// This is the second flag on the wire.
        /// </summary>
        private TBool hasAlerted;
        #endregion

        #region Constructors

        public GetPowerFailStatus_Response()
        {
            // Both flags take TBool's parameterless default, whatever value that type gives.
            currentlyAlerted = new TBool();
            hasAlerted = new TBool();
        }

        /// <summary>
        /// Stores the two flags as given. Nothing here relates them, so a reply with
        /// currentlyAlerted set and hasAlerted clear is accepted.
        /// </summary>
        public GetPowerFailStatus_Response(TBool currentlyAlerted,

                                           TBool hasAlerted)
        {

            this.currentlyAlerted = currentlyAlerted;

            this.hasAlerted = hasAlerted;
        }

        #endregion

        #region Properties

        /// <summary>If POWERFAIL# signal is alerted at this moment.</summary>
        [Description(@"If POWERFAIL# signal is alerted at this moment.")]
        public TBool CurrentlyAlerted
        {
            get { return this.currentlyAlerted; }
            set { this.currentlyAlerted = value; }
        }

        /// <summary>If the POWERFAIL# signal has ever been alerted since system boot.</summary>
        [Description(@"If the POWERFAIL# signal has ever been alerted since system boot.")]
        public TBool HasAlerted
        {
            get { return this.hasAlerted; }
            set { this.hasAlerted = value; }
        }
        /// <summary>Always false for user commands, only used for testing.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x1F; } }

        [Browsable(false)]
        public override String Func_Name { get { return "GetPowerFailStatus"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2F; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }
        #endregion

        #region Methods

        /// <summary>
        /// Writes currentlyAlerted first and hasAlerted second. Swapping these lines without also
        /// swapping ParseBinaryStream would exchange the two meanings on the other side.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.currentlyAlerted.ToBinaryStream(writer);
                this.hasAlerted.ToBinaryStream(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the flags in the order ToBinaryStream wrote them. count is ignored.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                reader.UnPack<TBool>(out this.currentlyAlerted);

                reader.UnPack<TBool>(out this.hasAlerted);
                Parsed = ParsedStatus.VALUES_OK;

            }
            catch (Exception exception)
            {
                // If currentlyAlerted was read before the failure, it keeps its new value while
                // hasAlerted keeps its old one.
                Parsed = ParsedStatus.VALUES_GARBAGE;
                throw;
            }
        }

        #endregion
    }
}
