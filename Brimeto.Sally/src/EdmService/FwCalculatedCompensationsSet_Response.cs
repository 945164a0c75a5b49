/*
 * Holds the reply to FwCalculatedCompensationsSet. Unlike the other Set replies in this namespace,
 * it returns a payload: a list of FwCalculationSwitch entries of the same type the request sends.
 * Writing and parsing handle that one list in the same position, then the Parsed status is
 * recorded.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    [Response()] 
    public class FwCalculatedCompensationsSet_Response : DeviceResponse<FwCalculatedCompensationsSet_Response>
    {
        /// <summary>
        /// Same value as the request's Id and as Func_Id below; a change must be made in all of
        /// them.
        /// </summary>
        public const byte Id = 0x2c;

        private TArray<global::Brimeto.Sally.EdmTest.FwCalculationSwitch> switchList;

        public FwCalculatedCompensationsSet_Response()
        {
            // Empty by default, so a reply that has not been parsed yet reads as no switches
            // rather than null.
            this.switchList = new TArray<global::Brimeto.Sally.EdmTest.FwCalculationSwitch>();
        }

        public FwCalculatedCompensationsSet_Response(TArray<global::Brimeto.Sally.EdmTest.FwCalculationSwitch> switchList)
        {
            this.switchList = switchList;
        }

        [Description(null)]
        public global::Brimeto.Sally.EdmTest.FwCalculationSwitch[] SwitchList {
            get { return this.switchList; }
            // The array set here is converted into a TArray so that ToBinaryStream can serialize
            // it.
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
                // Replaces the list held since construction with the one decoded from the reply.
                Globals.UnPack(reader, out this.switchList);


                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // The status is set before rethrowing, so an incomplete reply is marked Exception
                // rather than left in its earlier state.
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }
    }
}
