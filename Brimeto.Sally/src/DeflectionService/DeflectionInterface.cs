/*
 * Defines the StartTestStaticModel request and response for interface 41. The request carries
 * three TD32 values, amplitudeDc, amplitudeAc and fnosk. ToBinaryStream writes them in that order
 * and ParseBinaryStream reads them back in the same order, so both methods must change together if
 * a field is added or moved. The response has no payload and only marks itself parsed. Both
 * classes share function id 15, the same function name and a zero default timeout.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.DeviceCommon;
using Brimeto.Types;
using Brimeto.Types.Devices;

// ReSharper disable CheckNamespace

namespace Brimeto.Sally.DeflectionService
{
    #region REQUESTS
    #region StartTestStaticModel_Request
    /// <summary>
    /// Send this to start the model identification process for static mode.
    /// </summary>
    [Description("Send this to start the model identification process for static mode.")]
    [Request]
    public class StartTestStaticModel_Request : DeviceRequest<StartTestStaticModel_Request>
    {
        /// <summary>
        /// The leading zero has no effect in C#, so this is decimal 15.
        /// StartTestStaticModel_Response must carry the same value to pair with this request.
        /// </summary>
        public const byte Id = 015;
        private TD32 amplitudeDc;
        private TD32 amplitudeAc;
        private TD32 fnosk;

        #region Construct and Destruct

        /// <summary>
        /// Each field gets a fresh TD32, so a request built with no arguments can be serialised
        /// without reaching a null field.
        /// </summary>
        public StartTestStaticModel_Request()
        {
            amplitudeDc = new TD32();
            amplitudeAc = new TD32();
            fnosk = new TD32();
        }

        /// <summary>
        /// The arguments are stored as given, without checks. A null argument makes ToBinaryStream
        /// throw when it reaches that field.
        /// </summary>
        public StartTestStaticModel_Request(TD32 amplitudeDc, TD32 amplitudeAc, TD32 fnosk)
        {
            this.amplitudeDc = amplitudeDc;
            this.amplitudeAc = amplitudeAc;
            this.fnosk = fnosk;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The AC amplitude in volts.
        /// </summary>
        [Description("The AC amplitude in volts.")]
        public TD32 AmplitudeDc
        {
            get { return amplitudeDc; }
            set { amplitudeDc = value; }
        }

        /// <summary>
        /// The AC amplitude in volts.
        /// </summary>
        [Description("The AC amplitude in volts.")]
        public TD32 AmplitudeAc
        {
            get { return amplitudeAc; }
            set { amplitudeAc = value; }
        }

        /// <summary>
        /// The frequency range normalized from 0 to 1.
        /// </summary>
        [Description("The frequency range normalized from 0 to 1.")]
        public TD32 Fnosk
        {
            get { return fnosk; }
            set { fnosk = value; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override string Func_Name { get { return "StartTestStaticModel"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 41; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// The order of these three calls is the wire layout: amplitudeDc first, then amplitudeAc,
        /// then fnosk, each written by its own TD32 serializer. Reordering them changes the byte
        /// layout the receiver parses.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                amplitudeDc.ToBinaryStream(writer);
                amplitudeAc.ToBinaryStream(writer);
                fnosk.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the three values in the order ToBinaryStream wrote them, and count is not used. If
        /// a later UnPack throws, the fields read before it keep their new values. Parsed is then
        /// set to the error state before the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out amplitudeDc);
                Globals.UnPack(reader, out amplitudeAc);
                Globals.UnPack(reader, out fnosk);
                Parsed = ParsedStatus.PARSED_DONE;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion
    }
    #endregion
    #endregion

    #region RESPONSES
    #region StartTestStaticModel_Response
    /// <summary>
    /// Send this to start the model identification process for static mode.
    /// </summary>
    [Response]
    [Description("Send this to start the model identification process for static mode.")]
    public class StartTestStaticModel_Response : DeviceResponse<StartTestStaticModel_Response>
    {
        /// <summary>
        /// Decimal 15, matching the request id.
        /// </summary>
        public const byte Id = 015;

        #region Construct and Destruct

        public StartTestStaticModel_Response()
        {
        }

        #endregion

        #region Properties

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override string Func_Name { get { return "StartTestStaticModel"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 41; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// The response has no fields, so nothing is written.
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
        /// Nothing is read from the stream. The response is marked parsed at once.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.PARSED_DONE;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion
    }
    #endregion
    #endregion
}
