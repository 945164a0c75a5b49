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
        Failed = 3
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
