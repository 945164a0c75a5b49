/*
 * Carries a server-sent device event on interface 47, function id 3, whose only field is a
 * progress text. ToBinaryStream writes that text. ParseBinaryStream reads it back and sets Parsed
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
    public class FlashTestStatus_Event : DeviceEventFromServer<FlashTestStatus_Event>
    {
        public const byte Id = 3;

        private TStringA testOutput;

        /// <summary>
        /// Starts with a default text value, so the event can be serialized before TestOutput is
        /// assigned.
        /// </summary>
        public FlashTestStatus_Event()
        {
            testOutput = new TStringA();
        }

        public FlashTestStatus_Event(TStringA testOutput)
        {
            this.testOutput = testOutput;
        }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override string Func_Name { get { return "FlashTestStatus"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }

        [Description("Output describing test progress.")]
        public TStringA TestOutput { get { return testOutput; } set { testOutput = value; } }

        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                testOutput.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The text is the whole payload. Parsed becomes Success only once UnPack returns; if
        /// UnPack throws, Parsed is set to Fail and the exception is passed on.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Types.Globals.UnPack<TStringA>(reader, out testOutput);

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
