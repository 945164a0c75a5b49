/*
 * Builds the RFE EEPROM read request for interface 44 and function 18, carrying a start address
 * and an end address as TU8 values. ToBinaryStream writes the start address and then the end
 * address, and ParseBinaryStream reads them in the same order, so the two methods must stay in
 * step. The reply is RfeEepromRead_Response, whose payload is an array of TU8.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    ///The RFE board has a 256byte EEProm memory with board calibration values.
    ///This request make it possible to read a serie of data in the address window 0 - 255.
    ///RFE board need to be in power state EdmService::RfePowerState_I2c or above to access memory.
    /// </summary>
    [RequestAttribute]
    [Description("The RFE board has a 256byte EEProm memory with board calibration values.\nThis request make it possible to read a serie of data in the address window 0 - 255.\nRFE board need to be in power state EdmService::RfePowerState_I2c or above to access memory.")]
    public class RfeEepromRead_Request : DeviceRequest<RfeEepromRead_Request>
    {
        //Class attributes
        public const byte Id = 18;

        //Class Data Members
        private TU8 startAddress;
        private TU8 endAddress;

        //Class Constructors
        public RfeEepromRead_Request() : base()
        {
            // New TU8 instances give ToBinaryStream something to write even when the caller sets
            // neither address.
            startAddress		= new TU8();
            endAddress			= new TU8();
        }

        /// <summary>
        /// Takes both addresses as given; nothing here checks that the start lies at or below the
        /// end.
        /// </summary>
        public RfeEepromRead_Request(	TU8 startAddress, TU8 endAddress) : base()
        {
            this.startAddress = startAddress;
            this.endAddress = endAddress;
        }
        //Class Properties
        
        [Description(null)]
        
        public TU8 StartAddress
        {
            get { return startAddress; }
            set { startAddress = value; }
        }
        
        [Description(null)]
        
        public TU8 EndAddress
        {
            get { return endAddress; }
            set { endAddress = value; }
        }
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return RfeEepromRead_Request.Id ; } }
        [Browsable(false)]
        public override string Func_Name { get { return "RfeEepromRead"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44 ; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        //Operations
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                                // The start address goes out before the end address; swapping
                                // these lines alone would make ParseBinaryStream read the two back
                                // in reverse.
                                startAddress.ToBinaryStream(writer);
                endAddress.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                                // Fills the fields in write order, so a stream made by
                                // ToBinaryStream reads back as the same two addresses.
                                Globals.UnPack(reader, out startAddress);
                Globals.UnPack(reader, out endAddress);
                Parsed = ParsedStatus.ParsedOk;
            }
            catch (Exception)
            {
                // Marked failed before the rethrow; if reading the end address throws,
                // startAddress already holds the new value.
                Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }
        
        
    }
    
}
