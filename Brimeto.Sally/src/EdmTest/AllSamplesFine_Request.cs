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
    /// StartSample, 4
    /// StopSample, 4
    /// AverageShots, 4
    /// Count after request, Size in bytes
    /// </summary>
    [Request]
    public class AllSamplesFine_Request : DeviceRequest<AllSamplesFine_Request>
    {
        /// <summary>
        /// Command Id to send this request
        /// </summary>
        public new const Byte Id = 47;

        /// <summary>
        /// Start sample number of the, counting from laser trigger.
        /// Must be in the range 0 - 65535 and less then StopSample
        /// </summary>
        [Description("Start sample number of the, counting from laser trigger.\nMust be in the range 0 - 65535 and less then StopSample")]
        public TU32 StartSample
        {
            get
            {
                return startSample;
            }
            set
            {
                startSample=value;
            }
        }

        /// <summary>
        /// Send sample up to this sample number, counting from laser trigger.
        /// Must by in the range 1 - 65535 and greater the StartSample
        /// </summary>
        [Description("Send sample up to this sample number, counting from laser trigger.\nMust by in the range 1 - 65535 and greater the StartSample")]
        public TU32 StopSample
        {
            get
            {
                return stopSample;
            }
            set
            {
                stopSample=value;
            }
        }

        /// <summary>
        /// The returned sample value for every position is a sum of several laser shots.
        /// Chose in the range 1 - 256 values added together.
        /// </summary>
        [Description("The returned sample value for every position is a sum of several laser shots.\nChose in the range 1 - 256 values added together.")]
        public TU32 AverageShots
        {
            get
            {
                return averageShots;
            }
            set
            {
                averageShots = value;
            }
        }

        /// <summary>
        /// The constructor
        /// </summary>
        public AllSamplesFine_Request()
        {
            // Each field starts as a fresh TU32 so all three can be written before any is set;
            // this means the range rules in the field comments are not checked here.
            startSample = new TU32();
            stopSample = new TU32();
            averageShots = new TU32();
        }

        /// <summary>
        /// The constructor with all properties
        /// </summary>
        public AllSamplesFine_Request(TU32 startSample, TU32 stopSample, TU32 averageShots)
        {
            // No range or ordering check is made; StartSample below StopSample and AverageShots
            // from 1 to 256 are left to the caller.
            this.startSample = startSample;
            this.stopSample = stopSample;
            this.averageShots = averageShots;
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
                // Must match the Id constant of 47 and the response's Func_Id.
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
            try
            {
                // The wire order is start, stop, shots; ParseBinaryStream reads them in the same
                // order, so the two must change together. With three 4-byte fields that is 12
                // bytes.
                startSample.ToBinaryStream(writer);
                stopSample.ToBinaryStream(writer);
                averageShots.ToBinaryStream(writer);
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
            // The fields are read in the order they are written; swapping any pair would mix up
            // start, stop and shot count without raising an error.
            try
            {
                // unpack
                Globals.UnPack(reader, out startSample);

                // unpack
                Globals.UnPack(reader, out stopSample);

                // unpack
                Globals.UnPack(reader, out averageShots);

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

        // Start sample number of the, counting from laser trigger.
        // Must be in the range 0 - 65535 and less then StopSample
        private TU32 startSample;

        // Send sample up to this sample number, counting from laser trigger.
        // Must by in the range 1 - 65535 and greater the StartSample
        private TU32 stopSample;

        // The returned sample value for every position is a sum of several laser shots.
        // Chose in the range 1 - 256 values added together.
        private TU32 averageShots;
        #endregion
    }
}
