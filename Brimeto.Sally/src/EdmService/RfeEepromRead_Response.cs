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
    [ResponseAttribute]
    [Description("The RFE board has a 256byte EEProm memory with board calibration values.\nThis request make it possible to read a serie of data in the address window 0 - 255.\nRFE board need to be in power state EdmService::RfePowerState_I2c or above to access memory.")]
    public class RfeEepromRead_Response : DeviceResponse<RfeEepromRead_Response>
    {
        //Class attributes
        public const byte Id = 18;

        //Class Data Members
        private TArray<TU8> eepromData;

        //Class Constructors
        public RfeEepromRead_Response() : base()
        {
            // An empty array is the default, so a default response serializes with no data bytes
            // rather than a null field.
            eepromData			= new TArray<TU8>();
        }

        /// <summary>
        /// The array object is stored as given, not copied.
        /// </summary>
        public RfeEepromRead_Response(	TArray<TU8> eepromData) : base()
        {
            this.eepromData = eepromData;
        }
        //Class Properties
        
        [Description(null)]
        
        public TU8[] EepromData
        {
            // The property converts between TArray<TU8> and TU8[] through casts defined on TArray,
            // so reads and writes go through that conversion.
            get { return (TU8[])eepromData; }
            set { eepromData = (TArray<TU8>)value; }
        }
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return RfeEepromRead_Response.Id ; } }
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
                                // TArray handles its own encoding, including how its length is
                                // framed on the wire.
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
                                // The count argument is not passed on, so the array's own encoding
                                // alone decides how many bytes are read.
                                Globals.UnPack(reader, out eepromData);
                Parsed = ParsedStatus.ParsedOk;
            }
            catch (Exception)
            {
                // Parsed is marked failed before the rethrow.
                Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }
        
        
    }
    
}
