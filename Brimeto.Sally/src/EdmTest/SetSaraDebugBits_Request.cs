/*
 * Builds the SetSaraDebugBits request, function id 40 on interface 21, whose payload is one TU32
 * of debug bits. ToBinaryStream writes the bits and ParseBinaryStream reads them back with
 * Globals.UnPack. SetSaraDebugBits_Response holds the same id and returns these bits together with
 * a second TU32 of returned bits.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{

    [RequestAttribute]
    public class SetSaraDebugBits_Request : DeviceRequest<SetSaraDebugBits_Request>
    {
        /// <summary>
        /// SetSaraDebugBits_Response holds the same value.
        /// </summary>
        public const byte Id = 40;
        public SetSaraDebugBits_Request()
        {
            // A new TU32 here means a request whose bits were never set still serializes a value.
            inBits = new TU32();
        }

        public SetSaraDebugBits_Request(TU32 inBits) { this.inBits = inBits; }

        #region Request properties
    
        private TU32 inBits;
        [Description("Send in the debug bits to Sara and responde with the bits returned.")]
        public TU32  InBits
        {
            get { return inBits; }
            set { inBits = value; }
        }
        #endregion

        #region Request Attributes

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

        #region Request Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            { 
                // The bits are the whole payload.
                inBits.ToBinaryStream(writer);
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
                // Replaces inBits through out with the value read from the stream.
                Globals.UnPack(reader, out inBits);
            
                Parsed = ParsedStatus.Copied;
            }
            catch (Exception)
            {
                // A failed read marks the request Exceeded, and the exception is rethrown
                // unchanged.
                Parsed = ParsedStatus.Exceeded;
                throw;
            }
        }

        #endregion
    }
}
