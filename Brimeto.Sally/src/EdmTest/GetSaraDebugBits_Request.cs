/*
 * Builds the GetSaraDebugBits request, function id 41 on interface 21, which has no payload.
 * ToBinaryStream writes no bytes and ParseBinaryStream consumes none. Its answer comes back as
 * GetSaraDebugBits_Response, which holds the same id 41.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{

    [RequestAttribute]
    public class GetSaraDebugBits_Request : DeviceRequest<GetSaraDebugBits_Request>
    {
        /// <summary>
        /// Func_Id returns this value, and GetSaraDebugBits_Response holds the same 41, so both
        /// must change together.
        /// </summary>
        public const byte Id = 41;
        public GetSaraDebugBits_Request() { }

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
            // DefaultTimeOut is 0 here, as in the other classes shown alongside it.
            get { return 0; }
        }

        #endregion

        #region Request Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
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
            
                // There is nothing to read, so parsing succeeds at once and marks the request
                // Copied.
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
