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
    /// Format of response parameters.
    /// Count, Size in bytes, Description
    /// 1, 4, Unit samples.
    /// </summary>
    [Response]
    [Description("The time out sets the maximum number of samples allowed to pass after laser trigg before Dafne defines the reference\npulse as missing.")]
    public class GetReferencePulseTimeout_Response : DeviceResponse<GetReferencePulseTimeout_Response>
    {
        /// <summary>
        /// Command Id to send this request
        /// </summary>
        public new const Byte Id = 46;

        /// <summary>
        /// TimeOut
        /// </summary>
        [Description("Unit samples.")]
        public TU32 TimeOut
        {
            get
            {
                return timeOut;
            }
            set
            {
                timeOut=value;
            }
        }

        /// <summary>
        /// The constructor
        /// </summary>
        public GetReferencePulseTimeout_Response()
        {
            // A fresh TU32 keeps timeOut non-null so ToBinaryStream can run before any parse or
            // set.
            timeOut = new TU32();
        }

        /// <summary>
        /// The constructor with all properties
        /// </summary>
        public GetReferencePulseTimeout_Response(TU32 timeOut)
        {
            // Keeps the given reference as it is; a null argument fails later in ToBinaryStream
            // rather than here.
            this.timeOut = timeOut;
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
                // Must stay equal to the request's Func_Id of 46 so the reply is paired with its
                // command.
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
                // Same interface 21 as the request; both sides must agree.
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
            try
            {
                // The 4-byte sample count is the whole payload, in the same place that
                // ParseBinaryStream reads it from.
                timeOut.ToBinaryStream(writer);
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
            // If UnPack throws, Parsed becomes Failed and the exception still reaches the caller,
            // so a short reply is never reported as Ok.
            try
            {
                // unpack
                Globals.UnPack(reader, out timeOut);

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

        #region private data

        // TimeOut
        private TU32 timeOut;
        #endregion
    }
}
