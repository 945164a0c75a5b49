/*
 * Defines the response for GetLinkTime, which is function id 42 on interface 50, the same as its
 * request. Its entire payload is one TStringA holding the value reported by the device.
 * ToBinaryStream writes that string, and ParseBinaryStream reads it back and then marks the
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
    /// <summary>
    /// Read link time for FW.
    /// </summary>
    [Response]
    [Description( "Read link time for FW.")]
    public class GetLinkTime_Response : DeviceResponse<GetLinkTime_Response>
    {
        #region Fields 


        public const Byte Id = 42;
        /// <summary>
        /// This field is the only payload. The property name LinkDataTime is used as it stands.
        /// </summary>
        private TStringA
            linkDataTime;
        #endregion Fields

        #region Constructors

        public GetLinkTime_Response()
        {
            // Starting with a new TStringA means ToBinaryStream can write an unset response
            // without a null field.
            linkDataTime = new TStringA();
        }

             public GetLinkTime_Response( TStringA linkDataTime)
        {
            this.linkDataTime = linkDataTime;
        }
        #endregion Constructors

        #region Properties

        // MARK: Properties == Response 
        [Description( "A string with data and time," )]
        public TStringA LinkDataTime
        {
            get
            {
                return linkDataTime;
            }
            set
            {
                linkDataTime = value;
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
            // The whole payload is the one string. Its length encoding is decided by
            // TStringA.ToBinaryStream, not here.
            try
            {

                // Fields
                linkDataTime.ToBinaryStream( writer );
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
                Globals.UnPack(reader, out linkDataTime );
                // Reached only after Globals.UnPack has returned the string. If the read throws,
                // the catch sets Invalid and rethrows instead.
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
