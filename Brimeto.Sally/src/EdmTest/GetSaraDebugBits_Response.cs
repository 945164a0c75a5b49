/*
 * Holds the reply to GetSaraDebugBits: two TU32 values, InBits then OutBits, serialized back to
 * back in that order. ToBinaryStream asks each TU32 to write itself, and ParseBinaryStream reads
 * them with Globals.UnPack in the same order. The two methods must stay in step, or the values
 * swap on the other side. The message is marked Copied only after both fields are read.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{

    [ResponseAttribute]
    public class GetSaraDebugBits_Response : DeviceResponse<GetSaraDebugBits_Response>
    {
        public const byte Id = 41;
        public GetSaraDebugBits_Response()
        {
            // Both fields start with new instances, so serializing a response that was never
            // parsed still has values to write.
            inBits = new TU32();
            outBits = new TU32();
        }

        public GetSaraDebugBits_Response(TU32 inBits, TU32 outBits) { this.inBits = inBits;this.outBits = outBits; }

        #region Response properties
    
        private TU32 inBits;
        [Description("Status of the latest sent debug bits to Sara FPGA.")]
        public TU32  InBits
        {
            get { return inBits; }
            set { inBits = value; }
        }
    
        private TU32 outBits;
        [Description("Status of the latest returned debug bits from Sara FPGA.")]
        public TU32  OutBits
        {
            get { return outBits; }
            set { outBits = value; }
        }
        #endregion

        #region Response Attributes

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetSaraDebugBits"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        #endregion

        #region Response Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            { 
                // InBits is written first, and ParseBinaryStream depends on that order.
                inBits.ToBinaryStream(writer);
                outBits.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out inBits);
                // If this second read fails, inBits already holds its new value while Parsed
                // becomes Exceeded.
                Globals.UnPack(reader, out outBits);
            
                // Copied is set only once both values are in.
                Parsed = ParsedStatus.Copied;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Exceeded;
                throw;
            }
        }

        #endregion

    }
}
