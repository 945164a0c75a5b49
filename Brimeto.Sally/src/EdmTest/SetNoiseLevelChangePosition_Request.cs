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
    /// ChunkPosition, 4
    /// Count after request, Size in bytes
    /// </summary>
    [Request]
    [Description("Write to Dafne the chunk position where it will change from High to low Noise detection level,")]
    public class SetNoiseLevelChangePosition_Request : DeviceRequest<SetNoiseLevelChangePosition_Request>
    {
        /// <summary>
        /// Command Id to send this request
        /// </summary>
        public new const Byte Id = 52;

        /// <summary>
        /// Chunk position where Dafne will change from High to low Noise detection level,
        /// </summary>
        [Description("Chunk position where Dafne will change from High to low Noise detection level,")]
        public TU32 ChunkPosition
        {
            get
            {
                return chunkPosition;
            }
            set
            {
                chunkPosition=value;
            }
        }

        /// <summary>
        /// The constructor
        /// </summary>
        public SetNoiseLevelChangePosition_Request()
        {
            // A fresh TU32 keeps the field writable before it is set; no range is enforced.
            chunkPosition = new TU32();
        }

        /// <summary>
        /// The constructor with all properties
        /// </summary>
        public SetNoiseLevelChangePosition_Request(TU32 chunkPosition)
        {
            this.chunkPosition = chunkPosition;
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
                // Must stay 52 on both sides.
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
            try
            {
                // The 4-byte chunk position is the only argument.
                chunkPosition.ToBinaryStream(writer);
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
            // The same single field is read back, so request and parse stay in step.
            try
            {
                // unpack
                Globals.UnPack(reader, out chunkPosition);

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

        // Chunk position where Dafne will change from High to low Noise detection level,
        private TU32 chunkPosition;
        #endregion
    }
}
