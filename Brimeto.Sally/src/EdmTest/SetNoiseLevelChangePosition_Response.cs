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
    [Description("Write to Dafne the chunk position where it will change from High to low Noise detection level,")]
    public class SetNoiseLevelChangePosition_Response : DeviceResponse<SetNoiseLevelChangePosition_Response>
    {
        /// <summary>
        /// Command Id to send this request
        /// </summary>
        public new const Byte Id = 52;

        /// <summary>
        /// The constructor
        /// </summary>
        public SetNoiseLevelChangePosition_Response()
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
                // Must stay 52.
                return 52;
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
                return "SetNoiseLevelChangePosition";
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
            // The set command returns nothing.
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
            // Always Ok; no bytes are read.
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
