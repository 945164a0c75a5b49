/*
 * Carries the reply to FwCalculatedCompensationsGet, whose whole payload is one list of
 * FwCalculationSwitch entries. ToBinaryStream writes that list and ParseBinaryStream reads it back
 * from the same place, then sets the Parsed status.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    [Response()] 
    public class FwCalculatedCompensationsGet_Response : DeviceResponse<FwCalculatedCompensationsGet_Response>
    {
        /// <summary>
        /// Must stay equal to the literal returned by Func_Id, because both identify the same
        /// command.
        /// </summary>
        public const byte Id = 0x2b;

        private TArray<global::Brimeto.Sally.EdmTest.FwCalculationSwitch> switchList;

        public FwCalculatedCompensationsGet_Response()
        {
            // Starts as an empty list, so ToBinaryStream can run on a fresh instance before
            // SwitchList has been set.
            this.switchList = new TArray<global::Brimeto.Sally.EdmTest.FwCalculationSwitch>();
        }

        public FwCalculatedCompensationsGet_Response(TArray<global::Brimeto.Sally.EdmTest.FwCalculationSwitch> switchList)
        {
            this.switchList = switchList;
        }

        [Description(null)]
        public global::Brimeto.Sally.EdmTest.FwCalculationSwitch[] SwitchList {
            get { return this.switchList; }
            // Callers see a plain array. The setter converts it into the TArray the serializer
            // needs, and the getter converts the stored TArray back out.
            set { this.switchList = (TArray<global::Brimeto.Sally.EdmTest.FwCalculationSwitch>)value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x2b; } }

        [Browsable(false)]
        public override string Func_Name { get { return "FwCalculatedCompensationsGet"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2c; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                switchList.ToBinaryStream(writer);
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
                // Reads the list from the position where ToBinaryStream writes it, so the two
                // methods must change together.
                Globals.UnPack(reader, out this.switchList);


                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // The status is recorded before the rethrow, so a caller can check Parsed as well
                // as catch the exception.
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }
    }
}
