/*
 * Defines event function 32 on interface 47, sent from the server with a single TU32 mask as its
 * whole payload. ToBinaryStream writes the mask. ParseBinaryStream reads it back and sets Parsed
 * to Success, or to Fail before rethrowing if the read throws.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    [DeviceEvent]
    public class TraceTest_Event : DeviceEventFromServer<TraceTest_Event>
    {
        public const byte Id = 32;

        private TU32 mask;

        /// <summary>
        /// Starts with a default mask, so the event can be written before Mask is set.
        /// </summary>
        public TraceTest_Event()
        {
            mask = new TU32();
        }

        public TraceTest_Event(TU32 mask)
        {
            this.mask = mask;
        }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override string Func_Name { get { return "TraceTest"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }

        [Description(null)]
        public TU32 Mask { get { return mask; } set { mask = value; } }

        
        /// <summary>
        /// The mask alone forms the body, so the wire layout has a single field.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                mask.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// UnPack replaces the mask through its out argument, so any earlier Mask value is
        /// discarded once the read returns.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Types.Globals.UnPack<TU32>(reader, out mask);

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
