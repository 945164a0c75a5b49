using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Format of response parameters.
    /// Count, Size in bytes, Description
    /// </summary>
    [Response]
    public class AllSamplesFine_Response : DeviceResponse<AllSamplesFine_Response>
    {
        /// <summary>
        /// Command Id to send this request
        /// </summary>
        public new const Byte Id = 47;

        /// <summary>
        /// The constructor
        /// </summary>
        public AllSamplesFine_Response()
        {
        }

        #region IDeviceDataType Members

        /// <summary>
        /// internal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Function Call Id
        /// </summary>
        [Browsable(false)]
        public override Byte Func_Id
        {
            get
            {
                // Must stay 47, the same as the request, for pairing.
                return 47;
            }
        }

        /// <summary>
        /// Function Name
        /// </summary>
        [Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "AllSamplesFine";
            }
        }

        /// <summary>
        /// Interface Id
        /// </summary>
        [Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get
            {
                return 21;
            }
        }

        /// <summary>
        /// Default timeout
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Send to TDP layer
        /// </summary>
        /// <param name="writer">Stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The reply carries no fields, so nothing is written.
            try
            {
            }
            catch (Exception)
            {
                // re-throw exception
                throw;
            }
        }

        /// <summary>
        /// Receive from TDP layer
        /// </summary>
        /// <param name="reader">Stream</param>
        /// <param name="count">Number parameters</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Accepts an empty reply and ignores count.
            try
            {
                // mark as parsed
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // mark as failed
                Parsed = ParsedStatus.Failed;
                // re-throw exception
                throw;
            }
        }

        #endregion
    }
}
