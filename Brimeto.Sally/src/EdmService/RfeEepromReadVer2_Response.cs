/*
 * Holds the EEPROM bytes returned for function 42 on interface 44 as a single array field.
 * ToBinaryStream hands the encoding to the array type. ParseBinaryStream replaces the field with
 * an array unpacked from the reader and sets Parsed on success.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmService
{
    [Description("The RFE board has a 256byte EEProm memory with board calibration values.\nThis request make it possible to read a serie of data in the address window 0 - 2047.\nRFE board need to be in power state EdmService::RfePowerState_I2c or above to access memory.\nThis function working with rfe-boad with hwInc 3 or higher.")]
    [Response]
    public class RfeEepromReadVer2_Response : DeviceResponse<RfeEepromReadVer2_Response>
    {
        #region Constants, enums, static stuff
        public const byte Id = 42;
        #endregion

        #region Variables
        /// <summary>
        /// The default constructor starts this as a newly constructed array. Parsing assigns a new
        /// instance to the field instead of filling the existing one.
        /// </summary>
        private TArray<TU8> eepromData;
        #endregion

  
        #region Constructors
        public RfeEepromReadVer2_Response()
        {
            eepromData = new TArray<TU8>();
        }

        public RfeEepromReadVer2_Response(TArray<TU8> eepromData)
        {
            this.eepromData = eepromData;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Exposes the field as TU8[] through conversions between TArray&lt;TU8&gt; and TU8[],
        /// which the getter and setter both rely on; setting it stores the converted array in the
        /// field.
        /// </summary>
        [Description(null)]
        public TU8[] EepromData { get { return eepromData; } set { eepromData = value; } }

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
        /// The whole payload is the array as TArray&lt;TU8&gt; encodes it, and nothing is written
        /// before or after it.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                eepromData.ToBinaryStream(writer);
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
                Globals.UnPack<TArray<TU8>>(reader, out eepromData);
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
