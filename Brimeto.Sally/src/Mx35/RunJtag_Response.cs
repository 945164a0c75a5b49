/*
 * Defines the response for RunJtag, which is function id 43 on interface 50. It carries no fields,
 * so ToBinaryStream writes nothing and ParseBinaryStream consumes nothing before marking the
 * response Valid.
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
    [Response]
    public class RunJtag_Response : DeviceResponse<RunJtag_Response>
    {
        #region Fields 


        public const Byte Id = 43;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// There are no fields, so the object is complete as constructed.
        /// </summary>
        public RunJtag_Response()
        {
        }
        #endregion Constructors

        #region Properties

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
            // Nothing is written, so an encoded RunJtag response has an empty payload.
            try
            {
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
                // Valid is set without reading from reader, whatever count the caller passes.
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
