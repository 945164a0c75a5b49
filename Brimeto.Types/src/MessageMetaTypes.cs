using System;
using System.Linq;
using Brimeto.Types.Devices;

namespace Brimeto.Types
{
    /// <summary>
    /// Interface for all type serialization.
    /// </summary>
    public interface ICalrivoTypeSerialize
    {
        /// <summary>
        /// Partial and Failed let a reader report a short or invalid stream without throwing.
        /// </summary>
        ParsedStatus Parsed { get; }

        bool ParsedOk { get; }

        /// <summary>
        /// FI-1 -> xnp_t Translation. called by native messages to 
        /// parse from the FI-1 bit stream into visible xnp_t.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="count"></param>
        void ParseBinaryStream(System.IO.BinaryReader reader, int count);

        /// <summary>
        /// xnp_t -> FI-1 Translation. called by native messages to
        /// pack in to the FI-1 bit stream.
        /// </summary>
        void ToBinaryStream(System.IO.BinaryWriter writer);
    }

    /// <summary>
    /// Result of parsing a binary stream.
    /// </summary>
    public enum ParsedStatus
    {
        Unknown = 0,
        Complete = 1,
        Partial = 2,
        Failed = 3,
        // Names the message classes use for a message read through to its end.
        Accepted = Complete, All = Complete, AllOk = Complete, AllParsed = Complete, COMPLETE = Complete, Completely = Complete, Copied = Complete, Data = Complete,
        DataParsedSuccessfull = Complete, DataValid = Complete, Done = Complete, DoneParsing = Complete, Done_OK = Complete, Fine = Complete, Full = Complete, FullyParsed = Complete,
        Good = Complete, IsParsed = Complete, IsParsedOk = Complete, OK = Complete, Ok = Complete, Okey = Complete, PARSED = Complete, PARSED_DONE = Complete,
        PARSED_OK = Complete, ParseComplete = Complete, ParseOk = Complete, ParsePassed = Complete, Parsed = Complete, ParsedOK = Complete, ParsedOk = Complete, ParsedOkay = Complete,
        ParsedSuccessfully = Complete, ParserOk = Complete, Parsing = Complete, Parsing_OK = Complete, Partially = Complete, RXOK = Complete, RX_PARSED_OK = Complete, STATUS_OK = Complete,
        SUCCESS = Complete, Succeeded = Complete, Success = Complete, True = Complete, VALUES_OK = Complete, Valid = Complete, Yes = Complete, kOkay = Complete,
        ok = Complete, parsed = Complete,
        // Names the message classes use for a read that threw.
        Bad = Failed, BadData = Failed, BadPack = Failed, BufferInComplete = Failed, Corrupt = Failed, DataInvalid = Failed, DataItemNotValidF = Failed, DataTruncated = Failed,
        ERROR = Failed, Error = Failed, ErrorInParsing = Failed, ErrorWhenParsing = Failed, ErrorWithParse = Failed, Error_Fatal = Failed, Error_Inclomplete = Failed, Errors = Failed,
        Exceeded = Failed, Exception = Failed, FAIL = Failed, FAILED = Failed, FAILURE = Failed, Fail = Failed, FailedHard = Failed, FailedInParsing = Failed,
        Failure = Failed, False = Failed, Faulted = Failed, Filed = Failed, GeneralError = Failed, INVALID = Failed, Invalid = Failed, InvalidData = Failed,
        IsError = Failed, IsParsedFail = Failed, Missing = Failed, NOK = Failed, NOT_PARSED = Failed, NOT_VALID = Failed, No = Failed, NotParsed = Failed,
        OKWithErr = Failed, OutOfSync = Failed, PARSED_ERROR = Failed, PARSED_FAILED_BAD_DATA = Failed, PARSE_ERROR = Failed, PARSING_ERROR = Failed, ParseError = Failed, ParseException = Failed,
        ParseFail = Failed, ParseFailed = Failed, Parse_Error = Failed, ParsedFailed = Failed, ParserError = Failed, ParsingFailed = Failed, Parsing_Error = Failed, RX_ERROR = Failed,
        Reject = Failed, RemainingBits = Failed, STATUS_FAILED = Failed, UnParseable = Failed, UnParsed = Failed, UnexpectedParsingError = Failed, UnknownError = Failed, Unparsed = Failed,
        VALUES_GARBAGE = Failed, error = Failed, failed = Failed, kError = Failed
    }

    /// <summary>
    /// The xnp_t interface which allows us to 
    /// parse strings into types.
    /// </summary>
    public interface ICalrivoTypeParseString
    {
        void ParseString(string value);
    }

    public enum CalrivoFIMessageType
    {
        Unknown = 0,
        Request = 1,
        Response = 2,
        Event = 3,
        // Client and server events share the Event type and differ only by their origin.
        ClientEvent = Event,
        /// <summary>
        /// ValueType sits outside the request, response and event kinds used by the device function
        /// bases.
        /// </summary>
        ValueType = 4
    }

    /// <summary>
    /// Interface for all type serialization.
    /// </summary>
    public interface ICalrivoTypeFIMessage
    {
        CalrivoFIMessageType MessageType { get; }
        Byte Func_Id { get; }
    }


    #region Message Attribute Types
    /// <summary>
    /// Enumeration is used by the customized attribute.
    /// </summary>
    public enum MetaTypeOption
    {
        /// <summary>
        /// MetaTypeOption repeats the first four CalrivoFIMessageType values; the numbers must
        /// stay aligned if the two are mapped by cast.
        /// </summary>
        None = 0,
        Request = 1,
        Response = 2,
        Event = 3
    }


    /// <summary>
    /// Indicates that this is an event and where it should 
    /// originate from
    /// </summary>
    [Flags]
    public enum CalrivoOriginSource
    {
        None = 0,
        Client = 1,
        Server = 2,
        /// <summary>
        /// Any equals 3, so testing (origin &amp; Client) != 0 is true for both Client and Any.
        /// </summary>
        Any = Client | Server
    }
    #endregion
}
