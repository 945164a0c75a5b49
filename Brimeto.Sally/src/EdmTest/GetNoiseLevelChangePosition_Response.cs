using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Get the chunk position Dafne now using to change from High to low Noise detection level,
    /// Format of response parameters.
    /// Count, Size in bytes, Description
    /// ChunkPosition, 4
    /// </summary>
    [Response]
    [Description("Get the chunk position Dafne now using to change from High to low Noise detection level,")]
    public class GetNoiseLevelChangePosition_Response : DeviceResponse<GetNoiseLevelChangePosition_Response>
    {
        /// <summary>
        /// Command Id to send this request
        /// </summary>
        public new const Byte Id = 53;

        /// <summary>
        /// Carries the chunk position where the noise detection level changes from high to low, in
        /// the same 4-byte form as SetNoiseLevelChangePosition.
        /// </summary>
        [Description("")]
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
        public GetNoiseLevelChangePosition_Response()
        {
            // A fresh TU32 lets a default response be written before any parse.
            chunkPosition = new TU32();
        }

        /// <summary>
        /// The constructor with all properties
        /// </summary>
        public GetNoiseLevelChangePosition_Response(TU32 chunkPosition)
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
                // Must stay 53 to pair with the request.
                return 53;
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
                return "GetNoiseLevelChangePosition";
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
                // This payload is the only field, 4 bytes.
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
            // UnPack replaces chunkPosition; on failure Parsed is Failed and the exception is
            // thrown again.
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

        /// <summary>
        /// Chunk position where the noise detection level changes from high to low.
        /// </summary>
        private TU32 chunkPosition;
        #endregion
    }
}
