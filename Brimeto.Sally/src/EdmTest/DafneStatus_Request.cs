using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Format of request parameters.
    /// Count before request, Size in bytes
    /// No arguments
    /// Count after request, Size in bytes
    /// </summary>
    [Request]
    public class DafneStatus_Request : DeviceRequest<DafneStatus_Request>
    {
        /// <summary>
        /// Command Id to send this request
        /// </summary>
        public new const Byte Id = 50;

        /// <summary>
        /// The constructor
        /// </summary>
        public DafneStatus_Request()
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
                // Must stay 50 on both sides.
                return 50;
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
                return "DafneStatus";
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
            // The status query has no arguments.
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
            // Nothing is read; always Ok.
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
