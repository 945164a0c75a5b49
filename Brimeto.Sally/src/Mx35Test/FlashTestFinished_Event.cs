/*
 * Carries a server-sent device event on interface 47, function id 4, that reports whether a flash
 * test ended without errors, along with a result text. The default constructor fills both fields
 * so the event can be written straight away. ToBinaryStream writes the flag and then the text, and
 * ParseBinaryStream reads them back in that same order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{
    [DeviceEvent]
    public class FlashTestFinished_Event : DeviceEventFromServer<FlashTestFinished_Event>
    {
        /// <summary>
        /// Func_Id returns this constant, so callers can match incoming events by id without
        /// needing an instance.
        /// </summary>
        public const byte Id = 4;

        private TBool successful;
        private TStringA resultText;

        /// <summary>
        /// Gives both fields default instances, so ToBinaryStream has a value to write even before
        /// the properties are set.
        /// </summary>
        public FlashTestFinished_Event()
        {
            successful = new TBool();
            resultText = new TStringA();
        }

        /// <summary>
        /// Stores the arguments exactly as passed; unlike the parameterless constructor, it
        /// substitutes no defaults.
        /// </summary>
        public FlashTestFinished_Event(TBool successful, TStringA resultText)
        {
            this.successful = successful;
            this.resultText = resultText;
        }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override string Func_Name { get { return "FlashTestFinished"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }

        [Description("True if no errors where found. False if any error was reported.")]
        public TBool Successful { get { return successful; } set { successful = value; } }

        [Description(null)]
        public TStringA ResultText { get { return resultText; } set { resultText = value; } }

        
        /// <summary>
        /// The field order here defines the wire layout: the flag first, then the text.
        /// ParseBinaryStream must keep the same order, or each field is read from the other's
        /// bytes.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                successful.ToBinaryStream(writer);
                resultText.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Each UnPack call replaces its field through the out argument. Parsed becomes Success
        /// only after both reads return. If either read throws, Parsed is set to Fail before the
        /// exception is rethrown, so the caller sees both the status and the error.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Types.Globals.UnPack<TBool>(reader, out successful);
                Types.Globals.UnPack<TStringA>(reader, out resultText);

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
