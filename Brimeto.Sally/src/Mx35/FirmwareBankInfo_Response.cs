/*
 * Defines the response half of FirmwareBankInfo, matched to its request by function id 24,
 * interface 50 and the shared name. The payload is a fixed sequence in which each of the magic id,
 * status and CRC TU32 values is followed by its description enum. After those come the load
 * address, the image size and four reserved TU32 words. ToBinaryStream and ParseBinaryStream walk
 * this sequence in the same order, so the two methods must change together. Parsing marks the
 * object Valid only after the last reserved word is read.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;
using Brimeto.Core.Devices;

namespace Brimeto.Sally.Mx35
{
    /// <summary>
    /// Each raw TU32 is paired with a separate description field. Both the value and its
    /// description travel on the wire, so a sender must set them consistently; nothing here derives
    /// one from the other.
    /// </summary>
    [Response]
    public class FirmwareBankInfo_Response : DeviceResponse<FirmwareBankInfo_Response>
    {
        #region Fields 


        public const Byte Id = 24;
        private TU32
            magicId;
        /// <summary>
        /// Holds the enum that accompanies magicId. It is written and read right after magicId,
        /// through CalrivoSerializeRoot rather than through a ToBinaryStream call on the field.
        /// </summary>
        private MagicIdDescription
            magicIdDescr;
        private TU32
            status;
        private StatusDescription
            statusDescr;
        private TU32
            crc;
        private CrcDescription
            crcDescr;
        private TU32
            loadAddress;
        private TU32
            imageSize;
        private TU32
            reserved0;
        private TU32
            reserved1;
        private TU32
            reserved2;
        private TU32
            reserved3;
        #endregion Fields

        #region Constructors

        public FirmwareBankInfo_Response()
        {
            magicId = new TU32();
            // Unlike the other two description fields, this one starts at the named member
            // NotValid rather than at a cast of 0.
            magicIdDescr = MagicIdDescription.NotValid;
            status = new TU32();
            // These descriptions start as whatever enum member has the underlying value 0.
            statusDescr = ( StatusDescription )0;
            crc = new TU32();
            crcDescr = ( CrcDescription )0;
            loadAddress = new TU32();
            imageSize = new TU32();
            reserved0 = new TU32();
            reserved1 = new TU32();
            reserved2 = new TU32();
            reserved3 = new TU32();
        }

             /// <summary>
             /// Stores each argument as given, with nothing validated or derived. A mismatched
             /// value and description pair is therefore kept as passed in.
             /// </summary>
             public FirmwareBankInfo_Response( TU32 magicId,  MagicIdDescription magicIdDescr,
             TU32 status,  StatusDescription statusDescr, TU32 crc,  CrcDescription crcDescr, TU32 loadAddress,
             TU32 imageSize, TU32 reserved0, TU32 reserved1, 
             TU32 reserved2, TU32 reserved3)
        {
            this.magicId = magicId;
            this.magicIdDescr = magicIdDescr;
            this.status = status;
            this.statusDescr = statusDescr;
            this.crc = crc;
            this.crcDescr = crcDescr;
            this.loadAddress = loadAddress;
            this.imageSize = imageSize;
            this.reserved0 = reserved0;
            this.reserved1 = reserved1;
            this.reserved2 = reserved2;
            this.reserved3 = reserved3;
        }
        #endregion Constructors

        #region Properties

        // MARK: Properties == Response 
        [Description( null )]
        public TU32 MagicId
        {
            get
            {
                return magicId;
            }
            set
            {
                magicId = value;
            }
        } 
     
        /// <summary>
        /// Description(null) gives the property grid no help text for this field, and the same
        /// holds for every property in this class.
        /// </summary>
        [Description( null )]
        public MagicIdDescription MagicIdDescr
        {
            get
            {
                return magicIdDescr;
            }
            set
            {
                magicIdDescr = value;
            }
        } 
     
        [Description( null )]
        public TU32 Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        } 
     
        [Description( null )]
        public StatusDescription StatusDescr
        {
            get
            {
                return statusDescr;
            }
            set
            {
                statusDescr = value;
            }
        } 
     
        [Description( null )]
        public TU32 Crc
        {
            get
            {
                return crc;
            }
            set
            {
                crc = value;
            }
        } 
     
        [Description( null )]
        public CrcDescription CrcDescr
        {
            get
            {
                return crcDescr;
            }
            set
            {
                crcDescr = value;
            }
        } 
     
        [Description( null )]
        public TU32 LoadAddress
        {
            get
            {
                return loadAddress;
            }
            set
            {
                loadAddress = value;
            }
        } 
     
        [Description( null )]
        public TU32 ImageSize
        {
            get
            {
                return imageSize;
            }
            set
            {
                imageSize = value;
            }
        } 
     
        [Description( null )]
        public TU32 Reserved0
        {
            get
            {
                return reserved0;
            }
            set
            {
                reserved0 = value;
            }
        } 
     
        [Description( null )]
        public TU32 Reserved1
        {
            get
            {
                return reserved1;
            }
            set
            {
                reserved1 = value;
            }
        } 
     
        [Description( null )]
        public TU32 Reserved2
        {
            get
            {
                return reserved2;
            }
            set
            {
                reserved2 = value;
            }
        } 
     
        [Description( null )]
        public TU32 Reserved3
        {
            get
            {
                return reserved3;
            }
            set
            {
                reserved3 = value;
            }
        } 
     
        // DeviceFunction 
        [ DefaultValue( false )]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        } 
     
        /// <summary>
        /// These identity properties are hidden from the property grid. They return the same values
        /// as FirmwareBankInfo_Request, so the request and response pair up under id 24 on
        /// interface 50.
        /// </summary>
        [ Browsable( false )]
        public override Byte Func_Id
        {
            get
            {
                return Id;
            }
        } 
     
        [ Browsable( false )]
        public override String Func_Name
        {
            get
            {
                return "FirmwareBankInfo";
            }
        } 
     
        [ Browsable( false )]
        public override Byte Func_InterfaceId
        {
            get
            {
                return 50;
            }
        } 
     
        [ Browsable( false )]
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Builds a new TU16 from 0 on every read, matching the request's DefaultTimeOut.
                return new TU16(Convert.ToUInt16( 0 ));
            }
        }
        
        #endregion Properties

        #region Methods 

        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {

                // Fields
                magicId.ToBinaryStream( writer );
                // The enum encoding is left to CalrivoSerializeRoot, so its width must agree with
                // what ReadEnum expects.
                CalrivoSerializeRoot.WriteEnum( magicIdDescr ,writer);
                // The status value is followed by its description, and the CRC pair comes next.
                // Then loadAddress, imageSize and reserved0 to reserved3 follow in the exact order
                // that ParseBinaryStream reads them back.
                status.ToBinaryStream( writer );
                CalrivoSerializeRoot.WriteEnum( statusDescr ,writer);
                crc.ToBinaryStream( writer );
                CalrivoSerializeRoot.WriteEnum( crcDescr ,writer);
                loadAddress.ToBinaryStream( writer );
                imageSize.ToBinaryStream( writer );
                reserved0.ToBinaryStream( writer );
                reserved1.ToBinaryStream( writer );
                reserved2.ToBinaryStream( writer );
                reserved3.ToBinaryStream( writer );
            }
            catch( Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the twelve fields in write order: three value and description pairs, then the load
        /// address, the image size and the four reserved words. A failure at any field leaves the
        /// ones before it already overwritten.
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, Int32 count )
        {
            try
            {

                // Fields
                Globals.UnPack(reader, out magicId );
                // ReadEnum is generic over MagicIdDescription, and its result is cast to that type
                // before the assignment. It consumes however many bytes WriteEnum produced.
                magicIdDescr = ( MagicIdDescription ) CalrivoSerializeRoot.ReadEnum<MagicIdDescription>(reader);
                Globals.UnPack(reader, out status );
                statusDescr = ( StatusDescription ) CalrivoSerializeRoot.ReadEnum<StatusDescription>(reader);
                Globals.UnPack(reader, out crc );
                crcDescr = ( CrcDescription ) CalrivoSerializeRoot.ReadEnum<CrcDescription>(reader);
                Globals.UnPack(reader, out loadAddress );
                Globals.UnPack(reader, out imageSize );
                Globals.UnPack(reader, out reserved0 );
                Globals.UnPack(reader, out reserved1 );
                Globals.UnPack(reader, out reserved2 );
                Globals.UnPack(reader, out reserved3 );
                // This line is reached only when all twelve reads succeed, so Valid means the
                // whole payload was consumed in order.
                Parsed= ParsedStatus.Valid;
            }
            catch( Exception )
            {
                // Read an exception...
                Parsed = ParsedStatus.Invalid;
                // Before the exception reaches the caller, Parsed is Invalid and the fields may
                // hold a partial mix of old and newly read values.
                throw;
            }
        }
        #endregion Methods
    }
}
