/*
 * Defines the request for RunJtag, which is function id 43 on interface 50. It carries a file name
 * and a fastMode flag. ToBinaryStream writes the file name and then the flag, and
 * ParseBinaryStream reads them in that same order before marking the request Valid. Its identity
 * values match RunJtag_Response, which has no payload.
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
    public class RunJtag_Request : DeviceRequest<RunJtag_Request>
    {
        #region Fields 


        /// <summary>
        /// Func_Id returns 43, the same value as RunJtag_Response.
        /// </summary>
        public const Byte Id = 43;
        private TStringA
            fileName;
        private TBool
            fastMode;
        #endregion Fields

        #region Constructors

        public RunJtag_Request()
        {
            fileName = new TStringA();
            // The flag is built explicitly with false, so a default request never asks for the
            // mode its description warns against.
            fastMode = new TBool( false );
        }

             /// <summary>
             /// Both arguments are stored as passed. A caller using this constructor chooses
             /// fastMode directly, bypassing the false default.
             /// </summary>
             public RunJtag_Request( TStringA fileName, TBool fastMode)
        {
            this.fileName = fileName;
            this.fastMode = fastMode;
        }
        #endregion Constructors

        #region Properties

        // MARK: Properties == Request 
        [Description( null )]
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
        /// The description text is shown beside the flag in a property grid, which is where the
        /// warning reaches a user.
        /// </summary>
        [Description( "DO NOT USE. Will use empiric timing (outside spec) if set to true." )]
        public TBool FastMode
        {
            get
            {
                return fastMode;
            }
            set
            {
                fastMode = value;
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
                return "RunJtag";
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
            try
            {

                // Fields
                fileName.ToBinaryStream( writer );
                // The flag follows the file name on the wire, the same order ParseBinaryStream
                // reads them.
                fastMode.ToBinaryStream( writer );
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
                Globals.UnPack(reader, out fileName );
                // The flag is read second. A stream that ends after the file name makes this
                // UnPack fail, so Parsed ends up Invalid.
                Globals.UnPack(reader, out fastMode );
                // This line is reached only after both fields are read.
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
