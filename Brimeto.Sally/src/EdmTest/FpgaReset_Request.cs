/*
 * Describes the FPGA reset command as a request message whose only payload is the reset kind. The
 * serializer writes the type field through the CalrivoSerializeRoot enum helper, and the parser
 * reads it back through the matching helper, so both ends must agree on that encoding. The parser
 * marks the message RXOK only after the enum has been read. A failed read marks it Failed and lets
 * the exception propagate to the caller. The constant Id and the Func_Id property carry the same
 * value, also used by FpgaReset_Response, and must be changed together.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Description("Generate a 10-11ms long reset pulse to FPGA on SRX."), Request]
    public class FpgaReset_Request : DeviceRequest<FpgaReset_Request>
    {
        /// <summary>
        /// Kept equal to the literal in Func_Id and to FpgaReset_Response.Id, so a request and its
        /// reply share one function number; nothing in code ties these values together.
        /// </summary>
        public const byte Id = 0x88;
        private FpgaResetType type;

        public FpgaReset_Request()
        {
            // The parameterless constructor picks ShortReset, so a freshly created request already
            // holds a value that can be serialized.
            this.type = FpgaResetType.ShortReset;
        }

        public FpgaReset_Request(FpgaResetType type)
        {
            this.type = type;
        }

        #region Properties
        [Description("")]
        public FpgaResetType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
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
                return 0x88;
            }
        }
        [Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "FpgaReset";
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

        /// <summary>
        /// The only payload is the enum, written by CalrivoSerializeRoot; the reader must use the
        /// matching helper.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<FpgaResetType>(this.type, writer);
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
                // The assignment runs only after ReadEnum returns, so if the read throws, type
                // keeps its previous value and the catch below sets Parsed to Failed before
                // rethrowing.
                this.type = (FpgaResetType)CalrivoSerializeRoot.ReadEnum<FpgaResetType>(reader);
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
