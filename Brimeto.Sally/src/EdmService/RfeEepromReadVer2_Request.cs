/*
 * Asks the device for a range of RFE board EEPROM data as function 42 on interface 44, passing a
 * start address and an end address. ToBinaryStream writes the two TU16 values start first, and
 * ParseBinaryStream reads them in that same order, so this order is the wire format. The matching
 * response returns the data as an array of TU8.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmService
{
    [Description("The RFE board has a 256byte EEProm memory with board calibration values.\nThis request make it possible to read a serie of data in the address window 0 - 2047.\nRFE board need to be in power state EdmService::RfePowerState_I2c or above to access memory.\nThis function working with rfe-boad with hwInc 3 or higher.")]
    [Request]
    public class RfeEepromReadVer2_Request : DeviceRequest<RfeEepromReadVer2_Request>
    {
        #region Constants, enums, static stuff
        public const byte Id = 42;
        #endregion

        #region Variables
        /// <summary>
        /// First address of the range. The setter accepts any TU16 value, so the documented window
        /// is not enforced here.
        /// </summary>
        private TU16 startAddress;
        /// <summary>
        /// Last address of the range; nothing here checks that it is not below startAddress.
        /// </summary>
        private TU16 endAddress;
        #endregion

  
        #region Constructors
        public RfeEepromReadVer2_Request()
        {
            startAddress = new TU16();
            endAddress = new TU16();
        }

        /// <summary>
        /// Stores both addresses as given, with no ordering or range check.
        /// </summary>
        public RfeEepromReadVer2_Request(TU16 startAddress, TU16 endAddress)
        {
            this.startAddress = startAddress;
            this.endAddress = endAddress;
        }

        #endregion
        #region Properties

        [Description("0 -2047")]
        public TU16 StartAddress { get { return startAddress; } set { startAddress = value; } }

        [Description("0 - 2047")]
        public TU16 EndAddress { get { return endAddress; } set { endAddress = value; } }

       [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 42; } }

        [Browsable(false)]
        public override string Func_Name { get { return "RfeEepromReadVer2"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion

        #region Methods
        /// <summary>
        /// Start precedes end on the wire. Swapping these two lines without also swapping the reads
        /// in ParseBinaryStream would make each side take the other's address.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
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
                Globals.UnPack<TU16>(reader, out startAddress);
                Globals.UnPack<TU16>(reader, out endAddress);
                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
  
    }
}
