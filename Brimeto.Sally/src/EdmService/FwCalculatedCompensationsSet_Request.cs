/*
 * Sends the FwCalculatedCompensationsSet command with a list of FwCalculationSwitch entries as its
 * only payload. ToBinaryStream serializes the list and ParseBinaryStream restores it the same way.
 * The reply class carries a list of the same type back.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    [Request()] 
    public class FwCalculatedCompensationsSet_Request : DeviceRequest<FwCalculatedCompensationsSet_Request>
    {
        /// <summary>
        /// Equal to Func_Id and to the Id of FwCalculatedCompensationsSet_Response, so keep all
        /// three in step.
        /// </summary>
        public const byte Id = 0x2c;

        private TArray<global::Brimeto.Sally.EdmTest.FwCalculationSwitch> switchList;

        public FwCalculatedCompensationsSet_Request()
        {
            // The empty default list lets a request be built and serialized before any switches
            // are added.
            this.switchList = new TArray<global::Brimeto.Sally.EdmTest.FwCalculationSwitch>();
        }

        public FwCalculatedCompensationsSet_Request(TArray<global::Brimeto.Sally.EdmTest.FwCalculationSwitch> switchList)
        {
            this.switchList = switchList;
        }

        [Description(null)]
        public global::Brimeto.Sally.EdmTest.FwCalculationSwitch[] SwitchList {
            get { return this.switchList; }
            // Assigning an array goes through the explicit TArray conversion, so the field holds
            // the list type that ToBinaryStream and UnPack work on.
            set { this.switchList = (TArray<global::Brimeto.Sally.EdmTest.FwCalculationSwitch>)value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x2c; } }

        [Browsable(false)]
        public override string Func_Name { get { return "FwCalculatedCompensationsSet"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2c; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The list is the entire payload; nothing is written before or after it.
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
                // Decodes the list from the same single position that ToBinaryStream fills.
                Globals.UnPack(reader, out this.switchList);


                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // A failed read marks the request as Exception and then rethrows, so the failure
                // is visible both in Parsed and to the caller.
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }
    }
}
