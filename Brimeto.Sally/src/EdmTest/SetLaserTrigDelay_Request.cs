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
    /// Delay, 4
    /// Count after request, Size in bytes
    /// </summary>
    [Request]
    [Obsolete]
    public class SetLaserTrigDelay_Request : DeviceRequest<SetLaserTrigDelay_Request>
    {
        /// <summary>
        /// Command Id to send this request
        /// </summary>
        public new const Byte Id = 48;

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
        public SetLaserTrigDelay_Request()
        {
            // Delay0Ps is the default the enum field starts with when no delay is given.
            delay = LaserTrigDelay.Delay0Ps;
        }

        /// <summary>
        /// The constructor with all properties
        /// </summary>
        public SetLaserTrigDelay_Request(LaserTrigDelay delay)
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
                // Must match the Id constant of 48 and the response's Func_Id.
                return 48;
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
                return "SetLaserTrigDelay";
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
                // The enum goes through CalrivoSerializeRoot rather than a TU32, so its wire
                // width is set there; the format table lists it as 4 bytes.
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
            // The value read is cast to LaserTrigDelay as it is; whether unknown numbers are
            // rejected depends on ReadEnum.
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
