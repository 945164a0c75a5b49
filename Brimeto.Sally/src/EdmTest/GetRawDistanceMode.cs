/*
 * Defines the request and response for function 0x19 on interface 0x15, which reads back a
 * RawDistanceMode value. The request sends and parses nothing. The response reads and writes one
 * enum through CalrivoSerializeRoot. The Parsed state on each object tells a caller whether the
 * last ParseBinaryStream call finished, with Error left behind when it threw. The response mirrors
 * the pattern used for the collect-mode query with id 0x1A, differing only in the enum type and
 * the id.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Brimeto.Types.Request]
    public class GetRawDistanceMode_Request : DeviceRequest<GetRawDistanceMode_Request>
    {
        /// <summary>
        /// Kept equal to Func_Id; the response class below uses the same number, which is how the
        /// two are paired.
        /// </summary>
        public const byte Id = 0x19;
        
        public GetRawDistanceMode_Request()
        {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x19;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetRawDistanceMode";}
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
        /// With an empty try block the request produces a zero-length payload.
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
        /// No bytes are consumed; the request is treated as fully parsed whatever the reader holds.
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
    
    /// <summary>
    /// Response holding a single RawDistanceMode value, written as an enum through
    /// CalrivoSerializeRoot.
    /// </summary>
    [Brimeto.Types.Response]
    public class GetRawDistanceMode_Response : DeviceResponse<GetRawDistanceMode_Response>
    {
        public const byte Id = 0x19;
        
        private RawDistanceMode mode;
        
        public GetRawDistanceMode_Response()
        {
            // RawDistanceMode.None is the starting state, so a response that was never parsed
            // reads as None rather than as a real mode.
            this.mode = RawDistanceMode.None;
        }
        
        public GetRawDistanceMode_Response(RawDistanceMode mode)
        {
            // Used when building a response locally, for example to serialize it with
            // ToBinaryStream.
            this.mode = mode;
        }
        
        [Description("")]
        public RawDistanceMode Mode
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
            get { return 0x19;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetRawDistanceMode";}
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
        /// The enum encoding is left to CalrivoSerializeRoot, so its width on the wire comes from that
        /// helper and not from this class.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<RawDistanceMode>(mode, writer);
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
                // Reads exactly what WriteEnum produces, so any change to the enum's underlying
                // type must be matched on the other end.
                this.Mode = (RawDistanceMode)CalrivoSerializeRoot.ReadEnum<RawDistanceMode>(reader);
                // Only reached after the read returns, so Complete never appears on a response
                // whose mode was not read.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // Leaves Error on the object and rethrows, so the exception still reaches the
                // caller.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
