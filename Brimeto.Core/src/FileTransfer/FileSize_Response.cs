using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Carries a signed 64 bit file size split into eight separate bytes, with the least
    /// significant byte first.
    /// </summary>
    [Response]
    public class FileSize_Response : DeviceResponse<FileSize_Response>
    {
        public const Byte Id = 0x14;

        
        /// <summary>
        /// A holds bits 0-7 and H holds bits 56-63. The size is the sum of each byte shifted left
        /// by 8 times its position. For example, A=0x00, B=0x04 and all others 0 give 0x0400, which
        /// is 1024.
        /// </summary>
        private TU8 sizeA;
        private TU8 sizeB;
        private TU8 sizeC;
        private TU8 sizeD;
        /// <summary>
        /// Bytes E to H cover sizes of 4 GiB and above; for smaller files they are zero.
        /// </summary>
        private TU8 sizeE;
        private TU8 sizeF;
        private TU8 sizeG;
        /// <summary>
        /// H holds the top byte, so its highest bit is the sign bit of the 64 bit value.
        /// </summary>
        private TU8 sizeH;

        public FileSize_Response()
		{			
			sizeA = new TU8(); //Bit 0-7 of the signed 64 bit size value. 
			sizeB = new TU8(); //Bit 8-15 of the signed 64 bit size value. 
			sizeC = new TU8(); //Bit 16-23 of the signed 64 bit size value. 
			sizeD = new TU8(); //Bit 24-31 of the signed 64 bit size value. 
			sizeE = new TU8(); //Bit 32-39 of the signed 64 bit size value. 
			sizeF = new TU8(); //Bit 40-47 of the signed 64 bit size value. 
			sizeG = new TU8(); //Bit 48-55 of the signed 64 bit size value. 
			sizeH = new TU8(); //Bit 56-63 of the signed 64 bit size value. 
		}

        /// <param name="sizeA">Bit 0-7 of the signed 64 bit size value. </param>
        /// <param name="sizeB">Bit 8-15 of the signed 64 bit size value. </param>
        /// <param name="sizeC">Bit 16-23 of the signed 64 bit size value. </param>
        /// <param name="sizeD">Bit 24-31 of the signed 64 bit size value. </param>
        /// <param name="sizeE">Bit 32-39 of the signed 64 bit size value. </param>
        /// <param name="sizeF">Bit 40-47 of the signed 64 bit size value. </param>
        /// <param name="sizeG">Bit 48-55 of the signed 64 bit size value. </param>
        /// <param name="sizeH">Bit 56-63 of the signed 64 bit size value. </param>
        public FileSize_Response(TU8 sizeA, TU8 sizeB, TU8 sizeC, TU8 sizeD, TU8 sizeE, TU8 sizeF, TU8 sizeG, TU8 sizeH)
		{
			this.sizeA = sizeA;
			this.sizeB = sizeB;
			this.sizeC = sizeC;
			this.sizeD = sizeD;
			this.sizeE = sizeE;
			this.sizeF = sizeF;
			this.sizeG = sizeG;
			this.sizeH = sizeH;
		}
        /// <summary>
        /// Bit 0-7 of the signed 64 bit size value. 
        /// </summary>
        [Description("Bit 0-7 of the signed 64 bit size value. ")]
        public TU8 SizeA
        {
            get
            {
                return this.sizeA;
            }
            set
            {
                this.sizeA = value;
            }
        }
        /// <summary>
        /// Bit 8-15 of the signed 64 bit size value. 
        /// </summary>
        [Description("Bit 8-15 of the signed 64 bit size value. ")]
        public TU8 SizeB
        {
            get
            {
                return this.sizeB;
            }
            set
            {
                this.sizeB = value;
            }
        }
        /// <summary>
        /// Bit 16-23 of the signed 64 bit size value. 
        /// </summary>
        [Description("Bit 16-23 of the signed 64 bit size value. ")]
        public TU8 SizeC
        {
            get
            {
                return this.sizeC;
            }
            set
            {
                this.sizeC = value;
            }
        }
        /// <summary>
        /// Bit 24-31 of the signed 64 bit size value. 
        /// </summary>
        [Description("Bit 24-31 of the signed 64 bit size value. ")]
        public TU8 SizeD
        {
            get
            {
                return this.sizeD;
            }
            set
            {
                this.sizeD = value;
            }
        }
        /// <summary>
        /// Bit 32-39 of the signed 64 bit size value. 
        /// </summary>
        [Description("Bit 32-39 of the signed 64 bit size value. ")]
        public TU8 SizeE
        {
            get
            {
                return this.sizeE;
            }
            set
            {
                this.sizeE = value;
            }
        }
        /// <summary>
        /// Bit 40-47 of the signed 64 bit size value. 
        /// </summary>
        [Description("Bit 40-47 of the signed 64 bit size value. ")]
        public TU8 SizeF
        {
            get
            {
                return this.sizeF;
            }
            set
            {
                this.sizeF = value;
            }
        }
        /// <summary>
        /// Bit 48-55 of the signed 64 bit size value. 
        /// </summary>
        [Description("Bit 48-55 of the signed 64 bit size value. ")]
        public TU8 SizeG
        {
            get
            {
                return this.sizeG;
            }
            set
            {
                this.sizeG = value;
            }
        }
        /// <summary>
        /// Bit 56-63 of the signed 64 bit size value. 
        /// </summary>
        [Description("Bit 56-63 of the signed 64 bit size value. ")]
        public TU8 SizeH
        {
            get
            {
                return this.sizeH;
            }
            set
            {
                this.sizeH = value;
            }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal 
        { 
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x14; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "FileSize"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x10; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			get { return (TU16)(ushort)2; }
		}



        /// <summary>
		/// Write the response in binary blocks to a stream
		/// </summary>
		/// <param name="writer">The stream</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// Written in order A to H, which is little endian byte order. Changing the order
				// would scramble the size.
				sizeA.ToBinaryStream(writer);
				sizeB.ToBinaryStream(writer);
				sizeC.ToBinaryStream(writer);
				sizeD.ToBinaryStream(writer);
				sizeE.ToBinaryStream(writer);
				sizeF.ToBinaryStream(writer);
				sizeG.ToBinaryStream(writer);
				sizeH.ToBinaryStream(writer);
			} 
			catch (Exception)
			{
			    throw;
			}
		}
		
		/// <summary>
		/// Parse the response in binary blocks from a stream
		/// </summary>
		/// <param name="reader">The stream</param>
		/// <param name="count">The length of the stream</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try 
			{
				// Reads A to H in the same order as ToBinaryStream writes them.
				Globals.UnPack(reader, out sizeA);
				Globals.UnPack(reader, out sizeB);
				Globals.UnPack(reader, out sizeC);
				Globals.UnPack(reader, out sizeD);
				Globals.UnPack(reader, out sizeE);
				Globals.UnPack(reader, out sizeF);
				Globals.UnPack(reader, out sizeG);
				Globals.UnPack(reader, out sizeH);
					base.Parsed = ParsedStatus.OK;
			} 
			catch (Exception)
			{
				// If the stream ends early, for example after four bytes, Parsed becomes Error and
				// the exception is rethrown.
				base.Parsed = ParsedStatus.Error;
				throw;
			}
		}
    }
}
