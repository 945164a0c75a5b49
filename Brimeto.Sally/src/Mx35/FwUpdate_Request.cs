/*
 * Defines the request for the FwUpdate device function: function id 15 on interface 50, with the
 * same id, interface and name as FwUpdate_Response. It carries a file area and file name that
 * select the stored binary, a test flag, a checksum, a load address, four reserved TU32 words and
 * a trailing extra string. The file area is an enum written through CalrivoSerializeRoot, and
 * every other field serializes itself. ParseBinaryStream mirrors the ToBinaryStream order field by
 * field.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;
using Brimeto.Core.Devices;

using Brimeto.Core.FileTransfer;

namespace Brimeto.Sally.Mx35
{
    [Request]
    public class FwUpdate_Request : DeviceRequest<FwUpdate_Request>
    {
        #region Fields 


        /// <summary>
        /// Func_Id returns this value, and FwUpdate_Response declares the same 15.
        /// </summary>
        public const Byte Id = 15;
        /// <summary>
        /// The FileArea enum comes from the Brimeto.Core.FileTransfer namespace imported above. It
        /// is the only field whose encoding is delegated to CalrivoSerializeRoot.
        /// </summary>
        private FileArea
            fileArea;
        private TStringA
            fileName;
        private TBool
            forceSetWorking;
        private TU32
            checksum;
        private TU32
            loadAddress;
        private TU32
            reserved0;
        private TU32
            reserved1;
        private TU32
            reserved2;
        private TU32
            reserved3;
        private TStringA
            extra;
        #endregion Fields

        #region Constructors

        public FwUpdate_Request()
        {
            // Starts as whatever FileArea member has the underlying value 0. Every other field
            // gets a freshly constructed default object.
            fileArea = ( FileArea )0;
            fileName = new TStringA();
            forceSetWorking = new TBool();
            checksum = new TU32();
            loadAddress = new TU32();
            reserved0 = new TU32();
            reserved1 = new TU32();
            reserved2 = new TU32();
            reserved3 = new TU32();
            // Initialising extra as well means a default-constructed request serializes all ten
            // fields without a null reference.
            extra = new TStringA();
        }

             /// <summary>
             /// Arguments are stored unchanged. Checksum and loadAddress are not checked, so a
             /// loadAddress of 0xFFFFFFFF is passed through to the device exactly as given.
             /// </summary>
             public FwUpdate_Request( FileArea fileArea,  TStringA fileName, TBool forceSetWorking,
             TU32 checksum, TU32 loadAddress, TU32 reserved0, TU32 reserved1, 
             TU32 reserved2, TU32 reserved3, TStringA extra)
        {
            this.fileArea = fileArea;
            this.fileName = fileName;
            this.forceSetWorking = forceSetWorking;
            this.checksum = checksum;
            this.loadAddress = loadAddress;
            this.reserved0 = reserved0;
            this.reserved1 = reserved1;
            this.reserved2 = reserved2;
            this.reserved3 = reserved3;
            this.extra = extra;
        }
        #endregion Constructors

        #region Properties

        // MARK: Properties == Request 
        [Description( "File Area where the binary is stored." )]
        public FileArea FileArea
        {
            get
            {
                return fileArea;
            }
            set
            {
                fileArea = value;
            }
        } 
     
        [Description( "File name of the binary to use." )]
        public TStringA FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        } 
     
        /// <summary>
        /// The description text shows in a property grid next to the value, which is how a user of
        /// the grid sees the test-only warning.
        /// </summary>
        [Description( "Only for testing. Sets status=Working directly." )]
        public TBool ForceSetWorking
        {
            get
            {
                return forceSetWorking;
            }
            set
            {
                forceSetWorking = value;
            }
        } 
     
        [Description( "CRC32 checksum" )]
        public TU32 Checksum
        {
            get
            {
                return checksum;
            }
            set
            {
                checksum = value;
            }
        } 
     
        [Description( "0xFFFFFFFF selects the default address according to the target." )]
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
     
        [Description( null )]
        public TStringA Extra
        {
            get
            {
                return extra;
            }
            set
            {
                extra = value;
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
                return "FwUpdate";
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
                // FwUpdate builds its default timeout from 3, where most functions here use 0. The
                // response class repeats the same 3.
                return new TU16(Convert.ToUInt16( 3 ));
            }
        }
        
        #endregion Properties

        #region Methods 

        public override void ToBinaryStream( BinaryWriter writer )
        {
            // The file area enum is written first, then the fields in declaration order, ending
            // with the extra string. Reordering any line here without the matching change in
            // ParseBinaryStream shifts every later field.
            try
            {

                // Fields
                CalrivoSerializeRoot.WriteEnum( fileArea ,writer);
                fileName.ToBinaryStream( writer );
                forceSetWorking.ToBinaryStream( writer );
                checksum.ToBinaryStream( writer );
                loadAddress.ToBinaryStream( writer );
                reserved0.ToBinaryStream( writer );
                reserved1.ToBinaryStream( writer );
                reserved2.ToBinaryStream( writer );
                reserved3.ToBinaryStream( writer );
                extra.ToBinaryStream( writer );
            }
            catch( Exception )
            {
                throw;
            }
        }

        public override void ParseBinaryStream( BinaryReader reader, Int32 count )
        {
            // The file area enum is read first, and its result is cast to FileArea. The remaining
            // nine fields are then unpacked in the order ToBinaryStream wrote them.
            try
            {

                // Fields
                fileArea = ( FileArea ) CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                Globals.UnPack(reader, out fileName );
                Globals.UnPack(reader, out forceSetWorking );
                Globals.UnPack(reader, out checksum );
                Globals.UnPack(reader, out loadAddress );
                Globals.UnPack(reader, out reserved0 );
                Globals.UnPack(reader, out reserved1 );
                Globals.UnPack(reader, out reserved2 );
                Globals.UnPack(reader, out reserved3 );
                Globals.UnPack(reader, out extra );
                // Parsed is set Valid only after the extra string, the last field, has been read.
                Parsed= ParsedStatus.Valid;
            }
            catch( Exception )
            {
                // Read an exception...
                Parsed = ParsedStatus.Invalid;
                throw;
            }
        }
        #endregion Methods
    }
}
