/*
 * Defines the request and response for function 0x1A on interface 0x15, which reads back a
 * RawDistanceCollectMode value. The request has no payload, so only its identity properties
 * matter. The response carries a single enum. Both directions go through CalrivoSerializeRoot, so
 * ToBinaryStream and ParseBinaryStream agree on the encoding only while both use that helper. Each
 * class must report the same Func_Id and Func_InterfaceId as its partner so that a response can be
 * matched with its request.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Brimeto.Types.Request]
    public class GetRawDistanceCollectMode_Request : DeviceRequest<GetRawDistanceCollectMode_Request>
    {
        /// <summary>
        /// Must stay equal to the value returned by Func_Id below; the two are written separately,
        /// so changing one without the other splits them.
        /// </summary>
        public const byte Id = 0x1A;
        
        public GetRawDistanceCollectMode_Request()
        {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        
        /// <summary>
        /// Browsable(false) hides these protocol properties from a PropertyGrid, so only data
        /// properties such as Mode are shown for editing.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x1A;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetRawDistanceCollectMode";}
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x15;}
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0x00;}
        }
        
        /// <summary>
        /// The try block is empty, so serializing this request writes no bytes at all.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Nothing is read from the reader, so parsing cannot fail here and the request is always
        /// marked Complete.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
    
    [Brimeto.Types.Response]
    public class GetRawDistanceCollectMode_Response : DeviceResponse<GetRawDistanceCollectMode_Response>
    {
        public const byte Id = 0x1A;
        
        private RawDistanceCollectMode mode;
        
        public GetRawDistanceCollectMode_Response()
        {
            // A newly built response reports FpgaSdma until ParseBinaryStream or the Mode setter
            // replaces it.
            this.mode = RawDistanceCollectMode.FpgaSdma;
        }
        
        public GetRawDistanceCollectMode_Response(RawDistanceCollectMode mode)
        {
            this.mode = mode;
        }
        
        [Description("")]
        public RawDistanceCollectMode Mode
        {
            get { return mode; }
            set {mode = value;}
        }// Mode 
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x1A;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetRawDistanceCollectMode";}
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x15;}
        }
        
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0x00;}
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The width and format of the enum on the wire are decided by
                // CalrivoSerializeRoot, not by this class.
                CalrivoSerializeRoot.WriteEnum<RawDistanceCollectMode>(mode, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // If ReadEnum throws, the assignment never happens and Mode keeps its earlier
                // value; the catch below then records the failure.
                this.Mode = (RawDistanceCollectMode)CalrivoSerializeRoot.ReadEnum<RawDistanceCollectMode>(reader);
                // Set only after the read succeeds, so Complete always means the mode was actually
                // taken from the stream.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // Records the failure on the object before rethrowing. The bare throw keeps the
                // original stack, so callers get both the exception and a Parsed state they can
                // inspect.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
