/*
 * Carries the argument of the Dafne test pattern start command as one request object. The page
 * count is held in a single field, written to a binary stream by ToBinaryStream and restored from
 * one by ParseBinaryStream. The fixed function id 40 and interface id 44 identify the command, and
 * the paired response class reports the same two ids.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmService
{
    [Description("Starts a bus test for the communication with Dafne FPGA via WEIM.\nThe result for the test is delivered in the XNP event DafneTestPatternResult.\nSet the argument NumerOfPages to how many pages the test shall read from Dafne FPGA. A page is read every 2.4ms,\nwhich is the normal read frequency from Dafne. Setting the NumberOfPages argument to zero will make the test go on\nuntil it is stopped. Abort the test at any time with the normal Edm::StopDataOutput XNP request.\nThe result from the test is delivered via the event DafneTestPatternResult. An event is sent every 5s as a heart beat with the\nlatest statistics. When the test is ended is a final event sent with a sum up of the result.")]
    [Request]
    public class DafneTestPatternStart_Request : DeviceRequest<DafneTestPatternStart_Request>
    {
        #region Constants, enums, static stuff
        public const byte Id = 40;
        #endregion

        #region Variables
        /// <summary>
        /// Page count sent to the device; at one page per 2.4 ms, a value of 1000 keeps the test
        /// running about 2.4 s, and 0 runs it until stopped.
        /// </summary>
        private TS32 numerOfPages;
        #endregion

  
        #region Constructors
        public DafneTestPatternStart_Request()
        {
            numerOfPages = new TS32();
        }

        /// <summary>
        /// Stores the given value as is with no range check, so a negative count reaches the stream
        /// unchanged.
        /// </summary>
        public DafneTestPatternStart_Request(TS32 numerOfPages)
        {
            this.numerOfPages = numerOfPages;
        }

        #endregion
        #region Properties

        [Description("The test will go on unitl this number of page is read. Set the argument to zero to make the test run until aborted.")]
        public TS32 NumerOfPages { get { return numerOfPages; } set { numerOfPages = value; } }

       [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Returns the literal 40 rather than Id, so the two must be changed together to stay
        /// equal.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 40; } }

        [Browsable(false)]
        public override string Func_Name { get { return "DafneTestPatternStart"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion

        #region Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                numerOfPages.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the page count back from the same position ToBinaryStream wrote it to. Parsed is
        /// set only after the read succeeds; any failure marks the object Failed and then rethrows
        /// the exception to the caller.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TS32>(reader, out numerOfPages);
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
