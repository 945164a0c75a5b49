/*
 * Represents the reply to the Dafne test pattern start command, which has no payload. It writes no
 * bytes and reads none, and only reports function id 40 and interface id 44, which equal those of
 * the request class.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmService
{
    [Description("Starts a bus test for the communication with Dafne FPGA via WEIM.\nThe result for the test is delivered in the XNP event DafneTestPatternResult.\nSet the argument NumerOfPages to how many pages the test shall read from Dafne FPGA. A page is read every 2.4ms,\nwhich is the normal read frequency from Dafne. Setting the NumberOfPages argument to zero will make the test go on\nuntil it is stopped. Abort the test at any time with the normal Edm::StopDataOutput XNP request.\nThe result from the test is delivered via the event DafneTestPatternResult. An event is sent every 5s as a heart beat with the\nlatest statistics. When the test is ended is a final event sent with a sum up of the result.")]
    [Response]
    public class DafneTestPatternStart_Response : DeviceResponse<DafneTestPatternStart_Response>
    {
        #region Constants, enums, static stuff
        public const byte Id = 40;
        #endregion

        #region Variables
        #endregion

  
        #region Constructors
        public DafneTestPatternStart_Response()
        {
        }


        #endregion
        #region Properties


       /// <summary>
       /// The DefaultValue attribute states false, which matches the value the getter always
       /// returns.
       /// </summary>
       [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Browsable(false) keeps this and the other protocol metadata properties out of
        /// property-grid views, which leaves only payload properties visible there; this class has
        /// none.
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
        /// <summary>
        /// Writes nothing because the reply has no fields, so an empty payload is its whole wire
        /// form.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Consumes no bytes from the reader and marks the object Parsed at once, so any bytes
        /// present are left unread in the stream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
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
