/*
 * Defines the request half of the FirmwareBankInfo device function, whose whole payload is a
 * single bank selector. The device layer identifies it by function id 24 on interface 50 and the
 * name "FirmwareBankInfo", the same three values that FirmwareBankInfo_Response reports.
 * ToBinaryStream writes the bank field, and ParseBinaryStream reads it back from the same
 * position.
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
    /// The Request attribute and the DeviceRequest base mark this as the outgoing side of the
    /// function. Func_Id, Func_Name and Func_InterfaceId below return the same values as
    /// FirmwareBankInfo_Response.
    /// </summary>
    [Request]
    public class FirmwareBankInfo_Request : DeviceRequest<FirmwareBankInfo_Request>
    {
        #region Fields 


        /// <summary>
        /// Func_Id returns this value, and FirmwareBankInfo_Response declares the same 24.
        /// </summary>
        public const Byte Id = 24;
        private TU8
            bank;
        #endregion Fields

        #region Constructors

        public FirmwareBankInfo_Request()
        {
            // A fresh TU8 means ToBinaryStream has a non-null field to write even when Bank is
            // never assigned.
            bank = new TU8();
        }

             public FirmwareBankInfo_Request( TU8 bank)
        {
            this.bank = bank;
        }
        #endregion Constructors

        #region Properties

        // MARK: Properties == Request 
        [Description( "Which bank to read (0 or 1)." )]
        public TU8 Bank
        {
            get
            {
                return bank;
            }
            set
            {
                bank = value;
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
        /// Browsable(false) from System.ComponentModel hides these protocol identity properties
        /// from a property grid. Only Bank and IsInternal stay visible there.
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
                bank.ToBinaryStream( writer );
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
                Globals.UnPack(reader, out bank );
                // Parsed becomes Valid only after the bank field has been read. If UnPack throws,
                // the catch sets Invalid and rethrows the original exception to the caller.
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
