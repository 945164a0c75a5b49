/*
 * Holds the reply to SetSaraDebugBits: the bits written in and the bits returned, as two TU32
 * values serialized InBits first, then OutBits. Its layout is the same as
 * GetSaraDebugBits_Response, but it is a separate class with id 40 rather than 41. Serializing
 * asks each TU32 to write itself, and parsing reads them back in the same order with
 * Globals.UnPack.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{

    [ResponseAttribute]
    public class SetSaraDebugBits_Response : DeviceResponse<SetSaraDebugBits_Response>
    {
        public const byte Id = 40;
        public SetSaraDebugBits_Response()
        {
            // Both fields start as new TU32 instances, so a reply that was never parsed can still
            // be serialized.
            inBits = new TU32();
            outBits = new TU32();
        }

        public SetSaraDebugBits_Response(TU32 inBits, TU32 outBits) { this.inBits = inBits;this.outBits = outBits; }

        #region Response properties
    
        private TU32 inBits;
        [Description("The debug bits now written to Sara FPGA.")]
        public TU32  InBits
        {
            get { return inBits; }
            set { inBits = value; }
        }
    
        private TU32 outBits;
        [Description("The debug bits returned from Sara FPGA.")]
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
            get { return "SetSaraDebugBits"; }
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
                // Order matters here: swapping these two lines without swapping the reads below
                // would exchange the values on the other side.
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
                // A failure here leaves inBits updated and marks the reply Exceeded.
                Globals.UnPack(reader, out outBits);
            
                // The reply is marked Copied only after both fields are read.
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
