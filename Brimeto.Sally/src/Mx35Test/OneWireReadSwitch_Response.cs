/*
 * Carries the reply to request function 4 on interface 47 as four boolean flags for a switch
 * device, named for bits 3 down to 0: the output latch and pin state of PIO B, then the same pair
 * for PIO A. Each flag is serialized as its own TBool, from b3 down to b0, and ParseBinaryStream
 * reads them back in that same order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{

    [Response]
    public class OneWireReadSwitch_Response : DeviceResponse<OneWireReadSwitch_Response>
    {
        public const byte Id = 4;

        /// <summary>
        /// The b3 to b0 prefixes keep the bit position in each name. Constructor parameters,
        /// ToBinaryStream and ParseBinaryStream all follow the prefixes in descending order, not
        /// ascending.
        /// </summary>
        private TBool b3PiobOutputLatchState;
        private TBool b2PiobPinState;
        private TBool b1PioaOutputLatchState;
        private TBool b0PioaPinState;

        public OneWireReadSwitch_Response()
        {
            b3PiobOutputLatchState = new TBool();
            b2PiobPinState = new TBool();
            b1PioaOutputLatchState = new TBool();
            b0PioaPinState = new TBool();
        }

        /// <summary>
        /// Parameters run in wire order, highest bit first, so b3PiobOutputLatchState is passed
        /// first and b0PioaPinState last.
        /// </summary>
        public OneWireReadSwitch_Response(TBool b3PiobOutputLatchState, TBool b2PiobPinState, TBool b1PioaOutputLatchState, TBool b0PioaPinState)
        {
            this.b3PiobOutputLatchState = b3PiobOutputLatchState;
            this.b2PiobPinState = b2PiobPinState;
            this.b1PioaOutputLatchState = b1PioaOutputLatchState;
            this.b0PioaPinState = b0PioaPinState;
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name { get { return "OneWireReadSwitch"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        [Description(null)]
        public TBool B3PiobOutputLatchState { get { return b3PiobOutputLatchState; } set { b3PiobOutputLatchState = value; } }

        [Description(null)]
        public TBool B2PiobPinState { get { return b2PiobPinState; } set { b2PiobPinState = value; } }

        [Description(null)]
        public TBool B1PioaOutputLatchState { get { return b1PioaOutputLatchState; } set { b1PioaOutputLatchState = value; } }

        [Description(null)]
        public TBool B0PioaPinState { get { return b0PioaPinState; } set { b0PioaPinState = value; } }


        /// <summary>
        /// Writes b3, b2, b1 and b0 in that order. Every value has the same type and nothing on the
        /// wire marks which is which. Swapping two lines here without the matching change in
        /// ParseBinaryStream would therefore silently exchange flags; for example, the PIO A pin
        /// state would be read as the PIO B output latch.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                b3PiobOutputLatchState.ToBinaryStream(writer);
                b2PiobPinState.ToBinaryStream(writer);
                b1PioaOutputLatchState.ToBinaryStream(writer);
                b0PioaPinState.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads the four flags in write order. If any read throws, Parsed becomes Fail, the flags
        /// already read keep their new values, and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Types.Globals.UnPack<TBool>(reader, out b3PiobOutputLatchState);
                Types.Globals.UnPack<TBool>(reader, out b2PiobPinState);
                Types.Globals.UnPack<TBool>(reader, out b1PioaOutputLatchState);
                Types.Globals.UnPack<TBool>(reader, out b0PioaPinState);

                Parsed = ParsedStatus.Success;

            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        } // ParseBinaryStream Function

    }
}
