using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// The time out sets the maximum number of samples allowed to pass after laser trigg before Dafne defines the reference
    /// pulse as missing.
    /// Format of request parameters.
    /// Count before request, Size in bytes
    /// No arguments
    /// Count after request, Size in bytes
    /// </summary>
    [Request]
    [Description("The time out sets the maximum number of samples allowed to pass after laser trigg before Dafne defines the reference\npulse as missing.")]
    public class GetReferencePulseTimeout_Request : DeviceRequest<GetReferencePulseTimeout_Request>
    {
        /// <summary>
        /// Command Id to send this request
        /// </summary>
        public new const Byte Id = 46;

        /// <summary>
        /// The constructor
        /// </summary>
        public GetReferencePulseTimeout_Request()
        {
        }

        #region IDeviceDataType Members

        /// <summary>
        /// internal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            // Always false, so the request is not treated as internal; no instance state changes
            // this.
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
                // Must match the Id constant of 46 and the Func_Id of the response so the pair is
                // matched on the command number.
                return 46;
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
                return "GetReferencePulseTimeout";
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
                // Interface 21 is shared by every command in this group; changing it here alone
                // would split the request from its response.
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
                // Zero is returned here for every command in this group; what a zero timeout means
                // is decided by the caller of DefaultTimeOut.
                return 0;
            }
        }

        /// <summary>
        /// Send to TDP layer
        /// </summary>
        /// <param name="writer">Stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Writes nothing because the request has no arguments; the timeout value arrives only
            // in the response.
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
            // Reads no bytes and marks itself parsed, whatever count holds.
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
