/*
 * Defines the message pair that asks the board for the result of the previous DDR memory test and
 * carries that result back. Both classes report function id 23 and interface id 47, and these are
 * the only values that tie the request to its response. The request has no payload, so its
 * serializer writes nothing and its parser only marks itself complete. The response carries a
 * bit-field value and a display text, which are written and read in that same order.
 */
namespace Brimeto.Sally.Mx35Test
{
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

    /// <summary>
    /// Gets test result from last DdrTestStart execution
    /// </summary>
    [Description("Gets test result from last DdrTestStart execution")]
    [Request]
    public class DdrTestGetResult_Request : DeviceRequest<DdrTestGetResult_Request>
    {
        /// <summary>
        /// Must stay equal to the value returned by Func_Id, since both give the same number.
        /// </summary>
        public const byte Id = 23;
        public DdrTestGetResult_Request()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal
        { 
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 23; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "DdrTestGetResult"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // All six request/response pairs in this namespace return 47 here; only Func_Id tells
            // them apart.
            get { return 47; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        #region Serialize

        /// <summary>
        /// Write the object to a binary stream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // The request body is empty, so nothing is written and the try/catch only rethrows.
            try
            {
            }

            catch (Exception)
            {
                throw;
            }
        }
        #endregion // Serialize

        #region Parse

        /// <summary>
        /// Parses a binary stream.
        /// </summary>
        /// <remarks>Throws an exception on error</remarks>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Nothing is read from the reader, so an empty body always parses as Complete.
                Parsed = ParsedStatus.Complete;
            }

            catch (Exception)
            {
                // Parsed is set to Error before the rethrow so callers that inspect Parsed see the
                // failure; the bare throw keeps the original stack trace.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }


        #endregion // Parse

    }
    /// <summary>
    /// Gets test result from last DdrTestStart execution
    /// </summary>
    [Description("Gets test result from last DdrTestStart execution")]
    [Response]
    public class DdrTestGetResult_Response : DeviceResponse<DdrTestGetResult_Response>
    {
        public const byte Id = 23;
        /// <summary>
        /// Both fields are given values in the parameterless constructor, so ToBinaryStream has
        /// something to write even before any parse.
        /// </summary>
        TU32 rawValue;
        TStringA resultText;


        public DdrTestGetResult_Response()
        {
            this.rawValue = new TU32(0);
            this.resultText = new TStringA();
        }

        /// <summary>
        /// Takes the caller's objects directly; RawValue and ResultText can replace them later.
        /// </summary>
        public DdrTestGetResult_Response(TU32 rawValue, TStringA resultText)
        {
            this.rawValue = rawValue;
            this.resultText = resultText;
        }

        [Description("Test result in raw value form. Bit-field.")]
        public TU32 RawValue
        {
            get { return this.rawValue; }
            set { this.rawValue = value; }
        }

        [Description("Description of the test result. Suitable for end user display.")]
        public TStringA ResultText
        {
            get { return this.resultText; }
            set { this.resultText = value; }
        }


        [DefaultValue(false)]
        public override bool IsInternal
        { 
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 23; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "DdrTestGetResult"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 47; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        #region Serialize

        /// <summary>
        /// Write the object to a binary stream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The write order, raw value then text, must match the UnPack order in
                // ParseBinaryStream, or each side would misread the other's bytes.
                this.rawValue.ToBinaryStream(writer);
                this.resultText.ToBinaryStream(writer);
            }

            catch (Exception)
            {
                throw;
            }
        }
        #endregion // Serialize

        #region Parse

        /// <summary>
        /// Parses a binary stream.
        /// </summary>
        /// <remarks>Throws an exception on error</remarks>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads the fields in the same order ToBinaryStream writes them. Parsed becomes
                // Complete only after both reads succeed, and any exception from either read lands
                // in the catch below.
                Globals.UnPack(reader, out this.rawValue);
                Globals.UnPack(reader, out this.resultText);

                Parsed = ParsedStatus.Complete;
            }

            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }


        #endregion // Parse

    }
}
