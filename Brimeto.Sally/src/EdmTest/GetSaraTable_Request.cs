/*
 * Builds the GetSaraTable request, function id 44 on interface 21, whose only payload is an
 * RfeFpgaDac value chosen by the caller. The value travels as an enum.
 * CalrivoSerializeRoot.WriteEnum writes it and ReadEnum reads it back, so both directions use the
 * same enum encoding. The reply is GetSaraTable_Response, which holds the same id.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{

    [RequestAttribute]
    public class GetSaraTable_Request : DeviceRequest<GetSaraTable_Request>
    {
        public const byte Id = 44;
        public GetSaraTable_Request()
        {
            // Calling new on an enum yields its zero value, and that is what goes out unless Dac
            // is set.
            dac = new RfeFpgaDac();
        }

        public GetSaraTable_Request(RfeFpgaDac dac) { this.dac = dac; }

        #region Request properties
    
        private RfeFpgaDac dac;
        [Description("The EDM DAC")]
        public RfeFpgaDac  Dac
        {
            get { return dac; }
            set { dac = value; }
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
            get { return "GetSaraTable"; }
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
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(dac, writer);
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
                // The result of ReadEnum is cast back to RfeFpgaDac before it replaces the field.
                dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
            
                Parsed = ParsedStatus.Copied;
            }
            catch (Exception)
            {
                // A failed enum read marks the request Exceeded and rethrows.
                Parsed = ParsedStatus.Exceeded;
                throw;
            }
        }

        #endregion
    }
}
