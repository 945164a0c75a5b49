/*
 * Builds the request that sets or clears one bit of the FPGA action register, carrying the bit
 * number and the wanted state. The bit number is written as a TU8 through its own serializer, and
 * the state through the CalrivoSerializeRoot enum helper. ParseBinaryStream reads them back in
 * that order with the matching helpers. Parsed turns RXOK only after both fields are read; if
 * either read throws, it turns Failed and the exception propagates.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using Brimeto.Sally.Mx35Test;

    [Description("Set or Clear a bit in the FPGA action register."), Request]
    public class SetFpgaActionBit_Request : DeviceRequest<SetFpgaActionBit_Request>
    {
        public const byte Id = 0x85;
        /// <summary>
        /// The property description gives 0 to 31 as the range, but any TU8 value is stored and
        /// serialized as given.
        /// </summary>
        private TU8 bitNumber;
        private RegisterBitStatus wantedStatus;

        public SetFpgaActionBit_Request()
        {
            this.bitNumber = new TU8();
            // Defaults to Cleared, so a default-constructed request asks for the bit to be cleared
            // unless WantedStatus is changed.
            this.wantedStatus = RegisterBitStatus.Cleared;
        }

        public SetFpgaActionBit_Request(TU8 bitNumber, RegisterBitStatus wantedStatus)
        {
            this.bitNumber = bitNumber;
            this.wantedStatus = wantedStatus;
        }

        #region Properties
        [Description("Bit number (0-31) for the bit you want to toggle.")]
        public TU8 BitNumber
        {
            get
            {
                return this.bitNumber;
            }
            set
            {
                this.bitNumber = value;
            }
        }

        [Description("Chose if you want the bit set or cleared.")]
        public RegisterBitStatus WantedStatus
        {
            get
            {
                return this.wantedStatus;
            }
            set
            {
                this.wantedStatus = value;
            }
        }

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
                return 0x85;
            }
        }
        [Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "SetFpgaActionBit";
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
                // The bit number goes first; ParseBinaryStream reads the TU8 before the enum, so
                // the two methods must keep this order.
                this.bitNumber.ToBinaryStream(writer);
                // The enum is written in the form CalrivoSerializeRoot chooses, so the reader must
                // use the same helper.
                CalrivoSerializeRoot.WriteEnum<RegisterBitStatus>(this.wantedStatus, writer);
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
                Globals.UnPack<TU8>(reader, out this.bitNumber);
                // If ReadEnum throws, bitNumber already holds the value read above while
                // wantedStatus keeps its previous value.
                this.wantedStatus = (RegisterBitStatus)CalrivoSerializeRoot.ReadEnum<RegisterBitStatus>(reader);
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
