/*
 * Defines the request for QueryJtag, which is function id 16 on interface 50. Its payload is a
 * single TStringA tag selecting the Jtag client. ToBinaryStream writes the tag, and
 * ParseBinaryStream reads it back and marks the request Valid.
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
    [Request]
    public class QueryJtag_Request : DeviceRequest<QueryJtag_Request>
    {
        #region Fields 
        /// <summary>
        /// Func_Id returns this value. The identity values come only from the constants and
        /// literals in this class.
        /// </summary>
        public const Byte Id = 16;
        private TStringA
            tag;
        #endregion Fields

        #region Constructors

        public QueryJtag_Request()
        {
            // The tag starts as a fresh TStringA, so a default request serializes without a null
            // field. No check restricts it to the values listed in the Tag description.
            tag = new TStringA();
        }

             /// <summary>
             /// The tag is stored as given. Nothing here validates it against the client names in
             /// the description.
             /// </summary>
             public QueryJtag_Request( TStringA tag)
        {
            this.tag = tag;
        }
        #endregion Constructors

        #region Properties

        // MARK: Properties == Request 
        [Description( "Tag identifying Jtag-client to use (pcs, srx or rfe)" )]
        public TStringA Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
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
                return "QueryJtag";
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
                return new TU16(Convert.ToUInt16( 0 ));
            }
        }
        
        #endregion Properties

        #region Methods 

        public override void ToBinaryStream( BinaryWriter writer )
        {
            // The tag is the only field written, so the payload is exactly what
            // TStringA.ToBinaryStream produces for it.
            try
            {

                // Fields
                tag.ToBinaryStream( writer );
            }
            catch( Exception )
            {
                throw;
            }
        }

        public override void ParseBinaryStream( BinaryReader reader, Int32 count )
        {
            try
            {

                // Fields
                Globals.UnPack(reader, out tag );
                // Valid is set after the tag is unpacked. If the read fails, Parsed becomes
                // Invalid and the exception propagates.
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
