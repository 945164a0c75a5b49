/*
 * Defines function 0x18 on interface 0x15, which reads back a block width from the SRX FPGA as a
 * TU32. The request is empty. The response holds the width and defers its byte layout to TU32's
 * own ToBinaryStream and to Globals.UnPack. This id sits next to 0x17, used by
 * SetSrxFpgaGwBlockWidth_Response in this namespace, and the ids must stay distinct for dispatch.
 */
namespace Brimeto.Sally.EdmTest
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Brimeto.Types.Request]
    public class GetSrxFpgaGwBlockWidth_Request : DeviceRequest<GetSrxFpgaGwBlockWidth_Request>
    {
        /// <summary>
        /// Duplicated in Func_Id; both must change together.
        /// </summary>
        public const byte Id = 0x18;
        
        public GetSrxFpgaGwBlockWidth_Request()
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
            get { return 0x18;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetSrxFpgaGwBlockWidth";}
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
        /// Writes nothing; the query itself carries no arguments.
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
        /// Consumes no input and reports Complete straight away.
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
    public class GetSrxFpgaGwBlockWidth_Response : DeviceResponse<GetSrxFpgaGwBlockWidth_Response>
    {
        public const byte Id = 0x18;
        
        /// <summary>
        /// Holds the width exactly as read; this class applies no range check or scaling to it.
        /// </summary>
        private TU32 width;
        
        public GetSrxFpgaGwBlockWidth_Response()
        {
            // Starts as a fresh TU32, so an unparsed response never holds a null width when
            // ToBinaryStream is called.
            this.width = new TU32();
        }
        
        public GetSrxFpgaGwBlockWidth_Response(TU32 width)
        {
            this.width = width;
        }
        
        [Description("Read the last written GW max value written to SRX FPGA.")]
        public TU32 Width
        {
            get { return width; }
            set {width = value;}
        }// width 
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x18;}
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetSrxFpgaGwBlockWidth";}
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
                // Layout is whatever TU32 writes; Globals.UnPack below must read the same form
                // back.
                this.width.ToBinaryStream(writer);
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
                // Replaces the field through out, so the earlier TU32 instance is discarded rather
                // than updated.
                Globals.UnPack(reader, out this.width);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // Marks the object as failed so that callers holding a reference can tell the
                // width is not valid.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
