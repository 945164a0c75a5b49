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
    /// Delay, 4
    /// </summary>
    [Response]
    public class GetLaserTrigDelay_Response : DeviceResponse<GetLaserTrigDelay_Response>
    {
        /// <summary>
        /// Command Id to send this request
        /// </summary>
        public new const Byte Id = 49;

        /// <summary>
        /// Laser trigger delay
        /// </summary>
        [Description("")]
        public LaserTrigDelay Delay
        {
            get
            {
                return delay;
            }
            set
            {
                delay=value;
            }
        }

        /// <summary>
        /// The constructor
        /// </summary>
        public GetLaserTrigDelay_Response()
        {
            // Delay0Ps is the default until a reply is parsed.
            delay = LaserTrigDelay.Delay0Ps;
        }

        /// <summary>
        /// The constructor with all properties
        /// </summary>
        public GetLaserTrigDelay_Response(LaserTrigDelay delay)
        {
            this.delay = delay;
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
                // Must stay 49 to pair with GetLaserTrigDelay_Request.
                return 49;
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
                return "GetLaserTrigDelay";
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
            try
            {
                // Uses the same enum writer as SetLaserTrigDelay so both commands share one wire
                // form for the delay.
                CalrivoSerializeRoot.WriteEnum<LaserTrigDelay>(delay, writer);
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
            // Mirrors ToBinaryStream; a change to one enum helper must also be made in the other.
            try
            {
                // Read the value
                delay = (LaserTrigDelay)CalrivoSerializeRoot.ReadEnum<LaserTrigDelay>(reader);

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

        // Laser trigger delay
        private LaserTrigDelay delay;
        #endregion
    }
}
