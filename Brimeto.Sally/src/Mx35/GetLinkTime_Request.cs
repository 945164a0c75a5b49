/*
 * Defines the request for GetLinkTime, which is function id 42 on interface 50. It has no payload:
 * ToBinaryStream writes nothing, and ParseBinaryStream consumes nothing before marking the request
 * Valid. Its identity values match GetLinkTime_Response, which carries the returned string.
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
    /// Read link time for FW.
    /// </summary>
    [Request]
    [Description( "Read link time for FW.")]
    public class GetLinkTime_Request : DeviceRequest<GetLinkTime_Request>
    {
        #region Fields 


        public const Byte Id = 42;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// There are no fields, so the object is complete as constructed.
        /// </summary>
        public GetLinkTime_Request()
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
                return "GetLinkTime";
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
            // The empty body means an encoded GetLinkTime request has no payload bytes.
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
                // Valid is set without touching reader. Because no read can throw here, the catch
                // cannot run in practice.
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
