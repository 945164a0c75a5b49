using System.IO;
using System;

namespace Brimeto.Sally.InstrumentManager
{
#pragma warning disable 1591
    
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System.ComponentModel;

    /// <summary>
    /// Sets the active target to Dr
    /// </summary>
    [Response()]
    [Description( @"Sets the active target to Dr" )]
    public class SetActiveTargetDr_Response : DeviceResponse< SetActiveTargetDr_Response >
    {
       /// <summary>
       /// The CALRIVO function identifier.
       /// </summary>
       /// <remarks>
       /// This identifier in combination with the <see cref="Func_InterfaceId"/> is unique for each CALRIVO function. The Brimeto.Types library use these two identifiers to create and parse request and response messages.
       /// </remarks>
       public const byte Id = 10;
       
       /// <summary>
       /// Creates a new instance of the SetActiveTargetDr_Response class.
       /// </summary>
       public SetActiveTargetDr_Response() : base()
       {
          
       }
       
       /// <summary>
       /// This response can be sent over the external communication interface.
       /// </summary>
       [DefaultValue( false )]
       public override bool IsInternal
       {
          // Always false, so this response may be sent over the external communication interface.
          get
          {
             return false;
          }
       }
       
       /// <summary>
       /// The CALRIVO function identifier.
       /// </summary>
       /// <remarks>
       /// This identifier in combination with the <see cref="Func_InterfaceId"/> is unique for each CALRIVO function. The Brimeto.Types library use these two identifiers to create and parse request and response messages.
       /// </remarks>
       [Browsable(false)]
       public override byte Func_Id
       {
          // Must stay equal to the Id constant; together with Func_InterfaceId it selects this
          // class when a message is parsed.
          get
          {
             return 10;
          }
       }
       
       /// <summary>
       /// The function name (the class name without the Request or Response tag).
       /// </summary>
       [Browsable(false)]
       public override string Func_Name
       {
          get
          {
             // Must match the class name without the _Response suffix, and the request's
             // Func_Name.
             return "SetActiveTargetDr";
          }
       }
       
       /// <summary>
       /// The CALRIVO interface identifier, a combination of major and minor version.
       /// </summary>
       /// <remarks>
       ///     As a rule of thumb it is fully backwards compabible to add new CALRIVO functionality in a request/response assiciated to a new interface version, while it is not the case if modifying old interface requests/responses.
       /// </remarks>
       [Browsable(false)]
       public override byte Func_InterfaceId
       {
          get
          {
             // Interface 14; changing it moves the message into a different request/response
             // pairing.
             return 14;
          }
       }
       
       /// <summary>
       /// The default (function and communication interface dependent) time, in seconds, the communication system will wait before a timeout event is received
       /// </summary>
       /// <remarks>
       ///     Functions that take a long time to execute need to have the default timeout time greater than the global timeout value.
       /// </remarks>
       [Browsable(false)]
       public override TU16 DefaultTimeOut
       {
          get
          {
             // Timeout in seconds, the same 5 as the other calls in this set that are expected to
             // take longer.
             return new TU16( 5 );
          }
       }
       
       /// <summary>
       /// Writes class members to a binary stream.
       /// </summary>
       /// <param name="writer">Binary stream to write to</param>
       public override void ToBinaryStream( System.IO.BinaryWriter writer )
       {
          // The response has no payload, so nothing is written and the frame holds only the
          // header.
          try
          {
          }
          catch( Exception )
          {
             throw;
          }
       } // ToBinaryStream
       
       /// <summary>
       /// Parses class members from a binary stream.
       /// </summary>
       /// <param name="reader">Binary stream to parse from</param>
       /// <param name="count">Remaining package content size in bytes</param>
       public override void ParseBinaryStream( BinaryReader reader, int count )
       {
          try
          {
             // No bytes are read and count is ignored, because the payload is empty.
             Parsed = Brimeto.Types.ParsedStatus.Success;
          }
          catch( Exception )
          {
             // Marked as failed before rethrowing; a bare throw keeps the original stack trace.
             Parsed = Brimeto.Types.ParsedStatus.Failure;
             throw;
          }
       } // ParseBinaryStream
    } // SetActiveTargetDr_Response
    
#pragma warning restore 1591
} // Brimeto.Sally.InstrumentManager
