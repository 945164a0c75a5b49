/*
 * Defines the response for FwUpdate: function id 15, interface 50, the shared name, and a
 * DefaultTimeOut built from 3 like the request's. It carries no payload fields, so ToBinaryStream
 * writes nothing and ParseBinaryStream reads nothing. Parsing only marks the response Valid.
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
    public class FwUpdate_Response : DeviceResponse<FwUpdate_Response>
    {
        #region Fields 


        public const Byte Id = 15;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// No fields exist, so there is nothing to initialise and no parameterised constructor.
        /// </summary>
        public FwUpdate_Response()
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
                return new TU16(Convert.ToUInt16( 3 ));
            }
        }
        
        #endregion Properties

        #region Methods 

        public override void ToBinaryStream( BinaryWriter writer )
        {
            // With no fields, nothing is written, and the stream is left where the caller
            // positioned it.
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
                // Nothing is read from reader, so the response is marked Valid regardless of the
                // bytes or the count supplied.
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
