/*
 * Builds the LaserTrigDelaySet command, whose only payload is one LaserTrigDelay enum value. Both
 * directions go through the CalrivoSerializeRoot enum helpers, so the byte form of the delay is
 * decided there rather than in this class. Reading and writing use the matching WriteEnum and
 * ReadEnum pair, so a round trip keeps the value.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    [Request()] 
    public class LaserTrigDelaySet_Request : DeviceRequest<LaserTrigDelaySet_Request>
    {
        public const byte Id = 0x31;

        private global::Brimeto.Sally.EdmTest.LaserTrigDelay delay;

        public LaserTrigDelaySet_Request()
        {
            // A fresh request therefore asks for Delay0Ps until Delay is set.
            this.delay = global::Brimeto.Sally.EdmTest.LaserTrigDelay.Delay0Ps;
        }

        public LaserTrigDelaySet_Request(global::Brimeto.Sally.EdmTest.LaserTrigDelay delay)
        {
            this.delay = delay;
        }

        [Description(null)]
        public global::Brimeto.Sally.EdmTest.LaserTrigDelay Delay {
            get { return this.delay; }
            set { this.delay = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return 0x31; } }

        [Browsable(false)]
        public override string Func_Name { get { return "LaserTrigDelaySet"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 0x2c; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The value goes through the generic helper because a C# enum has no
                // ToBinaryStream method of its own, unlike the TU16 and TArray fields elsewhere.
                CalrivoSerializeRoot.WriteEnum<global::Brimeto.Sally.EdmTest.LaserTrigDelay>(this.delay, writer);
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
                // ReadEnum must consume exactly what WriteEnum produced. Its result is cast to
                // LaserTrigDelay before being stored.
                this.delay = (global::Brimeto.Sally.EdmTest.LaserTrigDelay)CalrivoSerializeRoot.ReadEnum<global::Brimeto.Sally.EdmTest.LaserTrigDelay>(reader);


                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // If the read throws, the request is marked Exception and the exception is passed
                // on unchanged.
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }
    }
}
